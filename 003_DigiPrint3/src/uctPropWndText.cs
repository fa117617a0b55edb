/*
 * A property panel for a text graphic object (clsGoText), which the base class holds in
 * _cGoBelong. SetGraphicObject fills the choice lists and copies the object's values into the
 * controls. After that, most control handlers write their value straight back into the object and
 * call OnPropertiesChanged, so edits take effect as the user types. Because the handlers are
 * already wired when SetGraphicObject runs, loading a value into a control also writes it back
 * through its handler. The content type radio group is kept consistent by SetContentTypeControls,
 * and SetupContentTypeGroup fills the bound-field list from whichever data source
 * clsSysMgr.DatabaseMode names.
 */
namespace DigiPrint3 {
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Reflection;
    using VisualStyles = System.Windows.Forms.VisualStyles;

    using Mellatec.Routines;

    /// <summary>
    /// The base class supplies _cGoBelong and the overridable hooks implemented below, such as
    /// OnActivated, SetGraphicObject and GraphicObjectLocationUpdated.
    /// </summary>
    public class uctPropWndText : DigiPrint3.uctPropWndBase {
        /// <summary>
        /// Used as the prefix of every log line and as this control's Name, which the Load handler
        /// passes to oLog.FormEntry.
        /// </summary>
        private const string MODULE_NAME = "uctPropWndText";
        private IContainer components = null;
        private TabControl tabControl1;
        private TabPage tpGeneral;
        private GroupBox grpGenSize;
        private TabPage tpContent;
        private TabPage tpFont;
        private GroupBox grbGenExt;
        private CheckBox ckGenLck;
        private CheckBox ckGenNonprt;
        private TextBox tbGenHeight;
        private TextBox tbGenWidth;
        private Label lblGenHegCap;
        private Label lblGenWidCap;
        private TextBox tbGenTop;
        private TextBox tbGenLeft;
        private Label lblGenTopCap;
        private Label lblGenLeftCap;
        private GroupBox grbCtntDispCap;
        private TextBox tbCntContent;
        private RadioButton rbCntStatic;
        private Label lblCtntStartCap;
        private ComboBox cbCntDigits;
        private RadioButton rbCntCount;
        private Label lblCtntDigCap;
        private TextBox tbCntInc;
        private Label lblCtntIncByCap;
        private TextBox tbCntStart;
        private Label lblFntFaceCap;
        private CheckBox ckFntStyStrikout;
        private CheckBox ckFntStyUdrline;
        private CheckBox ckFntStyItalic;
        private CheckBox ckFntStyBold;
        private ComboBox cbFntStySize;
        private Label lblFntSizeCap;
        private ComboBox cbFntStyFace;
        private Label lblFntShaClrCap;
        private Label lblFntClrCap;
        private GroupBox grbFntShadow;
        private ComboBox cbFntShdY;
        private Label label13;
        private ComboBox cbFntShdX;
        private Label label12;
        private Button btnFntStyFromWin;
        private Button btnFntClr;
        private PictureBox picFntClr;
        private PictureBox picShaClr;
        private Button btnShaClr;
        private CheckBox ckFntStyShadow;
        private Label lblTitle;
        private RadioButton rbCntDatabrd;
        private Label lblCtntBndFldCap;
        private ComboBox cbBoundField;
        private TabPage tpOrient;
        private GroupBox grbOriRot;
        private Label lblOriAngCap;
        private NumericUpDown nudRotAng;
        private GroupBox grbFntVertAlgn;
        private RadioButton rbOriVABot;
        private RadioButton rbOriVAMid;
        private RadioButton rbOriVATop;
        private GroupBox grbFntJust;
        private RadioButton rbOriJustRight;
        private RadioButton rbOriJustCtr;
        private RadioButton rbOriJustLeft;
        private Label lblMsg;
        private Timer tmrMsg;
        private TextBox tbEopFieldName;
        private Label lblEopFieldCap;
        private RadioButton rbCntEopField;
        private ComboBox cbSpecialField;
        private RadioButton rbCntSpecial;
        private Label lblEopDspFmt;
        private TextBox tbEopFieldFmt;
        /// <summary>
        /// Re-entry guard for SetContentTypeControls. That method sets Checked on the content radio
        /// buttons, which raises their CheckedChanged handlers, and each handler calls
        /// SetContentTypeControls again. While this flag is true, the nested call returns at once
        /// instead of recursing.
        /// </summary>
        private bool _bIsSettingContentType = false;

        #region Component Designer generated code
        /// <summary>
        /// Disposing the components container also disposes tmrMsg, because InitializeComponent
        /// creates the timer with this.components as its container.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Builds four tab pages in this order: General (index 0), Content (1), Font (2) and
        /// Orientation (3). The Eop field and Special content controls start hidden until
        /// OnActivated shows them. lblMsg starts hidden, and tmrMsg hides it again after 5000 ms.
        /// nudRotAng runs from its default minimum of 0 up to 360 in steps of 5.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpGeneral = new System.Windows.Forms.TabPage();
            this.grbGenExt = new System.Windows.Forms.GroupBox();
            this.ckGenLck = new System.Windows.Forms.CheckBox();
            this.ckGenNonprt = new System.Windows.Forms.CheckBox();
            this.grpGenSize = new System.Windows.Forms.GroupBox();
            this.tbGenHeight = new System.Windows.Forms.TextBox();
            this.tbGenWidth = new System.Windows.Forms.TextBox();
            this.lblGenHegCap = new System.Windows.Forms.Label();
            this.lblGenWidCap = new System.Windows.Forms.Label();
            this.tbGenTop = new System.Windows.Forms.TextBox();
            this.tbGenLeft = new System.Windows.Forms.TextBox();
            this.lblGenTopCap = new System.Windows.Forms.Label();
            this.lblGenLeftCap = new System.Windows.Forms.Label();
            this.tpContent = new System.Windows.Forms.TabPage();
            this.grbCtntDispCap = new System.Windows.Forms.GroupBox();
            this.cbSpecialField = new System.Windows.Forms.ComboBox();
            this.rbCntSpecial = new System.Windows.Forms.RadioButton();
            this.lblEopFieldCap = new System.Windows.Forms.Label();
            this.tbEopFieldName = new System.Windows.Forms.TextBox();
            this.rbCntEopField = new System.Windows.Forms.RadioButton();
            this.cbBoundField = new System.Windows.Forms.ComboBox();
            this.lblCtntBndFldCap = new System.Windows.Forms.Label();
            this.rbCntDatabrd = new System.Windows.Forms.RadioButton();
            this.lblCtntDigCap = new System.Windows.Forms.Label();
            this.tbCntInc = new System.Windows.Forms.TextBox();
            this.lblCtntIncByCap = new System.Windows.Forms.Label();
            this.tbCntStart = new System.Windows.Forms.TextBox();
            this.lblCtntStartCap = new System.Windows.Forms.Label();
            this.cbCntDigits = new System.Windows.Forms.ComboBox();
            this.rbCntCount = new System.Windows.Forms.RadioButton();
            this.tbCntContent = new System.Windows.Forms.TextBox();
            this.rbCntStatic = new System.Windows.Forms.RadioButton();
            this.tpFont = new System.Windows.Forms.TabPage();
            this.ckFntStyShadow = new System.Windows.Forms.CheckBox();
            this.btnFntClr = new System.Windows.Forms.Button();
            this.btnFntStyFromWin = new System.Windows.Forms.Button();
            this.grbFntShadow = new System.Windows.Forms.GroupBox();
            this.picShaClr = new System.Windows.Forms.PictureBox();
            this.btnShaClr = new System.Windows.Forms.Button();
            this.cbFntShdY = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbFntShdX = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.lblFntShaClrCap = new System.Windows.Forms.Label();
            this.lblFntClrCap = new System.Windows.Forms.Label();
            this.ckFntStyStrikout = new System.Windows.Forms.CheckBox();
            this.ckFntStyUdrline = new System.Windows.Forms.CheckBox();
            this.ckFntStyItalic = new System.Windows.Forms.CheckBox();
            this.ckFntStyBold = new System.Windows.Forms.CheckBox();
            this.cbFntStySize = new System.Windows.Forms.ComboBox();
            this.lblFntSizeCap = new System.Windows.Forms.Label();
            this.cbFntStyFace = new System.Windows.Forms.ComboBox();
            this.lblFntFaceCap = new System.Windows.Forms.Label();
            this.picFntClr = new System.Windows.Forms.PictureBox();
            this.tpOrient = new System.Windows.Forms.TabPage();
            this.grbFntVertAlgn = new System.Windows.Forms.GroupBox();
            this.rbOriVABot = new System.Windows.Forms.RadioButton();
            this.rbOriVAMid = new System.Windows.Forms.RadioButton();
            this.rbOriVATop = new System.Windows.Forms.RadioButton();
            this.grbFntJust = new System.Windows.Forms.GroupBox();
            this.rbOriJustRight = new System.Windows.Forms.RadioButton();
            this.rbOriJustCtr = new System.Windows.Forms.RadioButton();
            this.rbOriJustLeft = new System.Windows.Forms.RadioButton();
            this.grbOriRot = new System.Windows.Forms.GroupBox();
            this.lblOriAngCap = new System.Windows.Forms.Label();
            this.nudRotAng = new System.Windows.Forms.NumericUpDown();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.tmrMsg = new System.Windows.Forms.Timer(this.components);
            this.lblEopDspFmt = new System.Windows.Forms.Label();
            this.tbEopFieldFmt = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            this.grbGenExt.SuspendLayout();
            this.grpGenSize.SuspendLayout();
            this.tpContent.SuspendLayout();
            this.grbCtntDispCap.SuspendLayout();
            this.tpFont.SuspendLayout();
            this.grbFntShadow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShaClr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFntClr)).BeginInit();
            this.tpOrient.SuspendLayout();
            this.grbFntVertAlgn.SuspendLayout();
            this.grbFntJust.SuspendLayout();
            this.grbOriRot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRotAng)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.tpGeneral);
            this.tabControl1.Controls.Add(this.tpContent);
            this.tabControl1.Controls.Add(this.tpFont);
            this.tabControl1.Controls.Add(this.tpOrient);
            this.tabControl1.Location = new System.Drawing.Point(0, 21);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(249, 461);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tpGeneral
            // 
            this.tpGeneral.Controls.Add(this.grbGenExt);
            this.tpGeneral.Controls.Add(this.grpGenSize);
            this.tpGeneral.Location = new System.Drawing.Point(4, 25);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tpGeneral.Size = new System.Drawing.Size(241, 407);
            this.tpGeneral.TabIndex = 0;
            this.tpGeneral.Text = "General";
            // 
            // grbGenExt
            // 
            this.grbGenExt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbGenExt.Controls.Add(this.ckGenLck);
            this.grbGenExt.Controls.Add(this.ckGenNonprt);
            this.grbGenExt.Location = new System.Drawing.Point(9, 155);
            this.grbGenExt.Name = "grbGenExt";
            this.grbGenExt.Size = new System.Drawing.Size(227, 82);
            this.grbGenExt.TabIndex = 1;
            this.grbGenExt.TabStop = false;
            this.grbGenExt.Text = "Extended Style";
            // 
            // ckGenLck
            // 
            this.ckGenLck.AutoSize = true;
            this.ckGenLck.Location = new System.Drawing.Point(12, 48);
            this.ckGenLck.Name = "ckGenLck";
            this.ckGenLck.Size = new System.Drawing.Size(62, 17);
            this.ckGenLck.TabIndex = 1;
            this.ckGenLck.Text = "Locked";
            this.ckGenLck.UseVisualStyleBackColor = true;
            this.ckGenLck.CheckedChanged += new System.EventHandler(this.ckGenLck_CheckedChanged);
            // 
            // ckGenNonprt
            // 
            this.ckGenNonprt.AutoSize = true;
            this.ckGenNonprt.Location = new System.Drawing.Point(12, 25);
            this.ckGenNonprt.Name = "ckGenNonprt";
            this.ckGenNonprt.Size = new System.Drawing.Size(83, 17);
            this.ckGenNonprt.TabIndex = 0;
            this.ckGenNonprt.Text = "Non-printing";
            this.ckGenNonprt.UseVisualStyleBackColor = true;
            this.ckGenNonprt.CheckedChanged += new System.EventHandler(this.ckGenNonprt_CheckedChanged);
            // 
            // grpGenSize
            // 
            this.grpGenSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpGenSize.Controls.Add(this.tbGenHeight);
            this.grpGenSize.Controls.Add(this.tbGenWidth);
            this.grpGenSize.Controls.Add(this.lblGenHegCap);
            this.grpGenSize.Controls.Add(this.lblGenWidCap);
            this.grpGenSize.Controls.Add(this.tbGenTop);
            this.grpGenSize.Controls.Add(this.tbGenLeft);
            this.grpGenSize.Controls.Add(this.lblGenTopCap);
            this.grpGenSize.Controls.Add(this.lblGenLeftCap);
            this.grpGenSize.Location = new System.Drawing.Point(9, 10);
            this.grpGenSize.Name = "grpGenSize";
            this.grpGenSize.Size = new System.Drawing.Size(227, 129);
            this.grpGenSize.TabIndex = 0;
            this.grpGenSize.TabStop = false;
            this.grpGenSize.Text = "Size and position";
            // 
            // tbGenHeight
            // 
            this.tbGenHeight.Location = new System.Drawing.Point(155, 77);
            this.tbGenHeight.Name = "tbGenHeight";
            this.tbGenHeight.Size = new System.Drawing.Size(49, 20);
            this.tbGenHeight.TabIndex = 7;
            this.tbGenHeight.TextChanged += new System.EventHandler(this.tbGenHeight_TextChanged);
            // 
            // tbGenWidth
            // 
            this.tbGenWidth.Location = new System.Drawing.Point(155, 32);
            this.tbGenWidth.Name = "tbGenWidth";
            this.tbGenWidth.Size = new System.Drawing.Size(49, 20);
            this.tbGenWidth.TabIndex = 6;
            this.tbGenWidth.TextChanged += new System.EventHandler(this.tbGenWidth_TextChanged);
            // 
            // lblGenHegCap
            // 
            this.lblGenHegCap.AutoSize = true;
            this.lblGenHegCap.Location = new System.Drawing.Point(117, 77);
            this.lblGenHegCap.Name = "lblGenHegCap";
            this.lblGenHegCap.Size = new System.Drawing.Size(41, 13);
            this.lblGenHegCap.TabIndex = 5;
            this.lblGenHegCap.Text = "Height:";
            // 
            // lblGenWidCap
            // 
            this.lblGenWidCap.AutoSize = true;
            this.lblGenWidCap.Location = new System.Drawing.Point(117, 32);
            this.lblGenWidCap.Name = "lblGenWidCap";
            this.lblGenWidCap.Size = new System.Drawing.Size(38, 13);
            this.lblGenWidCap.TabIndex = 4;
            this.lblGenWidCap.Text = "Width:";
            // 
            // tbGenTop
            // 
            this.tbGenTop.Location = new System.Drawing.Point(51, 77);
            this.tbGenTop.Name = "tbGenTop";
            this.tbGenTop.Size = new System.Drawing.Size(49, 20);
            this.tbGenTop.TabIndex = 3;
            this.tbGenTop.TextChanged += new System.EventHandler(this.tbGenTop_TextChanged);
            // 
            // tbGenLeft
            // 
            this.tbGenLeft.Location = new System.Drawing.Point(51, 32);
            this.tbGenLeft.Name = "tbGenLeft";
            this.tbGenLeft.Size = new System.Drawing.Size(49, 20);
            this.tbGenLeft.TabIndex = 2;
            this.tbGenLeft.TextChanged += new System.EventHandler(this.tbGenLeft_TextChanged);
            // 
            // lblGenTopCap
            // 
            this.lblGenTopCap.AutoSize = true;
            this.lblGenTopCap.Location = new System.Drawing.Point(13, 77);
            this.lblGenTopCap.Name = "lblGenTopCap";
            this.lblGenTopCap.Size = new System.Drawing.Size(29, 13);
            this.lblGenTopCap.TabIndex = 1;
            this.lblGenTopCap.Text = "Top:";
            // 
            // lblGenLeftCap
            // 
            this.lblGenLeftCap.AutoSize = true;
            this.lblGenLeftCap.Location = new System.Drawing.Point(15, 32);
            this.lblGenLeftCap.Name = "lblGenLeftCap";
            this.lblGenLeftCap.Size = new System.Drawing.Size(28, 13);
            this.lblGenLeftCap.TabIndex = 0;
            this.lblGenLeftCap.Text = "Left:";
            // 
            // tpContent
            // 
            this.tpContent.Controls.Add(this.grbCtntDispCap);
            this.tpContent.Location = new System.Drawing.Point(4, 25);
            this.tpContent.Name = "tpContent";
            this.tpContent.Padding = new System.Windows.Forms.Padding(3);
            this.tpContent.Size = new System.Drawing.Size(241, 432);
            this.tpContent.TabIndex = 1;
            this.tpContent.Text = "Content";
            this.tpContent.UseVisualStyleBackColor = true;
            // 
            // grbCtntDispCap
            // 
            this.grbCtntDispCap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbCtntDispCap.Controls.Add(this.lblEopDspFmt);
            this.grbCtntDispCap.Controls.Add(this.tbEopFieldFmt);
            this.grbCtntDispCap.Controls.Add(this.cbSpecialField);
            this.grbCtntDispCap.Controls.Add(this.rbCntSpecial);
            this.grbCtntDispCap.Controls.Add(this.lblEopFieldCap);
            this.grbCtntDispCap.Controls.Add(this.tbEopFieldName);
            this.grbCtntDispCap.Controls.Add(this.rbCntEopField);
            this.grbCtntDispCap.Controls.Add(this.cbBoundField);
            this.grbCtntDispCap.Controls.Add(this.lblCtntBndFldCap);
            this.grbCtntDispCap.Controls.Add(this.rbCntDatabrd);
            this.grbCtntDispCap.Controls.Add(this.lblCtntDigCap);
            this.grbCtntDispCap.Controls.Add(this.tbCntInc);
            this.grbCtntDispCap.Controls.Add(this.lblCtntIncByCap);
            this.grbCtntDispCap.Controls.Add(this.tbCntStart);
            this.grbCtntDispCap.Controls.Add(this.lblCtntStartCap);
            this.grbCtntDispCap.Controls.Add(this.cbCntDigits);
            this.grbCtntDispCap.Controls.Add(this.rbCntCount);
            this.grbCtntDispCap.Controls.Add(this.tbCntContent);
            this.grbCtntDispCap.Controls.Add(this.rbCntStatic);
            this.grbCtntDispCap.Location = new System.Drawing.Point(7, 16);
            this.grbCtntDispCap.Name = "grbCtntDispCap";
            this.grbCtntDispCap.Size = new System.Drawing.Size(228, 413);
            this.grbCtntDispCap.TabIndex = 0;
            this.grbCtntDispCap.TabStop = false;
            this.grbCtntDispCap.Text = "Choose how to display the text...";
            // 
            // cbSpecialField
            // 
            this.cbSpecialField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpecialField.FormattingEnabled = true;
            this.cbSpecialField.Location = new System.Drawing.Point(90, 386);
            this.cbSpecialField.Name = "cbSpecialField";
            this.cbSpecialField.Size = new System.Drawing.Size(121, 21);
            this.cbSpecialField.TabIndex = 17;
            this.cbSpecialField.Visible = false;
            this.cbSpecialField.SelectedIndexChanged += new System.EventHandler(this.cbSpecialField_SelectedIndexChanged);
            // 
            // rbCntSpecial
            // 
            this.rbCntSpecial.AutoSize = true;
            this.rbCntSpecial.Location = new System.Drawing.Point(7, 387);
            this.rbCntSpecial.Name = "rbCntSpecial";
            this.rbCntSpecial.Size = new System.Drawing.Size(63, 17);
            this.rbCntSpecial.TabIndex = 16;
            this.rbCntSpecial.TabStop = true;
            this.rbCntSpecial.Text = "Special:";
            this.rbCntSpecial.UseVisualStyleBackColor = true;
            this.rbCntSpecial.Visible = false;
            this.rbCntSpecial.CheckedChanged += new System.EventHandler(this.rbCntSpecial_CheckedChanged);
            // 
            // lblEopFieldCap
            // 
            this.lblEopFieldCap.AutoSize = true;
            this.lblEopFieldCap.Location = new System.Drawing.Point(23, 321);
            this.lblEopFieldCap.Name = "lblEopFieldCap";
            this.lblEopFieldCap.Size = new System.Drawing.Size(61, 13);
            this.lblEopFieldCap.TabIndex = 14;
            this.lblEopFieldCap.Text = "Field name:";
            this.lblEopFieldCap.Visible = false;
            // 
            // tbEopFieldName
            // 
            this.tbEopFieldName.Location = new System.Drawing.Point(90, 318);
            this.tbEopFieldName.Name = "tbEopFieldName";
            this.tbEopFieldName.Size = new System.Drawing.Size(97, 20);
            this.tbEopFieldName.TabIndex = 14;
            this.tbEopFieldName.Visible = false;
            this.tbEopFieldName.TextChanged += new System.EventHandler(this.tbEopField_TextChanged);
            // 
            // rbCntEopField
            // 
            this.rbCntEopField.AutoSize = true;
            this.rbCntEopField.Location = new System.Drawing.Point(7, 295);
            this.rbCntEopField.Name = "rbCntEopField";
            this.rbCntEopField.Size = new System.Drawing.Size(72, 17);
            this.rbCntEopField.TabIndex = 13;
            this.rbCntEopField.TabStop = true;
            this.rbCntEopField.Text = "Eop Field:";
            this.rbCntEopField.UseVisualStyleBackColor = true;
            this.rbCntEopField.Visible = false;
            this.rbCntEopField.CheckedChanged += new System.EventHandler(this.rbCntEopField_CheckedChanged);
            // 
            // cbBoundField
            // 
            this.cbBoundField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoundField.FormattingEnabled = true;
            this.cbBoundField.Location = new System.Drawing.Point(90, 259);
            this.cbBoundField.Name = "cbBoundField";
            this.cbBoundField.Size = new System.Drawing.Size(121, 21);
            this.cbBoundField.TabIndex = 12;
            this.cbBoundField.SelectedIndexChanged += new System.EventHandler(this.cbBoundField_SelectedIndexChanged);
            // 
            // lblCtntBndFldCap
            // 
            this.lblCtntBndFldCap.AutoSize = true;
            this.lblCtntBndFldCap.Location = new System.Drawing.Point(21, 262);
            this.lblCtntBndFldCap.Name = "lblCtntBndFldCap";
            this.lblCtntBndFldCap.Size = new System.Drawing.Size(63, 13);
            this.lblCtntBndFldCap.TabIndex = 11;
            this.lblCtntBndFldCap.Text = "Bound field:";
            // 
            // rbCntDatabrd
            // 
            this.rbCntDatabrd.AutoSize = true;
            this.rbCntDatabrd.Location = new System.Drawing.Point(7, 235);
            this.rbCntDatabrd.Name = "rbCntDatabrd";
            this.rbCntDatabrd.Size = new System.Drawing.Size(84, 17);
            this.rbCntDatabrd.TabIndex = 9;
            this.rbCntDatabrd.TabStop = true;
            this.rbCntDatabrd.Text = "Data bound:";
            this.rbCntDatabrd.UseVisualStyleBackColor = true;
            this.rbCntDatabrd.CheckedChanged += new System.EventHandler(this.rbCntDatabrd_CheckedChanged);
            // 
            // lblCtntDigCap
            // 
            this.lblCtntDigCap.AutoSize = true;
            this.lblCtntDigCap.Location = new System.Drawing.Point(21, 152);
            this.lblCtntDigCap.Name = "lblCtntDigCap";
            this.lblCtntDigCap.Size = new System.Drawing.Size(36, 13);
            this.lblCtntDigCap.TabIndex = 8;
            this.lblCtntDigCap.Text = "Digits:";
            // 
            // tbCntInc
            // 
            this.tbCntInc.Location = new System.Drawing.Point(105, 195);
            this.tbCntInc.Name = "tbCntInc";
            this.tbCntInc.Size = new System.Drawing.Size(55, 20);
            this.tbCntInc.TabIndex = 7;
            this.tbCntInc.TextChanged += new System.EventHandler(this.tbCntInc_TextChanged);
            // 
            // lblCtntIncByCap
            // 
            this.lblCtntIncByCap.AutoSize = true;
            this.lblCtntIncByCap.Location = new System.Drawing.Point(21, 199);
            this.lblCtntIncByCap.Name = "lblCtntIncByCap";
            this.lblCtntIncByCap.Size = new System.Drawing.Size(70, 13);
            this.lblCtntIncByCap.TabIndex = 6;
            this.lblCtntIncByCap.Text = "increment by:";
            // 
            // tbCntStart
            // 
            this.tbCntStart.Location = new System.Drawing.Point(105, 174);
            this.tbCntStart.Name = "tbCntStart";
            this.tbCntStart.Size = new System.Drawing.Size(55, 20);
            this.tbCntStart.TabIndex = 5;
            this.tbCntStart.TextChanged += new System.EventHandler(this.tbCntStart_TextChanged);
            // 
            // lblCtntStartCap
            // 
            this.lblCtntStartCap.AutoSize = true;
            this.lblCtntStartCap.Location = new System.Drawing.Point(21, 177);
            this.lblCtntStartCap.Name = "lblCtntStartCap";
            this.lblCtntStartCap.Size = new System.Drawing.Size(58, 13);
            this.lblCtntStartCap.TabIndex = 4;
            this.lblCtntStartCap.Text = "Starting at:";
            // 
            // cbCntDigits
            // 
            this.cbCntDigits.FormattingEnabled = true;
            this.cbCntDigits.Location = new System.Drawing.Point(90, 149);
            this.cbCntDigits.Name = "cbCntDigits";
            this.cbCntDigits.Size = new System.Drawing.Size(49, 21);
            this.cbCntDigits.TabIndex = 3;
            this.cbCntDigits.SelectedIndexChanged += new System.EventHandler(this.cbCntDigits_SelectedIndexChanged);
            // 
            // rbCntCount
            // 
            this.rbCntCount.AutoSize = true;
            this.rbCntCount.Location = new System.Drawing.Point(7, 130);
            this.rbCntCount.Name = "rbCntCount";
            this.rbCntCount.Size = new System.Drawing.Size(65, 17);
            this.rbCntCount.TabIndex = 2;
            this.rbCntCount.TabStop = true;
            this.rbCntCount.Text = "Counter:";
            this.rbCntCount.UseVisualStyleBackColor = true;
            this.rbCntCount.CheckedChanged += new System.EventHandler(this.rbCntCount_CheckedChanged);
            // 
            // tbCntContent
            // 
            this.tbCntContent.Location = new System.Drawing.Point(24, 39);
            this.tbCntContent.Multiline = true;
            this.tbCntContent.Name = "tbCntContent";
            this.tbCntContent.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbCntContent.Size = new System.Drawing.Size(199, 68);
            this.tbCntContent.TabIndex = 1;
            this.tbCntContent.TextChanged += new System.EventHandler(this.tbCntContent_TextChanged);
            // 
            // rbCntStatic
            // 
            this.rbCntStatic.AutoSize = true;
            this.rbCntStatic.Location = new System.Drawing.Point(7, 20);
            this.rbCntStatic.Name = "rbCntStatic";
            this.rbCntStatic.Size = new System.Drawing.Size(94, 17);
            this.rbCntStatic.TabIndex = 0;
            this.rbCntStatic.TabStop = true;
            this.rbCntStatic.Text = "Static content:";
            this.rbCntStatic.UseVisualStyleBackColor = true;
            this.rbCntStatic.CheckedChanged += new System.EventHandler(this.rbCntStatic_CheckedChanged);
            // 
            // tpFont
            // 
            this.tpFont.Controls.Add(this.ckFntStyShadow);
            this.tpFont.Controls.Add(this.btnFntClr);
            this.tpFont.Controls.Add(this.btnFntStyFromWin);
            this.tpFont.Controls.Add(this.grbFntShadow);
            this.tpFont.Controls.Add(this.lblFntClrCap);
            this.tpFont.Controls.Add(this.ckFntStyStrikout);
            this.tpFont.Controls.Add(this.ckFntStyUdrline);
            this.tpFont.Controls.Add(this.ckFntStyItalic);
            this.tpFont.Controls.Add(this.ckFntStyBold);
            this.tpFont.Controls.Add(this.cbFntStySize);
            this.tpFont.Controls.Add(this.lblFntSizeCap);
            this.tpFont.Controls.Add(this.cbFntStyFace);
            this.tpFont.Controls.Add(this.lblFntFaceCap);
            this.tpFont.Controls.Add(this.picFntClr);
            this.tpFont.Location = new System.Drawing.Point(4, 25);
            this.tpFont.Name = "tpFont";
            this.tpFont.Size = new System.Drawing.Size(241, 407);
            this.tpFont.TabIndex = 2;
            this.tpFont.Text = "Font";
            this.tpFont.UseVisualStyleBackColor = true;
            // 
            // ckFntStyShadow
            // 
            this.ckFntStyShadow.AutoSize = true;
            this.ckFntStyShadow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckFntStyShadow.Location = new System.Drawing.Point(13, 128);
            this.ckFntStyShadow.Name = "ckFntStyShadow";
            this.ckFntStyShadow.Size = new System.Drawing.Size(65, 17);
            this.ckFntStyShadow.TabIndex = 17;
            this.ckFntStyShadow.Text = "Shadow";
            this.ckFntStyShadow.UseVisualStyleBackColor = true;
            this.ckFntStyShadow.CheckedChanged += new System.EventHandler(this.ckFntStyShadow_CheckedChanged);
            // 
            // btnFntClr
            // 
            this.btnFntClr.Location = new System.Drawing.Point(183, 68);
            this.btnFntClr.Name = "btnFntClr";
            this.btnFntClr.Size = new System.Drawing.Size(27, 23);
            this.btnFntClr.TabIndex = 15;
            this.btnFntClr.Text = "...";
            this.btnFntClr.UseVisualStyleBackColor = true;
            this.btnFntClr.Click += new System.EventHandler(this.btnFntClr_Click);
            // 
            // btnFntStyFromWin
            // 
            this.btnFntStyFromWin.Location = new System.Drawing.Point(207, 20);
            this.btnFntStyFromWin.Name = "btnFntStyFromWin";
            this.btnFntStyFromWin.Size = new System.Drawing.Size(27, 23);
            this.btnFntStyFromWin.TabIndex = 14;
            this.btnFntStyFromWin.Text = "...";
            this.btnFntStyFromWin.UseVisualStyleBackColor = true;
            this.btnFntStyFromWin.Click += new System.EventHandler(this.btnFntStyFromWin_Click);
            // 
            // grbFntShadow
            // 
            this.grbFntShadow.Controls.Add(this.picShaClr);
            this.grbFntShadow.Controls.Add(this.btnShaClr);
            this.grbFntShadow.Controls.Add(this.cbFntShdY);
            this.grbFntShadow.Controls.Add(this.label13);
            this.grbFntShadow.Controls.Add(this.cbFntShdX);
            this.grbFntShadow.Controls.Add(this.label12);
            this.grbFntShadow.Controls.Add(this.lblFntShaClrCap);
            this.grbFntShadow.Location = new System.Drawing.Point(5, 151);
            this.grbFntShadow.Name = "grbFntShadow";
            this.grbFntShadow.Size = new System.Drawing.Size(231, 94);
            this.grbFntShadow.TabIndex = 12;
            this.grbFntShadow.TabStop = false;
            this.grbFntShadow.Text = "Shadow:";
            // 
            // picShaClr
            // 
            this.picShaClr.BackColor = System.Drawing.Color.Gray;
            this.picShaClr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picShaClr.Location = new System.Drawing.Point(43, 21);
            this.picShaClr.Name = "picShaClr";
            this.picShaClr.Size = new System.Drawing.Size(31, 23);
            this.picShaClr.TabIndex = 18;
            this.picShaClr.TabStop = false;
            // 
            // btnShaClr
            // 
            this.btnShaClr.Location = new System.Drawing.Point(81, 21);
            this.btnShaClr.Name = "btnShaClr";
            this.btnShaClr.Size = new System.Drawing.Size(27, 23);
            this.btnShaClr.TabIndex = 17;
            this.btnShaClr.Text = "...";
            this.btnShaClr.UseVisualStyleBackColor = true;
            this.btnShaClr.Click += new System.EventHandler(this.btnShaClr_Click);
            // 
            // cbFntShdY
            // 
            this.cbFntShdY.FormattingEnabled = true;
            this.cbFntShdY.Location = new System.Drawing.Point(105, 61);
            this.cbFntShdY.Name = "cbFntShdY";
            this.cbFntShdY.Size = new System.Drawing.Size(55, 21);
            this.cbFntShdY.TabIndex = 15;
            this.cbFntShdY.SelectedIndexChanged += new System.EventHandler(this.cbFntShdY_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(89, 64);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(17, 13);
            this.label13.TabIndex = 14;
            this.label13.Text = "Y:";
            // 
            // cbFntShdX
            // 
            this.cbFntShdX.FormattingEnabled = true;
            this.cbFntShdX.Location = new System.Drawing.Point(23, 61);
            this.cbFntShdX.Name = "cbFntShdX";
            this.cbFntShdX.Size = new System.Drawing.Size(55, 21);
            this.cbFntShdX.TabIndex = 13;
            this.cbFntShdX.SelectedIndexChanged += new System.EventHandler(this.cbFntShdX_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 64);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 13);
            this.label12.TabIndex = 12;
            this.label12.Text = "X:";
            // 
            // lblFntShaClrCap
            // 
            this.lblFntShaClrCap.AutoSize = true;
            this.lblFntShaClrCap.Location = new System.Drawing.Point(6, 26);
            this.lblFntShaClrCap.Name = "lblFntShaClrCap";
            this.lblFntShaClrCap.Size = new System.Drawing.Size(34, 13);
            this.lblFntShaClrCap.TabIndex = 10;
            this.lblFntShaClrCap.Text = "Color:";
            // 
            // lblFntClrCap
            // 
            this.lblFntClrCap.AutoSize = true;
            this.lblFntClrCap.Location = new System.Drawing.Point(144, 49);
            this.lblFntClrCap.Name = "lblFntClrCap";
            this.lblFntClrCap.Size = new System.Drawing.Size(34, 13);
            this.lblFntClrCap.TabIndex = 8;
            this.lblFntClrCap.Text = "Color:";
            // 
            // ckFntStyStrikout
            // 
            this.ckFntStyStrikout.AutoSize = true;
            this.ckFntStyStrikout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Strikeout, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckFntStyStrikout.Location = new System.Drawing.Point(13, 108);
            this.ckFntStyStrikout.Name = "ckFntStyStrikout";
            this.ckFntStyStrikout.Size = new System.Drawing.Size(68, 17);
            this.ckFntStyStrikout.TabIndex = 7;
            this.ckFntStyStrikout.Text = "Strikeout";
            this.ckFntStyStrikout.UseVisualStyleBackColor = true;
            this.ckFntStyStrikout.CheckedChanged += new System.EventHandler(this.ckFntStyStrikout_CheckedChanged);
            // 
            // ckFntStyUdrline
            // 
            this.ckFntStyUdrline.AutoSize = true;
            this.ckFntStyUdrline.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckFntStyUdrline.Location = new System.Drawing.Point(13, 88);
            this.ckFntStyUdrline.Name = "ckFntStyUdrline";
            this.ckFntStyUdrline.Size = new System.Drawing.Size(71, 17);
            this.ckFntStyUdrline.TabIndex = 6;
            this.ckFntStyUdrline.Text = "Underline";
            this.ckFntStyUdrline.UseVisualStyleBackColor = true;
            this.ckFntStyUdrline.CheckedChanged += new System.EventHandler(this.ckFntStyUdrline_CheckedChanged);
            // 
            // ckFntStyItalic
            // 
            this.ckFntStyItalic.AutoSize = true;
            this.ckFntStyItalic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckFntStyItalic.Location = new System.Drawing.Point(13, 68);
            this.ckFntStyItalic.Name = "ckFntStyItalic";
            this.ckFntStyItalic.Size = new System.Drawing.Size(48, 17);
            this.ckFntStyItalic.TabIndex = 5;
            this.ckFntStyItalic.Text = "Italic";
            this.ckFntStyItalic.UseVisualStyleBackColor = true;
            this.ckFntStyItalic.CheckedChanged += new System.EventHandler(this.ckFntStyItalic_CheckedChanged);
            // 
            // ckFntStyBold
            // 
            this.ckFntStyBold.AutoSize = true;
            this.ckFntStyBold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckFntStyBold.Location = new System.Drawing.Point(13, 48);
            this.ckFntStyBold.Name = "ckFntStyBold";
            this.ckFntStyBold.Size = new System.Drawing.Size(51, 17);
            this.ckFntStyBold.TabIndex = 4;
            this.ckFntStyBold.Text = "Bold";
            this.ckFntStyBold.UseVisualStyleBackColor = true;
            this.ckFntStyBold.CheckedChanged += new System.EventHandler(this.ckFntStyBold_CheckedChanged);
            // 
            // cbFntStySize
            // 
            this.cbFntStySize.FormattingEnabled = true;
            this.cbFntStySize.Location = new System.Drawing.Point(147, 21);
            this.cbFntStySize.Name = "cbFntStySize";
            this.cbFntStySize.Size = new System.Drawing.Size(55, 21);
            this.cbFntStySize.TabIndex = 3;
            this.cbFntStySize.SelectedIndexChanged += new System.EventHandler(this.cbFntStySize_SelectedIndexChanged);
            // 
            // lblFntSizeCap
            // 
            this.lblFntSizeCap.AutoSize = true;
            this.lblFntSizeCap.Location = new System.Drawing.Point(144, 5);
            this.lblFntSizeCap.Name = "lblFntSizeCap";
            this.lblFntSizeCap.Size = new System.Drawing.Size(30, 13);
            this.lblFntSizeCap.TabIndex = 2;
            this.lblFntSizeCap.Text = "Size:";
            // 
            // cbFntStyFace
            // 
            this.cbFntStyFace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFntStyFace.FormattingEnabled = true;
            this.cbFntStyFace.Location = new System.Drawing.Point(9, 21);
            this.cbFntStyFace.Name = "cbFntStyFace";
            this.cbFntStyFace.Size = new System.Drawing.Size(136, 21);
            this.cbFntStyFace.TabIndex = 1;
            this.cbFntStyFace.SelectedIndexChanged += new System.EventHandler(this.cbFntStyFace_SelectedIndexChanged);
            // 
            // lblFntFaceCap
            // 
            this.lblFntFaceCap.AutoSize = true;
            this.lblFntFaceCap.Location = new System.Drawing.Point(5, 5);
            this.lblFntFaceCap.Name = "lblFntFaceCap";
            this.lblFntFaceCap.Size = new System.Drawing.Size(34, 13);
            this.lblFntFaceCap.TabIndex = 0;
            this.lblFntFaceCap.Text = "Face:";
            // 
            // picFntClr
            // 
            this.picFntClr.BackColor = System.Drawing.Color.Black;
            this.picFntClr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFntClr.Location = new System.Drawing.Point(147, 68);
            this.picFntClr.Name = "picFntClr";
            this.picFntClr.Size = new System.Drawing.Size(31, 23);
            this.picFntClr.TabIndex = 16;
            this.picFntClr.TabStop = false;
            // 
            // tpOrient
            // 
            this.tpOrient.Controls.Add(this.grbFntVertAlgn);
            this.tpOrient.Controls.Add(this.grbFntJust);
            this.tpOrient.Controls.Add(this.grbOriRot);
            this.tpOrient.Location = new System.Drawing.Point(4, 25);
            this.tpOrient.Name = "tpOrient";
            this.tpOrient.Size = new System.Drawing.Size(241, 407);
            this.tpOrient.TabIndex = 3;
            this.tpOrient.Text = "Orientation";
            this.tpOrient.UseVisualStyleBackColor = true;
            // 
            // grbFntVertAlgn
            // 
            this.grbFntVertAlgn.Controls.Add(this.rbOriVABot);
            this.grbFntVertAlgn.Controls.Add(this.rbOriVAMid);
            this.grbFntVertAlgn.Controls.Add(this.rbOriVATop);
            this.grbFntVertAlgn.Location = new System.Drawing.Point(3, 52);
            this.grbFntVertAlgn.Name = "grbFntVertAlgn";
            this.grbFntVertAlgn.Size = new System.Drawing.Size(231, 43);
            this.grbFntVertAlgn.TabIndex = 27;
            this.grbFntVertAlgn.TabStop = false;
            this.grbFntVertAlgn.Text = "Vertical alignment:";
            // 
            // rbOriVABot
            // 
            this.rbOriVABot.AutoSize = true;
            this.rbOriVABot.Location = new System.Drawing.Point(165, 19);
            this.rbOriVABot.Name = "rbOriVABot";
            this.rbOriVABot.Size = new System.Drawing.Size(58, 17);
            this.rbOriVABot.TabIndex = 2;
            this.rbOriVABot.TabStop = true;
            this.rbOriVABot.Text = "Bottom";
            this.rbOriVABot.UseVisualStyleBackColor = true;
            this.rbOriVABot.CheckedChanged += new System.EventHandler(this.rbOriVABot_CheckedChanged);
            // 
            // rbOriVAMid
            // 
            this.rbOriVAMid.AutoSize = true;
            this.rbOriVAMid.Location = new System.Drawing.Point(84, 19);
            this.rbOriVAMid.Name = "rbOriVAMid";
            this.rbOriVAMid.Size = new System.Drawing.Size(56, 17);
            this.rbOriVAMid.TabIndex = 1;
            this.rbOriVAMid.TabStop = true;
            this.rbOriVAMid.Text = "Middle";
            this.rbOriVAMid.UseVisualStyleBackColor = true;
            this.rbOriVAMid.CheckedChanged += new System.EventHandler(this.rbOriVAMid_CheckedChanged);
            // 
            // rbOriVATop
            // 
            this.rbOriVATop.AutoSize = true;
            this.rbOriVATop.Location = new System.Drawing.Point(9, 19);
            this.rbOriVATop.Name = "rbOriVATop";
            this.rbOriVATop.Size = new System.Drawing.Size(44, 17);
            this.rbOriVATop.TabIndex = 0;
            this.rbOriVATop.TabStop = true;
            this.rbOriVATop.Text = "Top";
            this.rbOriVATop.UseVisualStyleBackColor = true;
            this.rbOriVATop.CheckedChanged += new System.EventHandler(this.rbOriVATop_CheckedChanged);
            // 
            // grbFntJust
            // 
            this.grbFntJust.Controls.Add(this.rbOriJustRight);
            this.grbFntJust.Controls.Add(this.rbOriJustCtr);
            this.grbFntJust.Controls.Add(this.rbOriJustLeft);
            this.grbFntJust.Location = new System.Drawing.Point(3, 3);
            this.grbFntJust.Name = "grbFntJust";
            this.grbFntJust.Size = new System.Drawing.Size(231, 43);
            this.grbFntJust.TabIndex = 26;
            this.grbFntJust.TabStop = false;
            this.grbFntJust.Text = "Horizontal alignment:";
            // 
            // rbOriJustRight
            // 
            this.rbOriJustRight.AutoSize = true;
            this.rbOriJustRight.Location = new System.Drawing.Point(165, 19);
            this.rbOriJustRight.Name = "rbOriJustRight";
            this.rbOriJustRight.Size = new System.Drawing.Size(50, 17);
            this.rbOriJustRight.TabIndex = 2;
            this.rbOriJustRight.TabStop = true;
            this.rbOriJustRight.Text = "Right";
            this.rbOriJustRight.UseVisualStyleBackColor = true;
            this.rbOriJustRight.CheckedChanged += new System.EventHandler(this.rbOriJustRight_CheckedChanged);
            // 
            // rbOriJustCtr
            // 
            this.rbOriJustCtr.AutoSize = true;
            this.rbOriJustCtr.Location = new System.Drawing.Point(84, 19);
            this.rbOriJustCtr.Name = "rbOriJustCtr";
            this.rbOriJustCtr.Size = new System.Drawing.Size(56, 17);
            this.rbOriJustCtr.TabIndex = 1;
            this.rbOriJustCtr.TabStop = true;
            this.rbOriJustCtr.Text = "Center";
            this.rbOriJustCtr.UseVisualStyleBackColor = true;
            this.rbOriJustCtr.CheckedChanged += new System.EventHandler(this.rbOriJustCtr_CheckedChanged);
            // 
            // rbOriJustLeft
            // 
            this.rbOriJustLeft.AutoSize = true;
            this.rbOriJustLeft.Location = new System.Drawing.Point(9, 19);
            this.rbOriJustLeft.Name = "rbOriJustLeft";
            this.rbOriJustLeft.Size = new System.Drawing.Size(43, 17);
            this.rbOriJustLeft.TabIndex = 0;
            this.rbOriJustLeft.TabStop = true;
            this.rbOriJustLeft.Text = "Left";
            this.rbOriJustLeft.UseVisualStyleBackColor = true;
            this.rbOriJustLeft.CheckedChanged += new System.EventHandler(this.rbOriJustLeft_CheckedChanged);
            // 
            // grbOriRot
            // 
            this.grbOriRot.Controls.Add(this.lblOriAngCap);
            this.grbOriRot.Controls.Add(this.nudRotAng);
            this.grbOriRot.Location = new System.Drawing.Point(5, 101);
            this.grbOriRot.Name = "grbOriRot";
            this.grbOriRot.Size = new System.Drawing.Size(233, 61);
            this.grbOriRot.TabIndex = 25;
            this.grbOriRot.TabStop = false;
            this.grbOriRot.Text = "Rotation";
            // 
            // lblOriAngCap
            // 
            this.lblOriAngCap.AutoSize = true;
            this.lblOriAngCap.Location = new System.Drawing.Point(6, 30);
            this.lblOriAngCap.Name = "lblOriAngCap";
            this.lblOriAngCap.Size = new System.Drawing.Size(37, 13);
            this.lblOriAngCap.TabIndex = 24;
            this.lblOriAngCap.Text = "Angle:";
            // 
            // nudRotAng
            // 
            this.nudRotAng.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudRotAng.Location = new System.Drawing.Point(49, 28);
            this.nudRotAng.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.nudRotAng.Name = "nudRotAng";
            this.nudRotAng.Size = new System.Drawing.Size(57, 20);
            this.nudRotAng.TabIndex = 0;
            this.nudRotAng.ValueChanged += new System.EventHandler(this.nudRotAng_ValueChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(249, 18);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "Text";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMsg
            // 
            this.lblMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(1, 482);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(244, 31);
            this.lblMsg.TabIndex = 101;
            this.lblMsg.Text = "[lblMsg]";
            this.lblMsg.Visible = false;
            // 
            // tmrMsg
            // 
            this.tmrMsg.Interval = 5000;
            this.tmrMsg.Tick += new System.EventHandler(this.tmrMsg_Tick);
            // 
            // lblEopDspFmt
            // 
            this.lblEopDspFmt.AutoSize = true;
            this.lblEopDspFmt.Location = new System.Drawing.Point(37, 347);
            this.lblEopDspFmt.Name = "lblEopDspFmt";
            this.lblEopDspFmt.Size = new System.Drawing.Size(42, 13);
            this.lblEopDspFmt.TabIndex = 18;
            this.lblEopDspFmt.Text = "Format:";
            this.lblEopDspFmt.Visible = false;
            // 
            // tbEopFieldFmt
            // 
            this.tbEopFieldFmt.Location = new System.Drawing.Point(90, 344);
            this.tbEopFieldFmt.Name = "tbEopFieldFmt";
            this.tbEopFieldFmt.Size = new System.Drawing.Size(97, 20);
            this.tbEopFieldFmt.TabIndex = 15;
            this.tbEopFieldFmt.Visible = false;
            this.tbEopFieldFmt.TextChanged += new System.EventHandler(this.tbEopFieldFmt_TextChanged);
            // 
            // uctPropWndText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.tabControl1);
            this.Name = MODULE_NAME;
            this.Size = new System.Drawing.Size(249, 516);
            this.Load += new System.EventHandler(this.uctPropWndText_Load);
            this.tabControl1.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            this.grbGenExt.ResumeLayout(false);
            this.grbGenExt.PerformLayout();
            this.grpGenSize.ResumeLayout(false);
            this.grpGenSize.PerformLayout();
            this.tpContent.ResumeLayout(false);
            this.grbCtntDispCap.ResumeLayout(false);
            this.grbCtntDispCap.PerformLayout();
            this.tpFont.ResumeLayout(false);
            this.tpFont.PerformLayout();
            this.grbFntShadow.ResumeLayout(false);
            this.grbFntShadow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShaClr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFntClr)).EndInit();
            this.tpOrient.ResumeLayout(false);
            this.grbFntVertAlgn.ResumeLayout(false);
            this.grbFntVertAlgn.PerformLayout();
            this.grbFntJust.ResumeLayout(false);
            this.grbFntJust.PerformLayout();
            this.grbOriRot.ResumeLayout(false);
            this.grbOriRot.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRotAng)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        // constructor
        public uctPropWndText() {
            // Logging runs before InitializeComponent, so it must not touch any child control.
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Called when the panel is activated. It applies the current UI culture's strings to the
        /// controls, opens the Content tab, and makes the Eop field and Special content controls
        /// visible.
        /// </summary>
        public override void OnActivated() {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsSysMgr._cResMgr.ChangeUICulture(this);

            // Index 1 is the Content page, the second page added to tabControl1. Changing the
            // index raises tabControl1_SelectedIndexChanged, which stores the index on _cGoBelong.
            tabControl1.SelectedIndex = 1;

            this.rbCntEopField.Visible = 
                this.lblEopFieldCap.Visible = 
                this.tbEopFieldName.Visible =
                tbEopFieldFmt.Visible = 
                rbCntSpecial.Visible = 
                cbSpecialField.Visible = 
                true;
        }
        /// <summary>
        /// Re-runs only the data source setup, so the bound-field list and the enabling of the
        /// data-bound option follow the current database mode and connection state.
        /// </summary>
        public override void OnRefreshWindow() {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsGoText ps = (clsGoText)_cGoBelong;
            SetupContentTypeGroup(ps);
        }
        /// <summary>
        /// Returns the tab control so the caller can read or set which page is showing.
        /// </summary>
        public override TabControl GetDisplayingTabControl() {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");
            
            return tabControl1;
        }
        /// <summary>
        /// Binds the panel to a graphic object and loads every control from it. The order of steps
        /// matters, because assigning a value to a control fires its handler, and the handler
        /// writes back into the same object that the later steps still read from. Layout is
        /// suspended for the whole load and resumed at the end.
        /// </summary>
        public override void SetGraphicObject(clsGoBase cGo) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            this.SuspendLayout();
            base.SetGraphicObject(cGo);
            clsGoText ps = (clsGoText)_cGoBelong;
            // Read before the digits list is filled. Setting SelectedIndex = 0 below fires
            // cbCntDigits_SelectedIndexChanged, which writes 0 into ps.CounterDigits, so reading
            // afterwards would lose the stored value.
            int nStoredDigits = ps.CounterDigits;

            // Runs before SetContentTypeControls so that cbBoundField already holds its items when
            // that method assigns the bound field name. As a DropDownList, the combo can only
            // select text that matches an item.
            SetupContentTypeGroup(ps);

            // Items are boxed ints 0 to 7. The matching loop further down casts each item back
            // with (int), which works only because items are added as ints.
            for (int i=0;i<8;i++)
                this.cbCntDigits.Items.Add(i);   
            cbCntDigits.SelectedIndex = 0;

            // Lists the name of every installed font family. The face matching below compares
            // against these names.
            foreach (FontFamily ff in FontFamily.Families)
                cbFntStyFace.Items.Add(ff.Name);
            // Only these sizes can be matched by the loop below. A stored FontSize such as 13
            // finds no item, so the size combo is left with no selection.
            int[] fsize =	{8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72};
            foreach (int fs in fsize)
                cbFntStySize.Items.Add(fs);	
            // Shadow offsets are the ten strings 0.0 to 0.9, built with the current culture's
            // decimal separator. They are kept as text and parsed with Convert.ToSingle wherever
            // they are compared or applied.
            for (int i=0;i<10;i++) {
                cbFntShdX.Items.Add((i / 10f).ToString("0.0"));
                cbFntShdY.Items.Add((i / 10f).ToString("0.0"));
            }
            
            // The list is cleared first, so it holds exactly the two names added here.
            this.cbSpecialField.Items.Clear();
            this.cbSpecialField.Items.Add("PageNo");
            this.cbSpecialField.Items.Add("TotalPages");
            
            // The "#0.0#" format gives one to two decimals, e.g. 5 becomes "5.0" and 3.14159
            // becomes "3.14". Each assignment fires the box's TextChanged handler, which parses
            // the text and writes it back, so a position with more than two decimals is stored
            // rounded.
            this.tbGenLeft.Text = ps.X.ToString("#0.0#");
            this.tbGenTop.Text = ps.Y.ToString("#0.0#");
            this.tbGenWidth.Text = ps.Width.ToString("#0.0#");
            this.tbGenHeight.Text = ps.Height.ToString("#0.0#");
            // Setting Checked fires the checkbox handlers, which copy the same flag back into the
            // object.
            this.ckGenNonprt.Checked = ps.IsNonPrinting;
            this.ckGenLck.Checked = ps.IsLocLocked;
            
            this.tbCntContent.Text = ps.TextContent;
            this.tbEopFieldName.Text = ps.EopFieldName;
            this.tbEopFieldFmt.Text = ps.EopFieldFormat;
            // For a DropDownList, setting Text selects the matching item, here "PageNo" or
            // "TotalPages". The selection fires cbSpecialField_SelectedIndexChanged, which writes
            // the string back. Text that matches no item selects nothing.
            this.cbSpecialField.Text = ps.SpeicalFieldString;
            // Checks exactly one content radio button and enables only the inputs that belong to
            // it.
            SetContentTypeControls(ps);
            this.tbCntStart.Text = ps.CounterStart.ToString();
            this.tbCntInc.Text = ps.CounterIncrement.ToString();
            // Looks for the digit count saved before the list was filled. If the saved count is
            // outside 0 to 7, index 0 stays selected and the object keeps the 0 written by the
            // earlier selection.
            for (int i=0;i<this.cbCntDigits.Items.Count;i++)
                if ((int)cbCntDigits.Items[i] == nStoredDigits) {
                    cbCntDigits.SelectedIndex = i;
                break;
                }
            
            // The match ignores case. Selecting an item fires cbFntStyFace_SelectedIndexChanged,
            // which stores the list's own spelling, so a stored "arial" becomes "Arial". With no
            // match, nothing is selected and FontFace is left as it is.
            for (int i=0;i<this.cbFntStyFace.Items.Count;i++)
                if (string.Compare(cbFntStyFace.Items[i].ToString(),ps.FontFace,true)==0) {
                    cbFntStyFace.SelectedIndex = i;
                    break;
                }
            
            // Needs an exact integer match against the fixed size list. Selecting an item writes
            // the same size back through the size handler.
            for (int i=0;i<this.cbFntStySize.Items.Count;i++)
                if ((int)cbFntStySize.Items[i] == ps.FontSize) {
                    cbFntStySize.SelectedIndex = i;
                    break;
            }
            
            this.ckFntStyBold.Checked = ps.IsFontBold;
            this.ckFntStyItalic.Checked = ps.IsFontItalic;
            this.ckFntStyUdrline.Checked = ps.IsFontUnderline;
            this.ckFntStyStrikout.Checked = ps.IsFontStrikeout;
            this.ckFntStyShadow.Checked = ps.IsFontShadow;
            // The two PictureBoxes serve as colour swatches. Their BackColor is the value that
            // ApplyValues later reads back as the text and shadow colours.
            this.picFntClr.BackColor = ps.TextColor;
            this.picShaClr.BackColor = ps.ShadowColor;
            
            // Each item is parsed in the current culture and compared exactly with ps.ShadowX. For
            // example, 0.3 matches the item at index 3, while 0.25 matches nothing and leaves the
            // combo unselected.
            for (int i=0;i<this.cbFntShdX.Items.Count;i++) {
                float shdx = Convert.ToSingle(cbFntShdX.Items[i]);
                if (shdx == ps.ShadowX) {
                    cbFntShdX.SelectedIndex = i;
                    break;
                }
            }
            // The same exact-match search for ShadowY. A match fires cbFntShdY's handler, which
            // writes the value back.
            for (int i=0;i<this.cbFntShdY.Items.Count;i++) {
                float shdy = Convert.ToSingle(cbFntShdX.Items[i]);
                if (shdy == ps.ShadowY) {
                    cbFntShdY.SelectedIndex = i;
                    break;
                }
            }
                
            // Checking a radio button fires its alignment handler, which stores the alignment
            // again. An alignment with no case here leaves every button unchecked.
            switch (ps.HorizontalAlignment) {
                case HorizontalAlignment.Left:
                    rbOriJustLeft.Checked = true;
                    break;
                case HorizontalAlignment.Center:
                    rbOriJustCtr.Checked = true;
                    break;
                case HorizontalAlignment.Right:
                    rbOriJustRight.Checked = true;
                    break;
            }
            // VisualStyles is the alias declared in the using block for
            // System.Windows.Forms.VisualStyles.
            switch (ps.VerticalAlignment) {
                case VisualStyles.VerticalAlignment.Top:
                    rbOriVATop.Checked = true;
                    break;
                case VisualStyles.VerticalAlignment.Center:
                    rbOriVAMid.Checked = true;
                    break;
                case VisualStyles.VerticalAlignment.Bottom:
                    rbOriVABot.Checked = true;
                    break;
            }
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside 0 to 360. A
            // stored angle of 360 is turned into 0 by nudRotAng_ValueChanged.
            nudRotAng.Value = ps.RotateAngle;
            this.ResumeLayout();
        }

        /// <summary>
        /// Clears all five content radio buttons and disables every content input. It then checks
        /// the button and enables the inputs that match cGoText.ContentType. The data-bound and
        /// special cases also copy the stored name into their combo. An unrecognised type throws
        /// before the flag is reset, so _bIsSettingContentType stays true and later calls return
        /// without doing anything.
        /// </summary>
        private void SetContentTypeControls(clsGoText cGoText) {
            if (_bIsSettingContentType) return;
            _bIsSettingContentType = true;
            // Clearing a button fires its handler, but each content handler returns early when its
            // button is unchecked.
            this.rbCntStatic.Checked = false;
            this.rbCntCount.Checked = false;
            this.rbCntDatabrd.Checked = false;
            this.rbCntEopField.Checked = false;
            this.rbCntSpecial.Checked = false;
            
            this.tbCntContent.Enabled = false;
            this.cbCntDigits.Enabled = false;
            this.tbCntStart.Enabled = false;
            this.tbCntInc.Enabled = false;
            
            this.cbBoundField.Enabled = false;

            this.tbEopFieldName.Enabled = false;
            tbEopFieldFmt.Enabled = false;
            this.cbSpecialField.Enabled = false;

            switch (cGoText.ContentType) {
                case clsGoText.TEXT_CONTENT_TYPE_STATIC: {
                    // This fires rbCntStatic_CheckedChanged, which stores the same content type
                    // and calls this method again. That nested call returns at once because of the
                    // guard, and the handler then raises OnPropertiesChanged.
                    rbCntStatic.Checked = true;
                    tbCntContent.Enabled = true;
                    break;
                }
                case clsGoText.TEXT_CONTENT_TYPE_COUNTER: {
                    rbCntCount.Checked = true;
                    cbCntDigits.Enabled = true;
                    tbCntStart.Enabled = true;
                    tbCntInc.Enabled = true;
                    break;
                }
                case clsGoText.TEXT_CONTENT_TYPE_DATABOUND: {
                    rbCntDatabrd.Checked = true;
                    cbBoundField.Enabled = true;
                    // Selects the stored field only if SetupContentTypeGroup has already put that
                    // name into the list.
                    cbBoundField.Text = cGoText.BoundField;
                    break;
                }
                case clsGoText.TEXT_CONTENT_TYPE_EOP_FIELD: {
                    rbCntEopField.Checked = true;
                    tbEopFieldName.Enabled = true;
                    this.tbEopFieldFmt.Enabled = true;
                    break;
                }
                case clsGoText.TEXT_CONTENT_TYPE_SPECIAL: {
                    rbCntSpecial.Checked = true;
                    cbSpecialField.Enabled = true;
                    // Selects "PageNo" or "TotalPages" only if the stored string matches one of
                    // the two list items.
                    cbSpecialField.Text = cGoText.SpeicalFieldString;
                    break;
                }
                default: {
                    throw new NotImplementedException("Unknown content type!");
                }
            }
            _bIsSettingContentType = false;
        }
        /// <summary>
        /// Enables the data-bound option only when a database mode is set, then fills cbBoundField
        /// from that mode's source. If the source is not available, it checks the Static button and
        /// returns. Its handler then changes the object's content type to static. Any database mode
        /// not handled here throws.
        /// </summary>
        private void SetupContentTypeGroup(clsGoText cGoText) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            // SetContentTypeControls later disables cbBoundField unless the content type is data
            // bound, so in SetGraphicObject that method decides the final state. OnRefreshWindow
            // calls only this method, so there the combo is enabled whenever a database mode is
            // set.
            this.rbCntDatabrd.Enabled = this.cbBoundField.Enabled = (clsSysMgr.DatabaseMode != DatabaseMode.None);   // set the enable state of the content type group against the db mode
            if (clsSysMgr.DatabaseMode == DatabaseMode.None)
                return;   // nothing to be setup!

           
            if (clsSysMgr.DatabaseMode == DatabaseMode.OnlineEOP) {
                // Clears the list, then lists ColName for each row whose ColType is "String",
                // "Numeric" or "Enum". Rows of any other ColType are left out.
                if (clsSysMgr.EopDatabase.IsConnected) {
                    cbBoundField.Items.Clear();
                    foreach (DataRow dtr in clsSysMgr.EopDatabase.ColumnDataTable.Rows) {
                        string str = (string)dtr["ColType"];
                        if (str == "String" || str == "Numeric" || str == "Enum") {
                            this.cbBoundField.Items.Add(dtr["ColName"]);
                        }
                    }
                }
                else {
                    // Checking Static here runs rbCntStatic_CheckedChanged, which writes the
                    // static type into the object and notifies it. The same happens in the two
                    // other else branches below.
                    this.rbCntStatic.Checked = true;
                    return;
                }
            }
            else if (clsSysMgr.DatabaseMode == DatabaseMode.ExcelCAP) {
                // Clears the list, then adds the name of every column of the Excel table, in
                // column order.
                if (clsSysMgr.ExcelDataTable != null) {
                    cbBoundField.Items.Clear();
                    foreach (DataColumn dc in clsSysMgr.ExcelDataTable.Columns) {
                        this.cbBoundField.Items.Add(dc.ColumnName);
                    }
                }
                else {
                    this.rbCntStatic.Checked = true;
                    return;
                }
            }
            else if (clsSysMgr.DatabaseMode == DatabaseMode.LocalAddrRec) {
                // This mode offers a fixed list of 11 field names rather than names read from the
                // record.
                if (clsSysMgr.LocalAddressRec != null) {
                    cbBoundField.Items.Clear();
                    this.cbBoundField.Items.Add("Company Name");
                    this.cbBoundField.Items.Add("Customer Name 1");
                    this.cbBoundField.Items.Add("Customer Name 2");
                    this.cbBoundField.Items.Add("Address 1");
                    this.cbBoundField.Items.Add("Address 2");
                    this.cbBoundField.Items.Add("Address 3");
                    this.cbBoundField.Items.Add("Mobile");
                    this.cbBoundField.Items.Add("Tel");
                    this.cbBoundField.Items.Add("Email");
                    this.cbBoundField.Items.Add("Fax");
                    this.cbBoundField.Items.Add("Web");
                }
                else {
                    this.rbCntStatic.Checked = true;
                    return;
                }
            }
            else {
                // Any database mode other than None, OnlineEOP, ExcelCAP or LocalAddrRec ends
                // here.
                throw new NotImplementedException("Unhandled database mode!");
            }
        }
        /// <summary>
        /// Copies every control into the object in a single pass. It then re-checks the alignment
        /// buttons from the stored values, sets the angle, raises OnPropertiesChanged and
        /// invalidates the current drawing surface so it repaints. Numeric fields are written only
        /// when their text passes the oUtility validators, so text that fails leaves the old value
        /// in place.
        /// </summary>
        private void ApplyValues() {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsDpPage dp = clsSysMgr._cCurDocument.CurrentWorkingPage;
            clsDpPaper dpp = dp.Paper;
            clsDpWorkspace wsp = dp.CurrentWorkspace;

            // Each numeric field is written only if its text parses. For example, "abc" in Top
            // leaves Y unchanged.
            if (oUtility.IsValidFloat(this.tbGenTop.Text))
                this._cGoBelong.Y = Convert.ToSingle(this.tbGenTop.Text);
            if (oUtility.IsValidFloat(this.tbGenWidth.Text))
                this._cGoBelong.Width = Convert.ToSingle(this.tbGenWidth.Text);
            if (oUtility.IsValidFloat(this.tbGenHeight.Text))
                this._cGoBelong.Height = Convert.ToSingle(this.tbGenHeight.Text);
            this._cGoBelong.IsNonPrinting = this.ckGenNonprt.Checked;
            this._cGoBelong.IsLocLocked = this.ckGenLck.Checked;

            clsGoText ps = (clsGoText)_cGoBelong;
            // Only the static, counter and data-bound buttons are mapped here. With the Eop field
            // or Special button checked, ContentType is left as it is.
            if (this.rbCntStatic.Checked)
                ps.ContentType = clsGoText.TEXT_CONTENT_TYPE_STATIC;
            else if (this.rbCntCount.Checked)
                ps.ContentType = clsGoText.TEXT_CONTENT_TYPE_COUNTER;
            else if (this.rbCntDatabrd.Checked) 
                ps.ContentType = clsGoText.TEXT_CONTENT_TYPE_DATABOUND;

            ps.TextContent = this.tbCntContent.Text;
            ps.EopFieldName = this.tbEopFieldName.Text;
            ps.EopFieldFormat = this.tbEopFieldFmt.Text;
            // The counter values are stored whatever the content type, as long as their text
            // parses.
            if (oUtility.IsValidInteger(this.cbCntDigits.Text))
                ps.CounterDigits = Convert.ToInt32(cbCntDigits.Text);
            if (oUtility.IsValidDouble(this.tbCntStart.Text))
                ps.CounterStart = Convert.ToDouble(this.tbCntStart.Text);
            if (oUtility.IsValidDouble(this.tbCntInc.Text))
                ps.CounterIncrement = Convert.ToDouble(this.tbCntInc.Text);
            
            ps.FontFace = this.cbFntStyFace.Text;
            if (oUtility.IsValidInteger(this.cbFntStySize.Text))
                ps.FontSize = Convert.ToInt32(this.cbFntStySize.Text);
            ps.IsFontBold = this.ckFntStyBold.Checked;
            ps.IsFontItalic = this.ckFntStyItalic.Checked;
            ps.IsFontUnderline = this.ckFntStyUdrline.Checked;
            ps.IsFontStrikeout = this.ckFntStyStrikout.Checked;
            ps.IsFontShadow = this.ckFntStyShadow.Checked;
            ps.TextColor = this.picFntClr.BackColor;
            ps.ShadowColor = this.picShaClr.BackColor;
            if (oUtility.IsValidFloat(this.cbFntShdX.Text))
                ps.ShadowX = Convert.ToSingle(this.cbFntShdX.Text);
            if (oUtility.IsValidFloat(this.cbFntShdY.Text))
                ps.ShadowY = Convert.ToSingle(this.cbFntShdY.Text);
            
            if (rbOriJustLeft.Checked)
                ps.HorizontalAlignment = HorizontalAlignment.Left;
            else if (rbOriJustCtr.Checked)
                ps.HorizontalAlignment = HorizontalAlignment.Center;
            else if (rbOriJustRight.Checked)
                ps.HorizontalAlignment = HorizontalAlignment.Right;
            if (rbOriVATop.Checked)
                ps.VerticalAlignment = VisualStyles.VerticalAlignment.Top;
            else if (rbOriVAMid.Checked)
                ps.VerticalAlignment = VisualStyles.VerticalAlignment.Center;
            else if (rbOriVABot.Checked)
                ps.VerticalAlignment = VisualStyles.VerticalAlignment.Bottom;

            // The bound field name is copied whatever the content type, even when it is empty.
            ps.BoundField = this.cbBoundField.Text;
            // while we're at it...
            switch (ps.HorizontalAlignment) {
                case HorizontalAlignment.Left:
                    rbOriJustLeft.Checked = true;
                    break;
                case HorizontalAlignment.Center:
                    rbOriJustCtr.Checked = true;
                    break;
                case HorizontalAlignment.Right:
                    rbOriJustRight.Checked = true;
                    break;
            }
            switch (ps.VerticalAlignment) {
                case VisualStyles.VerticalAlignment.Top:
                    rbOriVATop.Checked = true;
                    break;
                case VisualStyles.VerticalAlignment.Center:
                    rbOriVAMid.Checked = true;
                    break;
                case VisualStyles.VerticalAlignment.Bottom:
                    rbOriVABot.Checked = true;
                    break;
            }
            // The decimal value from the spin box is converted to an int angle.
            ps.RotateAngle = Convert.ToInt32(nudRotAng.Value);

            // Notifies the object first, then invalidates the drawing surface of the current page
            // so the change is repainted.
            ps.OnPropertiesChanged();

            wsp.CurrentDocumentWindow.CurrentPage.CurrentObjectDraw.Invalidate();
        }
        /// <summary>
        /// Refreshes the four geometry boxes after the object has been moved or resized elsewhere.
        /// Each assignment fires that box's TextChanged handler, which writes the value back
        /// rounded to two decimals and calls OnPropertiesChanged.
        /// </summary>
        public override void GraphicObjectLocationUpdated() {
            this.tbGenLeft.Text = this._cGoBelong.X.ToString("#0.0#");
            this.tbGenTop.Text = this._cGoBelong.Y.ToString("#0.0#");
            this.tbGenWidth.Text = this._cGoBelong.Width.ToString("#0.0#");
            this.tbGenHeight.Text = this._cGoBelong.Height.ToString("#0.0#");
        }
        /// <summary>
        /// Returns false at the first invalid entry and names that control in cCtrlFailed. The base
        /// overload checks the four geometry boxes first. The counter fields are checked only in
        /// counter mode, while font size and both shadow offsets are always checked.
        /// </summary>
        private bool VerifyEntries(out Control cCtrlFailed) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            if (!base.VerifyEntries(out cCtrlFailed, tbGenLeft, tbGenTop, tbGenWidth, tbGenHeight))
                return false;
            
            if (rbCntCount.Checked) {
                if (!oUtility.IsValidInteger(cbCntDigits.Text)) {
                    cCtrlFailed = cbCntDigits;
                    return false;
                }
                if (!oUtility.IsValidDouble(tbCntStart.Text)) {
                    cCtrlFailed = tbCntStart;
                    return false;
                }
                if (!oUtility.IsValidDouble(tbCntInc.Text)) {
                    cCtrlFailed = tbCntInc;
                    return false;
                }
            }
            if (!oUtility.IsValidInteger(cbFntStySize.Text)) {
                cCtrlFailed = cbFntStySize;
                return false;
            }
            if (!oUtility.IsValidFloat(cbFntShdX.Text)) {
                cCtrlFailed = cbFntShdX;
                return false;
            }
            if (!oUtility.IsValidFloat(cbFntShdY.Text)) {
                cCtrlFailed = cbFntShdY;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Stores the open page index on the object as LastPropWndTabIndex.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            _cGoBelong.LastPropWndTabIndex = this.tabControl1.SelectedIndex;
        }
        /// <summary>
        /// On OK, the chosen colour is written to both the object and the swatch.
        /// OnPropertiesChanged is called even when the dialog is cancelled.
        /// </summary>
        private void btnFntClr_Click(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsGoText ps = (clsGoText)(object)_cGoBelong;
            ColorDialog cd = new ColorDialog();
            cd.Color = ps.TextColor;
            if (cd.ShowDialog(this) == DialogResult.OK) {
                ps.TextColor = cd.Color;
                picFntClr.BackColor = cd.Color;
            }
            _cGoBelong.OnPropertiesChanged();
        }
        /// <summary>
        /// Records the panel's Name, which is MODULE_NAME, through oLog.FormEntry when the control
        /// loads.
        /// </summary>
        private void uctPropWndText_Load(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            oLog.FormEntry(this.Name);
        }
        /// <summary>
        /// Does the same for the shadow colour and its swatch, and also notifies after a cancel.
        /// </summary>
        private void btnShaClr_Click(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsGoText ps = (clsGoText)(object)_cGoBelong;
            ColorDialog cd = new ColorDialog();
            cd.Color = ps.ShadowColor;
            if (cd.ShowDialog(this) == DialogResult.OK) {
                ps.ShadowColor = cd.Color;
                picShaClr.BackColor = cd.Color;
            }
            _cGoBelong.OnPropertiesChanged();
        }
        /// <summary>
        /// Acts only when its button becomes checked. It stores the content type, updates the
        /// enabled inputs and notifies the object. When raised from inside SetContentTypeControls,
        /// the nested call stops at the guard.
        /// </summary>
        private void rbCntStatic_CheckedChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            if (!this.rbCntStatic.Checked) return;
            clsGoText ps = (clsGoText)(object)_cGoBelong;
            ps.ContentType = clsGoText.TEXT_CONTENT_TYPE_STATIC;
            SetContentTypeControls(ps);
            _cGoBelong.OnPropertiesChanged();
        }
        /// <summary>
        /// Same pattern for the counter type. Once it runs, only the digits, start and increment
        /// inputs stay enabled.
        /// </summary>
        private void rbCntCount_CheckedChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            if (!this.rbCntCount.Checked) return;
            clsGoText ps = (clsGoText)(object)_cGoBelong;
            ps.ContentType = clsGoText.TEXT_CONTENT_TYPE_COUNTER;
            SetContentTypeControls(ps);
            _cGoBelong.OnPropertiesChanged();
        }
        /// <summary>
        /// Same pattern for the data-bound type. Only cbBoundField is enabled afterwards.
        /// </summary>
        private void rbCntDatabrd_CheckedChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            if (!this.rbCntDatabrd.Checked) return;
            clsGoText ps = (clsGoText)(object)_cGoBelong;
            ps.ContentType = clsGoText.TEXT_CONTENT_TYPE_DATABOUND;
            SetContentTypeControls(ps);
            _cGoBelong.OnPropertiesChanged();
        }
        /// <summary>
        /// Same pattern for the Eop field type. The name and format boxes are enabled afterwards.
        /// </summary>
        private void rbCntEopField_CheckedChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            if (!this.rbCntEopField.Checked) return;
                clsGoText ps = (clsGoText)(object)_cGoBelong;
                ps.ContentType = clsGoText.TEXT_CONTENT_TYPE_EOP_FIELD;
            SetContentTypeControls(ps);
            _cGoBelong.OnPropertiesChanged();
        }
        /// <summary>
        /// Same pattern for the special type. Only cbSpecialField is enabled afterwards.
        /// </summary>
        private void rbCntSpecial_CheckedChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            if (!this.rbCntSpecial.Checked) return;
                clsGoText ps = (clsGoText)(object)_cGoBelong;
                ps.ContentType = clsGoText.TEXT_CONTENT_TYPE_SPECIAL;
            SetContentTypeControls(ps);
            _cGoBelong.OnPropertiesChanged();
        }
        /// <summary>
        /// Shows the message in red and starts the hide timer. Undo then puts back the box's
        /// previous text, which raises TextChanged again with a value that passes. For example,
        /// typing "12.5x" over "12.5" restores "12.5", and the handler rewrites 12.5. ClearUndo
        /// stops a later Undo from bringing the rejected text back.
        /// </summary>
        private void ShowErrorMessage(TextBox ctrl, string sErrMsg) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            this.lblMsg.Text = sErrMsg;
            this.lblMsg.Visible = true;
            this.tmrMsg.Start();
            ctrl.Undo();
            ctrl.ClearUndo();
        }
        /// <summary>
        /// The overload used for the shadow combos, which only shows the message and has nothing to
        /// undo.
        /// </summary>
        private void ShowErrorMessage(string sErrMsg) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            this.lblMsg.Text = sErrMsg;
            this.lblMsg.Visible = true;
            this.tmrMsg.Start();
        }
        /// <summary>
        /// The timer is not stopped here. It keeps ticking every 5000 ms, and each tick hides the
        /// label again.
        /// </summary>
        private void tmrMsg_Tick(object sender, System.EventArgs e) {            
            this.lblMsg.Visible = false;
        }

        /// <summary>
        /// If the text parses as a float, X is updated and the object notified. Otherwise the
        /// message is built from resource string S0040 and the rejected text, and the box is
        /// reverted.
        /// </summary>
        private void tbGenLeft_TextChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            string sLeft = this.tbGenLeft.Text;
            if (oUtility.IsValidFloat(sLeft)) {
                this._cGoBelong.X = Convert.ToSingle(sLeft);
                this._cGoBelong.OnPropertiesChanged();
                return;
            }
            ShowErrorMessage(tbGenLeft, string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"),sLeft));
        }
        /// <summary>
        /// Same validate, write or revert pattern for Width.
        /// </summary>
        private void tbGenWidth_TextChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            string sWidth = this.tbGenWidth.Text;
            if (oUtility.IsValidFloat(sWidth)) {
                this._cGoBelong.Width = Convert.ToSingle(sWidth);
                this._cGoBelong.OnPropertiesChanged();
                return;
            }
            ShowErrorMessage(tbGenWidth, string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"),sWidth));
        }
        /// <summary>
        /// Same pattern for Top, which is stored in Y.
        /// </summary>
        private void tbGenTop_TextChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            string sTop = this.tbGenTop.Text;
            if (oUtility.IsValidFloat(sTop)) {
                this._cGoBelong.Y = Convert.ToSingle(sTop);
                this._cGoBelong.OnPropertiesChanged();
                return;
            }
            ShowErrorMessage(tbGenTop, string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"),sTop));
        }
        /// <summary>
        /// Same pattern for Height.
        /// </summary>
        private void tbGenHeight_TextChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            string sHeight = this.tbGenHeight.Text;
            if (oUtility.IsValidFloat(sHeight)) {
                this._cGoBelong.Height = Convert.ToSingle(sHeight);
                this._cGoBelong.OnPropertiesChanged();
                return;
            }
            ShowErrorMessage(tbGenHeight, string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"),sHeight));
        }
        /// <summary>
        /// Copies the flag without calling OnPropertiesChanged, unlike most handlers here.
        /// </summary>
        private void ckGenNonprt_CheckedChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            this._cGoBelong.IsNonPrinting = this.ckGenNonprt.Checked;
        }
        /// <summary>
        /// Also writes the flag without notifying the object.
        /// </summary>
        private void ckGenLck_CheckedChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            this._cGoBelong.IsLocLocked = this.ckGenLck.Checked;
        }
        /// <summary>
        /// Every keystroke updates the object's text content.
        /// </summary>
        private void tbCntContent_TextChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsGoText ps = (clsGoText)(object)this._cGoBelong;
            ps.TextContent = tbCntContent.Text;
            this._cGoBelong.OnPropertiesChanged();
        }
        /// <summary>
        /// Fires only when an item is selected from the list. Text typed into the editable combo is
        /// not seen here.
        /// </summary>
        private void cbCntDigits_SelectedIndexChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsGoText ps = (clsGoText)(object)this._cGoBelong;
            if (oUtility.IsValidInteger(cbCntDigits.Text)) {
                ps.CounterDigits = Convert.ToInt32(cbCntDigits.Text);
                this._cGoBelong.OnPropertiesChanged();
            }
        }
        /// <summary>
        /// The start value is parsed as a double. Text that fails is reported and undone.
        /// </summary>
        private void tbCntStart_TextChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsGoText ps = (clsGoText)(object)this._cGoBelong;
            string sCntStart = tbCntStart.Text;
            if (oUtility.IsValidDouble(sCntStart)) {
                ps.CounterStart = Convert.ToDouble(sCntStart);
                this._cGoBelong.OnPropertiesChanged();
                return;
            }
            ShowErrorMessage(tbCntStart, string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"),sCntStart));
        }
        /// <summary>
        /// The same pattern for the counter increment.
        /// </summary>
        private void tbCntInc_TextChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsGoText ps = (clsGoText)(object)this._cGoBelong;
            string sCntStart = tbCntInc.Text;
            if (oUtility.IsValidDouble(sCntStart)) {
                ps.CounterIncrement = Convert.ToDouble(sCntStart);
                this._cGoBelong.OnPropertiesChanged();
                return;
            }
            ShowErrorMessage(tbCntInc, string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"),sCntStart));
        }
        /// <summary>
        /// Stores the selected face name. The list is a DropDownList, so the name always comes from
        /// FontFamily.Families.
        /// </summary>
        private void cbFntStyFace_SelectedIndexChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsGoText ps = (clsGoText)(object)this._cGoBelong;
            ps.FontFace = this.cbFntStyFace.Text;
            this._cGoBelong.OnPropertiesChanged();
        }
        /// <summary>
        /// The size is written only when the text is an integer, but OnPropertiesChanged is raised
        /// either way.
        /// </summary>
        private void cbFntStySize_SelectedIndexChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsGoText ps = (clsGoText)(object)this._cGoBelong;
            if (oUtility.IsValidInteger(this.cbFntStySize.Text))
                ps.FontSize = Convert.ToInt32(this.cbFntStySize.Text);
            this._cGoBelong.OnPropertiesChanged();
        }
        /// <summary>
        /// Each style checkbox copies its flag into the object and notifies it.
        /// </summary>
        private void ckFntStyBold_CheckedChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsGoText ps = (clsGoText)(object)this._cGoBelong;
            ps.IsFontBold = this.ckFntStyBold.Checked;
            this._cGoBelong.OnPropertiesChanged();
        }
        private void ckFntStyItalic_CheckedChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsGoText ps = (clsGoText)(object)this._cGoBelong;
            ps.IsFontItalic = this.ckFntStyItalic.Checked;
            this._cGoBelong.OnPropertiesChanged();
        }
        private void ckFntStyUdrline_CheckedChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsGoText ps = (clsGoText)(object)this._cGoBelong;
            ps.IsFontUnderline = this.ckFntStyUdrline.Checked;
            this._cGoBelong.OnPropertiesChanged();
        }
        private void ckFntStyStrikout_CheckedChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsGoText ps = (clsGoText)(object)this._cGoBelong;
            ps.IsFontStrikeout = this.ckFntStyStrikout.Checked;
            this._cGoBelong.OnPropertiesChanged();
        }
        /// <summary>
        /// Turns the shadow on or off. The shadow colour and offsets are kept whether or not it is
        /// on.
        /// </summary>
        private void ckFntStyShadow_CheckedChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsGoText ps = (clsGoText)(object)this._cGoBelong;
            ps.IsFontShadow = this.ckFntStyShadow.Checked;
            this._cGoBelong.OnPropertiesChanged();
        }
        /// <summary>
        /// Parses with the current culture, the same culture that built the items. Invalid text
        /// only shows a message, because a ComboBox has no Undo.
        /// </summary>
        private void cbFntShdX_SelectedIndexChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsGoText ps = (clsGoText)(object)this._cGoBelong;
            string sShdX = this.cbFntShdX.Text;
            if (oUtility.IsValidFloat(sShdX)) {
                ps.ShadowX = Convert.ToSingle(sShdX);
                this._cGoBelong.OnPropertiesChanged();
                return;
            }
            ShowErrorMessage(string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"),sShdX));
        }
        private void cbFntShdY_SelectedIndexChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsGoText ps = (clsGoText)(object)this._cGoBelong;
            string sShdY = this.cbFntShdY.Text;
            if (oUtility.IsValidFloat(sShdY)) {
                ps.ShadowY = Convert.ToSingle(sShdY);
                this._cGoBelong.OnPropertiesChanged();
                return;
            }
            ShowErrorMessage(string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"),sShdY));
        }
        /// <summary>
        /// The alignment handlers do not test Checked, so they run when a button is cleared as well
        /// as when one is checked. Each run stores that button's alignment.
        /// </summary>
        private void rbOriJustLeft_CheckedChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsGoText ps = (clsGoText)(object)this._cGoBelong;
            ps.HorizontalAlignment = HorizontalAlignment.Left;
            this._cGoBelong.OnPropertiesChanged();
        }
        private void rbOriJustCtr_CheckedChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsGoText ps = (clsGoText)(object)this._cGoBelong;
            ps.HorizontalAlignment = HorizontalAlignment.Center;
            this._cGoBelong.OnPropertiesChanged();
        }
        private void rbOriJustRight_CheckedChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsGoText ps = (clsGoText)(object)this._cGoBelong;
            ps.HorizontalAlignment = HorizontalAlignment.Right;
            this._cGoBelong.OnPropertiesChanged();
        }
        /// <summary>
        /// Same pattern for the vertical alignment buttons.
        /// </summary>
        private void rbOriVATop_CheckedChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsGoText ps = (clsGoText)(object)this._cGoBelong;
            ps.VerticalAlignment = VisualStyles.VerticalAlignment.Top;
            this._cGoBelong.OnPropertiesChanged();
        }
        private void rbOriVAMid_CheckedChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsGoText ps = (clsGoText)(object)this._cGoBelong;
            ps.VerticalAlignment = VisualStyles.VerticalAlignment.Center;
            this._cGoBelong.OnPropertiesChanged();
        }
        private void rbOriVABot_CheckedChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsGoText ps = (clsGoText)(object)this._cGoBelong;
            ps.VerticalAlignment = VisualStyles.VerticalAlignment.Bottom;
            this._cGoBelong.OnPropertiesChanged();
        }
        /// <summary>
        /// Treats 360 as 0. For example, pressing up at 355 reaches 360, which is set back to 0.
        /// That assignment raises ValueChanged again, so the nested call stores 0 before this one
        /// stores 0 too.
        /// </summary>
        private void nudRotAng_ValueChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsGoText ps = (clsGoText)(object)this._cGoBelong;
            if (nudRotAng.Value == 360)
                nudRotAng.Value = 0;
            ps.RotateAngle = Convert.ToInt32(nudRotAng.Value);
            this._cGoBelong.OnPropertiesChanged();
        }
        private void btnFntStyFromWin_Click(object sender, System.EventArgs e) {
        }
        /// <summary>
        /// Stores the selected column or field name as it is listed in cbBoundField.
        /// </summary>
        private void cbBoundField_SelectedIndexChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsGoText ps = (clsGoText)(object)this._cGoBelong;
            ps.BoundField = this.cbBoundField.Text;
            this._cGoBelong.OnPropertiesChanged();    
        }
        /// <summary>
        /// Writes the Eop field name through the base-typed _cGoBelong on every keystroke.
        /// </summary>
        private void tbEopField_TextChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            this._cGoBelong.EopFieldName = this.tbEopFieldName.Text;   
            this._cGoBelong.OnPropertiesChanged();
        }
        /// <summary>
        /// Stores "PageNo" or "TotalPages", the only two items in the list.
        /// </summary>
        private void cbSpecialField_SelectedIndexChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            clsGoText ps = (clsGoText)(object)this._cGoBelong;
            ps.SpeicalFieldString = this.cbSpecialField.Text;
            this._cGoBelong.OnPropertiesChanged();    
            
        }
        /// <summary>
        /// Every keystroke updates the object's Eop field format string.
        /// </summary>
        private void tbEopFieldFmt_TextChanged(object sender, System.EventArgs e) {
            oLog.Log(MODULE_NAME+"::"+MethodInfo.GetCurrentMethod().Name+"()");

            this._cGoBelong.EopFieldFormat = this.tbEopFieldFmt.Text;
            this._cGoBelong.OnPropertiesChanged();
        }
    }
}
