/*
 * Builds the main editing window: a central tab control holding the document view, a function
 * panel docked left and a property panel docked right, all arranged by a docking manager. It
 * routes menu commands for opening, saving, printing and template editing to the shared document
 * in clsSysMgr._cCurDocument. The constructor registers the form in clsSysMgr._frmBase and sets up
 * tabs and docking, and Load then localizes the menu and restores window state. Commands that
 * replace or reshape the document rebuild the view through _uctDoc and _uctMainFunc. File > New
 * closes the form with _bIsQuitProgram cleared, and FormClosing sets the flag back if that close
 * is cancelled.
 */
using System;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Printing;
using System.Diagnostics;
using System.Reflection;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using Crownwood.Magic.Common; 
using Crownwood.Magic.Collections;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Docking;
using Crownwood.Magic.Menus;

using Neodynamic.BarcodeProfessional;

using Mellatec.Routines;

using TabControl = Crownwood.Magic.Controls.TabControl;
using TabPage = Crownwood.Magic.Controls.TabPage;

namespace DigiPrint3
{
    public partial class frmBase : Form
    {
        /// <summary>
        /// Prefix for every log line this class writes; each method joins it with its own name,
        /// giving lines such as "frmBase::DoFileOpen()".
        /// </summary>
        private string MODULE_NAME = "frmBase";
        /// <summary>
        /// OnTabControlCreated sets PositionTop to the inverse of this, so true puts the tabs of
        /// docking-created tab controls at the bottom.
        /// </summary>
        protected bool _tabsBottom = true;
        /// <summary>
        /// Applied to each tab control the docking manager creates; the central _filler uses
        /// MultiDocument instead.
        /// </summary>
        protected TabControl.VisualAppearance _tabAppearance = TabControl.VisualAppearance.MultiForm;
        /// <summary>
        /// Set to IDE in the constructor and given to both _filler and the docking manager so the
        /// two draw in the same style.
        /// </summary>
        protected VisualStyle _dockstyle;
        /// <summary>
        /// Central tab control. Page 0 is the workspace view added in the constructor, and its
        /// close button never removes that page.
        /// </summary>
        protected TabControl _filler = null;
        /// <summary>
        /// Hosts the two side panels. It is created only after _filler is on the form, and _filler
        /// is then made its InnerControl.
        /// </summary>
        protected DockingManager _dockingManager = null;

        /// <summary>
        /// Right-docked panel built in the constructor; also readable through PropertyWindow.
        /// </summary>
        public uctProperty _uctProperty = null;
        /// <summary>
        /// Left-docked panel; object-change notices, database selection and info refresh after
        /// opening a file are forwarded to it.
        /// </summary>
        public uctMainFunc _uctMainFunc = null;
        /// <summary>
        /// Document view on the first _filler tab. It receives the current document at
        /// construction, and each opened document is handed to it again.
        /// </summary>
        public uctDocument _uctDoc = null;

        /// <summary>
        /// Passed by reference to clsSysMgr.DoPrint on each print, so whatever that call stores in
        /// it stays with the form between prints.
        /// </summary>
        private List<int> _lstObToPrint;

        /// <summary>
        /// True means closing this window ends the program. DoFileNew is the only place that sets
        /// it false; Load and a cancelled FormClosing set it back to true.
        /// </summary>
        bool _bIsQuitProgram = true;

        /// <summary>
        /// Read-only access to the right-docked property panel.
        /// </summary>
        public uctProperty PropertyWindow
        {
            get { return _uctProperty; }
        }

        /// <summary>
        /// Exposes _bIsQuitProgram after the form has closed: false only when DoFileNew started the
        /// close and FormClosing did not cancel it.
        /// </summary>
        public bool IsQuitProgram
        {
            get { return _bIsQuitProgram; }
        }

        #region Constructors
        public frmBase()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            InitializeComponent();

            // Registers this instance globally first, so code reached through clsSysMgr can call
            // back into the form; the Print menu handler goes through this reference.
            clsSysMgr._frmBase = this;
            _dockstyle = VisualStyle.IDE;

            //
            // Add the filler control directly in code. The docking manager 
            // cannot be visible in the designer or the IDE
            //
            _uctDoc = new uctDocument();
            // The view takes whatever document is current at construction; DoFileOpen later swaps
            // in a new one.
            _uctDoc.AssociateDpDoc = clsSysMgr._cCurDocument;

            _filler = new TabControl();
            // Being added first, this page sits at index 0, the index _filler_ClosePressed refuses
            // to close.
            _filler.TabPages.Add(new TabPage("Workspace", _uctDoc));
            _filler.Appearance = TabControl.VisualAppearance.MultiDocument;
            _filler.Dock = DockStyle.Fill;
            _filler.Style = _dockstyle;
            _filler.IDEPixelBorder = true;
            _filler.ShowClose = true;
            _filler.ClosePressed += new EventHandler(_filler_ClosePressed);
            this.Controls.Add(_filler);

            // Create the manager after the other controls have been added to the From so 
            // that the .Fill DockStyle does not overlap the docked windows.
            _dockingManager = new DockingManager(this, _dockstyle);

            // Hook into the events we are interested in
            _dockingManager.ContentHidden += new DockingManager.ContentHandler(_dockingManager_ContentHidden);
            // Every tab control the manager creates later for docked content gets its tab position
            // and appearance from _tabsBottom and _tabAppearance.
            _dockingManager.TabControlCreated += new DockingManager.TabControlCreatedHandler(OnTabControlCreated);

            // Prevent auto hide closing content
            _dockingManager.InnerControl = _filler;

            // Add the content with their preferred docking styles
            _uctMainFunc = new uctMainFunc();
            // The caption is looked up by resource key, so it follows the UI language.
            Content c1 = _dockingManager.Contents.Add(_uctMainFunc, clsSysMgr._cResMgr.GetProgramString("S0041"));
            // This tag string is how _dockingManager_ContentHidden recognises the function panel.
            c1.Tag = "MainFunc";
            c1.CloseButton = false;
            // The same 180 by 400 size is used docked, auto-hidden and floating, so the panel
            // keeps its width in every mode.
            c1.AutoHideSize = new Size(180, 400);
            c1.DisplaySize = new Size(180, 400);
            c1.FloatingSize = new Size(180, 400);
            _dockingManager.AddContentWithState(c1, State.DockLeft);

            _uctProperty = new uctProperty();
            Content c2 = _dockingManager.Contents.Add(_uctProperty, clsSysMgr._cResMgr.GetProgramString("S0042"));
            // Unlike MainFunc, hiding this panel is not undone by _dockingManager_ContentHidden.
            c2.Tag = "Property";
            c2.CloseButton = false;
            c2.AutoHideSize = new Size(250, 400);
            c2.DisplaySize = new Size(250, 400);
            c2.FloatingSize = new Size(250, 400);
            _dockingManager.AddContentWithState(c2, State.DockRight);

            // Double buffering with all painting done in WM_PAINT reduces flicker while the panels
            // and tabs redraw.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            // OnSaveConfig writes nothing and OnLoadConfig only steps into one named element, so
            // no custom data travels with the layout.
            _dockingManager.SaveCustomConfig += new DockingManager.SaveCustomConfigHandler(OnSaveConfig);
            _dockingManager.LoadCustomConfig += new DockingManager.LoadCustomConfigHandler(OnLoadConfig);

            // Per-user layout file. When it is absent, it is seeded from the file of the same name
            // in ProgramBaseDir.
            string filepath = clsSysMgr.UserDataDir + @"\dockper.dat";                
            if (!File.Exists(filepath))
            {
                try
                {
                    string defaultFile = clsSysMgr.ProgramBaseDir + @"\dockper.dat";
                    // Copies without overwrite, which cannot clash here because this branch runs
                    // only when the target does not exist.
                    File.Copy(defaultFile, filepath);
                }
                catch (Exception exp)
                {
                    // A failed copy, for example when the default file is missing, is only logged;
                    // construction goes on without the file.
                    oLog.LogExp(exp);
                }
            }

            // Sets the Register menu state at startup. The method is public, so it can be called
            // again when the edition changes.
            RefreshSoftwareEdition();
        }

        /// <summary>
        /// Shows the MainFunc panel again as soon as it is hidden, so the user cannot dismiss the
        /// function panel. Any other hidden content stays hidden.
        /// </summary>
        private void _dockingManager_ContentHidden(Content c, EventArgs cea)
        {
            if ((c.Tag as string) == "MainFunc")
            {
                _dockingManager.ShowContent(c);
            }
        }

        protected void OnTabControlCreated(TabControl tabControl)
        {
            tabControl.PositionTop = !_tabsBottom;
            tabControl.Appearance = _tabAppearance;
        }

        /// <summary>
        /// Adds no custom data to the saved docking layout.
        /// </summary>
        protected void OnSaveConfig(XmlTextWriter xmlOut)
        {
        }

        /// <summary>
        /// Steps past the start tag only when the reader is on an element named MyCustomElement; on
        /// any other element the reader is left where it is.
        /// </summary>
        protected void OnLoadConfig(XmlTextReader xmlIn)
        {
            // Check it is our expected block.
            if (xmlIn.Name == "MyCustomElement")
            {
                // Move into the element body
                xmlIn.Read();
            }
        }

        /// <summary>
        /// Closes the selected tab unless it is index 0. With tabs Workspace and Layout, pressing
        /// close while Layout (index 1) is selected removes it; with Workspace (index 0) selected,
        /// nothing happens. The page's control is not disposed here, while CloseTag disposes it.
        /// </summary>
        private void _filler_ClosePressed(object sender, EventArgs e)
        {
            int nSel = _filler.SelectedIndex;
            // Only allow the closing of document windows
            if (nSel != 0)
            {
                TabPageCollection c = _filler.TabPages as TabPageCollection;
                c.RemoveAt(nSel);
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Exit goes through Close, so FormClosing still asks about unsaved changes and can cancel.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            this.Close();
        }

        private void frmBase_Load(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            // Localizes the menu strip by this form's name before the window appears.
            clsSysMgr._cResMgr.ChangeUICulture(this.Name, menuStrip1);
            _bIsQuitProgram = true;
            // Replaces the caption set by the designer.
            this.Text = "IxlaVio DigiPrint Version 3";
            // Restores the position and size that FormClosing stores through SaveWindowState.
            clsSysMgr._cRtVals.LoadWindowState(this);

            clsDpTemplate cTmpl = clsSysMgr._cCurDocument.CurrentTemplate;
            // Template editing is allowed only for custom-made templates, and this is checked
            // once, at load time.
            editCurrentTemplateToolStripMenuItem.Enabled = cTmpl.IsCustomMade;
        }

        /// <summary>
        /// With unsaved changes, Yes saves through DoFileSave, and a cancelled save dialog cancels
        /// the close. No closes without saving, and Cancel keeps the window open. Without changes,
        /// no prompt appears.
        /// </summary>
        private void frmBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            if (clsSysMgr._cCurDocument.IsAnyWorkspaceModified == true)
            {
                // Only the file name, without its folder, is put into the S0029 prompt.
                string fileName = oUtility.ParseFileNameOnly(clsSysMgr._cCurDocument.DocumentPathName);
                string sPrompt = String.Format(clsSysMgr._cResMgr.GetProgramString("S0029"), fileName);
                DialogResult iRetVal = MessageBox.Show(this, sPrompt, "DigiPrint3", 
                                                               MessageBoxButtons.YesNoCancel, 
                                                               MessageBoxIcon.Question);

                if (iRetVal == DialogResult.Cancel) 
                {
                    e.Cancel = true;
                }
                else if (iRetVal == DialogResult.Yes) 
                {
                    if (!DoFileSave(false, false))
                        e.Cancel = true;
                }
            }

            // A cancelled close keeps the program running, also after File > New cleared the flag.
            if (e.Cancel) _bIsQuitProgram = true;

            // Window state is stored on every closing attempt, also one that was cancelled.
            clsSysMgr._cRtVals.SaveWindowState(this);
        }

        private void frmBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            // Runs only once the close has gone through; a cancelled FormClosing never reaches
            // here.
            clsSysMgr.Term();
        }

        public void OnObjectChanged(bool bIsChanged)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            // Forwards the changed flag to the function panel, which shows the document state.
            _uctMainFunc.OnObjectChanged(bIsChanged);
        }

        /// <summary>
        /// Selects the first tab whose title matches exactly and returns true. Returns false if
        /// none matches, so a caller can choose between this and AddTag.
        /// </summary>
        public bool DisplayTagOnTopIfExist(string sTitle)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            foreach (TabPage tmp in _filler.TabPages)
            {
                if (tmp.Title == sTitle)
                {
                    _filler.SelectedTab = tmp;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds the control as a new tab and selects it. Titles are not checked for duplicates
        /// here; DisplayTagOnTopIfExist does that lookup.
        /// </summary>
        public void AddTag(string sTitle, UserControl uct)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            TabPage tmpPage = new TabPage(sTitle, uct);
            _filler.TabPages.Add(tmpPage);
            _filler.SelectedTab = tmpPage;
        }

        /// <summary>
        /// Finds the page by control reference, removes it and disposes the control. It returns
        /// right after the removal, before the foreach moves on through the changed collection. If
        /// no page holds the control, nothing is removed or disposed.
        /// </summary>
        public void CloseTag(UserControl uct)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            foreach (TabPage tmp in _filler.TabPages)
            {
                if (tmp.Control == uct)
                {
                    _filler.TabPages.Remove(tmp);
                    uct.Dispose();
                    return;
                }
            }
        }

        /// <summary>
        /// Modal error box with the caption from STR008. No owner window is passed.
        /// </summary>
        public void DisplayAlert(string sErrMsg)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            string sCaption = clsSysMgr._cResMgr.GetProgramString("STR008");

            MessageBox.Show(sErrMsg,
                            sCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
        }

        /// <summary>
        /// RefreshAll rebuilds the view's content, Invalidate marks it dirty, and Update repaints
        /// it at once rather than waiting for the next paint message.
        /// </summary>
        public void RefreshDocument()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");            
            _uctDoc.RefreshAll();
            _uctDoc.Invalidate();
            _uctDoc.Update();
        }
        #endregion


        #region DisplayDialog
        /// <summary>
        /// Returns Yes or No; the box has no Cancel button.
        /// </summary>
        public DialogResult DisplayAskDialog(string sMsg)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            string sCaption = clsSysMgr._cResMgr.GetProgramString("STR009");

            return MessageBox.Show(sMsg,
                                   sCaption,
                                   MessageBoxButtons.YesNo,
                                   MessageBoxIcon.Question);
        }
        #endregion


        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            DoFileOpen();
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            DoFileSave(false, false);
        }

        /// <summary>
        /// The file dialog appears for Save As and Save as Template, or when the document has no
        /// path yet (null, empty or "[Untitled]", the English name clsSysMgr.Init gives a new
        /// document). Returns false only when that dialog is cancelled; otherwise the document is
        /// saved and true is returned.
        /// </summary>
        public bool DoFileSave(bool bIsChgPname, bool bIsAsTemplate)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            bool bRetVal = false;

            clsDpDoc cDoc = clsSysMgr._cCurDocument;
            if (bIsChgPname || 
                cDoc.DocumentPathName == null || 
                cDoc.DocumentPathName.Length == 0 || 
                cDoc.DocumentPathName == "[Untitled]")
            {
                SaveFileDialog dlg = new SaveFileDialog();
                if (bIsAsTemplate)
                {
                    dlg.Filter = clsSysMgr._cResMgr.GetProgramString("S0030");
                }
                else
                {
                    dlg.Filter = clsSysMgr._cResMgr.GetProgramString("S0031");
                }
                dlg.RestoreDirectory = true;

                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                // The chosen path is stored before saving, so a later plain Save writes straight
                // to it without a dialog. After Save as Template, that means the template file.
                cDoc.DocumentPathName = dlg.FileName;
            }
            
            cDoc.Save(cDoc.DocumentPathName, bIsAsTemplate);
            // Called only after Save has returned.
            cDoc.OnAfterSaveDocument();

            bRetVal = true;

            return bRetVal;
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            DoFileSave(true, false);
        }

        private void saveAsTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            DoFileSave(true, true);
        }

        /// <summary>
        /// Opens the tutorial page through the shell, which uses the system's default handler for
        /// web addresses.
        /// </summary>
        private void onlineTutorialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            System.Diagnostics.Process.Start("http://www.vendor.example/support/vdo.html");
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            DoHelpAbout();
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            // Goes through the global reference, which the constructor set to this same form.
            clsSysMgr._frmBase.DoFilePrint();
        }

        /// <summary>
        /// Acts on the current workspace of the document's current working page.
        /// </summary>
        public void DoRemoveBackgound()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            clsDpPage cPage = clsSysMgr._cCurDocument.CurrentWorkingPage;
            clsDpPaper cPsize = cPage.Paper;
            clsDpWorkspace cCurWk = cPage.CurrentWorkspace;

            cCurWk.RemoveBackground();
        }

        /// <summary>
        /// Shows the About box modally with no owner window.
        /// </summary>
        public void DoHelpAbout()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            dlgAbout dlg = new dlgAbout();
            dlg.ShowDialog();
        }

        /// <summary>
        /// Prints through clsSysMgr.DoPrint. It passes the workspace count of the template's
        /// current page, the shared _lstObToPrint list, the template, the working page, its paper
        /// and its current workspace, with false as the last argument.
        /// </summary>
        public void DoFilePrint()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            clsDpPage cPage = clsSysMgr._cCurDocument.CurrentWorkingPage;
            clsDpPaper cPsize = cPage.Paper;
            clsDpWorkspace cCurWk = cPage.CurrentWorkspace;
            int nWkCount = clsSysMgr._cCurDocument.CurrentTemplate.GetCurrentPage.WorkspacesArray.Count;

            clsSysMgr.DoPrint(this, 
                              clsSysMgr._cCurDocument.CurrentTemplate.GetCurrentPage.WorkspacesArray.Count, 
                              ref _lstObToPrint,
                              clsSysMgr._cCurDocument.CurrentTemplate,
                              clsSysMgr._cCurDocument.CurrentWorkingPage,
                              cPage.Paper, cPage.CurrentWorkspace, false);
        }

        /// <summary>
        /// KeyPreview lets the form see keys before the focused control does. Each key press first
        /// clears the shift flag and sets it again only for Shift itself. So Shift down gives true,
        /// and pressing A while Shift is held gives false.
        /// </summary>
        private void frmBase_KeyDown(object sender, KeyEventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            _uctDoc.CurrentPage.CurrentObjectDraw.IsShiftPressed = false;
            if (e.KeyCode == Keys.ShiftKey)
                _uctDoc.CurrentPage.CurrentObjectDraw.IsShiftPressed = true;
        }

        /// <summary>
        /// Releasing Shift clears the flag; releasing any other key leaves it unchanged.
        /// </summary>
        private void frmBase_KeyUp(object sender, KeyEventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            if (e.KeyCode == Keys.ShiftKey)
                _uctDoc.CurrentPage.CurrentObjectDraw.IsShiftPressed = false;
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            DoFileNew();
        }

        /// <summary>
        /// Cancel, or a file that does not load, leaves the current document untouched. Once the
        /// file has loaded, the view is reset, the document becomes current and is handed to
        /// _uctDoc, and the front page, rear page and side panel are rebuilt in that order.
        /// </summary>
        public void DoFileOpen()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = clsSysMgr._cResMgr.GetProgramString("S0030");
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                clsDpDoc cDoc = new clsDpDoc();
                if (!cDoc.Load(dlg.FileName)) { return; }

                _uctDoc.ResetForReload();
                clsSysMgr._cCurDocument = cDoc;
                clsSysMgr._cCurDocument.OnBeforeLoadDocument(_uctDoc);
                _uctDoc.InitFrontPage();
                _uctDoc.InitRearPage();
                _uctMainFunc.RefreshInfo();
            }
        }

        /// <summary>
        /// With unsaved changes, No keeps the current document and Yes continues. Continuing clears
        /// _bIsQuitProgram and closes the form. FormClosing then checks IsAnyWorkspaceModified
        /// again and may still offer to save; if that close is cancelled, the flag goes back to
        /// true.
        /// </summary>
        public void DoFileNew()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            DialogResult iRetVal;

            if (clsSysMgr._cCurDocument.IsAnyWorkspaceModified == true)
            {
                iRetVal = MessageBox.Show(clsSysMgr._cResMgr.GetProgramString("S0033"),
                                          "DigiPrint3", 
                                          MessageBoxButtons.YesNo, 
                                          MessageBoxIcon.Question);

                if (iRetVal == DialogResult.No) { return; }
            }

            _bIsQuitProgram = false;
            this.Close();
        }

        /// <summary>
        /// Copies EmptyCust.csv from ProgramBaseDir to the chosen path, overwriting any file there.
        /// Success and failure are both reported in a message box.
        /// </summary>
        private void exportEmptyCSVTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = clsSysMgr._cResMgr.GetProgramString("S0025");

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string csvFile = clsSysMgr.ProgramBaseDir + @"\EmptyCust.csv";
                try
                {
                    File.Copy(csvFile, dlg.FileName, true);
                    string sMsg = clsSysMgr._cResMgr.GetProgramString("S0034");
                    MessageBox.Show(sMsg, "DigiPrint3", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message, "DigiPrint3", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void printerSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            clsDpPaper cPsize = clsSysMgr._cCurDocument.CurrentWorkingPage.Paper;
            // The printer dialog is owned by this form.
            clsSysMgr.DoPrinterSetup(this);
        }

        private void selectDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            _uctMainFunc.DoSelectDatabase();
        }

        private void registerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            dlgSwRegister dlg = new dlgSwRegister();
            // Modal registration dialog owned by this form.
            dlg.ShowDialog(this);
        }

        public void RefreshSoftwareEdition()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            // Register stays enabled only while the program is not the pro edition.
            registerToolStripMenuItem.Enabled = !clsSysMgr.IsProVersion;
        }

        /// <summary>
        /// Opens the label-size dialog in Modify mode on the current template. On OK it builds a
        /// new one-page template from the dialog, makes it current, stores it and rebuilds the
        /// view. Objects in the current workspace carry over into the rebuilt one. The dialog is
        /// disposed whether or not OK was pressed.
        /// </summary>
        private void editCurrentTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            clsDpTemplate cTmpl = clsSysMgr._cCurDocument.CurrentTemplate;

            dlgLabelSizes dlg = new dlgLabelSizes(FormMode.Modify, 
                                                  clsSysMgr._cResMgr.GetProgramString("S0063"));
            dlg.ModifyTempalte = cTmpl;

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Taken before DoTemplateChanged rebuilds the pages, and handed to the new current
                // workspace once the rebuild is done.
                clsGoArrayList cGalBak = BackupWorkingGos();

                clsDpPaper cDpPap = dlg.Paper;
                // Each label rectangle from the dialog becomes one rectangular workspace on this
                // page, with page and workspace margins all set to 2. Three rectangles give a page
                // with three workspaces.
                clsDpPage cDpPage = new clsDpPage("Front", cDpPap);
                cDpPage.GoMarginLeft = cDpPage.GoMarginTop = cDpPage.GoMarginRight =
                    cDpPage.GoMarginBottom = 2f;
                foreach (RectangleF rf in dlg.LabelsList)
                {
                    clsDpWorkspace dpCurWksp = new clsDpWorkspace(rf.X, rf.Y, rf.Width, rf.Height, BoundaryType.Rectangle);
                    dpCurWksp.MarginLeft =
                        dpCurWksp.MarginTop =
                        dpCurWksp.MarginRight =
                        dpCurWksp.MarginBottom = 2f;
                    cDpPage.AddWorkspace(dpCurWksp);
                }
                clsDpGroup cTmplGrp = clsSysMgr._cCustomGroup;
                clsDpTemplate cDpTmp = new clsDpTemplate(dlg.TemplateName, cTmplGrp);
                // Marks the template as custom, the flag Load checks to enable template editing.
                cDpTmp.IsCustomMade = true;
                cDpTmp.AddPage(cDpPage);                
                clsSysMgr._cCurDocument.CurrentTemplate = cDpTmp;

                // Assigning by name adds the template, or replaces an earlier custom template with
                // the same name.
                clsSysMgr._htCustomTemplateList[dlg.TemplateName] = cDpTmp;

                // Writes every custom template, not just this one, to CustomLayout.xml in
                // CommonDataDir.
                clsSysMgr.WriteLayoutXml(clsSysMgr._htCustomTemplateList,
                    clsSysMgr.CommonDataDir + @"\CustomLayout.xml");                
                DoTemplateChanged(cDpTmp);

                RestoreWorkingGos(cGalBak);
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Clears the capture list and the selection flags on every working object of the current
        /// workspace. It then returns the collection read from WorkingGrObjs.
        /// </summary>
        private clsGoArrayList BackupWorkingGos()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            clsDpWorkspace cCurWk = _uctDoc.CurrentPage.WorkingDpPage.CurrentWorkspace;
            cCurWk.CapturingGrObjs = null;
            clsGoArrayList cGal = cCurWk.WorkingGrObjs;
            foreach (clsGoBase cGo in cGal)
            {
                cGo.IsSelecting = false;
                cGo.IsFirstSelecting = false;
            }

            return cGal;
        }

        private void RestoreWorkingGos(clsGoArrayList cGal)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            // Reads the current workspace again, because after the template change it belongs to
            // the rebuilt page.
            clsDpWorkspace cCurWk = _uctDoc.CurrentPage.WorkingDpPage.CurrentWorkspace;
            cCurWk.WorkingGrObjs = cGal;
        }

        /// <summary>
        /// Order matters: the document's pages are rebuilt from the template first, then the front
        /// and rear views, then the drawing object. After that, every object is unselected, the
        /// property selection is cleared with OnObjectSelected(null), and the view is repainted.
        /// </summary>
        private void DoTemplateChanged(clsDpTemplate cTmpl)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            clsSysMgr._cCurDocument.InitializePages(cTmpl);
            _uctDoc.InitFrontPage();
            _uctDoc.InitRearPage();

            _uctDoc.RefreshCurrentObjectDraw();

            _uctDoc.CurrentPage.CurrentObjectDraw.SetAllGraphicsObjectToUnSelect();
            _uctDoc.OnObjectSelected(null);

            RefreshDocument();
        }
    }
}
