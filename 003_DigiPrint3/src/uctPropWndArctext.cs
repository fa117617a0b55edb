/*
 * Edits the properties of one arc-text graphic object across four tabs: position and flags, text
 * content, font and shadow, and arc style. SetGraphicObject first lets the base class store the
 * object in _cGoBelong. It then fills the face, size and shadow-offset lists and copies the
 * object's values into the controls. From then on each control's change handler casts _cGoBelong
 * to clsGoArctext, writes its own value straight into the object and, in most cases, calls
 * OnPropertiesChanged so the object can react. InitializeComponent wires those handlers, so the
 * loading assignments in SetGraphicObject already raise them and write each value back;
 * SetGraphicObject must therefore run before any user edit.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Mellatec.Routines;


namespace DigiPrint3
{
	/// <summary>
	/// Summary description for uctPropWndArctext.
	/// </summary>
	public class uctPropWndArctext : uctPropWndBase
	{
		private const string		MODULE_NAME		= "uctPropWndArctext";

		/// <summary>
		/// Owns tmrMsg, which InitializeComponent creates with this container, so disposing
		/// components also disposes the timer.
		/// </summary>
		private System.ComponentModel.IContainer	components;
		private TabControl	tabControl1;
		private TabPage		tpGeneral;
		private GroupBox	grpGenSize;
		private TabPage		tpContent;
		private TabPage		tpFont;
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
		private GroupBox grpCtntTxtCap;
		private TextBox tbCntContent;
		private RadioButton rbCntStatic;
		private ComboBox cbFntStySize;
		private Label lblFntSizeCap;
		private Label lblFntColorCap;
		private Button btnFntStyFromWin;
		private Button btnFntClr;
		private PictureBox picFntClr;
		private Label lblTitle;
		private GroupBox grpFntShadow;
		private PictureBox picShaClr;
		private Button btnShaClr;
		private ComboBox cbFntShdY;
		private Label label13;
		private ComboBox cbFntShdX;
		private Label label12;
		private Label lblShaColorCap;
		private TabPage tpStyle;
		private RadioButton rbStyleSCirAc;
		private RadioButton rbStyleSCirCw;
		private RadioButton rbStyleCirAc;
		private RadioButton rbStyleCirCw;
		private CheckBox ckFntStyShadow;
		private CheckBox ckFntStyStrikout;
		private CheckBox ckFntStyUdrline;
		private CheckBox ckFntStyItalic;
		private CheckBox ckFntStyBold;
		private ComboBox cbFntStyFace;
		private Label lblFntFaceCap;
		/// <summary>
		/// Once ShowErrorMessage starts it, fires every 5000 ms; each tick hides lblMsg.
		/// </summary>
		private Timer tmrMsg;
		/// <summary>
		/// Red error line under the tabs; hidden at design time and made visible only by
		/// ShowErrorMessage.
		/// </summary>
		private Label lblMsg;
        /// <summary>
        /// Hidden at design time together with its caption; OnActivated makes both visible.
        /// </summary>
        private TextBox tbEopField;
        private Label lblEopFieldCap;

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components stays null until InitializeComponent runs and then holds the timer; the
			// child controls themselves are disposed by base.Dispose.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tpGeneral = new System.Windows.Forms.TabPage();
			this.tbEopField = new System.Windows.Forms.TextBox();
			this.lblEopFieldCap = new System.Windows.Forms.Label();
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
			this.grpCtntTxtCap = new System.Windows.Forms.GroupBox();
			this.tbCntContent = new System.Windows.Forms.TextBox();
			this.rbCntStatic = new System.Windows.Forms.RadioButton();
			this.tpFont = new System.Windows.Forms.TabPage();
			this.ckFntStyShadow = new System.Windows.Forms.CheckBox();
			this.ckFntStyStrikout = new System.Windows.Forms.CheckBox();
			this.ckFntStyUdrline = new System.Windows.Forms.CheckBox();
			this.ckFntStyItalic = new System.Windows.Forms.CheckBox();
			this.ckFntStyBold = new System.Windows.Forms.CheckBox();
			this.cbFntStyFace = new System.Windows.Forms.ComboBox();
			this.lblFntFaceCap = new System.Windows.Forms.Label();
			this.grpFntShadow = new System.Windows.Forms.GroupBox();
			this.picShaClr = new System.Windows.Forms.PictureBox();
			this.btnShaClr = new System.Windows.Forms.Button();
			this.cbFntShdY = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.cbFntShdX = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.lblShaColorCap = new System.Windows.Forms.Label();
			this.btnFntClr = new System.Windows.Forms.Button();
			this.btnFntStyFromWin = new System.Windows.Forms.Button();
			this.lblFntColorCap = new System.Windows.Forms.Label();
			this.cbFntStySize = new System.Windows.Forms.ComboBox();
			this.lblFntSizeCap = new System.Windows.Forms.Label();
			this.picFntClr = new System.Windows.Forms.PictureBox();
			this.tpStyle = new System.Windows.Forms.TabPage();
			this.rbStyleSCirAc = new System.Windows.Forms.RadioButton();
			this.rbStyleSCirCw = new System.Windows.Forms.RadioButton();
			this.rbStyleCirAc = new System.Windows.Forms.RadioButton();
			this.rbStyleCirCw = new System.Windows.Forms.RadioButton();
			this.lblTitle = new System.Windows.Forms.Label();
			this.tmrMsg = new System.Windows.Forms.Timer(this.components);
			this.lblMsg = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            this.grbGenExt.SuspendLayout();
            this.grpGenSize.SuspendLayout();
            this.tpContent.SuspendLayout();
            this.grpCtntTxtCap.SuspendLayout();
            this.tpFont.SuspendLayout();
            this.grpFntShadow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShaClr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFntClr)).BeginInit();
            this.tpStyle.SuspendLayout();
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
            this.tabControl1.Controls.Add(this.tpStyle);
            this.tabControl1.Location = new System.Drawing.Point(0, 21);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(249, 323);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tpGeneral
            // 
            this.tpGeneral.Controls.Add(this.tbEopField);
            this.tpGeneral.Controls.Add(this.lblEopFieldCap);
            this.tpGeneral.Controls.Add(this.grbGenExt);
            this.tpGeneral.Controls.Add(this.grpGenSize);
            this.tpGeneral.Location = new System.Drawing.Point(4, 25);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tpGeneral.Size = new System.Drawing.Size(241, 294);
            this.tpGeneral.TabIndex = 0;
            this.tpGeneral.Text = "General";
            this.tpGeneral.UseVisualStyleBackColor = true;
            // 
            // tbEopField
            // 
            this.tbEopField.Location = new System.Drawing.Point(68, 233);
            this.tbEopField.Name = "tbEopField";
            this.tbEopField.Size = new System.Drawing.Size(97, 20);
            this.tbEopField.TabIndex = 6;
            this.tbEopField.Visible = false;
            this.tbEopField.TextChanged += new System.EventHandler(this.tbEopField_TextChanged);
            // 
            // lblEopFieldCap
            // 
            this.lblEopFieldCap.AutoSize = true;
            this.lblEopFieldCap.Location = new System.Drawing.Point(8, 236);
            this.lblEopFieldCap.Name = "lblEopFieldCap";
            this.lblEopFieldCap.Size = new System.Drawing.Size(54, 13);
            this.lblEopFieldCap.TabIndex = 5;
            this.lblEopFieldCap.Text = "EOP field:";
            this.lblEopFieldCap.Visible = false;
            // 
            // grbGenExt
            // 
            this.grbGenExt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grbGenExt.Controls.Add(this.ckGenLck);
            this.grbGenExt.Controls.Add(this.ckGenNonprt);
            this.grbGenExt.Location = new System.Drawing.Point(8, 145);
            this.grbGenExt.Name = "grbGenExt";
            this.grbGenExt.Size = new System.Drawing.Size(227, 82);
            this.grbGenExt.TabIndex = 1;
            this.grbGenExt.TabStop = false;
            this.grbGenExt.Text = "Extended Styles";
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
            this.grpGenSize.Location = new System.Drawing.Point(8, 10);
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
            this.tbGenHeight.Size = new System.Drawing.Size(50, 20);
            this.tbGenHeight.TabIndex = 7;
            this.tbGenHeight.TextChanged += new System.EventHandler(this.tbGenHeight_TextChanged);
            // 
            // tbGenWidth
            // 
            this.tbGenWidth.Location = new System.Drawing.Point(155, 32);
            this.tbGenWidth.Name = "tbGenWidth";
            this.tbGenWidth.Size = new System.Drawing.Size(50, 20);
            this.tbGenWidth.TabIndex = 6;
            this.tbGenWidth.TextChanged += new System.EventHandler(this.tbGenWidth_TextChanged);
            // 
            // lblGenHegCap
            // 
            this.lblGenHegCap.AutoSize = true;
            this.lblGenHegCap.Location = new System.Drawing.Point(116, 77);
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
            this.tbGenTop.Location = new System.Drawing.Point(52, 77);
            this.tbGenTop.Name = "tbGenTop";
            this.tbGenTop.Size = new System.Drawing.Size(50, 20);
            this.tbGenTop.TabIndex = 3;
            this.tbGenTop.TextChanged += new System.EventHandler(this.tbGenTop_TextChanged);
            // 
            // tbGenLeft
            // 
            this.tbGenLeft.Location = new System.Drawing.Point(52, 32);
            this.tbGenLeft.Name = "tbGenLeft";
            this.tbGenLeft.Size = new System.Drawing.Size(50, 20);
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
            this.lblGenLeftCap.Location = new System.Drawing.Point(14, 32);
            this.lblGenLeftCap.Name = "lblGenLeftCap";
            this.lblGenLeftCap.Size = new System.Drawing.Size(28, 13);
            this.lblGenLeftCap.TabIndex = 0;
            this.lblGenLeftCap.Text = "Left:";
            // 
            // tpContent
            // 
            this.tpContent.Controls.Add(this.grpCtntTxtCap);
            this.tpContent.Location = new System.Drawing.Point(4, 25);
            this.tpContent.Name = "tpContent";
            this.tpContent.Padding = new System.Windows.Forms.Padding(3);
            this.tpContent.Size = new System.Drawing.Size(241, 294);
            this.tpContent.TabIndex = 1;
            this.tpContent.Text = "Content";
            this.tpContent.UseVisualStyleBackColor = true;
            // 
            // grpCtntTxtCap
            // 
            this.grpCtntTxtCap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCtntTxtCap.Controls.Add(this.tbCntContent);
            this.grpCtntTxtCap.Controls.Add(this.rbCntStatic);
            this.grpCtntTxtCap.Location = new System.Drawing.Point(7, 16);
            this.grpCtntTxtCap.Name = "grpCtntTxtCap";
            this.grpCtntTxtCap.Size = new System.Drawing.Size(228, 272);
            this.grpCtntTxtCap.TabIndex = 0;
            this.grpCtntTxtCap.TabStop = false;
            this.grpCtntTxtCap.Text = "Choose how to display the text...";
            // 
            // tbCntContent
            // 
            this.tbCntContent.Location = new System.Drawing.Point(24, 39);
            this.tbCntContent.Name = "tbCntContent";
            this.tbCntContent.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbCntContent.Size = new System.Drawing.Size(198, 20);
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
            this.tpFont.Controls.Add(this.ckFntStyStrikout);
            this.tpFont.Controls.Add(this.ckFntStyUdrline);
            this.tpFont.Controls.Add(this.ckFntStyItalic);
            this.tpFont.Controls.Add(this.ckFntStyBold);
            this.tpFont.Controls.Add(this.cbFntStyFace);
            this.tpFont.Controls.Add(this.lblFntFaceCap);
            this.tpFont.Controls.Add(this.grpFntShadow);
            this.tpFont.Controls.Add(this.btnFntClr);
            this.tpFont.Controls.Add(this.btnFntStyFromWin);
            this.tpFont.Controls.Add(this.lblFntColorCap);
            this.tpFont.Controls.Add(this.cbFntStySize);
            this.tpFont.Controls.Add(this.lblFntSizeCap);
            this.tpFont.Controls.Add(this.picFntClr);
            this.tpFont.Location = new System.Drawing.Point(4, 25);
            this.tpFont.Name = "tpFont";
            this.tpFont.Size = new System.Drawing.Size(241, 294);
            this.tpFont.TabIndex = 2;
            this.tpFont.Text = "Font";
            this.tpFont.UseVisualStyleBackColor = true;
            // 
            // ckFntStyShadow
            // 
            this.ckFntStyShadow.AutoSize = true;
            this.ckFntStyShadow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckFntStyShadow.Location = new System.Drawing.Point(11, 132);
            this.ckFntStyShadow.Name = "ckFntStyShadow";
            this.ckFntStyShadow.Size = new System.Drawing.Size(65, 17);
            this.ckFntStyShadow.TabIndex = 24;
            this.ckFntStyShadow.Text = "Shadow";
            this.ckFntStyShadow.UseVisualStyleBackColor = true;
            this.ckFntStyShadow.CheckedChanged += new System.EventHandler(this.ckFntStyShadow_CheckedChanged);
            // 
            // ckFntStyStrikout
            // 
            this.ckFntStyStrikout.AutoSize = true;
            this.ckFntStyStrikout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Strikeout, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckFntStyStrikout.Location = new System.Drawing.Point(11, 112);
            this.ckFntStyStrikout.Name = "ckFntStyStrikout";
            this.ckFntStyStrikout.Size = new System.Drawing.Size(68, 17);
            this.ckFntStyStrikout.TabIndex = 23;
            this.ckFntStyStrikout.Text = "Strikeout";
            this.ckFntStyStrikout.UseVisualStyleBackColor = true;
            this.ckFntStyStrikout.CheckedChanged += new System.EventHandler(this.ckFntStyStrikout_CheckedChanged);
            // 
            // ckFntStyUdrline
            // 
            this.ckFntStyUdrline.AutoSize = true;
            this.ckFntStyUdrline.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckFntStyUdrline.Location = new System.Drawing.Point(11, 92);
            this.ckFntStyUdrline.Name = "ckFntStyUdrline";
            this.ckFntStyUdrline.Size = new System.Drawing.Size(71, 17);
            this.ckFntStyUdrline.TabIndex = 22;
            this.ckFntStyUdrline.Text = "Underline";
            this.ckFntStyUdrline.UseVisualStyleBackColor = true;
            this.ckFntStyUdrline.CheckedChanged += new System.EventHandler(this.ckFntStyUdrline_CheckedChanged);
            // 
            // ckFntStyItalic
            // 
            this.ckFntStyItalic.AutoSize = true;
            this.ckFntStyItalic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckFntStyItalic.Location = new System.Drawing.Point(11, 72);
            this.ckFntStyItalic.Name = "ckFntStyItalic";
            this.ckFntStyItalic.Size = new System.Drawing.Size(48, 17);
            this.ckFntStyItalic.TabIndex = 21;
            this.ckFntStyItalic.Text = "Italic";
            this.ckFntStyItalic.UseVisualStyleBackColor = true;
            this.ckFntStyItalic.CheckedChanged += new System.EventHandler(this.ckFntStyItalic_CheckedChanged);
            // 
            // ckFntStyBold
            // 
            this.ckFntStyBold.AutoSize = true;
            this.ckFntStyBold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckFntStyBold.Location = new System.Drawing.Point(11, 52);
            this.ckFntStyBold.Name = "ckFntStyBold";
            this.ckFntStyBold.Size = new System.Drawing.Size(51, 17);
            this.ckFntStyBold.TabIndex = 20;
            this.ckFntStyBold.Text = "Bold";
            this.ckFntStyBold.UseVisualStyleBackColor = true;
            this.ckFntStyBold.CheckedChanged += new System.EventHandler(this.ckFntStyBold_CheckedChanged);
            // 
            // cbFntStyFace
            // 
            this.cbFntStyFace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFntStyFace.FormattingEnabled = true;
            this.cbFntStyFace.Location = new System.Drawing.Point(6, 25);
            this.cbFntStyFace.Name = "cbFntStyFace";
            this.cbFntStyFace.Size = new System.Drawing.Size(136, 21);
            this.cbFntStyFace.TabIndex = 19;
            this.cbFntStyFace.SelectedIndexChanged += new System.EventHandler(this.cbFntStyFace_SelectedIndexChanged);
            // 
            // lblFntFaceCap
            // 
            this.lblFntFaceCap.AutoSize = true;
            this.lblFntFaceCap.Location = new System.Drawing.Point(3, 9);
            this.lblFntFaceCap.Name = "lblFntFaceCap";
            this.lblFntFaceCap.Size = new System.Drawing.Size(34, 13);
            this.lblFntFaceCap.TabIndex = 18;
            this.lblFntFaceCap.Text = "Face:";
            // 
            // grpFntShadow
            // 
            this.grpFntShadow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFntShadow.Controls.Add(this.picShaClr);
            this.grpFntShadow.Controls.Add(this.btnShaClr);
            this.grpFntShadow.Controls.Add(this.cbFntShdY);
            this.grpFntShadow.Controls.Add(this.label13);
            this.grpFntShadow.Controls.Add(this.cbFntShdX);
            this.grpFntShadow.Controls.Add(this.label12);
            this.grpFntShadow.Controls.Add(this.lblShaColorCap);
            this.grpFntShadow.Location = new System.Drawing.Point(5, 158);
            this.grpFntShadow.Name = "grpFntShadow";
            this.grpFntShadow.Size = new System.Drawing.Size(231, 91);
            this.grpFntShadow.TabIndex = 17;
            this.grpFntShadow.TabStop = false;
            this.grpFntShadow.Text = "Shadow:";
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
            this.btnShaClr.Location = new System.Drawing.Point(80, 21);
            this.btnShaClr.Name = "btnShaClr";
            this.btnShaClr.Size = new System.Drawing.Size(26, 23);
            this.btnShaClr.TabIndex = 17;
            this.btnShaClr.Text = "...";
            this.btnShaClr.UseVisualStyleBackColor = true;
            this.btnShaClr.Click += new System.EventHandler(this.btnShaClr_Click);
            // 
            // cbFntShdY
            // 
            this.cbFntShdY.FormattingEnabled = true;
            this.cbFntShdY.Location = new System.Drawing.Point(104, 61);
            this.cbFntShdY.Name = "cbFntShdY";
            this.cbFntShdY.Size = new System.Drawing.Size(56, 21);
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
            this.cbFntShdX.Size = new System.Drawing.Size(56, 21);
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
            // lblShaColorCap
            // 
            this.lblShaColorCap.AutoSize = true;
            this.lblShaColorCap.Location = new System.Drawing.Point(6, 26);
            this.lblShaColorCap.Name = "lblShaColorCap";
            this.lblShaColorCap.Size = new System.Drawing.Size(34, 13);
            this.lblShaColorCap.TabIndex = 10;
            this.lblShaColorCap.Text = "Color:";
            // 
            // btnFntClr
            // 
            this.btnFntClr.Location = new System.Drawing.Point(183, 72);
            this.btnFntClr.Name = "btnFntClr";
            this.btnFntClr.Size = new System.Drawing.Size(26, 23);
            this.btnFntClr.TabIndex = 15;
            this.btnFntClr.Text = "...";
            this.btnFntClr.UseVisualStyleBackColor = true;
            this.btnFntClr.Click += new System.EventHandler(this.btnFntClr_Click);
            // 
            // btnFntStyFromWin
            // 
            this.btnFntStyFromWin.Location = new System.Drawing.Point(205, 24);
            this.btnFntStyFromWin.Name = "btnFntStyFromWin";
            this.btnFntStyFromWin.Size = new System.Drawing.Size(26, 23);
            this.btnFntStyFromWin.TabIndex = 14;
            this.btnFntStyFromWin.Text = "...";
            this.btnFntStyFromWin.UseVisualStyleBackColor = true;
            this.btnFntStyFromWin.Click += new System.EventHandler(this.btnFntStyFromWin_Click);
            // 
            // lblFntColorCap
            // 
            this.lblFntColorCap.AutoSize = true;
            this.lblFntColorCap.Location = new System.Drawing.Point(143, 53);
            this.lblFntColorCap.Name = "lblFntColorCap";
            this.lblFntColorCap.Size = new System.Drawing.Size(34, 13);
            this.lblFntColorCap.TabIndex = 8;
            this.lblFntColorCap.Text = "Color:";
            // 
            // cbFntStySize
            // 
            this.cbFntStySize.FormattingEnabled = true;
            this.cbFntStySize.Location = new System.Drawing.Point(146, 25);
            this.cbFntStySize.Name = "cbFntStySize";
            this.cbFntStySize.Size = new System.Drawing.Size(56, 21);
            this.cbFntStySize.TabIndex = 3;
            this.cbFntStySize.SelectedIndexChanged += new System.EventHandler(this.cbFntStySize_SelectedIndexChanged);
            // 
            // lblFntSizeCap
            // 
            this.lblFntSizeCap.AutoSize = true;
            this.lblFntSizeCap.Location = new System.Drawing.Point(143, 9);
            this.lblFntSizeCap.Name = "lblFntSizeCap";
            this.lblFntSizeCap.Size = new System.Drawing.Size(30, 13);
            this.lblFntSizeCap.TabIndex = 2;
            this.lblFntSizeCap.Text = "Size:";
            // 
            // picFntClr
            // 
            this.picFntClr.BackColor = System.Drawing.Color.Black;
            this.picFntClr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFntClr.Location = new System.Drawing.Point(146, 72);
            this.picFntClr.Name = "picFntClr";
            this.picFntClr.Size = new System.Drawing.Size(31, 23);
            this.picFntClr.TabIndex = 16;
            this.picFntClr.TabStop = false;
            // 
            // tpStyle
            // 
            this.tpStyle.Controls.Add(this.rbStyleSCirAc);
            this.tpStyle.Controls.Add(this.rbStyleSCirCw);
            this.tpStyle.Controls.Add(this.rbStyleCirAc);
            this.tpStyle.Controls.Add(this.rbStyleCirCw);
            this.tpStyle.Location = new System.Drawing.Point(4, 25);
            this.tpStyle.Name = "tpStyle";
            this.tpStyle.Padding = new System.Windows.Forms.Padding(3);
            this.tpStyle.Size = new System.Drawing.Size(241, 294);
            this.tpStyle.TabIndex = 3;
            this.tpStyle.Text = "Style";
            this.tpStyle.UseVisualStyleBackColor = true;
            // 
            // rbStyleSCirAc
            // 
            this.rbStyleSCirAc.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.rbStyleSCirAc.Image = global::DigiPrint3.Properties.Resources.IconArcTextSemiCircleAC;
            this.rbStyleSCirAc.Location = new System.Drawing.Point(139, 112);
            this.rbStyleSCirAc.Name = "rbStyleSCirAc";
            this.rbStyleSCirAc.Size = new System.Drawing.Size(100, 100);
            this.rbStyleSCirAc.TabIndex = 7;
            this.rbStyleSCirAc.UseVisualStyleBackColor = true;
            this.rbStyleSCirAc.CheckedChanged += new System.EventHandler(this.rbStyleSCirAc_CheckedChanged);
            // 
            // rbStyleSCirCw
            // 
            this.rbStyleSCirCw.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.rbStyleSCirCw.Image = global::DigiPrint3.Properties.Resources.IconArcTextSemiCircleCW;
            this.rbStyleSCirCw.Location = new System.Drawing.Point(0, 112);
            this.rbStyleSCirCw.Name = "rbStyleSCirCw";
            this.rbStyleSCirCw.Size = new System.Drawing.Size(100, 100);
            this.rbStyleSCirCw.TabIndex = 6;
            this.rbStyleSCirCw.UseVisualStyleBackColor = true;
            this.rbStyleSCirCw.CheckedChanged += new System.EventHandler(this.rbStyleSCirCw_CheckedChanged);
            // 
            // rbStyleCirAc
            // 
            this.rbStyleCirAc.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.rbStyleCirAc.Image = global::DigiPrint3.Properties.Resources.IconArcTextCircleAC;
            this.rbStyleCirAc.Location = new System.Drawing.Point(138, 6);
            this.rbStyleCirAc.Name = "rbStyleCirAc";
            this.rbStyleCirAc.Size = new System.Drawing.Size(100, 100);
            this.rbStyleCirAc.TabIndex = 5;
            this.rbStyleCirAc.UseVisualStyleBackColor = true;
            this.rbStyleCirAc.CheckedChanged += new System.EventHandler(this.rbStyleCirAc_CheckedChanged);
            // 
            // rbStyleCirCw
            // 
            this.rbStyleCirCw.Checked = true;
            this.rbStyleCirCw.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.rbStyleCirCw.Image = global::DigiPrint3.Properties.Resources.IconArcTextCircleCW;
            this.rbStyleCirCw.Location = new System.Drawing.Point(0, 6);
            this.rbStyleCirCw.Name = "rbStyleCirCw";
            this.rbStyleCirCw.Size = new System.Drawing.Size(100, 100);
            this.rbStyleCirCw.TabIndex = 4;
            this.rbStyleCirCw.TabStop = true;
            this.rbStyleCirCw.UseVisualStyleBackColor = true;
            this.rbStyleCirCw.CheckedChanged += new System.EventHandler(this.rbStyleCirCw_CheckedChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(-3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(252, 18);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "Arctext";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tmrMsg
            // 
            this.tmrMsg.Interval = 5000;
            this.tmrMsg.Tick += new System.EventHandler(this.tmrMsg_Tick);
            // 
            // lblMsg
            // 
            this.lblMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(2, 345);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(244, 31);
            this.lblMsg.TabIndex = 102;
            this.lblMsg.Text = "[lblMsg]";
            this.lblMsg.Visible = false;
            // 
            // uctPropWndArctext
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.tabControl1);
            this.Name = "uctPropWndArctext";
            this.Size = new System.Drawing.Size(249, 382);
            this.Load += new System.EventHandler(this.uctPropWndArctext_Load);
            this.tabControl1.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            this.tpGeneral.PerformLayout();
            this.grbGenExt.ResumeLayout(false);
            this.grbGenExt.PerformLayout();
            this.grpGenSize.ResumeLayout(false);
            this.grpGenSize.PerformLayout();
            this.tpContent.ResumeLayout(false);
            this.grpCtntTxtCap.ResumeLayout(false);
            this.grpCtntTxtCap.PerformLayout();
            this.tpFont.ResumeLayout(false);
            this.tpFont.PerformLayout();
            this.grpFntShadow.ResumeLayout(false);
            this.grpFntShadow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShaClr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFntClr)).EndInit();
            this.tpStyle.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region Constructor
		/// <summary>
		/// InitializeComponent builds the controls and wires every change handler, so from here on
		/// setting a control value in code runs the matching handler.
		/// </summary>
		public uctPropWndArctext()
		{
			oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
			InitializeComponent();
		}
		#endregion

		#region Event Functions
		/// <summary>
		/// Applies the resource manager's culture change to this control's captions, then opens the
		/// Content tab, which is index 1 in the order General 0, Content 1, Font 2, Style 3.
		/// Changing the index raises tabControl1_SelectedIndexChanged, which records it as
		/// LastPropWndTabIndex.
		/// </summary>
		public override void OnActivated()
		{
			oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
			clsSysMgr._cResMgr.ChangeUICulture( (UserControl)this );

			tabControl1.SelectedIndex = 1;

            // The EOP field row is hidden by the designer and shown only here.
            lblEopFieldCap.Visible = true;
            tbEopField.Visible = true;
		}

		/// <summary>
		/// Gives callers of the base type the tab control that holds all four editing pages.
		/// </summary>
		public override TabControl GetDisplayingTabControl()
		{
			oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
			return this.tabControl1;
		}
		#endregion 

		#region Parent Event Handlers
		/// <summary>
		/// Logging only; the editing state is set up in SetGraphicObject, not on Load.
		/// </summary>
		private void uctPropWndArctext_Load(object sender, System.EventArgs e)
		{
			oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
			oLog.FormEntry(Name);
		}

		public override void SetGraphicObject(clsGoBase cGo)
		{
			oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
			// Must come first: it stores cGo as _cGoBelong. The cast below reads that field, and
			// so does every change handler raised by the assignments further down.
			base.SetGraphicObject( cGo );
			// Throws InvalidCastException when the object is not a clsGoArctext, before any list
			// is filled.
			clsGoArctext cGoArctext = (clsGoArctext)_cGoBelong;
		    int			 i;

            // add all font families.
            foreach (FontFamily family in FontFamily.Families)
            {
                // Items are plain family-name strings; the face lookup below and cbFntStyFace.Text
                // both work on these names.
                cbFntStyFace.Items.Add(family.Name);
            }

            // add font size
            int[] asFontSizes = new int[]{8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72};
            // Sizes are stored as boxed ints. That is why the size lookup below unboxes them with
            // (int), while the size handler reads them back through Text and Convert.ToInt32.
            foreach (int fontSize in asFontSizes)
            {
                cbFntStySize.Items.Add(fontSize);
            }

            // add shadow offset
            for( i=0; i<=9; i++ )
            {
                // These are ten offsets, 0.0 through 0.9, built with the current culture's decimal
                // separator. Convert.ToSingle reads them back under the current culture.
                cbFntShdX.Items.Add((i / 10f).ToString("0.0"));
                cbFntShdY.Items.Add((i / 10f).ToString("0.0"));
            }

			// Format #0.0# keeps at least one integer digit and one or two decimals, so 3 shows as
			// 3.0 and 3.456 as 3.46. Each assignment raises the box's TextChanged, which parses
			// the text back into the object, so an X of 3.456 ends up as 3.46.
			tbGenLeft.Text			= cGoArctext.X.ToString("#0.0#");
			tbGenTop.Text			= cGoArctext.Y.ToString("#0.0#");
			tbGenWidth.Text			= cGoArctext.Width.ToString("#0.0#");
			tbGenHeight.Text		= cGoArctext.Height.ToString("#0.0#");
            // CheckedChanged, and with it the write back to the object, fires only when the stored
            // flag differs from the box's current state.
            ckGenNonprt.Checked		= cGoArctext.IsNonPrinting;
            ckGenLck.Checked		= cGoArctext.IsLocLocked;
			// Raises tbCntContent_TextChanged, which writes the same text back and calls
			// OnPropertiesChanged.
			tbCntContent.Text		= cGoArctext.TextContent;
            tbEopField.Text			= cGoArctext.EopFieldName;

			// add tpContent pannel
			if( cGoArctext.ContentType == ArctextContentType.StaticText )
			{
				// Checking raises rbCntStatic_CheckedChanged, which sets StaticText again and
				// enables the text box too. Any other content type leaves the button in its
				// designer state, unchecked.
				rbCntStatic.Checked = true;
				tbCntContent.Enabled = true;
			}

            // set font face
            for (i = 0; i < cbFntStyFace.Items.Count; i++)
            {
                // Case-insensitive match where the first hit wins; a face missing from the
                // installed families leaves no selection. Selecting raises
                // cbFntStyFace_SelectedIndexChanged, which stores the list's spelling, so a face
                // saved in other letter case comes back in the list's case.
                if (string.Compare(cbFntStyFace.Items[i].ToString(), cGoArctext.FontFace, true) == 0)
                {
                    cbFntStyFace.SelectedIndex = i;
                    break;
                }
            }

            // find font size
            for (i = 0; i < cbFntStySize.Items.Count; i++)
            {
                // Matches only against the sixteen preset sizes, and only exactly; a stored size
                // such as 13 selects nothing, and cbFntStySize.Text stays as it was.
                if( (int)cbFntStySize.Items[i] == cGoArctext.FontSize )
                {
                    cbFntStySize.SelectedIndex = i;
                    break;
                }
            }

			// add tpFont pannel
			ckFntStyBold.Checked		= cGoArctext.IsFontBold;
			ckFntStyItalic.Checked		= cGoArctext.IsFontItalic;
			ckFntStyUdrline.Checked		= cGoArctext.IsFontUnderline;
			ckFntStyStrikout.Checked	= cGoArctext.IsFontStrikeout;
			ckFntStyShadow.Checked		= cGoArctext.IsFontShadow;
            // The swatch's BackColor is where this control holds the text color; the color button
            // writes both the object and the swatch.
            picFntClr.BackColor			= cGoArctext.TextColor;
			// find shadow offset
			for( i=0; i<cbFntShdX.Items.Count; i++ )
			{
                // Parsed with the current culture, the same culture that formatted the items, so
                // each string reads back as the float it was built from. The compare is exact, so
                // a ShadowX equal to 0.3f selects index 3, while 0.25 selects nothing.
                float fVal = Convert.ToSingle(cbFntShdX.Items[i]);
                if (fVal == cGoArctext.ShadowX)
				{
					cbFntShdX.SelectedIndex = i;
					break;
				}
			}
			// Both offset lists hold the same ten strings, so item i of either list parses to the
			// same value; a match selects index i in the Y list.
			for( i=0; i<cbFntShdY.Items.Count; i++ )
			{
                float fVal = Convert.ToSingle(cbFntShdX.Items[i]);
                if (fVal == cGoArctext.ShadowY)
				{
					cbFntShdY.SelectedIndex = i;
					break;
				}
			}

            // checkState to be checked
            if (cGoArctext.Direction == ArcTextDirection.Clockwise)
            {
                if (cGoArctext.Style == ArcTextStyle.Circle)
                {
                    rbStyleCirCw.Checked = true;
                }
                else if (cGoArctext.Style == ArcTextStyle.SemiCircle)
                {
                    rbStyleSCirCw.Checked = true;
                }
            }
            else if (cGoArctext.Direction == ArcTextDirection.AntiClockwise)
            {
                if (cGoArctext.Style == ArcTextStyle.Circle)
                {
                    rbStyleCirAc.Checked = true;
                }
                else if (cGoArctext.Style == ArcTextStyle.SemiCircle)
                {
                    rbStyleSCirAc.Checked = true;
                }
            }
        }
        
        private void btnApply_Click(object sender, System.EventArgs e)
		{
			oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            clsDpPage		cPage	= clsSysMgr._cCurDocument.CurrentWorkingPage;
            clsDpPaper		cPaper	= cPage.Paper;
			clsDpWorkspace	cWS		= cPage.CurrentWorkspace;
			Control			cCtrlFailed = null;

			if( !VerifyEntries( out cCtrlFailed ) )
			{
				cCtrlFailed.Focus();
				MessageBox.Show( clsSysMgr._cResMgr.GetProgramString("S0040"), "DigiPrint3", 
                                 MessageBoxButtons.OK, MessageBoxIcon.Error );					
				return;
			}

			_cGoBelong.X				= Convert.ToSingle( tbGenLeft.Text );
			_cGoBelong.Y				= Convert.ToSingle( tbGenTop.Text );
			_cGoBelong.Width			= Convert.ToSingle( tbGenWidth.Text );
			_cGoBelong.Height			= Convert.ToSingle( tbGenHeight.Text );
			_cGoBelong.IsNonPrinting	= ckGenNonprt.Checked;
            _cGoBelong.IsLocLocked		= ckGenLck.Checked;
            _cGoBelong.EopFieldName		= tbEopField.Text;

			clsGoArctext goArctext = (clsGoArctext)(_cGoBelong);
            if (rbCntStatic.Checked)
            {
                goArctext.ContentType = ArctextContentType.StaticText;
                if (goArctext.TextContent != tbCntContent.Text)
                {
                    ((clsGoArctext)(_cGoBelong)).ChangeTextContent(tbCntContent.Text);
                }
            }
            goArctext.FontFace = cbFntStyFace.Text;
            goArctext.FontSize = Convert.ToInt32(cbFntStySize.Text);
            goArctext.IsFontBold = ckFntStyBold.Checked;
            goArctext.IsFontItalic = ckFntStyItalic.Checked;
            goArctext.IsFontUnderline = ckFntStyUdrline.Checked;
            goArctext.IsFontStrikeout = ckFntStyStrikout.Checked;
            goArctext.IsFontShadow = ckFntStyShadow.Checked;
            goArctext.TextColor = picFntClr.BackColor;

            goArctext.ShadowColor = picShaClr.BackColor;
            goArctext.ShadowX = Convert.ToSingle(cbFntShdX.Text);
            goArctext.ShadowY = Convert.ToSingle(cbFntShdY.Text);

            if (rbStyleCirCw.Checked)
            {
                goArctext.Direction = ArcTextDirection.Clockwise;
                goArctext.Style = ArcTextStyle.Circle;
            }
            else if (rbStyleCirAc.Checked)
            {
                goArctext.Direction = ArcTextDirection.AntiClockwise;
                goArctext.Style = ArcTextStyle.Circle;
            }
            else if (rbStyleSCirCw.Checked)
            {
                goArctext.Direction = ArcTextDirection.Clockwise;
                goArctext.Style = ArcTextStyle.SemiCircle;
            }
            else if (rbStyleSCirAc.Checked)
            {
                goArctext.Direction = ArcTextDirection.AntiClockwise;
                goArctext.Style = ArcTextStyle.SemiCircle;
            }

            goArctext.OnPropertiesChanged();
			cWS.CurrentDocumentWindow.CurrentPage.CurrentObjectDraw.Invalidate();
		}

		/// <summary>
		/// Re-reads position and size after the object changed elsewhere, using the same #0.0#
		/// format as SetGraphicObject. Each assignment raises the matching TextChanged handler,
		/// which parses the text back into the object and calls OnPropertiesChanged.
		/// </summary>
		public override void GraphicObjectLocationUpdated()
		{
			tbGenLeft.Text		= _cGoBelong.X.ToString("#0.0#");
			tbGenTop.Text		= _cGoBelong.Y.ToString("#0.0#");
			tbGenWidth.Text		= _cGoBelong.Width.ToString("#0.0#");
			tbGenHeight.Text	= _cGoBelong.Height.ToString("#0.0#");
		}
		#endregion

		#region Supporting Functions
		/// <summary>
		/// Checks run in a fixed order: the four position and size boxes through the base overload,
		/// then the font size as an integer, then the X and Y shadow offsets as floats. The first
		/// failure stops the checks and is returned in cCtrlFailed.
		/// </summary>
		private bool VerifyEntries( out Control cCtrlFailed )
		{
			oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
			if( !VerifyEntries( out cCtrlFailed, tbGenLeft, tbGenTop, tbGenWidth, tbGenHeight ) )
			{
				return false;
			}
            // verify font size
            if (!oUtility.IsValidInteger(cbFntStySize.Text))
            {
                cCtrlFailed = cbFntStySize;
                return false;
            }

            // verify shadow offset
            if (!oUtility.IsValidFloat(cbFntShdX.Text))
            {
                cCtrlFailed = cbFntShdX;
                return false;
            }

            if (!oUtility.IsValidFloat(cbFntShdY.Text))
            {
                cCtrlFailed = cbFntShdY;
                return false;
            }

			return true;
		}
		#endregion

		#region After Render Event Handlers
		/// <summary>
		/// Stores the open tab on the object. It runs on user clicks and also on code changes such
		/// as the one in OnActivated.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_cGoBelong.LastPropWndTabIndex = tabControl1.SelectedIndex;
		}

        /// <summary>
        /// The dialog opens on the object's current text color. Only OK changes the object and the
        /// swatch, but OnPropertiesChanged runs after a cancel as well.
        /// </summary>
        private void btnFntClr_Click(object sender, System.EventArgs e)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            clsGoArctext goArctext = (clsGoArctext)(_cGoBelong);
            ColorDialog cColorDialog = new ColorDialog();
            cColorDialog.Color = goArctext.TextColor;
            if (cColorDialog.ShowDialog(this) == DialogResult.OK)
            {
                goArctext.TextColor = cColorDialog.Color;
                picFntClr.BackColor = cColorDialog.Color;
            }
            _cGoBelong.OnPropertiesChanged();
        }

        /// <summary>
        /// Only OK writes ShadowColor and updates the shadow swatch; OnPropertiesChanged runs
        /// either way.
        /// </summary>
        private void btnShaClr_Click(object sender, EventArgs e)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            clsGoArctext goArctext = (clsGoArctext)(_cGoBelong);
            ColorDialog cColorDialog = new ColorDialog();
            cColorDialog.Color = goArctext.TextColor;
            if (cColorDialog.ShowDialog(this) == DialogResult.OK)
            {
                goArctext.ShadowColor = cColorDialog.Color;
                picShaClr.BackColor = cColorDialog.Color;
            }
            _cGoBelong.OnPropertiesChanged();
        }
        #endregion

        #region Content Page Event Handlers
        /// <summary>
        /// Checked maps to StaticText and unchecked to DynamicText. rbCntStatic is the only radio
        /// button in its group box, so a click cannot uncheck it, and only code can select
        /// DynamicText here.
        /// </summary>
        private void rbCntStatic_CheckedChanged(object sender, System.EventArgs e)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            if (rbCntStatic.Checked)
            {
                ((clsGoArctext)(_cGoBelong)).ContentType = ArctextContentType.StaticText;
            }
            else
            {
                ((clsGoArctext)(_cGoBelong)).ContentType = ArctextContentType.DynamicText;
            }
            // The content text box is editable only while the content is static.
            tbCntContent.Enabled = rbCntStatic.Checked;
            this._cGoBelong.OnPropertiesChanged();
        }
        #endregion

        #region General Page Event Handlers
        /// <summary>
        /// Shows the message until the first timer tick, about five seconds, and rolls the box
        /// back. Undo restores the text from before the rejected edit, and the TextChanged it
        /// raises runs the field's handler again on that text. ClearUndo then empties the buffer so
        /// a later Undo cannot bring the bad text back.
        /// </summary>
        private void ShowErrorMessage(TextBox ctrl, string sErrMsg)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            lblMsg.Text = sErrMsg;
            lblMsg.Visible = true;
            tmrMsg.Start();

            ctrl.Undo();
            ctrl.ClearUndo();
        }

        /// <summary>
        /// Variant for the shadow combo boxes: the message is shown, but the entered text stays as
        /// it is.
        /// </summary>
        private void ShowErrorMessage(string sErrMsg)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            lblMsg.Text = sErrMsg;
            lblMsg.Visible = true;
            tmrMsg.Start();
        }

        /// <summary>
        /// Hides the message; the timer keeps running, so later ticks keep the label hidden until
        /// ShowErrorMessage shows it again.
        /// </summary>
        private void tmrMsg_Tick(object sender, EventArgs e)
        {
            lblMsg.Visible = false;
        }

        /// <summary>
        /// Applies every keystroke at once. Text that oUtility.IsValidFloat accepts is parsed with
        /// Convert.ToSingle under the current culture and written to X. Any other text shows the
        /// program string S0040 with the rejected value appended and rolls the box back.
        /// </summary>
        private void tbGenLeft_TextChanged(object sender, System.EventArgs e)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            string sVal = tbGenLeft.Text;
            if (oUtility.IsValidFloat(sVal))
            {
                _cGoBelong.X = Convert.ToSingle(sVal);
                _cGoBelong.OnPropertiesChanged();
            }
            else
            {
                ShowErrorMessage(tbGenLeft, string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"), sVal));
            }
        }

        /// <summary>
        /// Same pattern as tbGenLeft_TextChanged, writing Width.
        /// </summary>
        private void tbGenWidth_TextChanged(object sender, System.EventArgs e)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            string sVal = tbGenWidth.Text;
            if (oUtility.IsValidFloat(sVal))
            {
                _cGoBelong.Width = Convert.ToSingle(sVal);
                _cGoBelong.OnPropertiesChanged();
            }
            else
            {
                ShowErrorMessage(tbGenWidth, string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"), sVal));
            }
        }

        /// <summary>
        /// Same pattern, writing Y.
        /// </summary>
        private void tbGenTop_TextChanged(object sender, System.EventArgs e)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            string sVal = tbGenTop.Text;
            if (oUtility.IsValidFloat(sVal))
            {
                _cGoBelong.Y = Convert.ToSingle(sVal);
                _cGoBelong.OnPropertiesChanged();
            }
            else
            {
                ShowErrorMessage(tbGenTop, string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"), sVal));
            }
        }

        /// <summary>
        /// Same pattern, writing Height.
        /// </summary>
        private void tbGenHeight_TextChanged(object sender, System.EventArgs e)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            string sVal = tbGenHeight.Text;
            if (oUtility.IsValidFloat(sVal))
            {
                _cGoBelong.Height = Convert.ToSingle(sVal);
                _cGoBelong.OnPropertiesChanged();
            }
            else
            {
                ShowErrorMessage(tbGenHeight, string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"), sVal));
            }
        }

        /// <summary>
        /// Writes the flag only; neither this handler nor ckGenLck_CheckedChanged calls
        /// OnPropertiesChanged afterwards.
        /// </summary>
        private void ckGenNonprt_CheckedChanged(object sender, EventArgs e)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            _cGoBelong.IsNonPrinting = ckGenNonprt.Checked;
        }

        private void ckGenLck_CheckedChanged(object sender, EventArgs e)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            _cGoBelong.IsLocLocked = ckGenLck.Checked;
        }
        #endregion

        #region Content Page Event Handlers
        /// <summary>
        /// Writes the box text to TextContent on every keystroke, without validation.
        /// </summary>
        private void tbCntContent_TextChanged(object sender, EventArgs e)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            clsGoArctext cGo = (clsGoArctext)_cGoBelong;
            cGo.TextContent = tbCntContent.Text;
            _cGoBelong.OnPropertiesChanged();
        }
        #endregion

        #region Font Page Event Handlers
        /// <summary>
        /// The face list is a DropDownList, so Text here is the selected family name rather than
        /// typed input.
        /// </summary>
        private void cbFntStyFace_SelectedIndexChanged(object sender, EventArgs e)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            clsGoArctext cGo = (clsGoArctext)_cGoBelong;
            cGo.FontFace = cbFntStyFace.Text;
            _cGoBelong.OnPropertiesChanged();
        }

        /// <summary>
        /// Selecting 14 gives Text "14", so FontSize becomes 14. Text that IsValidInteger rejects
        /// leaves FontSize unchanged, but OnPropertiesChanged still runs.
        /// </summary>
        private void cbFntStySize_SelectedIndexChanged(object sender, EventArgs e)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            clsGoArctext cGo = (clsGoArctext)_cGoBelong;
            if (oUtility.IsValidInteger(cbFntStySize.Text))
            {
                cGo.FontSize = Convert.ToInt32(cbFntStySize.Text);
            }
            _cGoBelong.OnPropertiesChanged();
        }

        private void btnFntStyFromWin_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The five style check boxes share one pattern: each copies Checked into its matching flag
        /// and notifies, so every toggle takes effect at once.
        /// </summary>
        private void ckFntStyBold_CheckedChanged(object sender, EventArgs e)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            clsGoArctext cGo = (clsGoArctext)_cGoBelong;
            cGo.IsFontBold = ckFntStyBold.Checked;
            _cGoBelong.OnPropertiesChanged();
        }

        private void ckFntStyItalic_CheckedChanged(object sender, EventArgs e)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            clsGoArctext cGo = (clsGoArctext)_cGoBelong;
            cGo.IsFontItalic = ckFntStyItalic.Checked;
            _cGoBelong.OnPropertiesChanged();
        }

        private void ckFntStyUdrline_CheckedChanged(object sender, EventArgs e)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            clsGoArctext cGo = (clsGoArctext)_cGoBelong;
            cGo.IsFontUnderline = ckFntStyUdrline.Checked;
            _cGoBelong.OnPropertiesChanged();
        }

        private void ckFntStyStrikout_CheckedChanged(object sender, EventArgs e)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            clsGoArctext cGo = (clsGoArctext)_cGoBelong;
            cGo.IsFontStrikeout = ckFntStyStrikout.Checked;
            _cGoBelong.OnPropertiesChanged();
        }

        /// <summary>
        /// IsFontShadow only switches the shadow on or off; its color and offsets come from the
        /// Shadow group controls.
        /// </summary>
        private void ckFntStyShadow_CheckedChanged(object sender, EventArgs e)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            clsGoArctext cGo = (clsGoArctext)_cGoBelong;
            cGo.IsFontShadow = ckFntStyShadow.Checked;
            _cGoBelong.OnPropertiesChanged();
        }
        #endregion

        #region Shadow Page Event Handlers
        /// <summary>
        /// Runs only when a list item is chosen, so text typed into the box is not applied here. An
        /// unparsable value shows the message but is not rolled back.
        /// </summary>
        private void cbFntShdX_SelectedIndexChanged(object sender, EventArgs e)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            clsGoArctext cGo = (clsGoArctext)_cGoBelong;
            string sVal = cbFntShdX.Text;
            if (oUtility.IsValidFloat(sVal))
            {
                cGo.ShadowX = Convert.ToSingle(sVal);
                _cGoBelong.OnPropertiesChanged();
            }
            else
            {
                ShowErrorMessage(string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"), sVal));
            }
        }

        /// <summary>
        /// Same as the X handler, writing ShadowY.
        /// </summary>
        private void cbFntShdY_SelectedIndexChanged(object sender, EventArgs e)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            clsGoArctext cGo = (clsGoArctext)_cGoBelong;
            string sVal = cbFntShdY.Text;
            if (oUtility.IsValidFloat(sVal))
            {
                cGo.ShadowY = Convert.ToSingle(sVal);
                _cGoBelong.OnPropertiesChanged();
            }
            else
            {
                ShowErrorMessage(string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"), sVal));
            }
        }
        #endregion

        #region Style Page Event Handlers
        /// <summary>
        /// Each of the four style handlers writes a direction and style pair, the same pairs that
        /// SetGraphicObject maps back onto these buttons.
        /// </summary>
        private void rbStyleCirCw_CheckedChanged(object sender, EventArgs e)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            clsGoArctext cGo = (clsGoArctext)_cGoBelong;
            cGo.Direction = ArcTextDirection.Clockwise;
            cGo.Style = ArcTextStyle.Circle;
            _cGoBelong.OnPropertiesChanged();
        }

        private void rbStyleCirAc_CheckedChanged(object sender, EventArgs e)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            clsGoArctext cGo = (clsGoArctext)_cGoBelong;
            cGo.Direction = ArcTextDirection.AntiClockwise;
            cGo.Style = ArcTextStyle.Circle;
            _cGoBelong.OnPropertiesChanged();
        }

        private void rbStyleSCirCw_CheckedChanged(object sender, EventArgs e)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            clsGoArctext cGo = (clsGoArctext)_cGoBelong;
            cGo.Direction = ArcTextDirection.Clockwise;
            cGo.Style = ArcTextStyle.SemiCircle;
            this._cGoBelong.OnPropertiesChanged();
        }

        private void rbStyleSCirAc_CheckedChanged(object sender, EventArgs e)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            clsGoArctext cGo = (clsGoArctext)_cGoBelong;
            cGo.Direction = ArcTextDirection.AntiClockwise;
            cGo.Style = ArcTextStyle.SemiCircle;
            this._cGoBelong.OnPropertiesChanged();
        }
        #endregion

        #region Misc Page Event Handlers
        /// <summary>
        /// Writes the field name on every keystroke; the box can only be edited once OnActivated
        /// has made it visible.
        /// </summary>
        private void tbEopField_TextChanged(object sender, EventArgs e)
        {
            oLog.Log("uctPropWndArctext::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            _cGoBelong.EopFieldName = tbEopField.Text;
            this._cGoBelong.OnPropertiesChanged();
        }
        #endregion
    }
}
