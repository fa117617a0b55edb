/*
 * End-to-end tests that drive the program's own classes through ProgramEnv, each inside
 * ProgramEnv.Run on the shared UI thread. The clsSysMgr statics are set up once and live across
 * every test, as are the current document and main window, which each OpenDocument replaces. Tests
 * that change the language, the custom template list or the paper files therefore put them back in
 * a finally block, so later tests still see English captions and only the shipped templates. Modal
 * dialogs are answered by arming ProgramEnv.WhenShown before the call that opens them, because
 * that call blocks until the dialog closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DigiPrint3.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Side panel item names in the same order as the object types listed in the side panel
        /// test, which pairs them up by index.
        /// </summary>
        private static readonly string[] _aryGrObjItems =
            { "tiDoText", "tiDoArctext", "tiDoLine", "tiDoBox", "tiDoEllipse", "tiDoSubreport" };

        [Fact]
        public void StartupReadsThePaperListAndTheLayouts()
        {
            // Everything checked here was set up by ProgramEnv's start steps, with no document
            // open.
            ProgramEnv.Run(() =>
            {
                // GetPaper is called twice, and each result gives one dimension, so A4 must come
                // out as 210 x 297 mm.
                Assert.Equal(new SizeF(210, 297), new SizeF(clsSysMgr.GetPaper("A4").Width, clsSysMgr.GetPaper("A4").Height));
                // Letter width is 8.5 in × 25.4 = 215.9 mm, compared to two decimal places.
                Assert.Equal(215.9f, clsSysMgr.GetPaper("Letter").Width, 2);

                clsDpWorkspace cInch = clsSysMgr.FindTemplate("Name card 2x5 Letter").GetPage(0).GetWorkspace(0);
                // A workspace of the Letter name card template is 88.9 mm wide, which is 3.5 ×
                // 25.4. Inch sizes must therefore reach millimetres when the layout is read.
                Assert.Equal(88.9f, cInch.Width, 2);
                clsDpWorkspace cRound = clsSysMgr.FindTemplate("Round 3x4").GetPage(0).GetWorkspace(0);
                Assert.Equal(BoundaryType.Ellipse, cRound.BoundType);
                // A round template's edit clone starts with exactly one object, an overlay, before
                // the user adds anything.
                Assert.IsType<clsGoOverlay>(cRound.CreateCloneForEditing("Round").WorkingGrObjs.Single());
                clsDpTemplate cTwoSided = clsSysMgr.FindTemplate("Name card 2x5 two-sided");
                Assert.Equal(2, cTwoSided.GetNumOfPages());
                // The rear page holds its own 10 workspaces, one per card of the 2x5 grid.
                Assert.Equal(10, cTwoSided.GetPage(1).WorkspacesArray.Count);
                // The start steps add the group named by string S0046, which is "My Templates" in
                // English (see the language test below).
                Assert.NotNull(clsSysMgr.GetGroup("My Templates"));
                // The registration key read at start is refused, so the program runs as the
                // non-pro version.
                Assert.False(clsSysMgr.IsProVersion);
            });
        }

        [Fact]
        public void TraditionalChineseCaptionsComeFromTheirOwnResources()
        {
            ProgramEnv.Run(() =>
            {
                // Only one resource manager is shared by every test. Switching it here changes
                // every caption lookup until it is switched back.
                clsResMgr cResMgr = clsSysMgr._cResMgr;
                try
                {
                    cResMgr.ChangeLang("zh-HK");
                    Assert.Equal("檔案", cResMgr.GetUIString("frmBase_menuStrip1_fileToolStripMenuItem"));
                    Assert.Equal("我的範本", cResMgr.GetProgramString("S0046"));
                }
                finally
                {
                    // Back to English even if an assertion fails, or every later test that
                    // compares English captions would fail.
                    cResMgr.ChangeLang("en");
                }
                // Switching back gives the English strings again, so a language change leaves no
                // stale lookups behind.
                Assert.Equal("File", cResMgr.GetUIString("frmBase_menuStrip1_fileToolStripMenuItem"));
                Assert.Equal("My Templates", cResMgr.GetProgramString("S0046"));
            });
        }

        [Fact]
        public void SavedPaperPresetIsReadAgain()
        {
            ProgramEnv.Run(() =>
            {
                // A 100 × 150 mm preset is added in memory, then the whole list is written to the
                // common data folder.
                clsSysMgr._htPaperList["My card sheet"] = new clsDpPaper("My card sheet", 100, 150, 1, 1, 1, 1);
                clsSysMgr.WritePaperListXml(clsSysMgr.CommonDataDir + "\\PaperList.xml");
                try
                {
                    // Reading again must give back the new preset's height and still give the A4
                    // entry.
                    clsSysMgr.ReadAllPaperListXml();
                    Assert.Equal(150, clsSysMgr.GetPaper("My card sheet").Height);
                    Assert.Equal(297, clsSysMgr.GetPaper("A4").Height);
                }
                finally
                {
                    // The written file is removed, and the list is read again, so later tests read
                    // the papers from the files that remain.
                    File.Delete(Path.Combine(clsSysMgr.CommonDataDir, "PaperList.xml"));
                    clsSysMgr.ReadAllPaperListXml();
                }
            });
        }

        // Two custom templates, "Mine A" and "Mine B", written to CustomLayout.xml and read as at start.
        private static string ReadTwoCustomTemplates()
        {
            // The file takes the program's own custom layout name, in the temp common data folder,
            // so the program's own reads and writes go to it.
            string sCustomXml = Path.Combine(clsSysMgr.CommonDataDir, clsSysMgr.C_CUSTOMLAYOUT_XML);
            // One template string is used twice with different names. Each template is an A4 page
            // with margins 2 and a single 80 × 40 mm workspace at (10, 10).
            string sTemplate = "<Template Name=\"{0}\" Group=\"My Templates\" IsCustom=\"Y\"><Page Name=\"Front\" Paper=\"A4\" Margins=\"2,2,2,2\">" +
                "<Workspace X=\"10\" Y=\"10\" Width=\"80\" Height=\"40\" /></Page></Template>";
            File.WriteAllText(sCustomXml, "<?xml version=\"1.0\"?><TemplateSet>" + string.Format(sTemplate, "Mine A") + string.Format(sTemplate, "Mine B") + "</TemplateSet>");
            // The templates are read into the live custom list, as at start. The caller must clear
            // that list and delete the returned file afterwards.
            clsSysMgr.ReadLayoutXml(clsSysMgr._htCustomTemplateList, sCustomXml);
            return sCustomXml;
        }

        [Fact]
        public void EditingACustomTemplateInChineseKeepsItsGroupAndTheOtherCustomTemplates()
        {
            ProgramEnv.Run(() =>
            {
                string sCustomXml = ReadTwoCustomTemplates();
                try
                {
                    frmBase frm = ProgramEnv.OpenDocument("Mine A");
                    float ftA4MarginLeft = clsSysMgr.GetPaper("A4").MarginLeft;
                    // The language is switched only after the document is open, so the edit runs
                    // with Chinese captions. The custom group's name is then shown in Chinese,
                    // though the group stays the same object.
                    clsSysMgr._cResMgr.ChangeLang("zh-HK");
                    // This is armed before the menu click, because the click opens dlgLabelSizes
                    // modally. The timer then ticks inside that dialog's loop and presses OK.
                    ProgramEnv.WhenShown<dlgLabelSizes>(dlg => ProgramEnv.Find<Button>(dlg, "btnOK").PerformClick());
                    ((ToolStripMenuItem)frm.MainMenuStrip.Items[0]).DropDownItems["editCurrentTemplateToolStripMenuItem"].PerformClick();

                    Hashtable htWritten = new Hashtable();
                    // The custom file as written by the edit is read into a fresh table, so the
                    // live custom list is left untouched.
                    clsSysMgr.ReadLayoutXml(htWritten, sCustomXml);
                    // Both templates are still in the file, not just the edited one.
                    Assert.Equal(new[] { "Mine A", "Mine B" }, htWritten.Keys.Cast<string>().OrderBy(s => s));
                    // Every written template is still in the very same custom group object, not in
                    // a new group named by the Chinese caption.
                    Assert.All(htWritten.Values.Cast<clsDpTemplate>(), t => Assert.Same(clsSysMgr._cCustomGroup, t.DpGroup));
                    // The label margin of 10 shown for the paper is the template's, not the listed paper's.
                    Assert.Equal(ftA4MarginLeft, clsSysMgr.GetPaper("A4").MarginLeft);
                    clsSysMgr._cResMgr.ChangeLang("en");
                    // A drop and its undo still work after the template edit, and they leave the
                    // workspace empty.
                    ProgramEnv.Drop("tiDoBox");
                    ProgramEnv.Workspace.PerformUndo();
                    Assert.Empty(ProgramEnv.Workspace.WorkingGrObjs);
                    // The four shipped system templates are unchanged by editing a custom one.
                    Assert.Equal(4, clsSysMgr._htSystemTemplateList.Count);
                }
                finally
                {
                    clsSysMgr._cResMgr.ChangeLang("en");
                    // The custom templates are dropped from memory and from disk, so the next test
                    // starts from the shipped templates only.
                    clsSysMgr._htCustomTemplateList.Clear();
                    File.Delete(sCustomXml);
                }
            });
        }

        [Fact]
        public void RemovingACustomTemplateInTheChooserLeavesNothingSelectedToRemove()
        {
            ProgramEnv.Run(() =>
            {
                string sCustomXml = ReadTwoCustomTemplates();
                dlgSelectTemplate dlg = new dlgSelectTemplate();
                try
                {
                    dlg.Show();
                    ListBox lsbTemplate = ProgramEnv.Find<ListBox>(dlg, "lsbTemplate");
                    // Picking the custom group fills lsbTemplate with "Mine A" and "Mine B", so
                    // index 1 selects "Mine B".
                    ProgramEnv.Find<ListBox>(dlg, "lsbGroup").SelectedItem = clsSysMgr._cCustomGroup;
                    lsbTemplate.SelectedIndex = 1;
                    // The Yes button of the confirmation box is pressed. Its caption is matched
                    // with the '&' mnemonic marks removed.
                    ProgramEnv.WhenShown<Form>(f => f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick());
                    ProgramEnv.Find<Button>(dlg, "btnRemTmpl").PerformClick();
                    // Only "Mine A" is left listed.
                    Assert.Equal("Mine A", lsbTemplate.Items.Cast<clsDpTemplate>().Single().TemplateName);
                    // With the removed template gone, nothing is selected, so both remove and OK
                    // must be disabled.
                    Assert.False(ProgramEnv.Find<Button>(dlg, "btnRemTmpl").Enabled);
                    Assert.False(ProgramEnv.Find<Button>(dlg, "btnOk").Enabled);
                }
                finally
                {
                    // The chooser was shown non-modally, so it is disposed here rather than closed
                    // by a result.
                    dlg.Dispose();
                    clsSysMgr._htCustomTemplateList.Clear();
                    File.Delete(sCustomXml);
                }
            });
        }

        [Fact]
        public void OpeningAFileThatIsNoDocumentKeepsTheCurrentOne()
        {
            ProgramEnv.Run(() =>
            {
                // This document, with its one box, is what a failed open must leave in place.
                frmBase frm = ProgramEnv.OpenDocument("Address 2x7");
                clsDpDoc cDoc = clsSysMgr._cCurDocument;
                clsGoBase cBox = ProgramEnv.Drop("tiDoBox");
                string sTxt = Path.Combine(ProgramEnv.TempDir, "notes.txt");
                File.WriteAllText(sTxt, "not a document");
                // The outer handler answers the open-file dialog. It types the path into the
                // editable combo box, which is the one that is not a drop-down list, and accepts.
                ProgramEnv.WhenShown<Form>(dlg =>
                {
                    // This is armed before accepting, because the rejection message appears as a
                    // modal box during the accept click. Its first button is pressed.
                    ProgramEnv.WhenShown<Form>(msg => msg.Controls.OfType<Button>().First().PerformClick());
                    dlg.Controls.OfType<ComboBox>().First(cb => cb.DropDownStyle != ComboBoxStyle.DropDownList).Text = sTxt;
                    dlg.AcceptButton.PerformClick();
                });
                // This returns only after both dialogs have been answered, since each ran in its
                // own modal loop.
                frm.DoFileOpen();
                Assert.Same(cDoc, clsSysMgr._cCurDocument);
                Assert.Same(cBox, ProgramEnv.Workspace.WorkingGrObjs.Single());
                // The same document, the same object, and a document window still bound to the
                // same page all show that the text file changed nothing.
                Assert.Same(cDoc.CurrentWorkingPage, frm._uctDoc.CurrentPage.WorkingDpPage);
            });
        }

        [Fact]
        public void SavingANewDocumentInChineseAsksForAFileName()
        {
            ProgramEnv.Run(() =>
            {
                frmBase frm = ProgramEnv.OpenDocument("Address 2x7");
                clsSysMgr._cResMgr.ChangeLang("zh-HK");
                try
                {
                    // A document that was never saved has no file name, so saving shows a file
                    // dialog. Cancelling it must make DoFileSave return false.
                    ProgramEnv.WhenShown<Form>(dlg => dlg.CancelButton.PerformClick());
                    Assert.False(frm.DoFileSave(false, false));
                }
                finally
                {
                    clsSysMgr._cResMgr.ChangeLang("en");
                }
            });
        }

        [Fact]
        public void FirstPrintTicksEveryLabel()
        {
            ProgramEnv.Run(() =>
            {
                frmBase frm = ProgramEnv.OpenDocument("Address 2x7");
                List<int> lstTicked = null;
                ProgramEnv.WhenShown<dlgPrintOptions2>(dlg =>
                {
                    // The numbering tiles are read while the print options dialog is open. The
                    // dialog is then closed without printing.
                    lstTicked = ProgramEnv.Find<uctPrtNumbering>(dlg, "uctPrtNumbr").GetCheckList();
                    dlg.Close();
                });
                frm.DoFilePrint();
                // On the first print of the 2x7 template, every label index 0 to 13 is ticked, 14
                // in all.
                Assert.Equal(Enumerable.Range(0, 14), lstTicked);
            });
        }

        [Fact]
        public void MainWindowShowsTheDocumentAndEachSidePanelItemDropsItsObject()
        {
            ProgramEnv.Run(() =>
            {
                frmBase frm = ProgramEnv.OpenDocument("Address 2x7");
                // The document window shows the current document's working page.
                Assert.Same(clsSysMgr._cCurDocument.CurrentWorkingPage, frm._uctDoc.CurrentPage.WorkingDpPage);
                Assert.Equal("Address 2x7", ProgramEnv.Find<Label>(frm._uctMainFunc, "lblInfoTemp").Text);
                // The first menu item's caption is English, as the shared resource manager is in
                // English here.
                Assert.Equal("File", frm.MainMenuStrip.Items[0].Text);

                Type[] aryTypes = { typeof(clsGoText), typeof(clsGoArctext), typeof(clsGoLine), typeof(clsGoBox), typeof(clsGoEllipse), typeof(clsGoSubreport) };
                for (int i = 0; i < _aryGrObjItems.Length; i++)
                {
                    // Each drop places the item's caption at (20, 20). It must yield the matching
                    // object type and bind the property window to that object.
                    clsGoBase cGo = ProgramEnv.Drop(_aryGrObjItems[i]);
                    Assert.IsType(aryTypes[i], cGo);
                    Assert.Same(cGo, frm._uctProperty.GetCurrentPropertyWindow().BelongGraphicObject);
                }
                // Each of the six drops added one object.
                Assert.Equal(_aryGrObjItems.Length, ProgramEnv.Workspace.WorkingGrObjs.Count);
                // The property window stays the one for the last object dropped, the subreport.
                Assert.IsType<uctPropWndSubreport>(frm._uctProperty.CurPropertyWindow);
                Assert.True(ProgramEnv.Workspace.IsModified);

                // A click on an object that does not move it keeps the changes made before.
                MouseEventArgs eClick = new MouseEventArgs(MouseButtons.Left, 1, 40, 40, 0);
                // OnMouseDown and OnMouseUp are protected, so they are invoked by reflection. They
                // fire at the same point, (40, 40), which makes a click with no drag.
                foreach (string sEvent in new[] { "OnMouseDown", "OnMouseUp" })
                    typeof(Control).GetMethod(sEvent, BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(frm._uctDoc.CurrentPage.CurrentObjectDraw, new object[] { eClick });
                Assert.True(ProgramEnv.Workspace.IsModified);
            });
        }

        [Fact]
        public void TextPropertiesShowTheCounterDigitsAndTheSpecialFieldWithoutChangingThem()
        {
            ProgramEnv.Run(() =>
            {
                // Only a workspace is needed here; the window that OpenDocument returns is not
                // used.
                ProgramEnv.OpenDocument("Address 2x7");
                clsGoText cText = (clsGoText)ProgramEnv.Drop("tiDoText");
                cText.CounterDigits = 3;
                cText.ContentType = clsGoText.TEXT_CONTENT_TYPE_SPECIAL;
                cText.SpeicalFieldString = "TotalPages";
                // Activating the object loads its property window. That must not write its own
                // defaults back into the digits or the special field.
                cText.OnActivated();
                Assert.Equal(3, cText.CounterDigits);
                Assert.Equal("TotalPages", cText.SpeicalFieldString);
                // A clone must carry the special field too, or undo copies would lose it.
                Assert.Equal("TotalPages", cText.Clone().SpeicalFieldString);
            });
        }

        [Fact]
        public void TwoSidedTemplateSwitchesToItsRearPage()
        {
            ProgramEnv.Run(() =>
            {
                frmBase frm = ProgramEnv.OpenDocument("Name card 2x5 two-sided");
                ToolStrip ts = ProgramEnv.Find<ToolStrip>(frm._uctDoc, "tsDoc");
                // The page buttons in the document toolstrip are found by caption. "Rear" is the
                // second page of this template.
                ts.Items.Cast<ToolStripItem>().First(ti => ti.Text == "Rear").PerformClick();
                Assert.Equal(1, clsSysMgr._cCurDocument.CurrentPageIndex);
                Assert.Equal("Rear", frm._uctDoc.CurrentPage.WorkingDpPage.PageName);
                // The rear page's workspace reports the same document control as its window, so
                // the drop below lands on it.
                Assert.Same(frm._uctDoc, frm._uctDoc.CurrentPage.WorkingDpPage.CurrentWorkspace.CurrentDocumentWindow);
                ProgramEnv.Drop("tiDoBox");
                // The box goes to the rear page only, and the front page stays empty.
                Assert.Single(clsSysMgr._cCurDocument.GetPageByName("Rear").CurrentWorkspace.WorkingGrObjs);
                Assert.Empty(clsSysMgr._cCurDocument.GetPageByName("Front").CurrentWorkspace.WorkingGrObjs);
            });
        }

        [Fact]
        public void UndoAndRedoRestoreMovesAddsAndCompoundDeletes()
        {
            ProgramEnv.Run(() =>
            {
                ProgramEnv.OpenDocument("Address 2x7");
                clsDpWorkspace cWksp = ProgramEnv.Workspace;
                clsGoBase cBox = ProgramEnv.Drop("tiDoBox");
                float ftX = cBox.X;

                // The captured objects are recorded in the history before they move. Without this,
                // the undo that follows would have no move to reverse.
                cWksp.SaveCapturingGosToMovedHistory();
                cWksp.CapturingGrObjs[0].X = ftX + 10;
                // Undo restores the recorded X, and redo applies the +10 again.
                cWksp.PerformUndo();
                Assert.Equal(ftX, cWksp.WorkingGrObjs[0].X);
                cWksp.PerformRedo();
                Assert.Equal(ftX + 10, cWksp.WorkingGrObjs[0].X);

                // The first undo reverses the move and the second reverses the drop, which empties
                // the workspace. Redo then re-adds only the box, at ftX.
                cWksp.PerformUndo();
                cWksp.PerformUndo();
                Assert.Empty(cWksp.WorkingGrObjs);
                cWksp.PerformRedo();
                Assert.Single(cWksp.WorkingGrObjs);

                ProgramEnv.Drop("tiDoLine");
                // Both objects are captured so that one delete removes them together.
                cWksp.CapturingGrObjs.Clear();
                cWksp.CapturingGrObjs.AddRange(cWksp.WorkingGrObjs);
                cWksp.DeleteCurrentOb();
                Assert.Empty(cWksp.WorkingGrObjs);
                // A single undo brings back both objects, in their old order, so the delete was
                // kept as one step.
                cWksp.PerformUndo();
                Assert.Equal(2, cWksp.WorkingGrObjs.Count);
                Assert.Equal(ftX, cWksp.WorkingGrObjs[0].X);
            });
        }

        [Fact]
        public void ZOrderChangesAndContextMenuRemovalsUndoExactly()
        {
            ProgramEnv.Run(() =>
            {
                frmBase frm = ProgramEnv.OpenDocument("Address 2x7");
                clsDpWorkspace cWksp = ProgramEnv.Workspace;
                clsGoBase[] aryGos = { ProgramEnv.Drop("tiDoBox"), ProgramEnv.Drop("tiDoEllipse"), ProgramEnv.Drop("tiDoLine") };
                // After "Bring to front", the box moves to the end of the list, which is the top
                // of the drawing order.
                clsGoBase[] aryFront = { aryGos[1], aryGos[2], aryGos[0] };
                cWksp.CapturingGrObjs.Clear();
                cWksp.CapturingGrObjs.Add(aryGos[0]);
                ProgramEnv.Find<ToolStrip>(frm._uctDoc, "tsDoc").Items.Cast<ToolStripItem>().First(ti => ti.Text == "Bring to front").PerformClick();
                Assert.Equal(aryFront, cWksp.WorkingGrObjs);
                cWksp.PerformUndo();
                Assert.Equal(aryGos, cWksp.WorkingGrObjs);
                cWksp.PerformRedo();
                Assert.Equal(aryFront, cWksp.WorkingGrObjs);
                // The box is still captured from the z-order change. It is added again before the
                // move is recorded.
                float ftX = aryGos[0].X;
                cWksp.CapturingGrObjs.Add(aryGos[0]);
                cWksp.SaveCapturingGosToMovedHistory();
                aryGos[0].X = ftX + 10;
                cWksp.PerformUndo();
                // The first undo reverses the move and the second reverses the bring-to-front.
                cWksp.PerformUndo();
                // The move's undo step restores a stored copy of the box, so the array is rebound
                // to the object now in the list before comparing.
                aryGos[0] = cWksp.WorkingGrObjs[0];
                Assert.Equal(ftX, aryGos[0].X);
                Assert.Equal(aryGos, cWksp.WorkingGrObjs);

                cWksp.CapturingGrObjs.Add(aryGos[1]);
                // Removal through the context menu asks for confirmation first. The Yes press is
                // armed before the handler runs.
                ProgramEnv.WhenShown<Form>(f => f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick());
                uctObjectDraw uctDraw = frm._uctDoc.CurrentPage.CurrentObjectDraw;
                // The menu handler is private, so it is invoked by reflection with a null sender.
                uctDraw.GetType().GetMethod("mnuObjRtClickRemove_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(uctDraw, new object[] { null, EventArgs.Empty });
                // Only the ellipse is removed, and the box and line keep their order.
                Assert.Equal(new[] { aryGos[0], aryGos[2] }, cWksp.WorkingGrObjs);
                cWksp.PerformUndo();
                Assert.Equal(aryGos, cWksp.WorkingGrObjs);
                // With the z-order and move steps already undone, the next undo reverses the
                // line's drop.
                cWksp.PerformUndo();
                Assert.Equal(new[] { aryGos[0], aryGos[1] }, cWksp.WorkingGrObjs);
            });
        }

        [Fact]
        public void BackgroundsAndBringToFrontUndoAroundTheOverlay()
        {
            ProgramEnv.Run(() =>
            {
                frmBase frm = ProgramEnv.OpenDocument("Round 3x4");
                clsDpWorkspace cWksp = ProgramEnv.Workspace;
                // The round template's workspace starts with its overlay as the only object.
                clsGoBase cOverlay = cWksp.WorkingGrObjs.Single();
                ProgramEnv.Drop("tiDoBox");
                // The dropped box goes to index 0, under the overlay.
                clsGoBase cBox = cWksp.WorkingGrObjs[0];
                // Bring to front acts on the box, but the overlay must remain last, above
                // everything dropped.
                ProgramEnv.Find<ToolStrip>(frm._uctDoc, "tsDoc").Items.Cast<ToolStripItem>().First(ti => ti.Text == "Bring to front").PerformClick();
                Assert.Same(cOverlay, cWksp.WorkingGrObjs.Last());
                ProgramEnv.Drop("tiDoEllipse");
                cWksp.PerformUndo();
                cWksp.PerformUndo();
                // Three undos reverse the ellipse drop, the bring-to-front and the box drop. This
                // leaves the overlay alone, and the redo restores the box.
                cWksp.PerformUndo();
                Assert.Same(cOverlay, cWksp.WorkingGrObjs.Single());
                cWksp.PerformRedo();

                string sImg = Path.Combine(ProgramEnv.TempDir, "bkgn.png");
                new Bitmap(8, 8).Save(sImg, System.Drawing.Imaging.ImageFormat.Png);
                // Each background drop first arms an answer to the image file dialog, then drops
                // the item. The new background ends up at index 0.
                Func<clsGoBase> dropBackground = () =>
                {
                    ProgramEnv.WhenShown<Form>(dlg =>
                    {
                        dlg.Controls.OfType<ComboBox>().First(cb => cb.DropDownStyle != ComboBoxStyle.DropDownList).Text = sImg;
                        dlg.AcceptButton.PerformClick();
                    });
                    ProgramEnv.Drop("tiDoBackground");
                    return cWksp.WorkingGrObjs[0];
                };
                clsGoBase cBkgn = dropBackground();
                dropBackground();
                // The second background replaces the first, so the list is still one background,
                // then the box, then the overlay.
                Assert.Equal(new[] { cBox, cOverlay }, cWksp.WorkingGrObjs.Skip(1));
                cWksp.PerformUndo();
                // One undo removes the second background, and the next restores the first one. The
                // replacement is thus undone in two steps.
                Assert.Equal(new[] { cBox, cOverlay }, cWksp.WorkingGrObjs);
                cWksp.PerformUndo();
                Assert.Equal(new[] { cBkgn, cBox, cOverlay }, cWksp.WorkingGrObjs);

                // Removing the background is an undoable step, and redoing it removes it again.
                frm.DoRemoveBackgound();
                Assert.Equal(new[] { cBox, cOverlay }, cWksp.WorkingGrObjs);
                cWksp.PerformUndo();
                Assert.Equal(new[] { cBkgn, cBox, cOverlay }, cWksp.WorkingGrObjs);
                cWksp.PerformRedo();
                Assert.Equal(new[] { cBox, cOverlay }, cWksp.WorkingGrObjs);
            });
        }

        [Fact]
        public void SavedDocumentLoadsBackEqualWithItsEmbeddedImage()
        {
            ProgramEnv.Run(() =>
            {
                ProgramEnv.OpenDocument("Address 2x7");
                clsGoText cText = (clsGoText)ProgramEnv.Drop("tiDoText");
                cText.TextContent = "Hello";
                cText.IsFontBold = true;
                clsGoBox cBox = (clsGoBox)ProgramEnv.Drop("tiDoBox");
                cBox.FillColor = Color.Red;
                cBox.X = 33.5f;
                string sImg = Path.Combine(ProgramEnv.TempDir, "photo.png");
                // The photo is filled red so that the draw check below can tell it apart from the
                // white view.
                Bitmap bmpPhoto = new Bitmap(8, 8);
                using (Graphics g = Graphics.FromImage(bmpPhoto)) g.Clear(Color.Red);
                bmpPhoto.Save(sImg, System.Drawing.Imaging.ImageFormat.Png);
                byte[] aryImg = File.ReadAllBytes(sImg);
                // The image object is added directly to the workspace, with no side panel drop.
                ProgramEnv.Workspace.AddGraphObject(new clsGoImage(5, 5, 10, 10, sImg, true, false));
                clsSysMgr._cCurDocument.CurrentBkgnColor = Color.Yellow;

                string sDoc = Path.Combine(ProgramEnv.TempDir, "doc.dp3");
                clsSysMgr._cCurDocument.Save(sDoc, false);
                // The source image is deleted before loading, so the loaded image can only come
                // from the saved document.
                File.Delete(sImg);

                clsDpDoc cLoaded = new clsDpDoc();
                Assert.True(cLoaded.Load(sDoc));
                Assert.Equal("Address 2x7", cLoaded.CurrentTemplate.TemplateName);
                Assert.Equal(Color.Yellow.ToArgb(), cLoaded.CurrentBkgnColor.ToArgb());
                clsGoArrayList cGos = cLoaded.CurrentWorkingPage.CurrentWorkspace.WorkingGrObjs;
                // The loaded order is the order of adding: the text, the box, then the image.
                Assert.Equal(3, cGos.Count);
                clsGoText cText2 = (clsGoText)cGos[0];
                Assert.Equal("Hello", cText2.TextContent);
                Assert.True(cText2.IsFontBold);
                Assert.Equal(cText.X, cText2.X);
                clsGoBox cBox2 = (clsGoBox)cGos[1];
                Assert.Equal(33.5f, cBox2.X);
                Assert.Equal(Color.Red.ToArgb(), cBox2.FillColor.ToArgb());
                clsGoImage cImg = (clsGoImage)cGos[2];
                string sExtracted = cImg.ImagePathName;
                // The loaded image points to a file other than the deleted source. That file holds
                // the exact saved bytes.
                Assert.NotEqual(sImg, sExtracted);
                Assert.Equal(aryImg, File.ReadAllBytes(sExtracted));

                // A copy, as a move's undo step keeps, has a file of its own to delete when it goes.
                string sCopy = ((clsGoImage)cImg.Clone()).ImagePathName;
                Assert.NotEqual(sExtracted, sCopy);
                Assert.Equal(aryImg, File.ReadAllBytes(sCopy));

                // In a view scrolled by 5, the image at 5 is drawn from 0 to 10; unselected, its
                // border draws no sizing handle at the corner.
                cImg.HasBorder = true;
                using (Bitmap bmpView = new Bitmap(30, 30))
                using (Graphics g = Graphics.FromImage(bmpView))
                {
                    g.Clear(Color.White);
                    // The -5 translation shifts everything up and left by 5 pixels, as a view
                    // scrolled by 5 would.
                    g.TranslateTransform(-5, -5);
                    cImg.Draw(g, RectangleF.Empty, false, 0, 0, 1, 1, 0, 0);
                    // Pixel 8 lies inside the image, which covers 0 to 10. Pixel 10 lies just past
                    // its corner, where a sizing handle would show if one were drawn.
                    Assert.Equal(Color.Red.ToArgb(), bmpView.GetPixel(8, 8).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), bmpView.GetPixel(10, 10).ToArgb());
                }
            });
        }

        [Fact]
        public void PrintingDrawsTheObjectsInEveryLabelOnce()
        {
            ProgramEnv.Run(() =>
            {
                ProgramEnv.OpenDocument("Address 2x7");
                clsGoBox cBox = (clsGoBox)ProgramEnv.Drop("tiDoBox");
                // The box covers 10 to 30 mm across and 10 to 20 mm down inside each label. Its
                // centre is at (20, 15).
                cBox.X = 10; cBox.Y = 10; cBox.Width = 20; cBox.Height = 10;
                cBox.FillColor = Color.Red;

                bool bMore;
                Bitmap bmp = ProgramEnv.PrintPage(out bMore);
                // One sheet holds all 14 labels, so printing asks for no second page.
                Assert.False(bMore);
                // Label 0 at (4.65, 15.15) and label 13 at (106.25, 243.75), less the 2 mm correction.
                Assert.Equal(Color.Red.ToArgb(), ProgramEnv.At(bmp, 4.65f - 2 + 20, 15.15f - 2 + 15).ToArgb());
                // For label 13, 106.25 - 2 + 20 = 124.25 mm and 243.75 - 2 + 15 = 256.75 mm. These
                // become pixels (469, 970), still inside the 800 × 1130 bitmap.
                Assert.Equal(Color.Red.ToArgb(), ProgramEnv.At(bmp, 106.25f - 2 + 20, 243.75f - 2 + 15).ToArgb());
                // The point (5, 5) mm in label 0 lies outside the box, so it must stay white.
                Assert.Equal(Color.White.ToArgb(), ProgramEnv.At(bmp, 4.65f - 2 + 5, 15.15f - 2 + 5).ToArgb());
            });
        }

        [Fact]
        public void PastedExcelRowsFillTheLabelsUntilTheyRunOut()
        {
            ProgramEnv.Run(() =>
            {
                ProgramEnv.OpenDocument("Address 2x7");
                clsGoText cText = (clsGoText)ProgramEnv.Drop("tiDoText");
                cText.ContentType = clsGoText.TEXT_CONTENT_TYPE_DATABOUND;
                cText.BoundField = "Name";
                // The first pasted line, split on tabs and CRLF, gives the column names. The next
                // two lines become the data rows Ann and Ben.
                clsSysMgr.ExcelDataTable = dlgExcelCAP.ParseCells("Name\tCity\r\nAnn\tHK\r\nBen\tKowloon\r\n");
                clsSysMgr.DatabaseMode = DatabaseMode.ExcelCAP;

                bool bMore;
                ProgramEnv.PrintPage(out bMore);
                // With only two rows, the data runs out within the first sheet, so there is no
                // further page.
                Assert.False(bMore);
                // After printing, the bound text still holds the last row it was given.
                Assert.Equal("Ben", cText.ComputeTextContent(true));
                // The row counter is back at 0 when printing ends, so the next print starts from
                // the first row again.
                Assert.Equal(0, clsSysMgr._cCurDocument.CurrentDataRowNum);
            });
        }

        [Fact]
        public void CsvCustomersImportedIntoANewAddressDatabaseArePrinted()
        {
            ProgramEnv.Run(() =>
            {
                ProgramEnv.OpenDocument("Address 2x7");
                string sDb = Path.Combine(ProgramEnv.TempDir, "addr.sdf");
                // A copy of the shipped empty database is used, so the file in the program folder
                // is never written.
                File.Copy(clsSysMgr.ProgramBaseDir + "/NewDb.sdf", sDb, true);
                clsCsvCustomer cCust = new clsCsvCustomer();
                // The header line of the shipped empty CSV is accepted once its trailing line
                // break is trimmed.
                Assert.True(cCust.IsValidFirstLine(File.ReadAllText(clsSysMgr.ProgramBaseDir + "/EmptyCust.csv").TrimEnd()));
                // The quoted first field keeps its inner comma, so the line still splits into 11
                // fields.
                cCust.FromLine("\"Alpha, Ltd\",Ann,,1 Road,,,123,456,a@b.c,,");
                using (SqlCeConnection cConn = new SqlCeConnection("Data Source='" + sDb + "';"))
                {
                    cConn.Open();
                    cCust.WriteToDb(cConn);
                }
                // A line with too few fields is refused with an ApplicationException.
                Assert.Throws<ApplicationException>(() => cCust.FromLine("too,few"));

                clsSysMgr.LocalAddressRec = clsSysMgr.LoadLocalDatabaseFile(sDb);
                clsSysMgr.DatabaseMode = DatabaseMode.LocalAddrRec;
                // The seventh, eighth and ninth fields of the line land in Mobile, Tel and Email.
                Assert.Equal("123", clsSysMgr.LocalAddressRec.Rows[0]["Mobile"]);
                Assert.Equal("456", clsSysMgr.LocalAddressRec.Rows[0]["Tel"]);
                Assert.Equal("a@b.c", clsSysMgr.LocalAddressRec.Rows[0]["Email"]);
                clsGoText cText = (clsGoText)ProgramEnv.Drop("tiDoText");
                cText.ContentType = clsGoText.TEXT_CONTENT_TYPE_DATABOUND;
                cText.BoundField = "Company Name";

                bool bMore;
                ProgramEnv.PrintPage(out bMore);
                Assert.False(bMore);
                // The company name is printed with its comma intact.
                Assert.Equal("Alpha, Ltd", cText.ComputeTextContent(true));
            });
        }

        [Fact]
        public void RegistrationRefusesKeys()
        {
            ProgramEnv.Run(() =>
            {
                // All four keys are refused: digit groups, letter groups, a shorter first group,
                // and an empty key.
                Assert.False(clsSysMgr.VerifyDp3Serial("1234567-1234567"));
                Assert.False(clsSysMgr.VerifyDp3Serial("abcdefg-hijklmn"));
                Assert.False(clsSysMgr.VerifyDp3Serial("123456-1234567"));
                Assert.False(clsSysMgr.VerifyDp3Serial(""));
            });
        }

        [Fact]
        public void NumberingTilesGiveTheCheckedLabels()
        {
            ProgramEnv.Run(() =>
            {
                // The numbering control is built on its own, with no dialog. It is bound to the
                // first page of the 2x7 template.
                uctPrtNumbering uctNum = new uctPrtNumbering();
                uctNum.Page = clsSysMgr.FindTemplate("Address 2x7").GetPage(0);
                int nLastCount = -1;
                // The handler records the count that each check change reports.
                uctNum.OnCheckChanged += n => nLastCount = n;
                uctNum.SetZoomFactor(100);

                uctNum.SetCheckList(new List<int> { 1, 3 });
                Assert.Equal(new List<int> { 1, 3 }, uctNum.GetCheckList());
                // Setting the list fires the event once, with the number of ticked labels.
                Assert.Equal(2, nLastCount);
                uctNum.SetZoomFactor(150);
                // Re-zooming rebuilds the tiles but keeps the same ticked labels.
                Assert.Equal(new List<int> { 1, 3 }, uctNum.GetCheckList());
                uctNum.SetCheckAll(true);
                // Ticking all gives one entry per label: 2 × 7 = 14.
                Assert.Equal(14, uctNum.GetCheckList().Count);
                Assert.Equal(14, nLastCount);
            });
        }
    }
}
