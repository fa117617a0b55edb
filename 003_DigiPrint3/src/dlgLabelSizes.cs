/*
 * Runs a dialog where the user sets paper size, margins, label size, label gaps and column and row
 * limits for a label template, and it draws a preview of the resulting grid. Form_Load fills the
 * controls from the template being modified, or from defaults, while preview redraws are held
 * back. After that, each numeric control's ValueChanged handler runs GeneratePreviewImage, which
 * calls DrawLayoutOnImage, which calls GenerateLabels to build the label rectangles. On OK,
 * FormVerify checks the template name and GenLabels copies the control values into the fields that
 * the public properties return. Paper presets are read from, and saved into, the shared
 * clsSysMgr._htPaperList.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;
using Mellatec.Routines;

namespace DigiPrint3
{
    /// <summary>
    /// The result properties are filled by GenLabels only after OK. Before that they return default
    /// values, except Paper, which list selection sets, and LabelsList, which each preview sets.
    /// </summary>
    public class dlgLabelSizes : Form
    {
        // this module name
        const string MODULE_NAME = "dlgLabelSizes";

        // should prevent regenerating preview image while programmly updating data on form
        bool _bPreventRegenPreview = false;

        /// <summary>
        /// Label rectangles in millimetres, measured from the paper's top-left corner. Both
        /// DrawLayoutOnImage (on every preview) and GenLabels (on OK) overwrite it. It stays null
        /// until one of them runs.
        /// </summary>
        List <RectangleF> _lstRcLabels;

        // required parameters
        SizeF _szPaperSize;
        /// <summary>
        /// The four margins, in millimetres, are written only in GenLabels.
        /// </summary>
        float _ftPaperMarginLeft;
        float _ftPaperMarginTop;
        float _ftPaperMarginRight;
        float _ftPaperMarginBottom;

        /// <summary>
        /// Label size and the horizontal and vertical gaps between labels, in millimetres, are set
        /// in GenLabels.
        /// </summary>
        SizeF _szLabel;
        SizeF _szLabelDistance;

        // Form mode
        FormMode _eFormMode = FormMode.Unknown;

        // Template name
        string _sTemplateName;
        /// <summary>
        /// Applied to the form caption at the end of Form_Load, replacing the designer text
        /// "Template".
        /// </summary>
        string _sTitle;

        /// <summary>
        /// List selection points this at the shared entry in clsSysMgr._htPaperList. GenLabels
        /// replaces it with a new clsDpPaper that keeps only the name. Saving a paper points it at
        /// the stored entry.
        /// </summary>
        clsDpPaper _cPaper;     // store current paper data

        // public properties ----
        #region : public properties :
        // get paper size
        public SizeF PaperSize
        {
            get { return _szPaperSize; }
        }
        // get left margin
        public float PaperMarginLeft
        {
            get { return _ftPaperMarginLeft; }
        }
        // get top margin
        public float PaperMarginTop
        {
            get { return _ftPaperMarginTop; }
        }
        // get right margin
        public float PaperMarginRight
        {
            get { return _ftPaperMarginRight; }
        }
        // get bottom margin
        public float PaperMarginBottom
        {
            get { return _ftPaperMarginBottom; }
        }
        // get label size
        public SizeF LabelSize
        {
            get { return _szLabel; }
        }
        // get label distance
        public SizeF LabelDistance
        {
            get { return _szLabelDistance; }
        }
        // get template name
        public string TemplateName
        {
            get { return _sTemplateName; }
        }
        // get paper
        public clsDpPaper Paper
        {
            get { return _cPaper; }
        }
        // get generate labels list
        public List <RectangleF> LabelsList
        {
            get { return _lstRcLabels; }
        }
        // Set or get template to modify
        clsDpTemplate _cModifyTemplate;
        /// <summary>
        /// Must be set before the form loads in Modify mode, because Form_Load reads
        /// _cModifyTemplate with no null check.
        /// </summary>
        public clsDpTemplate ModifyTempalte
        {
            set { _cModifyTemplate = value; }
            get { return _cModifyTemplate; }
        }
        #endregion : public properties :

        // constructor -----------
        #region : constructor :
        public dlgLabelSizes(FormMode eFormMode, string sTitle)
        {
            // InitializeComponent creates the controls and wires their ValueChanged handlers. Mode
            // and title are only stored here and are used in Form_Load.
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");
            InitializeComponent();

            _eFormMode = eFormMode;
            _sTitle = sTitle;


        }
        #endregion : constructor :

        // Form events -----------
        #region : form events :
        private void Form_Load(object sender, EventArgs e)
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            // Localised texts are applied before any values are filled in.
            clsSysMgr._cResMgr.ChangeUICulture(this);

            PreventRegenPreview(true);  // prevent regen preview while change values until form loaded

            // Initial nudPapWid, ... etc.
            // modify
            if (_eFormMode == FormMode.Modify)
            {
                // In Modify mode the existing name is shown but locked, so the result keeps the
                // same template name.
                tbTmplName.Text = _cModifyTemplate.TemplateName;
                tbTmplName.Enabled = false;

                // Only page 0 and its workspace 0 set the label size and start position. The gaps
                // come from the page's whole workspace array.
                clsDpPage page = _cModifyTemplate.GetPage(0);

                GetPaperList(page.Paper.PaperName);

                clsDpWorkspace ws = page.GetWorkspace(0);
                float distanceX, distanceY;
                clsSysMgr.FindWorkspaceDistances(page.WorkspacesArray, out distanceX, out distanceY);

                nudPapWid.Value = (decimal)page.Paper.Width;
                nudPapHeg.Value = (decimal)page.Paper.Height;
                // The larger of the paper margin and the first workspace's offset is used, so the
                // generated grid starts where the first label sits. Example: MarginLeft 5 and ws.X
                // 8 give 8.
                nudPapMrgLeft.Value = (decimal)(page.Paper.MarginLeft > ws.X ? page.Paper.MarginLeft : ws.X);
                nudPapMrgTop.Value = (decimal)(page.Paper.MarginTop > ws.Y ? page.Paper.MarginTop : ws.Y);
                // Right and bottom margins are taken from the paper unchanged; they only limit how
                // far the grid may reach.
                nudPapMrgRgh.Value = (decimal)page.Paper.MarginRight;
                nudPapMrgBot.Value = (decimal)page.Paper.MarginBottom;
                nudLabWid.Value = (decimal)ws.Width;
                nudLabHeg.Value = (decimal)ws.Height;
                nudLabDistX.Value = (decimal)distanceX;
                nudLabDistY.Value = (decimal)distanceY;

                // auto calculate distance of labels, cols*rows
                nudCols.Value = AutoCalColumn();
                nudRows.Value = AutoCalRow();
            }
            else    // create
            {
                // Selects "A4" if a paper with that name exists, compared case-insensitively.
                // Columns and rows are set to their maximum of 500, so the paper edges, not the
                // counts, limit the grid.
                GetPaperList("A4");
                nudCols.Value = nudCols.Maximum;
                nudRows.Value = nudRows.Maximum;
            }

            PreventRegenPreview(false);
            
            this.Text = _sTitle;
        }
        #endregion : form events :

        // functions -------------

        #region : PreventRegenPreview :
        void PreventRegenPreview(bool bVal)
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            _bPreventRegenPreview = bVal;
        }
        #endregion : PreventRegenPreview :
        #region : GetPaperList() :
        /// <summary>
        /// Rebuilds the list from the paper table's keys. The list box is Sorted, so the names
        /// appear alphabetically whatever order the hashtable gives. When a name matches, setting
        /// SelectedIndex raises lsbPaperName_SelectedIndexChanged, which loads that paper's size
        /// and margins and draws a preview. With no match, or an empty name, nothing is selected
        /// and the numeric controls keep their current values.
        /// </summary>
        void GetPaperList(string sHgLtPaperName)
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            lsbPaperName.Items.Clear();

            IDictionaryEnumerator ienumDict = clsSysMgr._htPaperList.GetEnumerator();
            while (ienumDict.MoveNext())
            {
                string sPapName = (string)ienumDict.Key;
                lsbPaperName.Items.Add(sPapName);
            }

            // highlight
            if (!String.IsNullOrEmpty(sHgLtPaperName))
            {
                for (int i = 0; i < lsbPaperName.Items.Count; i++)
                {
                    if (String.Compare((string)lsbPaperName.Items[i], sHgLtPaperName, true) == 0)
                    {
                        lsbPaperName.SelectedIndex = i;
                        break;
                    }
                }
            }
        }
        #endregion : GetPaperList() :

        #region : GeneratePreviewImage() :
        void GeneratePreviewImage()
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            // Returns early while a batch of values is being set, so a batch of assignments does
            // not redraw once per control.
            if (_bPreventRegenPreview)
                return;

            // give size of paper, ex. width, height (mm unit)
            // and draw workspaces
            Image imagePreview;
            Size sz = picPreview.ClientSize;
            // A new bitmap the size of the picture box's client area is made on each call and
            // replaces the previous image.
            imagePreview = new Bitmap(sz.Width, picPreview.ClientSize.Height);
            DrawLayoutOnImage(imagePreview,
                            new SizeF((float)nudPapWid.Value, (float)nudPapHeg.Value),
                            (float)nudPapMrgLeft.Value,
                            (float)nudPapMrgTop.Value,
                            (float)nudPapMrgRgh.Value,
                            (float)nudPapMrgBot.Value,
                            new SizeF((float)nudLabWid.Value, (float)nudLabHeg.Value),
                            new SizeF((float)nudLabDistX.Value, (float)nudLabDistY.Value));

            picPreview.Image = imagePreview;
        }
        #endregion : GeneratePreviewImage() :
        #region : DrawLayoutOnImage() :
        void DrawLayoutOnImage(Image img, SizeF szPaper, float ftPapMrgLt, float ftPapMrgTp, float ftPapMrgRt, float ftPapMrgBt, SizeF szLabel, SizeF szLabelDistance)
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            // mm to pixel calculation, correct aspect
            float ftCalWid, ftCalHeg;
            // One pixel is subtracted so that the right and bottom edges of the paper outline
            // still fall inside the bitmap.
            float ftPhWid = img.Width - 1;
            float ftPhHeg = img.Height - 1;
            // The paper's millimetre size and the pixel area go in, and the paper size in pixels
            // to draw at comes out as ftCalWid and ftCalHeg.
            oUtility.CalAspectRatioSingle(szPaper.Width, szPaper.Height, ftPhWid, ftPhHeg, out ftCalWid, out ftCalHeg, true);

            // Centres the paper in the bitmap. Example: a 319x465 area with a fitted size of
            // 319x451.2 gives an x offset of 0 and a y offset of about 6.9 pixels.
            float coordXoffset = (ftPhWid / 2f - ftCalWid / 2f);
            float coordYoffset = (ftPhHeg / 2f - ftCalHeg / 2f);

            // start draw
            Graphics g = Graphics.FromImage(img);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
  
            // ScaleTransform is prepended by default, so points are scaled first and then
            // translated. The offset therefore stays in pixels, and all later drawing uses
            // millimetre coordinates.
            g.TranslateTransform(coordXoffset, coordYoffset);
            g.ScaleTransform(ftCalWid / szPaper.Width, ftCalHeg / szPaper.Height);

            // The pen width is in world units, so under the scale above it is 1 mm wide rather
            // than 1 pixel.
            Pen penPaper = new Pen(Color.Black, 1);
            g.DrawRectangle(penPaper, 0, 0, szPaper.Width, szPaper.Height);

            // genarate labels
            _lstRcLabels = GenerateLabels( 
                            szPaper, 
                            ftPapMrgLt,
                            ftPapMrgTp,
                            ftPapMrgRt,
                            ftPapMrgBt,
                            szLabel,
                            szLabelDistance);

            // Each label is outlined with the same pen as the paper border.
            foreach (RectangleF rcf in _lstRcLabels)
            {
                g.DrawRectangle(penPaper, rcf.Left, rcf.Top, rcf.Width, rcf.Height);
            }
            // Only the Graphics is released here; the bitmap stays in use as the picture box's
            // image.
            g.Dispose();

        }
        #endregion : DrawLayoutOnImage() :
        #region : GenerateLabels() :
        /// <summary>
        /// Lays labels out row by row, starting at the left and top margins. Each label is placed
        /// only while it fits completely inside the right and bottom margins and the column and row
        /// limits. Example: paper width 210, left and right margins 5, label width 50 and gap 2.
        /// Labels are placed at x = 5, 57 and 109. The next at 161 would end at 211, past the limit
        /// of 205, so each row holds 3 labels. A label larger than the space left gives an empty
        /// list.
        /// </summary>
        List <RectangleF> GenerateLabels(SizeF szPaper, float ftPapMrgLt, float ftPapMrgTp, float ftPapMrgRt, float ftPapMrgBt, SizeF szLabel, SizeF szLabelDistance)
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            List <RectangleF> lstWp = new List<RectangleF>();
                
            // [UNIT:MM]
            // find max available
            float ftMaxAvailWid = szPaper.Width - ftPapMrgRt;
            // These are the far-edge coordinates measured from the paper origin, not available
            // widths.
            float ftMaxAvailHeg= szPaper.Height - ftPapMrgBt;

            // increase x
            float x;
            float y = ftPapMrgTp;
            int iCtrCol = 0;
            int iCtrRow = 0;
            int iMaxCol = (int)nudCols.Value;
            int iMaxRow = (int)nudRows.Value;

            // Only the label's height has to fit, so no gap is needed after the last row.
            while (y + szLabel.Height <= ftMaxAvailHeg && iCtrRow < iMaxRow)
            {
                x = ftPapMrgLt;
                iCtrCol = 0;
                // x and the column count are reset for every row, so every row gets the same
                // number of columns.
                while (x + szLabel.Width <= ftMaxAvailWid && iCtrCol < iMaxCol)
                {
                    RectangleF rcf = new RectangleF(x, y, szLabel.Width, szLabel.Height);
                    lstWp.Add(rcf);
                    
                    x += szLabel.Width + szLabelDistance.Width;
                    iCtrCol++;
                }
                
                // move down
                y += szLabel.Height + szLabelDistance.Height;
                iCtrRow++;
            }

            return lstWp;
        }
        #endregion : GenerateLabels() :

        #region : event handler :
        private void lsbPaperName_SelectedIndexChanged(object sender, EventArgs e)
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            // get selected paper size from list
            string sPapName = (string)lsbPaperName.SelectedItem;
            // Reads the shared paper object. Its size and margins must lie within the control
            // ranges (width and height 10–1000, margins 0–100 by default), or the Value setters
            // throw.
            _cPaper = (clsDpPaper)clsSysMgr._htPaperList[sPapName];
            // Redraws are suppressed while all six values change, so the preview is drawn once
            // afterwards.
            PreventRegenPreview(true);
            nudPapWid.Value = Convert.ToDecimal(_cPaper.Width);
            nudPapHeg.Value = Convert.ToDecimal(_cPaper.Height);
            nudPapMrgLeft.Value = Convert.ToDecimal(_cPaper.MarginLeft);
            nudPapMrgTop.Value = Convert.ToDecimal(_cPaper.MarginTop);
            nudPapMrgRgh.Value = Convert.ToDecimal(_cPaper.MarginRight);
            nudPapMrgBot.Value = Convert.ToDecimal(_cPaper.MarginBottom);
            PreventRegenPreview(false);

            GeneratePreviewImage();
        }

        private void btnGetPrinterPaper_Click(object sender, System.EventArgs e)
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            // A fresh PageSettings and PrinterSettings are used on each click, so the dialog
            // starts from the default printer.
            PageSetupDialog cPageSetupDialog = new PageSetupDialog();
            cPageSetupDialog.PageSettings = new PageSettings();
            cPageSetupDialog.PrinterSettings = new PrinterSettings();
            cPageSetupDialog.ShowNetwork = false;

            // set margin to zero, avoid cannot change value exception
            cPageSetupDialog.PageSettings.Margins = new Margins(0, 0, 0, 0);

            // show page setup dialog
            if (cPageSetupDialog.ShowDialog(this) == DialogResult.OK)
            {
                // get paper info. (hundredths of an inch to mm)
                PreventRegenPreview(true);
                // Page settings are in hundredths of an inch and are converted to millimetres.
                // Example: an A4 width of 827 gives 827 × 25.4 / 100 = 210.058 mm.
                nudPapMrgLeft.Value = (decimal)(cPageSetupDialog.PageSettings.Margins.Left * 25.4 / 100d);
                nudPapMrgTop.Value = (decimal)(cPageSetupDialog.PageSettings.Margins.Top * 25.4 / 100d);
                nudPapMrgRgh.Value = (decimal)(cPageSetupDialog.PageSettings.Margins.Right * 25.4 / 100d);
                nudPapMrgBot.Value = (decimal)(cPageSetupDialog.PageSettings.Margins.Bottom * 25.4 / 100d);
                nudPapWid.Value = (decimal)(cPageSetupDialog.PageSettings.PaperSize.Width * 25.4 / 100d);
                nudPapHeg.Value = (decimal)(cPageSetupDialog.PageSettings.PaperSize.Height * 25.4 / 100d);
                PreventRegenPreview(false);

                GeneratePreviewImage();
            }

        }

        /// <summary>
        /// This and the other eleven numeric ValueChanged handlers all do the same thing: redraw
        /// the preview from the current control values.
        /// </summary>
        private void nudPapWid_ValueChanged(object sender, EventArgs e)
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            GeneratePreviewImage();
        }

        private void nudPapHeg_ValueChanged(object sender, EventArgs e)
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            GeneratePreviewImage();
        }

        private void nudPapMrgTop_ValueChanged(object sender, EventArgs e)
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            GeneratePreviewImage();
        }

        private void nudPapMrgLeft_ValueChanged(object sender, EventArgs e)
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            GeneratePreviewImage();
        }

        private void nudPapMrgRgh_ValueChanged(object sender, EventArgs e)
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            GeneratePreviewImage();
        }

        private void nudPapMrgBot_ValueChanged(object sender, EventArgs e)
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            GeneratePreviewImage();
        }

        private void nudLabWid_ValueChanged(object sender, EventArgs e)
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            GeneratePreviewImage();
        }

        private void nudLabHeg_ValueChanged(object sender, EventArgs e)
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            GeneratePreviewImage();
        }

        private void nudLabDistX_ValueChanged(object sender, EventArgs e)
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            GeneratePreviewImage();
        }

        private void nudLabDistY_ValueChanged(object sender, EventArgs e)
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            GeneratePreviewImage();
        }

        /// <summary>
        /// The column and row values cap the loop counts in GenerateLabels.
        /// </summary>
        private void nudCols_ValueChanged(object sender, EventArgs e)
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            GeneratePreviewImage();
        }

        private void nudRows_ValueChanged(object sender, EventArgs e)
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            GeneratePreviewImage();
        }

        #endregion : event handler :

        #region : btnOK_Click() :
        /// <summary>
        /// Returns false and shows a localised message if the template name is empty after
        /// trimming. The trimmed text is written back, so GenLabels stores the name without outer
        /// whitespace.
        /// </summary>
        bool FormVerify()
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");
            
            lblMsg.Visible = true;
            
            tbTmplName.Text = tbTmplName.Text.Trim();
            if (String.IsNullOrEmpty(tbTmplName.Text))
            {
                lblMsg.Text = clsSysMgr._cResMgr.GetProgramString("S0057");
                tbTmplName.Focus();
                return false;
            }
            
            lblMsg.Visible = false;
            return true;
        }

        void GenLabels()
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            // Takes a snapshot of every control value at the moment OK is accepted.
            _sTemplateName = tbTmplName.Text;

            _szPaperSize = new SizeF((float)nudPapWid.Value, (float)nudPapHeg.Value);
            _ftPaperMarginLeft = (float)nudPapMrgLeft.Value;
            _ftPaperMarginTop = (float)nudPapMrgTop.Value;
            _ftPaperMarginRight = (float)nudPapMrgRgh.Value;
            _ftPaperMarginBottom = (float)nudPapMrgBot.Value;

            _szLabel = new SizeF((float)nudLabWid.Value, (float)nudLabHeg.Value);
            _szLabelDistance = new SizeF((float)nudLabDistX.Value, (float)nudLabDistY.Value);

            // get margin
            _cPaper = new clsDpPaper(
                            _cPaper != null ? _cPaper.PaperName : String.Empty,
                            _szPaperSize.Width,
                            _szPaperSize.Height,
                            _ftPaperMarginLeft,
                            _ftPaperMarginTop,
                            _ftPaperMarginRight,
                            _ftPaperMarginBottom);

            // Uses the same inputs as the last preview, so LabelsList matches the grid that was
            // drawn.
            _lstRcLabels = GenerateLabels(  
                            _szPaperSize, 
                            _ftPaperMarginLeft,
                            _ftPaperMarginTop,
                            _ftPaperMarginRight,
                            _ftPaperMarginBottom,
                            _szLabel,
                            _szLabelDistance);

        }
        
        private void btnOK_Click(object sender, EventArgs e)
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            // On failure the dialog stays open with the message shown.
            if (!FormVerify())
                return;
            GenLabels();

            // DialogResult is set before Close so the caller sees OK. Cancel gets
            // DialogResult.Cancel from the designer and never runs GenLabels.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion : btnOK_Click() :

        private void btnSavePaper_Click(object sender, EventArgs e)
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            string s = (string)lsbPaperName.SelectedItem;
            // The current selection is offered as the default name and may be null when nothing is
            // selected.
            // The name dialog is disposed once closed, so it is no longer owned by this form when
            // the finalizers run.
            string sPapName;
            using (dlgInputString dlg = new dlgInputString(btnSavePaper.Text, clsSysMgr._cResMgr.GetProgramString("S0058"), s))
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;

                sPapName = dlg.ResultValue;
            }

            // check be same
            string sKey = null;
            bool bFoundSame = false;
            // Compares names case-insensitively. sKey keeps the spelling stored in the table and
            // is used later for the lookup.
            IDictionaryEnumerator ienumDict = clsSysMgr._htPaperList.GetEnumerator();
            while (ienumDict.MoveNext())
            {
                sKey = (string)ienumDict.Key;
                if (String.Compare(sKey, sPapName, true) == 0)   // ignores case
                {
                    bFoundSame = true;
                    break;
                }
            }

            // confirm overwrite
            if (bFoundSame)
            {
                // Declining the overwrite leaves the table and the file unchanged.
                if (DialogResult.Yes != MessageBox.Show(this,
                                        String.Format(clsSysMgr._cResMgr.GetProgramString("S0059"), sPapName), 
                                        "DigiPrint3", 
                                        MessageBoxButtons.YesNo, 
                                        MessageBoxIcon.Warning))
                    return;
            }

            if (bFoundSame)
            {
                // Updates the stored entry in place, taking the name as typed plus the current
                // size and margins.
                _cPaper = clsSysMgr.GetPaper(sKey);
                _cPaper.PaperName = sPapName;
                _cPaper.Width = (float)nudPapWid.Value;
                _cPaper.Height = (float)nudPapHeg.Value;
                _cPaper.MarginLeft = (float)nudPapMrgLeft.Value;
                _cPaper.MarginTop = (float)nudPapMrgTop.Value;
                _cPaper.MarginRight = (float)nudPapMrgRgh.Value;
                _cPaper.MarginBottom = (float)nudPapMrgBot.Value;
            }
            else
            {
                _cPaper = new clsDpPaper(
                             sPapName,
                              (float)nudPapWid.Value,
                              (float)nudPapHeg.Value,
                              (float)nudPapMrgLeft.Value,
                              (float)nudPapMrgTop.Value,
                              (float)nudPapMrgRgh.Value,
                              (float)nudPapMrgBot.Value);
                // New names are added under the typed spelling.
                clsSysMgr._htPaperList[sPapName] = _cPaper;
            }

            // save paper
            clsSysMgr.WritePaperListXml(clsSysMgr.CommonDataDir + "\\PaperList.xml");
        }
        #region : auto calculate :
        /// <summary>
        /// Divides the space between the left and right margins by one label plus one gap and
        /// rounds to the nearest integer. Convert.ToInt32 rounds halves to even, so 2.5 gives 2.
        /// The result is at least 1. Example: (210 − 5 − 5) / (50 + 2) = 3.85, which rounds to 4,
        /// while GenerateLabels still places only 3. A label minimum of 5 mm and a paper maximum of
        /// 1000 mm keep the result under the control maximum of 500.
        /// </summary>
        int AutoCalColumn()
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            decimal d = nudPapWid.Value - nudPapMrgLeft.Value - nudPapMrgRgh.Value;
            decimal dd = d / (nudLabWid.Value + nudLabDistX.Value);
            return Math.Max(1, Convert.ToInt32(dd));
        }
        /// <summary>
        /// Does the same for rows, using paper height, the top and bottom margins, label height and
        /// the vertical gap.
        /// </summary>
        int AutoCalRow()
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            decimal d = nudPapHeg.Value - nudPapMrgTop.Value - nudPapMrgBot.Value;
            decimal dd = d / (nudLabHeg.Value + nudLabDistY.Value);
            return Math.Max(1, Convert.ToInt32(dd));
        }
        /// <summary>
        /// Sets the column count, which raises ValueChanged and redraws the preview.
        /// </summary>
        private void btnAutoCalCol_Click(object sender, EventArgs e)
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            // auto calculate distance of labels, cols*rows
            nudCols.Value = AutoCalColumn();
        }

        private void btnAutoCalRow_Click(object sender, EventArgs e)
        {
            oLog.Log("dlgLabelSizes::" + MethodInfo.GetCurrentMethod().Name + "()");

            // auto calculate distance of labels, cols*rows
            nudRows.Value = AutoCalRow();
        }
        #endregion : auto calculate :

        #region : designer :
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Generated by the form designer. It creates the controls, sets the numeric ranges, makes
        /// the paper list Sorted, sets OK and Cancel as the Accept and Cancel buttons, and wires
        /// the event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMrgLeftCap = new System.Windows.Forms.Label();
            this.grbMargins = new System.Windows.Forms.GroupBox();
            this.btnAutoCalRow = new System.Windows.Forms.Button();
            this.btnAutoCalCol = new System.Windows.Forms.Button();
            this.grbLblDist = new System.Windows.Forms.GroupBox();
            this.lblLblDistHorz = new System.Windows.Forms.Label();
            this.nudLabDistX = new System.Windows.Forms.NumericUpDown();
            this.nudLabDistY = new System.Windows.Forms.NumericUpDown();
            this.lblLblDistVert = new System.Windows.Forms.Label();
            this.nudRows = new System.Windows.Forms.NumericUpDown();
            this.lblLblSzNumRowsCap = new System.Windows.Forms.Label();
            this.nudCols = new System.Windows.Forms.NumericUpDown();
            this.lblLblSzNumColsCap = new System.Windows.Forms.Label();
            this.nudLabHeg = new System.Windows.Forms.NumericUpDown();
            this.lblMrgTopCap = new System.Windows.Forms.Label();
            this.nudLabWid = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblTmplNameCap = new System.Windows.Forms.Label();
            this.tbTmplName = new System.Windows.Forms.TextBox();
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.grbPapSize = new System.Windows.Forms.GroupBox();
            this.btnSavePaper = new System.Windows.Forms.Button();
            this.grbPsPapMargins = new System.Windows.Forms.GroupBox();
            this.lblPsPapMrgTpCap = new System.Windows.Forms.Label();
            this.nudPapMrgTop = new System.Windows.Forms.NumericUpDown();
            this.nudPapMrgBot = new System.Windows.Forms.NumericUpDown();
            this.lblPsPapMrgLtCap = new System.Windows.Forms.Label();
            this.lblPsPapMrgBtCap = new System.Windows.Forms.Label();
            this.nudPapMrgLeft = new System.Windows.Forms.NumericUpDown();
            this.nudPapMrgRgh = new System.Windows.Forms.NumericUpDown();
            this.lblPsPapMrgRtCap = new System.Windows.Forms.Label();
            this.btnGetPrinterPaper = new System.Windows.Forms.Button();
            this.nudPapHeg = new System.Windows.Forms.NumericUpDown();
            this.lblPsPapHegCap = new System.Windows.Forms.Label();
            this.nudPapWid = new System.Windows.Forms.NumericUpDown();
            this.lblPsPapWidCap = new System.Windows.Forms.Label();
            this.lsbPaperName = new System.Windows.Forms.ListBox();
            this.lblPsPapNameCap = new System.Windows.Forms.Label();
            this.lblPreviewCap = new System.Windows.Forms.Label();
            this.lblHintsCap = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.grbMargins.SuspendLayout();
            this.grbLblDist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLabDistX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLabDistY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLabHeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLabWid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.grbPapSize.SuspendLayout();
            this.grbPsPapMargins.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPapMrgTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPapMrgBot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPapMrgLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPapMrgRgh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPapHeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPapWid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMrgLeftCap
            // 
            this.lblMrgLeftCap.Location = new System.Drawing.Point(8, 25);
            this.lblMrgLeftCap.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMrgLeftCap.Name = "lblMrgLeftCap";
            this.lblMrgLeftCap.Size = new System.Drawing.Size(69, 16);
            this.lblMrgLeftCap.TabIndex = 0;
            this.lblMrgLeftCap.Text = "Width(3):";
            // 
            // grbMargins
            // 
            this.grbMargins.Controls.Add(this.btnAutoCalRow);
            this.grbMargins.Controls.Add(this.btnAutoCalCol);
            this.grbMargins.Controls.Add(this.grbLblDist);
            this.grbMargins.Controls.Add(this.nudRows);
            this.grbMargins.Controls.Add(this.lblLblSzNumRowsCap);
            this.grbMargins.Controls.Add(this.nudCols);
            this.grbMargins.Controls.Add(this.lblLblSzNumColsCap);
            this.grbMargins.Controls.Add(this.nudLabHeg);
            this.grbMargins.Controls.Add(this.lblMrgTopCap);
            this.grbMargins.Controls.Add(this.nudLabWid);
            this.grbMargins.Controls.Add(this.lblMrgLeftCap);
            this.grbMargins.Location = new System.Drawing.Point(16, 35);
            this.grbMargins.Margin = new System.Windows.Forms.Padding(4);
            this.grbMargins.Name = "grbMargins";
            this.grbMargins.Padding = new System.Windows.Forms.Padding(4);
            this.grbMargins.Size = new System.Drawing.Size(356, 197);
            this.grbMargins.TabIndex = 1;
            this.grbMargins.TabStop = false;
            this.grbMargins.Text = "Label sizes (mm)";
            // 
            // btnAutoCalRow
            // 
            this.btnAutoCalRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAutoCalRow.Location = new System.Drawing.Point(236, 160);
            this.btnAutoCalRow.Name = "btnAutoCalRow";
            this.btnAutoCalRow.Size = new System.Drawing.Size(75, 23);
            this.btnAutoCalRow.TabIndex = 125;
            this.btnAutoCalRow.Text = "Calculate";
            this.btnAutoCalRow.UseVisualStyleBackColor = true;
            this.btnAutoCalRow.Click += new System.EventHandler(this.btnAutoCalRow_Click);
            // 
            // btnAutoCalCol
            // 
            this.btnAutoCalCol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAutoCalCol.Location = new System.Drawing.Point(236, 131);
            this.btnAutoCalCol.Name = "btnAutoCalCol";
            this.btnAutoCalCol.Size = new System.Drawing.Size(75, 23);
            this.btnAutoCalCol.TabIndex = 124;
            this.btnAutoCalCol.Text = "Calculate";
            this.btnAutoCalCol.UseVisualStyleBackColor = true;
            this.btnAutoCalCol.Click += new System.EventHandler(this.btnAutoCalCol_Click);
            // 
            // grbLblDist
            // 
            this.grbLblDist.Controls.Add(this.lblLblDistHorz);
            this.grbLblDist.Controls.Add(this.nudLabDistX);
            this.grbLblDist.Controls.Add(this.nudLabDistY);
            this.grbLblDist.Controls.Add(this.lblLblDistVert);
            this.grbLblDist.Location = new System.Drawing.Point(11, 52);
            this.grbLblDist.Name = "grbLblDist";
            this.grbLblDist.Size = new System.Drawing.Size(330, 73);
            this.grbLblDist.TabIndex = 123;
            this.grbLblDist.TabStop = false;
            this.grbLblDist.Text = "Label distances";
            // 
            // lblLblDistHorz
            // 
            this.lblLblDistHorz.AutoSize = true;
            this.lblLblDistHorz.Location = new System.Drawing.Point(19, 18);
            this.lblLblDistHorz.Name = "lblLblDistHorz";
            this.lblLblDistHorz.Size = new System.Drawing.Size(86, 16);
            this.lblLblDistHorz.TabIndex = 117;
            this.lblLblDistHorz.Text = "Horizontal(6):";
            // 
            // nudLabDistX
            // 
            this.nudLabDistX.Location = new System.Drawing.Point(20, 42);
            this.nudLabDistX.Margin = new System.Windows.Forms.Padding(4);
            this.nudLabDistX.Name = "nudLabDistX";
            this.nudLabDistX.Size = new System.Drawing.Size(57, 22);
            this.nudLabDistX.TabIndex = 4;
            this.nudLabDistX.ValueChanged += new System.EventHandler(this.nudLabDistX_ValueChanged);
            // 
            // nudLabDistY
            // 
            this.nudLabDistY.Location = new System.Drawing.Point(168, 42);
            this.nudLabDistY.Margin = new System.Windows.Forms.Padding(4);
            this.nudLabDistY.Name = "nudLabDistY";
            this.nudLabDistY.Size = new System.Drawing.Size(57, 22);
            this.nudLabDistY.TabIndex = 5;
            this.nudLabDistY.ValueChanged += new System.EventHandler(this.nudLabDistY_ValueChanged);
            // 
            // lblLblDistVert
            // 
            this.lblLblDistVert.AutoSize = true;
            this.lblLblDistVert.Location = new System.Drawing.Point(165, 18);
            this.lblLblDistVert.Name = "lblLblDistVert";
            this.lblLblDistVert.Size = new System.Drawing.Size(71, 16);
            this.lblLblDistVert.TabIndex = 119;
            this.lblLblDistVert.Text = "Vertical(5):";
            // 
            // nudRows
            // 
            this.nudRows.Location = new System.Drawing.Point(162, 162);
            this.nudRows.Margin = new System.Windows.Forms.Padding(4);
            this.nudRows.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.nudRows.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudRows.Name = "nudRows";
            this.nudRows.Size = new System.Drawing.Size(69, 22);
            this.nudRows.TabIndex = 7;
            this.nudRows.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudRows.ValueChanged += new System.EventHandler(this.nudRows_ValueChanged);
            // 
            // lblLblSzNumRowsCap
            // 
            this.lblLblSzNumRowsCap.Location = new System.Drawing.Point(18, 164);
            this.lblLblSzNumRowsCap.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLblSzNumRowsCap.Name = "lblLblSzNumRowsCap";
            this.lblLblSzNumRowsCap.Size = new System.Drawing.Size(136, 16);
            this.lblLblSzNumRowsCap.TabIndex = 7;
            this.lblLblSzNumRowsCap.Text = "Number of rows:";
            // 
            // nudCols
            // 
            this.nudCols.Location = new System.Drawing.Point(162, 132);
            this.nudCols.Margin = new System.Windows.Forms.Padding(4);
            this.nudCols.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.nudCols.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCols.Name = "nudCols";
            this.nudCols.Size = new System.Drawing.Size(69, 22);
            this.nudCols.TabIndex = 6;
            this.nudCols.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCols.ValueChanged += new System.EventHandler(this.nudCols_ValueChanged);
            // 
            // lblLblSzNumColsCap
            // 
            this.lblLblSzNumColsCap.Location = new System.Drawing.Point(18, 134);
            this.lblLblSzNumColsCap.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLblSzNumColsCap.Name = "lblLblSzNumColsCap";
            this.lblLblSzNumColsCap.Size = new System.Drawing.Size(136, 16);
            this.lblLblSzNumColsCap.TabIndex = 5;
            this.lblLblSzNumColsCap.Text = "Number of columns:";
            // 
            // nudLabHeg
            // 
            this.nudLabHeg.Location = new System.Drawing.Point(272, 23);
            this.nudLabHeg.Margin = new System.Windows.Forms.Padding(4);
            this.nudLabHeg.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudLabHeg.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.nudLabHeg.Name = "nudLabHeg";
            this.nudLabHeg.Size = new System.Drawing.Size(69, 22);
            this.nudLabHeg.TabIndex = 3;
            this.nudLabHeg.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudLabHeg.ValueChanged += new System.EventHandler(this.nudLabHeg_ValueChanged);
            // 
            // lblMrgTopCap
            // 
            this.lblMrgTopCap.Location = new System.Drawing.Point(179, 25);
            this.lblMrgTopCap.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMrgTopCap.Name = "lblMrgTopCap";
            this.lblMrgTopCap.Size = new System.Drawing.Size(89, 16);
            this.lblMrgTopCap.TabIndex = 3;
            this.lblMrgTopCap.Text = "Height(4):";
            this.lblMrgTopCap.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // nudLabWid
            // 
            this.nudLabWid.Location = new System.Drawing.Point(85, 23);
            this.nudLabWid.Margin = new System.Windows.Forms.Padding(4);
            this.nudLabWid.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudLabWid.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.nudLabWid.Name = "nudLabWid";
            this.nudLabWid.Size = new System.Drawing.Size(69, 22);
            this.nudLabWid.TabIndex = 2;
            this.nudLabWid.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.nudLabWid.ValueChanged += new System.EventHandler(this.nudLabWid_ValueChanged);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(257, 567);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 28);
            this.btnOK.TabIndex = 99;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(614, 567);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 100;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblTmplNameCap
            // 
            this.lblTmplNameCap.AutoSize = true;
            this.lblTmplNameCap.Location = new System.Drawing.Point(13, 9);
            this.lblTmplNameCap.Name = "lblTmplNameCap";
            this.lblTmplNameCap.Size = new System.Drawing.Size(106, 16);
            this.lblTmplNameCap.TabIndex = 0;
            this.lblTmplNameCap.Text = "Template name:";
            // 
            // tbTmplName
            // 
            this.tbTmplName.Location = new System.Drawing.Point(125, 6);
            this.tbTmplName.MaxLength = 50;
            this.tbTmplName.Name = "tbTmplName";
            this.tbTmplName.Size = new System.Drawing.Size(232, 22);
            this.tbTmplName.TabIndex = 1;
            // 
            // picPreview
            // 
            this.picPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.picPreview.BackColor = System.Drawing.Color.White;
            this.picPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picPreview.Location = new System.Drawing.Point(633, 35);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(322, 468);
            this.picPreview.TabIndex = 103;
            this.picPreview.TabStop = false;
            // 
            // grbPapSize
            // 
            this.grbPapSize.Controls.Add(this.btnSavePaper);
            this.grbPapSize.Controls.Add(this.grbPsPapMargins);
            this.grbPapSize.Controls.Add(this.btnGetPrinterPaper);
            this.grbPapSize.Controls.Add(this.nudPapHeg);
            this.grbPapSize.Controls.Add(this.lblPsPapHegCap);
            this.grbPapSize.Controls.Add(this.nudPapWid);
            this.grbPapSize.Controls.Add(this.lblPsPapWidCap);
            this.grbPapSize.Controls.Add(this.lsbPaperName);
            this.grbPapSize.Controls.Add(this.lblPsPapNameCap);
            this.grbPapSize.Location = new System.Drawing.Point(16, 239);
            this.grbPapSize.Name = "grbPapSize";
            this.grbPapSize.Size = new System.Drawing.Size(356, 301);
            this.grbPapSize.TabIndex = 109;
            this.grbPapSize.TabStop = false;
            this.grbPapSize.Text = "Paper size (mm)";
            // 
            // btnSavePaper
            // 
            this.btnSavePaper.Location = new System.Drawing.Point(6, 270);
            this.btnSavePaper.Name = "btnSavePaper";
            this.btnSavePaper.Size = new System.Drawing.Size(211, 25);
            this.btnSavePaper.TabIndex = 123;
            this.btnSavePaper.Text = "Save as new paper";
            this.btnSavePaper.UseVisualStyleBackColor = true;
            this.btnSavePaper.Click += new System.EventHandler(this.btnSavePaper_Click);
            // 
            // grbPsPapMargins
            // 
            this.grbPsPapMargins.Controls.Add(this.lblPsPapMrgTpCap);
            this.grbPsPapMargins.Controls.Add(this.nudPapMrgTop);
            this.grbPsPapMargins.Controls.Add(this.nudPapMrgBot);
            this.grbPsPapMargins.Controls.Add(this.lblPsPapMrgLtCap);
            this.grbPsPapMargins.Controls.Add(this.lblPsPapMrgBtCap);
            this.grbPsPapMargins.Controls.Add(this.nudPapMrgLeft);
            this.grbPsPapMargins.Controls.Add(this.nudPapMrgRgh);
            this.grbPsPapMargins.Controls.Add(this.lblPsPapMrgRtCap);
            this.grbPsPapMargins.Location = new System.Drawing.Point(141, 29);
            this.grbPsPapMargins.Name = "grbPsPapMargins";
            this.grbPsPapMargins.Size = new System.Drawing.Size(200, 170);
            this.grbPsPapMargins.TabIndex = 122;
            this.grbPsPapMargins.TabStop = false;
            this.grbPsPapMargins.Text = "Margins";
            // 
            // lblPsPapMrgTpCap
            // 
            this.lblPsPapMrgTpCap.AutoSize = true;
            this.lblPsPapMrgTpCap.Location = new System.Drawing.Point(67, 18);
            this.lblPsPapMrgTpCap.Name = "lblPsPapMrgTpCap";
            this.lblPsPapMrgTpCap.Size = new System.Drawing.Size(51, 16);
            this.lblPsPapMrgTpCap.TabIndex = 115;
            this.lblPsPapMrgTpCap.Text = "Top(2):";
            // 
            // nudPapMrgTop
            // 
            this.nudPapMrgTop.Location = new System.Drawing.Point(70, 38);
            this.nudPapMrgTop.Margin = new System.Windows.Forms.Padding(4);
            this.nudPapMrgTop.Name = "nudPapMrgTop";
            this.nudPapMrgTop.Size = new System.Drawing.Size(57, 22);
            this.nudPapMrgTop.TabIndex = 11;
            this.nudPapMrgTop.ValueChanged += new System.EventHandler(this.nudPapMrgTop_ValueChanged);
            // 
            // nudPapMrgBot
            // 
            this.nudPapMrgBot.Location = new System.Drawing.Point(70, 139);
            this.nudPapMrgBot.Margin = new System.Windows.Forms.Padding(4);
            this.nudPapMrgBot.Name = "nudPapMrgBot";
            this.nudPapMrgBot.Size = new System.Drawing.Size(57, 22);
            this.nudPapMrgBot.TabIndex = 14;
            this.nudPapMrgBot.ValueChanged += new System.EventHandler(this.nudPapMrgBot_ValueChanged);
            // 
            // lblPsPapMrgLtCap
            // 
            this.lblPsPapMrgLtCap.AutoSize = true;
            this.lblPsPapMrgLtCap.Location = new System.Drawing.Point(16, 65);
            this.lblPsPapMrgLtCap.Name = "lblPsPapMrgLtCap";
            this.lblPsPapMrgLtCap.Size = new System.Drawing.Size(47, 16);
            this.lblPsPapMrgLtCap.TabIndex = 117;
            this.lblPsPapMrgLtCap.Text = "Left(1):";
            // 
            // lblPsPapMrgBtCap
            // 
            this.lblPsPapMrgBtCap.AutoSize = true;
            this.lblPsPapMrgBtCap.Location = new System.Drawing.Point(67, 119);
            this.lblPsPapMrgBtCap.Name = "lblPsPapMrgBtCap";
            this.lblPsPapMrgBtCap.Size = new System.Drawing.Size(53, 16);
            this.lblPsPapMrgBtCap.TabIndex = 121;
            this.lblPsPapMrgBtCap.Text = "Bottom:";
            // 
            // nudPapMrgLeft
            // 
            this.nudPapMrgLeft.Location = new System.Drawing.Point(19, 85);
            this.nudPapMrgLeft.Margin = new System.Windows.Forms.Padding(4);
            this.nudPapMrgLeft.Name = "nudPapMrgLeft";
            this.nudPapMrgLeft.Size = new System.Drawing.Size(57, 22);
            this.nudPapMrgLeft.TabIndex = 12;
            this.nudPapMrgLeft.ValueChanged += new System.EventHandler(this.nudPapMrgLeft_ValueChanged);
            // 
            // nudPapMrgRgh
            // 
            this.nudPapMrgRgh.Location = new System.Drawing.Point(131, 85);
            this.nudPapMrgRgh.Margin = new System.Windows.Forms.Padding(4);
            this.nudPapMrgRgh.Name = "nudPapMrgRgh";
            this.nudPapMrgRgh.Size = new System.Drawing.Size(57, 22);
            this.nudPapMrgRgh.TabIndex = 13;
            this.nudPapMrgRgh.ValueChanged += new System.EventHandler(this.nudPapMrgRgh_ValueChanged);
            // 
            // lblPsPapMrgRtCap
            // 
            this.lblPsPapMrgRtCap.AutoSize = true;
            this.lblPsPapMrgRtCap.Location = new System.Drawing.Point(128, 65);
            this.lblPsPapMrgRtCap.Name = "lblPsPapMrgRtCap";
            this.lblPsPapMrgRtCap.Size = new System.Drawing.Size(42, 16);
            this.lblPsPapMrgRtCap.TabIndex = 119;
            this.lblPsPapMrgRtCap.Text = "Right:";
            // 
            // btnGetPrinterPaper
            // 
            this.btnGetPrinterPaper.Location = new System.Drawing.Point(6, 239);
            this.btnGetPrinterPaper.Name = "btnGetPrinterPaper";
            this.btnGetPrinterPaper.Size = new System.Drawing.Size(211, 25);
            this.btnGetPrinterPaper.TabIndex = 15;
            this.btnGetPrinterPaper.Text = "Get printer paper size";
            this.btnGetPrinterPaper.UseVisualStyleBackColor = true;
            this.btnGetPrinterPaper.Click += new System.EventHandler(this.btnGetPrinterPaper_Click);
            // 
            // nudPapHeg
            // 
            this.nudPapHeg.Location = new System.Drawing.Point(6, 210);
            this.nudPapHeg.Margin = new System.Windows.Forms.Padding(4);
            this.nudPapHeg.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudPapHeg.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudPapHeg.Name = "nudPapHeg";
            this.nudPapHeg.Size = new System.Drawing.Size(55, 22);
            this.nudPapHeg.TabIndex = 10;
            this.nudPapHeg.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudPapHeg.ValueChanged += new System.EventHandler(this.nudPapHeg_ValueChanged);
            // 
            // lblPsPapHegCap
            // 
            this.lblPsPapHegCap.AutoSize = true;
            this.lblPsPapHegCap.Location = new System.Drawing.Point(3, 190);
            this.lblPsPapHegCap.Name = "lblPsPapHegCap";
            this.lblPsPapHegCap.Size = new System.Drawing.Size(102, 16);
            this.lblPsPapHegCap.TabIndex = 112;
            this.lblPsPapHegCap.Text = "Paper height(7):";
            // 
            // nudPapWid
            // 
            this.nudPapWid.Location = new System.Drawing.Point(6, 162);
            this.nudPapWid.Margin = new System.Windows.Forms.Padding(4);
            this.nudPapWid.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudPapWid.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudPapWid.Name = "nudPapWid";
            this.nudPapWid.Size = new System.Drawing.Size(55, 22);
            this.nudPapWid.TabIndex = 9;
            this.nudPapWid.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudPapWid.ValueChanged += new System.EventHandler(this.nudPapWid_ValueChanged);
            // 
            // lblPsPapWidCap
            // 
            this.lblPsPapWidCap.AutoSize = true;
            this.lblPsPapWidCap.Location = new System.Drawing.Point(3, 142);
            this.lblPsPapWidCap.Name = "lblPsPapWidCap";
            this.lblPsPapWidCap.Size = new System.Drawing.Size(96, 16);
            this.lblPsPapWidCap.TabIndex = 110;
            this.lblPsPapWidCap.Text = "Paper width(8):";
            // 
            // lsbPaperName
            // 
            this.lsbPaperName.FormattingEnabled = true;
            this.lsbPaperName.ItemHeight = 16;
            this.lsbPaperName.Location = new System.Drawing.Point(6, 48);
            this.lsbPaperName.Name = "lsbPaperName";
            this.lsbPaperName.Size = new System.Drawing.Size(120, 84);
            this.lsbPaperName.Sorted = true;
            this.lsbPaperName.TabIndex = 8;
            this.lsbPaperName.SelectedIndexChanged += new System.EventHandler(this.lsbPaperName_SelectedIndexChanged);
            // 
            // lblPsPapNameCap
            // 
            this.lblPsPapNameCap.AutoSize = true;
            this.lblPsPapNameCap.Location = new System.Drawing.Point(6, 29);
            this.lblPsPapNameCap.Name = "lblPsPapNameCap";
            this.lblPsPapNameCap.Size = new System.Drawing.Size(85, 16);
            this.lblPsPapNameCap.TabIndex = 108;
            this.lblPsPapNameCap.Text = "Paper name:";
            // 
            // lblPreviewCap
            // 
            this.lblPreviewCap.AutoSize = true;
            this.lblPreviewCap.Location = new System.Drawing.Point(630, 12);
            this.lblPreviewCap.Name = "lblPreviewCap";
            this.lblPreviewCap.Size = new System.Drawing.Size(59, 16);
            this.lblPreviewCap.TabIndex = 110;
            this.lblPreviewCap.Text = "Preview:";
            // 
            // lblHintsCap
            // 
            this.lblHintsCap.AutoSize = true;
            this.lblHintsCap.Location = new System.Drawing.Point(376, 77);
            this.lblHintsCap.Name = "lblHintsCap";
            this.lblHintsCap.Size = new System.Drawing.Size(41, 16);
            this.lblHintsCap.TabIndex = 111;
            this.lblHintsCap.Text = "Hints:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::DigiPrint3.Properties.Resources.Label_create;
            this.pictureBox1.Location = new System.Drawing.Point(379, 100);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(250, 352);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 112;
            this.pictureBox1.TabStop = false;
            // 
            // lblMsg
            // 
            this.lblMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(364, 567);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(243, 28);
            this.lblMsg.TabIndex = 113;
            this.lblMsg.Text = "[lblMsg]";
            this.lblMsg.Visible = false;
            // 
            // dlgLabelSizes
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(967, 608);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblHintsCap);
            this.Controls.Add(this.lblPreviewCap);
            this.Controls.Add(this.grbPapSize);
            this.Controls.Add(this.tbTmplName);
            this.Controls.Add(this.lblTmplNameCap);
            this.Controls.Add(this.picPreview);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbMargins);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = MODULE_NAME;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Template";
            this.Load += new System.EventHandler(this.Form_Load);
            this.grbMargins.ResumeLayout(false);
            this.grbLblDist.ResumeLayout(false);
            this.grbLblDist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLabDistX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLabDistY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLabHeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLabWid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.grbPapSize.ResumeLayout(false);
            this.grbPapSize.PerformLayout();
            this.grbPsPapMargins.ResumeLayout(false);
            this.grbPsPapMargins.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPapMrgTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPapMrgBot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPapMrgLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPapMrgRgh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPapHeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPapWid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMrgLeftCap;
        private System.Windows.Forms.GroupBox grbMargins;
        private System.Windows.Forms.NumericUpDown nudLabHeg;
        private System.Windows.Forms.Label lblMrgTopCap;
        private System.Windows.Forms.NumericUpDown nudLabWid;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblTmplNameCap;
        private System.Windows.Forms.TextBox tbTmplName;
        private System.Windows.Forms.PictureBox picPreview;
        private System.Windows.Forms.GroupBox grbPapSize;
        private System.Windows.Forms.ListBox lsbPaperName;
        private System.Windows.Forms.Label lblPsPapNameCap;
        private System.Windows.Forms.Label lblPsPapHegCap;
        private System.Windows.Forms.NumericUpDown nudPapWid;
        private System.Windows.Forms.Label lblPsPapWidCap;
        private System.Windows.Forms.NumericUpDown nudPapHeg;
        private System.Windows.Forms.NumericUpDown nudPapMrgRgh;
        private System.Windows.Forms.Label lblPsPapMrgRtCap;
        private System.Windows.Forms.NumericUpDown nudPapMrgLeft;
        private System.Windows.Forms.Label lblPsPapMrgLtCap;
        private System.Windows.Forms.NumericUpDown nudPapMrgTop;
        private System.Windows.Forms.Label lblPsPapMrgTpCap;
        private System.Windows.Forms.NumericUpDown nudPapMrgBot;
        private System.Windows.Forms.Label lblPsPapMrgBtCap;
        private System.Windows.Forms.NumericUpDown nudCols;
        private System.Windows.Forms.Label lblLblSzNumColsCap;
        private System.Windows.Forms.Button btnGetPrinterPaper;
        private System.Windows.Forms.NumericUpDown nudRows;
        private System.Windows.Forms.Label lblLblSzNumRowsCap;
        private System.Windows.Forms.Label lblPreviewCap;
        private System.Windows.Forms.GroupBox grbPsPapMargins;
        private System.Windows.Forms.GroupBox grbLblDist;
        private System.Windows.Forms.Label lblLblDistHorz;
        private System.Windows.Forms.NumericUpDown nudLabDistX;
        private System.Windows.Forms.NumericUpDown nudLabDistY;
        private System.Windows.Forms.Label lblLblDistVert;
        private System.Windows.Forms.Label lblHintsCap;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnSavePaper;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Button btnAutoCalRow;
        private System.Windows.Forms.Button btnAutoCalCol;
        #endregion : designer :
    }
}
