/*
 * Builds a task pane of three expandos: items to drag onto the workspace, operation items that
 * mostly forward to clsSysMgr._frmBase, and info labels. The info labels are filled from clsSysMgr
 * on Load and again whenever OnObjectChanged is called. DoSelectDatabase runs the mode dialog and
 * then the dialog for the chosen source. It changes clsSysMgr.DatabaseMode only when that second
 * dialog succeeds, and it calls NotifyDbChanged whenever the first dialog ended with OK. The whole
 * layout is built in code with two small factory helpers.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Mellatec.Routines;
using XPExplorerBar;

namespace DigiPrint3
{
    /// <summary>
    /// The docked side panel: the graphic objects to drag onto the workspace, the document
    /// operations, and what the document is made of (template and database).
    /// </summary>
    public class uctMainFunc : UserControl
    {
        private const string MODULE_NAME = "uctMainFunc";

        private TaskPane tpMain;
        private Expando epdGrObjs;
        private Label lblDragToWsCap;
        private TaskItem tiDoText;
        private TaskItem tiDoBarcode;
        private TaskItem tiDoArctext;
        private TaskItem tiDoLine;
        private TaskItem tiDoBox;
        private TaskItem tiDoEllipse;
        private TaskItem tiDoImage;
        private TaskItem tiDoBackground;
        private TaskItem tiDoSubreport;
        private Expando epdOperations;
        private TaskItem tiDpOpenFile;
        private TaskItem tiDpSaveFile;
        private TaskItem tiDpPrint;
        private TaskItem tiDpRemBkgn;
        private TaskItem tiDpBkgnColor;
        private TaskItem tiDpAbout;
        private Expando epdInfo;
        private Label lblInfoTempCap;
        private Label lblInfoTemp;
        private Label lblInfoDbCap;
        private Label lblInfoDb;

        public uctMainFunc()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            InitializeComponent();
        }

        #region Component Designer generated code

        /// <summary>
        /// Either handler may be null and is then not attached; the object items get only
        /// MouseDown, and the operation items get only Click.
        /// </summary>
        private TaskItem NewTaskItem(string sName, string sText, Image img, EventHandler evClick, MouseEventHandler evMouseDown)
        {
            TaskItem ti = new TaskItem();
            ti.Name = sName;
            ti.Text = sText;
            ti.Image = img;
            if (evClick != null) ti.Click += evClick;
            if (evMouseDown != null) ti.MouseDown += evMouseDown;
            return ti;
        }

        /// <summary>
        /// The transparent back colour lets the expando's background show through the label.
        /// </summary>
        private Label NewLabel(string sName, string sText)
        {
            Label lbl = new Label();
            lbl.Name = sName;
            lbl.Text = sText;
            lbl.Height = 18;
            lbl.BackColor = Color.Transparent;
            return lbl;
        }

        /// <summary>
        /// A single MouseDown handler instance, evDrag, is shared by all nine object items.
        /// </summary>
        private void InitializeComponent()
        {
            MouseEventHandler evDrag = new MouseEventHandler(this.tiGrObj_MouseDown);
            this.tpMain = new TaskPane();
            this.epdGrObjs = new Expando();
            this.lblDragToWsCap = NewLabel("lblDragToWsCap", "Drag an object onto the workspace:");
            this.tiDoText = NewTaskItem("tiDoText", "Text", Properties.Resources.IconEpdText, null, evDrag);
            this.tiDoBarcode = NewTaskItem("tiDoBarcode", "Barcode", Properties.Resources.IconEpdBarcode, null, evDrag);
            this.tiDoArctext = NewTaskItem("tiDoArctext", "Arc text", Properties.Resources.IconEpdArctext, null, evDrag);
            this.tiDoLine = NewTaskItem("tiDoLine", "Line", Properties.Resources.IconEpdLine, null, evDrag);
            this.tiDoBox = NewTaskItem("tiDoBox", "Box", Properties.Resources.IconEpdBox, null, evDrag);
            this.tiDoEllipse = NewTaskItem("tiDoEllipse", "Ellipse", Properties.Resources.IconEpdCircle, null, evDrag);
            this.tiDoImage = NewTaskItem("tiDoImage", "Image", Properties.Resources.IconEpdImage, null, evDrag);
            this.tiDoBackground = NewTaskItem("tiDoBackground", "Background", Properties.Resources.IconGoBkgn, null, evDrag);
            this.tiDoSubreport = NewTaskItem("tiDoSubreport", "Sub-report", Properties.Resources.IconEpdReport, null, evDrag);
            this.epdOperations = new Expando();
            this.tiDpOpenFile = NewTaskItem("tiDpOpenFile", "Open file", Properties.Resources.IconFileOpen, new EventHandler(this.tiDpOpenFile_Click), null);
            this.tiDpSaveFile = NewTaskItem("tiDpSaveFile", "Save file", Properties.Resources.IconFileSave, new EventHandler(this.tiDpSaveFile_Click), null);
            this.tiDpPrint = NewTaskItem("tiDpPrint", "Print", Properties.Resources.IconPrint, new EventHandler(this.tiDpPrint_Click), null);
            this.tiDpRemBkgn = NewTaskItem("tiDpRemBkgn", "Remove background", Properties.Resources.IconGoBkgn, new EventHandler(this.tiDpRemBkgn_Click), null);
            this.tiDpBkgnColor = NewTaskItem("tiDpBkgnColor", "Background color", Properties.Resources.IconSetBkgnClr, new EventHandler(this.tiDpBkgnColor_Click), null);
            this.tiDpAbout = NewTaskItem("tiDpAbout", "About", Properties.Resources.IconHelpAbout, new EventHandler(this.tiDpAbout_Click), null);
            this.epdInfo = new Expando();
            this.lblInfoTempCap = NewLabel("lblInfoTempCap", "Template:");
            this.lblInfoTemp = NewLabel("lblInfoTemp", "");
            this.lblInfoDbCap = NewLabel("lblInfoDbCap", "Database:");
            this.lblInfoDb = NewLabel("lblInfoDb", "");
            this.lblDragToWsCap.Height = 32;
            this.tpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // epdGrObjs
            // 
            this.epdGrObjs.Name = "epdGrObjs";
            this.epdGrObjs.Text = "Objects";
            this.epdGrObjs.Controls.AddRange(new Control[] { this.lblDragToWsCap, this.tiDoText, this.tiDoBarcode,
                this.tiDoArctext, this.tiDoLine, this.tiDoBox, this.tiDoEllipse, this.tiDoImage, this.tiDoBackground,
                this.tiDoSubreport });
            // 
            // epdOperations
            // 
            this.epdOperations.Name = "epdOperations";
            this.epdOperations.Text = "Operations";
            this.epdOperations.Controls.AddRange(new Control[] { this.tiDpOpenFile, this.tiDpSaveFile, this.tiDpPrint,
                this.tiDpRemBkgn, this.tiDpBkgnColor, this.tiDpAbout });
            // 
            // epdInfo
            // 
            this.lblInfoTemp.ForeColor = this.lblInfoDb.ForeColor = Color.DarkBlue;
            this.epdInfo.Name = "epdInfo";
            this.epdInfo.Text = "Information";
            this.epdInfo.Controls.AddRange(new Control[] { this.lblInfoTempCap, this.lblInfoTemp, this.lblInfoDbCap, this.lblInfoDb });
            // 
            // tpMain
            // 
            this.tpMain.Dock = DockStyle.Fill;
            this.tpMain.Name = "tpMain";
            this.tpMain.Controls.AddRange(new Control[] { this.epdGrObjs, this.epdOperations, this.epdInfo });
            // 
            // uctMainFunc
            // 
            this.Controls.Add(this.tpMain);
            this.Name = MODULE_NAME;
            this.Size = new Size(180, 400);
            this.Load += new EventHandler(this.uctMainFunc_Load);
            this.tpMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private void uctMainFunc_Load(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            oLog.FormEntry(this.Name);
            clsSysMgr._cResMgr.ChangeUICulture(this);
            // The two value labels are created empty and are first filled here.
            RefreshInfo();
        }

        /// <summary>
        /// Shows the template of the document and the database in use.
        /// </summary>
        public void RefreshInfo()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            // This needs clsSysMgr._cCurDocument and its template to be set whenever it is called.
            lblInfoTemp.Text = clsSysMgr._cCurDocument.CurrentTemplate.TemplateName;

            // By default the label shows the enum name, such as "ExcelCAP" or "None". Local
            // records show the file name part of the stored path instead, and the online mode
            // shows the EOP table name.
            string sDb = clsSysMgr.DatabaseMode.ToString();
            if (clsSysMgr.DatabaseMode == DatabaseMode.LocalAddrRec)
                sDb = oUtility.ParseFileNameOnly(clsSysMgr._cCurDocument.DatabasePathName);
            else if (clsSysMgr.DatabaseMode == DatabaseMode.OnlineEOP)
                sDb = clsSysMgr.EopDatabase.TableName;
            lblInfoDb.Text = sDb;
        }

        public void OnObjectChanged(bool bIsChanged)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            RefreshInfo();
        }

        /// <summary>
        /// Tools > Select database: the chosen source becomes the database mode of the document,
        /// as far as its own dialog completes; with Cancel nothing changes.
        /// </summary>
        public void DoSelectDatabase()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            dlgSelDatabaseMode dlgMode = new dlgSelDatabaseMode(clsSysMgr.DatabaseMode);
            // Cancel leaves the mode unchanged and also skips the change notification.
            if (dlgMode.ShowDialog(this) != DialogResult.OK)
                return;

            // Apart from None, each source's own dialog must end with OK before the mode changes;
            // otherwise the old mode stays.
            switch (dlgMode.DatabaseMode)
            {
                case DatabaseMode.None:
                    clsSysMgr.DatabaseMode = DatabaseMode.None;
                    break;
                case DatabaseMode.LocalAddrRec:
                    dlgLocalAddrRec dlgLoc = new dlgLocalAddrRec();
                    // The previous path is pre-filled only when one exists.
                    if (!String.IsNullOrEmpty(clsSysMgr._cCurDocument.DatabasePathName))
                        dlgLoc.DatabasePathName = clsSysMgr._cCurDocument.DatabasePathName;
                    // This also requires clsSysMgr.LocalAddressRec to be non-null after the
                    // dialog, so an OK that leaves it null changes nothing.
                    if (dlgLoc.ShowDialog(this) == DialogResult.OK && clsSysMgr.LocalAddressRec != null)
                    {
                        // The chosen path is stored in the document before the mode is switched.
                        clsSysMgr._cCurDocument.DatabasePathName = dlgLoc.DatabasePathName;
                        clsSysMgr.DatabaseMode = DatabaseMode.LocalAddrRec;
                    }
                    break;
                case DatabaseMode.ExcelCAP:
                    dlgExcelCAP dlgExcel = new dlgExcelCAP();
                    if (dlgExcel.ShowDialog(this) == DialogResult.OK)
                    {
                        // The pasted table is stored before the mode is switched.
                        clsSysMgr.ExcelDataTable = dlgExcel.DataTable;
                        clsSysMgr.DatabaseMode = DatabaseMode.ExcelCAP;
                    }
                    break;
                case DatabaseMode.OnlineEOP:
                    dlgEopConnect dlgEop = new dlgEopConnect();
                    if (dlgEop.ShowDialog(this) == DialogResult.OK)
                    {
                        clsSysMgr.DatabaseMode = DatabaseMode.OnlineEOP;
                    }
                    break;
            }
            // This runs even when the source dialog was cancelled and the mode did not change.
            clsSysMgr.NotifyDbChanged();
        }

        /// <summary>
        /// A graphic object is dragged by its caption, which the workspace matches with the
        /// caption resources.
        /// </summary>
        private void tiGrObj_MouseDown(object sender, MouseEventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            // Only the left button starts a drag. The payload is the item's current Text, so a
            // changed or localized caption changes what the workspace receives when it matches the
            // caption resources.
            if (e.Button == MouseButtons.Left)
                ((Control)sender).DoDragDrop(((Control)sender).Text, DragDropEffects.Move | DragDropEffects.Copy);
        }

        private void tiDpOpenFile_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            clsSysMgr._frmBase.DoFileOpen();
        }

        private void tiDpSaveFile_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            clsSysMgr._frmBase.DoFileSave(false, false);
        }

        private void tiDpPrint_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            clsSysMgr._frmBase.DoFilePrint();
        }

        private void tiDpRemBkgn_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            clsSysMgr._frmBase.DoRemoveBackgound();
        }

        private void tiDpBkgnColor_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            ColorDialog dlgColor = new ColorDialog();
            // The dialog opens on the current colour; on OK the new colour is stored and the
            // document is refreshed, and on Cancel nothing changes.
            dlgColor.Color = clsSysMgr._cCurDocument.CurrentBkgnColor;
            if (dlgColor.ShowDialog(this) == DialogResult.OK)
            {
                clsSysMgr._cCurDocument.CurrentBkgnColor = dlgColor.Color;
                clsSysMgr._frmBase.RefreshDocument();
            }
        }

        private void tiDpAbout_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            clsSysMgr._frmBase.DoHelpAbout();
        }
    }
}
