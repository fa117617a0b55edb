/*
 * Shows print options for a label template and hands the choices back to the caller. On load,
 * margins, the zoom list and the advance-print option come from the shared settings, and labels in
 * the numbering control are pre-checked from the caller's list or from the "Select all" box.
 * Pressing Print saves margins and the advance option to the settings, then stores the boundary
 * flag, the advance flag and the checked label list in fields that the caller reads through the
 * properties. Print stays disabled until a printer name exists, either already or after Print
 * setup.
 */
#region NameSpaces

using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;
using Mellatec.Routines;
using DigiPrint3.Properties;

#endregion

namespace DigiPrint3
{
    /// <summary>
    /// Class for print dialog
    /// </summary>
    public class dlgPrintOptions2 : Form
    {
        #region UI, Windows Form Designer generated Field(s)

        private const string MODULE_NAME = "dlgPrintOptions2";

        private System.ComponentModel.IContainer components;
        private Label lblMrgLeftCap;
        private GroupBox grbMargins;
        private NumericUpDown nudMarginTop;
        private Label lblMrgTopCap;
        private NumericUpDown nudMarginLeft;
        private Button btnPrint;
        private Button btnCancel;
        private Label lblObjsToPrtCap;
        private CheckBox cbSelAllObs;
        private CheckBox chkPrtBoundary;
        private uctPrtNumbering uctPrtNumbr;
        private GroupBox grbPrtLyPrew;
        private ComboBox cbPrewZoom;
        private Label lblPlpZoomCap;
        private TextBox txtNumForPrt;
        private Label lblPlpCopiesCap;
        private CheckBox chkAdvPrtObs;
        private Button btnPrtSetup;

        #endregion

        #region Variable(s)

        private clsDpTemplate _cPrtTemplate;
        /// <summary>
        /// Input and output: set before showing to pre-check labels, then replaced by the checked
        /// list when Print is pressed.
        /// </summary>
        private List<int> _lstObToPrtNum;
        private bool _bPrtBoundary;
        private bool _bAdvPrtLabelObs;
        /// <summary>
        /// Set before showing; at load it checks the boundary box and disables it so the user
        /// cannot clear it.
        /// </summary>
        private bool _bForcePrintBoundary;

        #endregion

        #region Constructor Method(s)

        public dlgPrintOptions2()
        {
            oLog.Log("dlgPrintOptions2::" + MethodBase.GetCurrentMethod().Name + "()");

            InitializeComponent();
        }

        #endregion

        #region Property(s)

        public clsDpTemplate PrintTemplate
        {
            get { return _cPrtTemplate; }
            set 
            {
                _cPrtTemplate = value;
                // Only the template's first page goes to the numbering control.
                clsDpPage cDpPage = _cPrtTemplate.GetPage(0);
                uctPrtNumbr.Page = cDpPage;
            }
        }

        public List<int> ObToPrintNumberList
        {
            get { return _lstObToPrtNum; }
            set { _lstObToPrtNum = value; }
        }

        /// <summary>
        /// Filled in only by btnPrint_Click, so it stays false when the dialog is closed with
        /// Close.
        /// </summary>
        public bool PrintBoundary
        {
            get { return _bPrtBoundary; }
        }

        public bool AdvancePrintLabel
        {
            get { return _bAdvPrtLabelObs; }
        }

        public bool ForcePrintBoundary
        {
            get { return _bForcePrintBoundary; }
            set { _bForcePrintBoundary = value; }
        }

        #endregion

        #region Event Handler(s)

        #region Form Event(s)

        private void Form_Load(object sender, EventArgs e)
        {
            oLog.Log("dlgPrintOptions2::" + MethodBase.GetCurrentMethod().Name + "()");

            clsSysMgr._cResMgr.ChangeUICulture(this);
            // The designer sets Minimum to -100 and leaves Maximum at its default of 100, so a
            // stored margin outside -100..100 makes this assignment throw.
            nudMarginLeft.Value = clsSysMgr._cSettings._nPrintMarginLeft;
            nudMarginTop.Value = clsSysMgr._cSettings._nPrintMarginTop;

            cbPrewZoom.Items.Add("50%");
            cbPrewZoom.Items.Add("100%");
            cbPrewZoom.Items.Add("150%");
            cbPrewZoom.Items.Add("200%");
            cbPrewZoom.Items.Add("300%");
            cbPrewZoom.Items.Add("400%");
            // Index 2 is "150%". Setting it raises SelectedIndexChanged, so the preview starts at
            // zoom 150.
            cbPrewZoom.SelectedIndex = 2;

            chkAdvPrtObs.Checked = clsSysMgr._cSettings._bPrintAdvanceObstinate;

            if (_bForcePrintBoundary)
            {
                chkPrtBoundary.Checked = true;
                chkPrtBoundary.Enabled = false;
            }

            // If a list was passed in before showing, it pre-checks those labels. With a null list
            // the labels follow the "Select all" box.
            if (_lstObToPrtNum != null)
            {
                this.uctPrtNumbr.SetCheckList(_lstObToPrtNum);
            }
            else
            {
                // "Select all" is checked by the designer, so with no list every label starts
                // checked.
                this.uctPrtNumbr.SetCheckAll(cbSelAllObs.Checked);
            }

            // Without a printer name, Print is disabled until btnPrtSetup_Click reports a
            // successful setup.
            if (string.IsNullOrEmpty(clsSysMgr.PrinterSetting.PrinterName))
            {
                btnPrint.Enabled = false;
            }
        }

        #endregion

        #region UI Control Event(s) - Printing

        private void btnPrint_Click(object sender, EventArgs e)
        {
            oLog.Log("dlgPrintOptions2::" + MethodBase.GetCurrentMethod().Name + "()");

            // btnPrint has DialogResult OK, so the form closes after this handler and these
            // settings are saved first.
            clsSysMgr._cSettings._bPrintAdvanceObstinate = chkAdvPrtObs.Checked;
            clsSysMgr._cSettings._nPrintMarginLeft = (int)nudMarginLeft.Value;
            clsSysMgr._cSettings._nPrintMarginTop = (int)nudMarginTop.Value;
            clsSysMgr._cSettings.SaveAllSettings();

            _bPrtBoundary = chkPrtBoundary.Checked;
            _bAdvPrtLabelObs = chkAdvPrtObs.Checked;
            // Replaces any list passed in before showing with the labels now checked.
            _lstObToPrtNum = uctPrtNumbr.GetCheckList();
        }

        private void btnPrtSetup_Click(object sender, EventArgs e)
        {
            // A failed or cancelled setup leaves the button's state unchanged.
            if (clsSysMgr.DoPrinterSetup(this))
            {
                btnPrint.Enabled = true;
            }
        }

        #endregion

        #region UI Control Event(s) - Print Preview

        private void cbSelAllObs_CheckedChanged(object sender, EventArgs e)
        {
            oLog.Log("dlgPrintOptions2::" + MethodBase.GetCurrentMethod().Name + "()");

            this.uctPrtNumbr.SetCheckAll(cbSelAllObs.Checked);
        }

        private void cbPrewZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strZoom = (string)cbPrewZoom.SelectedItem;
            // For "150%", Split gives ["150", ""], and the first part parses to 150.
            string[] strSpl = strZoom.Split('%');
            int nZoom = int.Parse(strSpl[0]);

            uctPrtNumbr.SetZoomFactor(nZoom);
        }

        /// <summary>
        /// Raised by the numbering control with the count of checked labels, shown in the read-only
        /// box.
        /// </summary>
        private void uctPrtNumbr_OnCheckChanged(int nNumChecked)
        {
            this.txtNumForPrt.Text = nNumChecked.ToString();
        }

        #endregion

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires Load, both button clicks, zoom selection and the check
        /// events, and sets both margin spinners to a minimum of -100.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMrgLeftCap = new System.Windows.Forms.Label();
            this.grbMargins = new System.Windows.Forms.GroupBox();
            this.nudMarginTop = new System.Windows.Forms.NumericUpDown();
            this.lblMrgTopCap = new System.Windows.Forms.Label();
            this.nudMarginLeft = new System.Windows.Forms.NumericUpDown();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblObjsToPrtCap = new System.Windows.Forms.Label();
            this.cbSelAllObs = new System.Windows.Forms.CheckBox();
            this.chkPrtBoundary = new System.Windows.Forms.CheckBox();
            this.grbPrtLyPrew = new System.Windows.Forms.GroupBox();
            this.txtNumForPrt = new System.Windows.Forms.TextBox();
            this.lblPlpCopiesCap = new System.Windows.Forms.Label();
            this.cbPrewZoom = new System.Windows.Forms.ComboBox();
            this.lblPlpZoomCap = new System.Windows.Forms.Label();
            this.chkAdvPrtObs = new System.Windows.Forms.CheckBox();
            this.btnPrtSetup = new System.Windows.Forms.Button();
            this.uctPrtNumbr = new DigiPrint3.uctPrtNumbering();
            this.grbMargins.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMarginTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMarginLeft)).BeginInit();
            this.grbPrtLyPrew.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMrgLeftCap
            // 
            this.lblMrgLeftCap.AutoSize = true;
            this.lblMrgLeftCap.Location = new System.Drawing.Point(14, 25);
            this.lblMrgLeftCap.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMrgLeftCap.Name = "lblMrgLeftCap";
            this.lblMrgLeftCap.Size = new System.Drawing.Size(34, 16);
            this.lblMrgLeftCap.TabIndex = 0;
            this.lblMrgLeftCap.Text = "Left:";
            // 
            // grbMargins
            // 
            this.grbMargins.Controls.Add(this.nudMarginTop);
            this.grbMargins.Controls.Add(this.lblMrgTopCap);
            this.grbMargins.Controls.Add(this.nudMarginLeft);
            this.grbMargins.Controls.Add(this.lblMrgLeftCap);
            this.grbMargins.Location = new System.Drawing.Point(10, 309);
            this.grbMargins.Margin = new System.Windows.Forms.Padding(4);
            this.grbMargins.Name = "grbMargins";
            this.grbMargins.Padding = new System.Windows.Forms.Padding(4);
            this.grbMargins.Size = new System.Drawing.Size(257, 61);
            this.grbMargins.TabIndex = 1;
            this.grbMargins.TabStop = false;
            this.grbMargins.Text = "Print margins (mm)";
            // 
            // nudMarginTop
            // 
            this.nudMarginTop.Location = new System.Drawing.Point(185, 23);
            this.nudMarginTop.Margin = new System.Windows.Forms.Padding(4);
            this.nudMarginTop.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.nudMarginTop.Name = "nudMarginTop";
            this.nudMarginTop.Size = new System.Drawing.Size(61, 23);
            this.nudMarginTop.TabIndex = 5;
            // 
            // lblMrgTopCap
            // 
            this.lblMrgTopCap.AutoSize = true;
            this.lblMrgTopCap.Location = new System.Drawing.Point(144, 26);
            this.lblMrgTopCap.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMrgTopCap.Name = "lblMrgTopCap";
            this.lblMrgTopCap.Size = new System.Drawing.Size(35, 16);
            this.lblMrgTopCap.TabIndex = 3;
            this.lblMrgTopCap.Text = "Top:";
            // 
            // nudMarginLeft
            // 
            this.nudMarginLeft.Location = new System.Drawing.Point(53, 23);
            this.nudMarginLeft.Margin = new System.Windows.Forms.Padding(4);
            this.nudMarginLeft.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.nudMarginLeft.Name = "nudMarginLeft";
            this.nudMarginLeft.Size = new System.Drawing.Size(61, 23);
            this.nudMarginLeft.TabIndex = 4;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnPrint.Location = new System.Drawing.Point(10, 521);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(80, 28);
            this.btnPrint.TabIndex = 99;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(186, 521);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 100;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblObjsToPrtCap
            // 
            this.lblObjsToPrtCap.AutoSize = true;
            this.lblObjsToPrtCap.Location = new System.Drawing.Point(275, 9);
            this.lblObjsToPrtCap.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblObjsToPrtCap.Name = "lblObjsToPrtCap";
            this.lblObjsToPrtCap.Size = new System.Drawing.Size(136, 16);
            this.lblObjsToPrtCap.TabIndex = 105;
            this.lblObjsToPrtCap.Text = "Label(s) to be printed:";
            // 
            // cbSelAllObs
            // 
            this.cbSelAllObs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSelAllObs.AutoSize = true;
            this.cbSelAllObs.Checked = true;
            this.cbSelAllObs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSelAllObs.Location = new System.Drawing.Point(560, 8);
            this.cbSelAllObs.Name = "cbSelAllObs";
            this.cbSelAllObs.Size = new System.Drawing.Size(79, 20);
            this.cbSelAllObs.TabIndex = 5;
            this.cbSelAllObs.Text = "Select all";
            this.cbSelAllObs.UseVisualStyleBackColor = true;
            this.cbSelAllObs.CheckedChanged += new System.EventHandler(this.cbSelAllObs_CheckedChanged);
            // 
            // chkPrtBoundary
            // 
            this.chkPrtBoundary.Location = new System.Drawing.Point(10, 377);
            this.chkPrtBoundary.Name = "chkPrtBoundary";
            this.chkPrtBoundary.Size = new System.Drawing.Size(257, 57);
            this.chkPrtBoundary.TabIndex = 6;
            this.chkPrtBoundary.Text = "Print selected label\'s boundary (to figure out margins easily)";
            this.chkPrtBoundary.UseVisualStyleBackColor = true;
            // 
            // grbPrtLyPrew
            // 
            this.grbPrtLyPrew.Controls.Add(this.txtNumForPrt);
            this.grbPrtLyPrew.Controls.Add(this.lblPlpCopiesCap);
            this.grbPrtLyPrew.Controls.Add(this.cbPrewZoom);
            this.grbPrtLyPrew.Controls.Add(this.lblPlpZoomCap);
            this.grbPrtLyPrew.Location = new System.Drawing.Point(10, 12);
            this.grbPrtLyPrew.Name = "grbPrtLyPrew";
            this.grbPrtLyPrew.Size = new System.Drawing.Size(257, 108);
            this.grbPrtLyPrew.TabIndex = 109;
            this.grbPrtLyPrew.TabStop = false;
            this.grbPrtLyPrew.Text = "Print layout preview";
            // 
            // txtNumForPrt
            // 
            this.txtNumForPrt.Location = new System.Drawing.Point(83, 61);
            this.txtNumForPrt.Name = "txtNumForPrt";
            this.txtNumForPrt.ReadOnly = true;
            this.txtNumForPrt.Size = new System.Drawing.Size(77, 23);
            this.txtNumForPrt.TabIndex = 3;
            // 
            // lblPlpCopiesCap
            // 
            this.lblPlpCopiesCap.AutoSize = true;
            this.lblPlpCopiesCap.Location = new System.Drawing.Point(5, 64);
            this.lblPlpCopiesCap.Name = "lblPlpCopiesCap";
            this.lblPlpCopiesCap.Size = new System.Drawing.Size(72, 16);
            this.lblPlpCopiesCap.TabIndex = 2;
            this.lblPlpCopiesCap.Text = "# for print:";
            // 
            // cbPrewZoom
            // 
            this.cbPrewZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrewZoom.FormattingEnabled = true;
            this.cbPrewZoom.Location = new System.Drawing.Point(83, 31);
            this.cbPrewZoom.Name = "cbPrewZoom";
            this.cbPrewZoom.Size = new System.Drawing.Size(77, 24);
            this.cbPrewZoom.TabIndex = 1;
            this.cbPrewZoom.SelectedIndexChanged += new System.EventHandler(this.cbPrewZoom_SelectedIndexChanged);
            // 
            // lblPlpZoomCap
            // 
            this.lblPlpZoomCap.AutoSize = true;
            this.lblPlpZoomCap.Location = new System.Drawing.Point(32, 34);
            this.lblPlpZoomCap.Name = "lblPlpZoomCap";
            this.lblPlpZoomCap.Size = new System.Drawing.Size(45, 16);
            this.lblPlpZoomCap.TabIndex = 0;
            this.lblPlpZoomCap.Text = "Zoom:";
            // 
            // chkAdvPrtObs
            // 
            this.chkAdvPrtObs.Checked = true;
            this.chkAdvPrtObs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAdvPrtObs.Location = new System.Drawing.Point(10, 440);
            this.chkAdvPrtObs.Name = "chkAdvPrtObs";
            this.chkAdvPrtObs.Size = new System.Drawing.Size(257, 41);
            this.chkAdvPrtObs.TabIndex = 7;
            this.chkAdvPrtObs.Text = "Advance print count even has not printed";
            this.chkAdvPrtObs.UseVisualStyleBackColor = true;
            // 
            // btnPrtSetup
            // 
            this.btnPrtSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrtSetup.Location = new System.Drawing.Point(98, 521);
            this.btnPrtSetup.Margin = new System.Windows.Forms.Padding(4);
            this.btnPrtSetup.Name = "btnPrtSetup";
            this.btnPrtSetup.Size = new System.Drawing.Size(80, 28);
            this.btnPrtSetup.TabIndex = 110;
            this.btnPrtSetup.Text = "Print setup";
            this.btnPrtSetup.UseVisualStyleBackColor = true;
            this.btnPrtSetup.Click += new System.EventHandler(this.btnPrtSetup_Click);
            // 
            // uctPrtNumbr
            // 
            this.uctPrtNumbr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uctPrtNumbr.Location = new System.Drawing.Point(277, 29);
            this.uctPrtNumbr.Margin = new System.Windows.Forms.Padding(4);
            this.uctPrtNumbr.Name = "uctPrtNumbr";
            this.uctPrtNumbr.Page = null;
            this.uctPrtNumbr.Size = new System.Drawing.Size(361, 524);
            this.uctPrtNumbr.TabIndex = 107;
            this.uctPrtNumbr.OnCheckChanged += new DigiPrint3.uctPrtNumbering.CheckChangedEventHandler(this.uctPrtNumbr_OnCheckChanged);
            // 
            // dlgPrintOptions2
            // 
            this.AcceptButton = this.btnPrint;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(648, 562);
            this.Controls.Add(this.btnPrtSetup);
            this.Controls.Add(this.chkAdvPrtObs);
            this.Controls.Add(this.grbPrtLyPrew);
            this.Controls.Add(this.uctPrtNumbr);
            this.Controls.Add(this.chkPrtBoundary);
            this.Controls.Add(this.cbSelAllObs);
            this.Controls.Add(this.lblObjsToPrtCap);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.grbMargins);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimizeBox = false;
            this.Name = "dlgPrintOptions2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print options";
            this.Load += new System.EventHandler(this.Form_Load);
            this.grbMargins.ResumeLayout(false);
            this.grbMargins.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMarginTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMarginLeft)).EndInit();
            this.grbPrtLyPrew.ResumeLayout(false);
            this.grbPrtLyPrew.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
