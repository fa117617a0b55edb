/*
 * Hosts the page views of one clsDpDoc in a fill panel, builds one uctPage for each template page,
 * and switches which view is visible. Every toolbar handler acts on the workspace of the current
 * page and then runs the shared AfterOperation step. The zoom combo writes a shared runtime value,
 * which each page view gets again whenever it is shown. Pages are built either by InitFrontPage
 * and then InitRearPage, or on the first Load if none exist yet, and AssociateDpDoc must be set
 * before either. Most methods dereference _uctCurPage directly, so they need a page to have been
 * shown first.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Mellatec.Routines;

namespace DigiPrint3
{
    /// <summary>
    /// The document view of the "Workspace" tab: one uctPage for each page of the document (the
    /// front, and the rear where the template has a second page), the current one shown, under a
    /// toolbar of the editing operations on the current workspace.
    /// </summary>
    public class uctDocument : UserControl
    {
        private const string MODULE_NAME = "uctDocument";
        private const string RTVAL_ZOOM = "WorkspaceZoom";

        /// <summary>
        /// InitPage reads this document's template and pages, so it must be set before any page is
        /// built.
        /// </summary>
        private clsDpDoc _cDpDoc = null;
        private uctPage _uctFrontPage = null;
        private uctPage _uctRearPage = null;
        /// <summary>
        /// Only ShowPage sets this, to the front or rear view; it is null before the first
        /// ShowPage, which RefreshToolbar and Refresh check for.
        /// </summary>
        private uctPage _uctCurPage = null;

        private ToolStrip tsDoc;
        private ToolStripButton tsbUndo;
        private ToolStripButton tsbRedo;
        private ToolStripButton tsbDelete;
        private ToolStripButton tsbAlignLeft;
        private ToolStripButton tsbAlignRight;
        private ToolStripButton tsbAlignTop;
        private ToolStripButton tsbAlignBottom;
        private ToolStripButton tsbBringToFront;
        private ToolStripButton tsbSendToBack;
        private ToolStripComboBox tscbZoom;
        private ToolStripButton tsbFrontPage;
        private ToolStripButton tsbRearPage;
        private Panel pnlPage;

        public uctDocument()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            InitializeComponent();
        }

        #region Component Designer generated code

        /// <summary>
        /// ImageAndText keeps the caption visible on the buttons created with a null image, such as
        /// Undo, Redo, Front and Rear.
        /// </summary>
        private ToolStripButton NewButton(string sText, Image img, EventHandler evClick)
        {
            ToolStripButton tsb = new ToolStripButton(sText, img, evClick);
            tsb.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            return tsb;
        }

        /// <summary>
        /// pnlPage is added before tsDoc so that docking lays out the top toolbar first and the
        /// fill panel takes only the space below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.tsDoc = new ToolStrip();
            this.tsbUndo = NewButton("Undo", null, new EventHandler(this.tsbUndo_Click));
            this.tsbRedo = NewButton("Redo", null, new EventHandler(this.tsbRedo_Click));
            this.tsbDelete = NewButton("Delete", Properties.Resources.Delete, new EventHandler(this.tsbDelete_Click));
            this.tsbAlignLeft = NewButton("Align left", Properties.Resources.IconGoAlignLeft, new EventHandler(this.tsbAlign_Click));
            this.tsbAlignRight = NewButton("Align right", Properties.Resources.IconGoAlignRight, new EventHandler(this.tsbAlign_Click));
            this.tsbAlignTop = NewButton("Align top", Properties.Resources.IconGoAlignTop, new EventHandler(this.tsbAlign_Click));
            this.tsbAlignBottom = NewButton("Align bottom", Properties.Resources.IconGoAlignBottom, new EventHandler(this.tsbAlign_Click));
            this.tsbBringToFront = NewButton("Bring to front", Properties.Resources.IconBringToFront, new EventHandler(this.tsbBringToFront_Click));
            this.tsbSendToBack = NewButton("Send to back", Properties.Resources.IconSendToBack, new EventHandler(this.tsbSendToBack_Click));
            this.tscbZoom = new ToolStripComboBox();
            this.tsbFrontPage = NewButton("Front", null, new EventHandler(this.tsbPage_Click));
            this.tsbRearPage = NewButton("Rear", null, new EventHandler(this.tsbPage_Click));
            this.pnlPage = new Panel();
            this.tsDoc.SuspendLayout();
            this.SuspendLayout();
            // 
            // tscbZoom
            // 
            this.tscbZoom.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tscbZoom.Items.AddRange(new object[] { "50", "75", "100", "150", "200", "300", "400" });
            this.tscbZoom.Size = new Size(60, 23);
            this.tscbZoom.ToolTipText = "Zoom (%)";
            this.tscbZoom.SelectedIndexChanged += new EventHandler(this.tscbZoom_SelectedIndexChanged);
            // 
            // tsDoc
            // 
            this.tsDoc.Items.AddRange(new ToolStripItem[] {
                this.tscbZoom, this.tsbFrontPage, this.tsbRearPage, new ToolStripSeparator(),
                this.tsbUndo, this.tsbRedo, new ToolStripSeparator(), this.tsbDelete, new ToolStripSeparator(),
                this.tsbAlignLeft, this.tsbAlignRight, this.tsbAlignTop, this.tsbAlignBottom, new ToolStripSeparator(),
                this.tsbBringToFront, this.tsbSendToBack });
            this.tsDoc.Name = "tsDoc";
            // 
            // pnlPage
            // 
            this.pnlPage.Dock = DockStyle.Fill;
            this.pnlPage.Name = "pnlPage";
            // 
            // uctDocument
            // 
            this.Controls.Add(this.pnlPage);
            this.Controls.Add(this.tsDoc);
            this.Name = MODULE_NAME;
            this.Size = new Size(600, 450);
            this.Load += new EventHandler(this.uctDocument_Load);
            this.tsDoc.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The setter only stores the document; it rebuilds no pages, which InitFrontPage and
        /// InitRearPage do.
        /// </summary>
        public clsDpDoc AssociateDpDoc
        {
            get { return _cDpDoc; }
            set { _cDpDoc = value; }
        }

        /// <summary>
        /// This is null until a page has been shown.
        /// </summary>
        public uctPage CurrentPage
        {
            get { return _uctCurPage; }
        }

        /// <summary>
        /// The zoom in percent, kept in the runtime values, where the rulers and the canvas read it;
        /// 100 until one is chosen.
        /// </summary>
        private int CurrentZoom
        {
            get
            {
                // A missing key gives 100, and a stored value must be a boxed int for the cast.
                // For example, choosing "150" in the combo stores 150, and this then returns 150.
                object oZoom = clsSysMgr._cRtVals.RuntimeValues[RTVAL_ZOOM];
                return (oZoom == null) ? 100 : (int)oZoom;
            }
        }

        private clsDpWorkspace CurrentWorkspace
        {
            // Each page has its own workspace, so undo history and selection follow the page that
            // is shown.
            get { return _uctCurPage.WorkingDpPage.CurrentWorkspace; }
        }

        #endregion

        #region Pages

        private void uctDocument_Load(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            oLog.FormEntry(this.Name);
            // A document handed over without its pages built gets them when it is first shown.
            if (_uctFrontPage == null && _cDpDoc != null)
            {
                // Front comes first: InitFrontPage shows page 0, and InitRearPage ends with
                // RefreshToolbar, which then sees both views when it sets the Front and Rear
                // buttons.
                InitFrontPage();
                InitRearPage();
            }
        }

        /// <summary>
        /// Builds the view of template page nPage and of the document page of the same name; the
        /// page's workspace gets this window.
        /// </summary>
        private uctPage InitPage(int nPage)
        {
            // nPage indexes the template, and the document page is then looked up by that page's
            // name, so template and document pages are paired by name, not by position.
            clsDpPage cPrintPage = _cDpDoc.CurrentTemplate.GetPage(nPage);
            clsDpPage cWorkPage = _cDpDoc.GetPageByName(cPrintPage.PageName);

            cWorkPage.CurrentWorkspace.CurrentDocumentWindow = this;

            uctPage uctPg = new uctPage(this);
            uctPg.WorkingDpPage = cWorkPage;
            uctPg.PrintingDpPage = cPrintPage;
            uctPg.Dock = DockStyle.Fill;
            // Each view is built hidden, and only ShowPage makes one visible, so both can sit
            // docked in pnlPage while one is shown.
            uctPg.Visible = false;
            pnlPage.Controls.Add(uctPg);
            return uctPg;
        }

        private void RemovePage(uctPage uctPg)
        {
            // Null passes through, as on the first build or when there is no rear page.
            if (uctPg == null) return;
            pnlPage.Controls.Remove(uctPg);
            // Remove alone would leave the control alive; Dispose frees it, so the old view must
            // not be touched afterwards.
            uctPg.Dispose();
        }

        public void InitFrontPage()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            RemovePage(_uctFrontPage);
            // Writing the current zoom back makes sure the key exists, holding 100 on first use,
            // before the new view reads it.
            clsSysMgr._cRtVals.RuntimeValues[RTVAL_ZOOM] = CurrentZoom;
            _uctFrontPage = InitPage(0);
            // The button caption becomes the template page's name.
            tsbFrontPage.Text = _uctFrontPage.PrintingDpPage.PageName;
            ShowPage(0);
        }

        public void InitRearPage()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            RemovePage(_uctRearPage);
            // Clearing the field before the page count is checked means a template with one page
            // leaves no old rear view behind.
            _uctRearPage = null;
            // With GetNumOfPages of 1 no rear view exists and RefreshToolbar hides both page
            // buttons; with 2 the rear view is built hidden.
            if (_cDpDoc.CurrentTemplate.GetNumOfPages() > 1)
            {
                _uctRearPage = InitPage(1);
                tsbRearPage.Text = _uctRearPage.PrintingDpPage.PageName;
            }
            RefreshToolbar();
        }

        /// <summary>
        /// Makes page nPage (0 front, 1 rear) the current page of the document and of the view.
        /// </summary>
        private void ShowPage(int nPage)
        {
            // Any nPage other than 0 selects the rear view, which is null when the template has
            // one page.
            uctPage uctPg = (nPage == 0) ? _uctFrontPage : _uctRearPage;
            // This keeps the document's current page index in step with the view.
            _cDpDoc.CurrentPageIndex = nPage;
            // The previous view is hidden only if it differs, so showing the current page again
            // does not hide it.
            if (_uctCurPage != null && _uctCurPage != uctPg) _uctCurPage.Visible = false;
            _uctCurPage = uctPg;
            _uctCurPage.Visible = true;
            // Setting the combo raises SelectedIndexChanged, but that handler returns early
            // because the value equals the stored zoom; the next line applies the zoom to the page
            // itself.
            tscbZoom.SelectedItem = CurrentZoom.ToString();
            _uctCurPage.OnZoomRatioChanged(CurrentZoom);
            RefreshToolbar();
        }

        public void ResetForReload()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            // Both views are reset, not just the current one, because the hidden one stays alive
            // too.
            if (_uctFrontPage != null) _uctFrontPage.ResetForReload();
            if (_uctRearPage != null) _uctRearPage.ResetForReload();
        }

        public void RefreshAll()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            _uctCurPage.RefreshAll();
        }

        /// <summary>
        /// Also repaints the current page's canvas, which sits below this control's direct children.
        /// </summary>
        public override void Refresh()
        {
            // The base repaint runs first, and then the current page's content is refreshed, when
            // a page exists.
            base.Refresh();
            if (_uctCurPage != null) _uctCurPage.RefreshAll();
        }

        public void RefreshCurrentObjectDraw()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            // This redraws by applying the stored zoom to the current page again; the hidden page
            // is left as it is.
            _uctCurPage.OnZoomRatioChanged(CurrentZoom);
        }

        #endregion

        #region Notifications

        public void OnObjectSelected(clsGoArrayList cGos)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            // The selection passed in is not read; RefreshToolbar reads the selection from the
            // workspace itself.
            RefreshToolbar();
        }

        public void OnObjectChanged(bool bIsChanged)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            RefreshToolbar();
            // The change is passed on to the main form only when this control is the one held in
            // _frmBase._uctDoc.
            if (clsSysMgr._frmBase != null && clsSysMgr._frmBase._uctDoc == this)
                clsSysMgr._frmBase.OnObjectChanged(bIsChanged);
        }

        /// <summary>
        /// Enables each operation by what the current workspace allows: undo and redo by its
        /// history, delete and the z-order by a selection, aligning by two or more selected
        /// objects.
        /// </summary>
        public void RefreshToolbar()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            // Before any page is shown, the buttons keep their present state.
            if (_uctCurPage == null) return;

            clsDpWorkspace cWksp = CurrentWorkspace;
            // A null selection counts as 0. With one object selected, Delete and the z-order
            // buttons are on and aligning is off; with two or more, all of them are on.
            int nSelected = (cWksp.CapturingGrObjs == null) ? 0 : cWksp.CapturingGrObjs.Count;
            tsbUndo.Enabled = cWksp.UndoHistory.CanUndo;
            tsbRedo.Enabled = cWksp.UndoHistory.CanRedo;
            tsbDelete.Enabled = tsbBringToFront.Enabled = tsbSendToBack.Enabled = (nSelected > 0);
            tsbAlignLeft.Enabled = tsbAlignRight.Enabled = tsbAlignTop.Enabled = tsbAlignBottom.Enabled = (nSelected > 1);
            // With a single page both page buttons are hidden, since there is nothing to switch
            // to.
            tsbRearPage.Visible = (_uctRearPage != null);
            tsbFrontPage.Visible = (_uctRearPage != null);
            tsbFrontPage.Checked = (_uctCurPage == _uctFrontPage);
            tsbRearPage.Checked = (_uctCurPage == _uctRearPage);
        }

        #endregion

        #region Toolbar

        /// <summary>
        /// After an operation the selection is shown again in the property panel and on the
        /// canvas, and the document counts as changed.
        /// </summary>
        private void AfterOperation()
        {
            // With an empty selection everything on the canvas is deselected; otherwise each
            // selected object is told its location changed, so the property panel and the canvas
            // show its new state.
            clsDpWorkspace cWksp = CurrentWorkspace;
            if (cWksp.CapturingGrObjs.Count == 0)
                _uctCurPage.CurrentObjectDraw.SetAllGraphicsObjectToUnSelect();
            else
                foreach (clsGoBase cGo in cWksp.CapturingGrObjs) cGo.OnLocationUpdated();
            // Every operation that reaches this step, undo and redo included, marks the workspace
            // as modified.
            cWksp.IsModified = true;
            cWksp.RefreshWorkspace();
        }

        private void tsbUndo_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            CurrentWorkspace.PerformUndo();
            AfterOperation();
        }

        private void tsbRedo_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            CurrentWorkspace.PerformRedo();
            AfterOperation();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            CurrentWorkspace.DeleteCurrentOb();
            AfterOperation();
        }

        private void tsbAlign_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            clsDpWorkspace cWksp = CurrentWorkspace;
            // The four align buttons share this handler, so the sender picks the direction, and
            // any sender other than the first three aligns to the bottom.
            if (sender == tsbAlignLeft) cWksp.AlignCapturingGosLeft();
            else if (sender == tsbAlignRight) cWksp.AlignCapturingGosRight();
            else if (sender == tsbAlignTop) cWksp.AlignCapturingGosTop();
            else cWksp.AlignCapturingGosBottom();
            AfterOperation();
        }

        private void tsbBringToFront_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            // The whole current selection is moved, not only one object.
            CurrentWorkspace.BringGoToFront(CurrentWorkspace.CapturingGrObjs);
            AfterOperation();
        }

        private void tsbSendToBack_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            CurrentWorkspace.SendGoToBack(CurrentWorkspace.CapturingGrObjs);
            AfterOperation();
        }

        private void tscbZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            // The items are strings, so "150" converts to 150.
            int nZoom = Convert.ToInt32(tscbZoom.SelectedItem);
            // This skips when no page is shown yet or when the value is already stored, which is
            // the case when ShowPage sets the combo.
            if (_uctCurPage == null || nZoom == CurrentZoom) return;
            // The value is stored before the page is zoomed, so anything that reads the key sees
            // the new zoom.
            clsSysMgr._cRtVals.RuntimeValues[RTVAL_ZOOM] = nZoom;
            _uctCurPage.OnZoomRatioChanged(nZoom);
        }

        private void tsbPage_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            // The page being left is deselected first, so no selection stays behind on the hidden
            // page.
            _uctCurPage.CurrentObjectDraw.SetAllGraphicsObjectToUnSelect();
            // The sender picks the page: the Rear button gives 1, and any other sender gives the
            // front.
            ShowPage(sender == tsbRearPage ? 1 : 0);
        }

        #endregion
    }
}
