/*
 * Shows and edits the properties of one line graphic object in a two-tab panel: a General tab for
 * position, size and flags, and a Line tab for weight, color and alignment. SetGraphicObject first
 * lets the base class store the object in _cGoBelong, then copies its values into the controls.
 * From then on each control's change handler writes its new value straight into that object and,
 * for most properties, calls OnPropertiesChanged. Filling the controls fires those same handlers,
 * so loading an object also writes the displayed values back into it. Bad numeric input is
 * reverted and reported in a red label that a five-second timer hides.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mellatec.Routines;

namespace DigiPrint3
{
   public class uctPropWndLine : uctPropWndBase
   {
      #region Declarations & Variables
      /// <summary>
      /// Used both as the prefix of every log entry and as the control's Name, which the Load
      /// handler passes to the form-entry log.
      /// </summary>
      private const string MODULE_NAME = "uctPropWndLine";
      /// <summary>
      /// Container that owns tmrMsg, because the timer is constructed with it, so disposing it also
      /// disposes the timer.
      /// </summary>
      private IContainer components;
      private TabControl tabControl1;
      private TabPage tpGeneral;
      private GroupBox grpGenSize;
      private TabPage tpLine;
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
      private GroupBox grpLneProp;
      /// <summary>
      /// Its BackColor serves as the panel's record of the chosen line color; btnApply_Click reads
      /// the color from here.
      /// </summary>
      private PictureBox picLineClr;
      private Button btnLineClr;
      private Label lblLneClrCap;
      private ComboBox cbLineWeight;
      private Label lblLneWegCap;
      private ColorDialog dlgSelectColor;
      private GroupBox grpLneAlign;
      private Label lblLneAlgRtCap;
      private Label lblLneAlgTpCap;
      private Label lblLneAlgLtCap;
      private Label lblLneAlgBtCap;
      private RadioButton rbLineAlignBot;
      private RadioButton rbLineAlignRight;
      private RadioButton rbLineAlignTop;
      private RadioButton rbLineAlignLeft;
      private RadioButton rbLineAlignObup;
      private RadioButton rbLineAlignObdn;
      private Label lblLneAlgOdCap;
      private Label lblLneAlgOuCap;
      private Label lblTitle;
      private Label lblMsg;
      /// <summary>
      /// Runs every 5000 ms once started; each tick hides lblMsg.
      /// </summary>
      private System.Windows.Forms.Timer tmrMsg;
      #endregion


      /// <summary>
      /// Disposes the components container, and with it the timer, only on an explicit dispose,
      /// then lets the base class release the child controls.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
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
         this.tpLine = new System.Windows.Forms.TabPage();
         this.grpLneProp = new System.Windows.Forms.GroupBox();
         this.grpLneAlign = new System.Windows.Forms.GroupBox();
         this.lblLneAlgOuCap = new System.Windows.Forms.Label();
         this.rbLineAlignObup = new System.Windows.Forms.RadioButton();
         this.rbLineAlignObdn = new System.Windows.Forms.RadioButton();
         this.lblLneAlgOdCap = new System.Windows.Forms.Label();
         this.rbLineAlignBot = new System.Windows.Forms.RadioButton();
         this.rbLineAlignRight = new System.Windows.Forms.RadioButton();
         this.rbLineAlignTop = new System.Windows.Forms.RadioButton();
         this.rbLineAlignLeft = new System.Windows.Forms.RadioButton();
         this.lblLneAlgBtCap = new System.Windows.Forms.Label();
         this.lblLneAlgRtCap = new System.Windows.Forms.Label();
         this.lblLneAlgTpCap = new System.Windows.Forms.Label();
         this.lblLneAlgLtCap = new System.Windows.Forms.Label();
         this.cbLineWeight = new System.Windows.Forms.ComboBox();
         this.lblLneWegCap = new System.Windows.Forms.Label();
         this.picLineClr = new System.Windows.Forms.PictureBox();
         this.btnLineClr = new System.Windows.Forms.Button();
         this.lblLneClrCap = new System.Windows.Forms.Label();
         this.dlgSelectColor = new System.Windows.Forms.ColorDialog();
         this.lblTitle = new System.Windows.Forms.Label();
         this.lblMsg = new System.Windows.Forms.Label();
         this.tmrMsg = new System.Windows.Forms.Timer(this.components);
         this.tabControl1.SuspendLayout();
         this.tpGeneral.SuspendLayout();
         this.grbGenExt.SuspendLayout();
         this.grpGenSize.SuspendLayout();
         this.tpLine.SuspendLayout();
         this.grpLneProp.SuspendLayout();
         this.grpLneAlign.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.picLineClr)).BeginInit();
         this.SuspendLayout();
         // 
         // tabControl1
         // 
         this.tabControl1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                     | AnchorStyles.Left)
                     | AnchorStyles.Right)));
         this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
         this.tabControl1.Controls.Add(this.tpGeneral);
         this.tabControl1.Controls.Add(this.tpLine);
         this.tabControl1.Location = new System.Drawing.Point(0, 21);
         this.tabControl1.Name = "tabControl1";
         this.tabControl1.SelectedIndex = 0;
         this.tabControl1.Size = new System.Drawing.Size(249, 308);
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
         this.tpGeneral.Size = new System.Drawing.Size(241, 279);
         this.tpGeneral.TabIndex = 0;
         this.tpGeneral.Text = "General";
         this.tpGeneral.UseVisualStyleBackColor = true;
         // 
         // grbGenExt
         // 
         this.grbGenExt.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                     | AnchorStyles.Right)));
         this.grbGenExt.Controls.Add(this.ckGenLck);
         this.grbGenExt.Controls.Add(this.ckGenNonprt);
         this.grbGenExt.Location = new System.Drawing.Point(8, 155);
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
         this.grpGenSize.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                     | AnchorStyles.Right)));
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
         // tpLine
         // 
         this.tpLine.Controls.Add(this.grpLneProp);
         this.tpLine.Location = new System.Drawing.Point(4, 25);
         this.tpLine.Name = "tpLine";
         this.tpLine.Padding = new System.Windows.Forms.Padding(3);
         this.tpLine.Size = new System.Drawing.Size(241, 279);
         this.tpLine.TabIndex = 1;
         this.tpLine.Text = "Line";
         this.tpLine.UseVisualStyleBackColor = true;
         // 
         // grpLneProp
         // 
         this.grpLneProp.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                     | AnchorStyles.Left)
                     | AnchorStyles.Right)));
         this.grpLneProp.Controls.Add(this.grpLneAlign);
         this.grpLneProp.Controls.Add(this.cbLineWeight);
         this.grpLneProp.Controls.Add(this.lblLneWegCap);
         this.grpLneProp.Controls.Add(this.picLineClr);
         this.grpLneProp.Controls.Add(this.btnLineClr);
         this.grpLneProp.Controls.Add(this.lblLneClrCap);
         this.grpLneProp.Location = new System.Drawing.Point(7, 9);
         this.grpLneProp.Name = "grpLneProp";
         this.grpLneProp.Size = new System.Drawing.Size(228, 262);
         this.grpLneProp.TabIndex = 0;
         this.grpLneProp.TabStop = false;
         this.grpLneProp.Text = "Line properties";
         // 
         // grpLneAlign
         // 
         this.grpLneAlign.Controls.Add(this.lblLneAlgOuCap);
         this.grpLneAlign.Controls.Add(this.rbLineAlignObup);
         this.grpLneAlign.Controls.Add(this.rbLineAlignObdn);
         this.grpLneAlign.Controls.Add(this.lblLneAlgOdCap);
         this.grpLneAlign.Controls.Add(this.rbLineAlignBot);
         this.grpLneAlign.Controls.Add(this.rbLineAlignRight);
         this.grpLneAlign.Controls.Add(this.rbLineAlignTop);
         this.grpLneAlign.Controls.Add(this.rbLineAlignLeft);
         this.grpLneAlign.Controls.Add(this.lblLneAlgBtCap);
         this.grpLneAlign.Controls.Add(this.lblLneAlgRtCap);
         this.grpLneAlign.Controls.Add(this.lblLneAlgTpCap);
         this.grpLneAlign.Controls.Add(this.lblLneAlgLtCap);
         this.grpLneAlign.Location = new System.Drawing.Point(4, 114);
         this.grpLneAlign.Name = "grpLneAlign";
         this.grpLneAlign.Size = new System.Drawing.Size(220, 134);
         this.grpLneAlign.TabIndex = 23;
         this.grpLneAlign.TabStop = false;
         this.grpLneAlign.Text = "Alignment";
         // 
         // lblLneAlgOuCap
         // 
         this.lblLneAlgOuCap.Location = new System.Drawing.Point(115, 107);
         this.lblLneAlgOuCap.Name = "lblLneAlgOuCap";
         this.lblLneAlgOuCap.Size = new System.Drawing.Size(74, 13);
         this.lblLneAlgOuCap.TabIndex = 36;
         this.lblLneAlgOuCap.Text = "Oblique up";
         this.lblLneAlgOuCap.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // rbLineAlignObup
         // 
         this.rbLineAlignObup.Appearance = System.Windows.Forms.Appearance.Button;
         this.rbLineAlignObup.AutoSize = true;
         this.rbLineAlignObup.Image = global::DigiPrint3.Properties.Resources.LineAlignOblup;
         this.rbLineAlignObup.Location = new System.Drawing.Point(139, 78);
         this.rbLineAlignObup.Name = "rbLineAlignObup";
         this.rbLineAlignObup.Size = new System.Drawing.Size(26, 26);
         this.rbLineAlignObup.TabIndex = 35;
         this.rbLineAlignObup.UseVisualStyleBackColor = true;
         this.rbLineAlignObup.CheckedChanged += new System.EventHandler(this.rbLineAlignObup_CheckedChanged);
         // 
         // rbLineAlignObdn
         // 
         this.rbLineAlignObdn.Appearance = System.Windows.Forms.Appearance.Button;
         this.rbLineAlignObdn.AutoSize = true;
         this.rbLineAlignObdn.Image = global::DigiPrint3.Properties.Resources.LineAlignObldn;
         this.rbLineAlignObdn.Location = new System.Drawing.Point(48, 78);
         this.rbLineAlignObdn.Name = "rbLineAlignObdn";
         this.rbLineAlignObdn.Size = new System.Drawing.Size(26, 26);
         this.rbLineAlignObdn.TabIndex = 34;
         this.rbLineAlignObdn.UseVisualStyleBackColor = true;
         this.rbLineAlignObdn.CheckedChanged += new System.EventHandler(this.rbLineAlignObdn_CheckedChanged);
         // 
         // lblLneAlgOdCap
         // 
         this.lblLneAlgOdCap.Location = new System.Drawing.Point(23, 107);
         this.lblLneAlgOdCap.Name = "lblLneAlgOdCap";
         this.lblLneAlgOdCap.Size = new System.Drawing.Size(74, 13);
         this.lblLneAlgOdCap.TabIndex = 32;
         this.lblLneAlgOdCap.Text = "Oblique down";
         this.lblLneAlgOdCap.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // rbLineAlignBot
         // 
         this.rbLineAlignBot.Appearance = System.Windows.Forms.Appearance.Button;
         this.rbLineAlignBot.AutoSize = true;
         this.rbLineAlignBot.Image = global::DigiPrint3.Properties.Resources.LineAlignBottom;
         this.rbLineAlignBot.Location = new System.Drawing.Point(165, 26);
         this.rbLineAlignBot.Name = "rbLineAlignBot";
         this.rbLineAlignBot.Size = new System.Drawing.Size(26, 26);
         this.rbLineAlignBot.TabIndex = 31;
         this.rbLineAlignBot.UseVisualStyleBackColor = true;
         this.rbLineAlignBot.CheckedChanged += new System.EventHandler(this.rbLineAlignBot_CheckedChanged);
         // 
         // rbLineAlignRight
         // 
         this.rbLineAlignRight.Appearance = System.Windows.Forms.Appearance.Button;
         this.rbLineAlignRight.AutoSize = true;
         this.rbLineAlignRight.Image = global::DigiPrint3.Properties.Resources.LineAlignRight;
         this.rbLineAlignRight.Location = new System.Drawing.Point(118, 26);
         this.rbLineAlignRight.Name = "rbLineAlignRight";
         this.rbLineAlignRight.Size = new System.Drawing.Size(26, 26);
         this.rbLineAlignRight.TabIndex = 30;
         this.rbLineAlignRight.UseVisualStyleBackColor = true;
         this.rbLineAlignRight.CheckedChanged += new System.EventHandler(this.rbLineAlignRight_CheckedChanged);
         // 
         // rbLineAlignTop
         // 
         this.rbLineAlignTop.Appearance = System.Windows.Forms.Appearance.Button;
         this.rbLineAlignTop.AutoSize = true;
         this.rbLineAlignTop.Image = global::DigiPrint3.Properties.Resources.LineAlignTop;
         this.rbLineAlignTop.Location = new System.Drawing.Point(71, 26);
         this.rbLineAlignTop.Name = "rbLineAlignTop";
         this.rbLineAlignTop.Size = new System.Drawing.Size(26, 26);
         this.rbLineAlignTop.TabIndex = 29;
         this.rbLineAlignTop.UseVisualStyleBackColor = true;
         this.rbLineAlignTop.CheckedChanged += new System.EventHandler(this.rbLineAlignTop_CheckedChanged);
         // 
         // rbLineAlignLeft
         // 
         this.rbLineAlignLeft.Appearance = System.Windows.Forms.Appearance.Button;
         this.rbLineAlignLeft.AutoSize = true;
         this.rbLineAlignLeft.Image = global::DigiPrint3.Properties.Resources.LineAlignLeft;
         this.rbLineAlignLeft.Location = new System.Drawing.Point(25, 26);
         this.rbLineAlignLeft.Name = "rbLineAlignLeft";
         this.rbLineAlignLeft.Size = new System.Drawing.Size(26, 26);
         this.rbLineAlignLeft.TabIndex = 28;
         this.rbLineAlignLeft.UseVisualStyleBackColor = true;
         this.rbLineAlignLeft.CheckedChanged += new System.EventHandler(this.rbLineAlignLeft_CheckedChanged);
         // 
         // lblLneAlgBtCap
         // 
         this.lblLneAlgBtCap.Location = new System.Drawing.Point(157, 55);
         this.lblLneAlgBtCap.Name = "lblLneAlgBtCap";
         this.lblLneAlgBtCap.Size = new System.Drawing.Size(42, 13);
         this.lblLneAlgBtCap.TabIndex = 27;
         this.lblLneAlgBtCap.Text = "Bottom";
         this.lblLneAlgBtCap.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // lblLneAlgRtCap
         // 
         this.lblLneAlgRtCap.Location = new System.Drawing.Point(114, 55);
         this.lblLneAlgRtCap.Name = "lblLneAlgRtCap";
         this.lblLneAlgRtCap.Size = new System.Drawing.Size(33, 13);
         this.lblLneAlgRtCap.TabIndex = 25;
         this.lblLneAlgRtCap.Text = "Right";
         this.lblLneAlgRtCap.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // lblLneAlgTpCap
         // 
         this.lblLneAlgTpCap.Location = new System.Drawing.Point(69, 55);
         this.lblLneAlgTpCap.Name = "lblLneAlgTpCap";
         this.lblLneAlgTpCap.Size = new System.Drawing.Size(28, 13);
         this.lblLneAlgTpCap.TabIndex = 23;
         this.lblLneAlgTpCap.Text = "Top";
         this.lblLneAlgTpCap.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // lblLneAlgLtCap
         // 
         this.lblLneAlgLtCap.Location = new System.Drawing.Point(25, 55);
         this.lblLneAlgLtCap.Name = "lblLneAlgLtCap";
         this.lblLneAlgLtCap.Size = new System.Drawing.Size(25, 13);
         this.lblLneAlgLtCap.TabIndex = 21;
         this.lblLneAlgLtCap.Text = "Left";
         this.lblLneAlgLtCap.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // cbLineWeight
         // 
         this.cbLineWeight.FormattingEnabled = true;
         this.cbLineWeight.Location = new System.Drawing.Point(70, 72);
         this.cbLineWeight.Name = "cbLineWeight";
         this.cbLineWeight.Size = new System.Drawing.Size(56, 21);
         this.cbLineWeight.TabIndex = 21;
         this.cbLineWeight.SelectedIndexChanged += new System.EventHandler(this.cbLineWeight_SelectedIndexChanged);
         // 
         // lblLneWegCap
         // 
         this.lblLneWegCap.AutoSize = true;
         this.lblLneWegCap.Location = new System.Drawing.Point(6, 75);
         this.lblLneWegCap.Name = "lblLneWegCap";
         this.lblLneWegCap.Size = new System.Drawing.Size(44, 13);
         this.lblLneWegCap.TabIndex = 20;
         this.lblLneWegCap.Text = "Weight:";
         // 
         // picLineClr
         // 
         this.picLineClr.BackColor = System.Drawing.Color.Black;
         this.picLineClr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.picLineClr.Location = new System.Drawing.Point(70, 34);
         this.picLineClr.Name = "picLineClr";
         this.picLineClr.Size = new System.Drawing.Size(31, 23);
         this.picLineClr.TabIndex = 19;
         this.picLineClr.TabStop = false;
         // 
         // btnLineClr
         // 
         this.btnLineClr.Location = new System.Drawing.Point(107, 34);
         this.btnLineClr.Name = "btnLineClr";
         this.btnLineClr.Size = new System.Drawing.Size(26, 23);
         this.btnLineClr.TabIndex = 18;
         this.btnLineClr.Text = "...";
         this.btnLineClr.UseVisualStyleBackColor = true;
         this.btnLineClr.Click += new System.EventHandler(this.btnLineClr_Click);
         // 
         // lblLneClrCap
         // 
         this.lblLneClrCap.AutoSize = true;
         this.lblLneClrCap.Location = new System.Drawing.Point(6, 34);
         this.lblLneClrCap.Name = "lblLneClrCap";
         this.lblLneClrCap.Size = new System.Drawing.Size(34, 13);
         this.lblLneClrCap.TabIndex = 17;
         this.lblLneClrCap.Text = "Color:";
         // 
         // lblTitle
         // 
         this.lblTitle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                     | AnchorStyles.Right)));
         this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblTitle.Location = new System.Drawing.Point(0, 0);
         this.lblTitle.Name = "lblTitle";
         this.lblTitle.Size = new System.Drawing.Size(249, 18);
         this.lblTitle.TabIndex = 4;
         this.lblTitle.Text = "Line";
         this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // lblMsg
         // 
         this.lblMsg.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
                     | AnchorStyles.Right)));
         this.lblMsg.ForeColor = System.Drawing.Color.Red;
         this.lblMsg.Location = new System.Drawing.Point(3, 332);
         this.lblMsg.Name = "lblMsg";
         this.lblMsg.Size = new System.Drawing.Size(244, 31);
         this.lblMsg.TabIndex = 102;
         this.lblMsg.Text = "[lblMsg]";
         this.lblMsg.Visible = false;
         // 
         // tmrMsg
         // 
         this.tmrMsg.Interval = 5000;
         this.tmrMsg.Tick += new System.EventHandler(this.tmrMsg_Tick);
         // 
         // uctPropWndLine
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.lblMsg);
         this.Controls.Add(this.lblTitle);
         this.Controls.Add(this.tabControl1);
         this.Name = MODULE_NAME;
         this.Size = new System.Drawing.Size(249, 363);
         this.Load += new System.EventHandler(this.uctPropWndLine_Load);
         this.tabControl1.ResumeLayout(false);
         this.tpGeneral.ResumeLayout(false);
         this.grbGenExt.ResumeLayout(false);
         this.grbGenExt.PerformLayout();
         this.grpGenSize.ResumeLayout(false);
         this.grpGenSize.PerformLayout();
         this.tpLine.ResumeLayout(false);
         this.grpLneProp.ResumeLayout(false);
         this.grpLneProp.PerformLayout();
         this.grpLneAlign.ResumeLayout(false);
         this.grpLneAlign.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.picLineClr)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion

      #region Initialization
      /// <summary>
      /// Logs before InitializeComponent runs; that is possible because MODULE_NAME is a constant
      /// and does not depend on any control.
      /// </summary>
      public uctPropWndLine()
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         //There must always be a default constructor
         InitializeComponent();
      }// public uctPropWndLine()

      /// <summary>
      /// Translates the UI texts first, then selects the Line tab. The tab change fires
      /// SelectedIndexChanged, which stores the index in the object, so _cGoBelong must already be
      /// set. If the Line tab is already selected, no event is raised.
      /// </summary>
      public override void OnActivated()
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         clsSysMgr._cResMgr.ChangeUICulture(this);
         //Update the tab pages on the basis of currently selected GO object in the doc window
         tabControl1.SelectedIndex = 1;               //Trigger event
      }// public override void OnActivated()

      /// <summary>
      /// Exposes the tab control so that callers outside this class can read or switch the page
      /// that is shown.
      /// </summary>
      public override TabControl GetDisplayingTabControl()
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         return tabControl1;
      }// public override TabControl GetDisplayingTabControl()

      /// <summary>
      /// Each Text or Checked assignment below fires the matching change handler, which writes the
      /// value back into the object. With the "#0.0#" format, an X of 3.14159 is shown as "3.14",
      /// and the handler then stores 3.14.
      /// </summary>
      public override void SetGraphicObject(clsGoBase cGo)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         base.SetGraphicObject(cGo);
         //Set general page
         clsGoLine cLn = (clsGoLine)_cGoBelong;
         tbGenLeft.Text = cLn.X.ToString("#0.0#");
         tbGenTop.Text = cLn.Y.ToString("#0.0#");
         tbGenWidth.Text = cLn.Width.ToString("#0.0#");
         tbGenHeight.Text = cLn.Height.ToString("#0.0#");
         ckGenNonprt.Checked = cLn.IsNonPrinting;
         ckGenLck.Checked = cLn.IsLocLocked;
         //Set line page - weight
         cbLineWeight.BeginUpdate();
         cbLineWeight.Items.Clear();
         // Fallback selection if the object's weight is not a whole number from 1 to 12. Index 1
         // holds the item "2".
         int iDefIndex = 1;
         // Fills the items "1" to "12" at indices 0 to 11. A LineWeight of 3 matches at index 2. A
         // LineWeight of 2.5 matches nothing, so index 1 is selected, and the SelectedIndexChanged
         // handler then sets the weight to 2.
         for (float wz = 1.0f; wz <= 12; wz++)
         {
            int iIndex = cbLineWeight.Items.Add(wz.ToString());
            if (wz == cLn.LineWeight) iDefIndex = iIndex;
         }
         cbLineWeight.SelectedIndex = iDefIndex;
         cbLineWeight.EndUpdate();
         //Set line page - color
         picLineClr.BackColor = cLn.LineColor;
         //Set line page - alignment
         switch (cLn.LineAlign)
         {
            // Only one radio button is checked here. An alignment value with no case leaves the
            // buttons as they were.
            case LineAlign.Left:
               rbLineAlignLeft.Checked = true;
               break;

            case LineAlign.Top:
               rbLineAlignTop.Checked = true;
               break;

            case LineAlign.Right:
               rbLineAlignRight.Checked = true;
               break;

            case LineAlign.Bottom:
               rbLineAlignBot.Checked = true;
               break;

            case LineAlign.ObliqueUp:
               rbLineAlignObup.Checked = true;
               break;

            case LineAlign.ObliqueDown:
               rbLineAlignObdn.Checked = true;
               break;
         }// switch(cLn.LineAlign)
      }// public override void SetGraphicObject(clsGoBase cGo)
      #endregion

      /// <summary>
      /// Checks all four numeric boxes before changing anything, so a bad entry leaves the object
      /// untouched and puts the focus on the failing box. The object is then written in full and
      /// redrawn.
      /// </summary>
      private void btnApply_Click(object sender, EventArgs e)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         // Get current page dimension
         clsDpPage cPg = clsSysMgr._cCurDocument.CurrentWorkingPage;
         clsDpPaper cPaper = cPg.Paper;
         clsDpWorkspace cDpScreen = cPg.CurrentWorkspace;

         //Verify entries
         Control cCtrlFailed;
         if (!VerifyEntries(out cCtrlFailed))
         {
            cCtrlFailed.Focus();
            MessageBox.Show(clsSysMgr._cResMgr.GetProgramString("S0040"), "DigiPrint3",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
         }

         _cGoBelong.X = Convert.ToSingle(tbGenLeft.Text);
         _cGoBelong.Y = Convert.ToSingle(tbGenTop.Text);
         _cGoBelong.Width = Convert.ToSingle(tbGenWidth.Text);
         _cGoBelong.Height = Convert.ToSingle(tbGenHeight.Text);
         _cGoBelong.IsNonPrinting = ckGenNonprt.Checked;
         _cGoBelong.IsLocLocked = ckGenLck.Checked;

         clsGoLine cLn = (clsGoLine)_cGoBelong;
         // Relies on a weight being selected; SetGraphicObject always selects one.
         cLn.LineWeight = Convert.ToSingle(cbLineWeight.Items[cbLineWeight.SelectedIndex]);
         cLn.LineColor = picLineClr.BackColor;
         // The first checked button wins; if none is checked, the alignment is left unchanged.
         if (rbLineAlignLeft.Checked)
         {
            cLn.LineAlign = LineAlign.Left;
         }
         else if (rbLineAlignTop.Checked)
         {
            cLn.LineAlign = LineAlign.Top;
         }
         else if (rbLineAlignRight.Checked)
         {
            cLn.LineAlign = LineAlign.Right;
         }
         else if (rbLineAlignBot.Checked)
         {
            cLn.LineAlign = LineAlign.Bottom;
         }
         else if (rbLineAlignObup.Checked)
         {
            cLn.LineAlign = LineAlign.ObliqueUp;
         }
         else if (rbLineAlignObdn.Checked)
         {
            cLn.LineAlign = LineAlign.ObliqueDown;
         }
         cLn.OnPropertiesChanged();
         // Redraws the page's current drawing surface so the new values are shown at once.
         cDpScreen.CurrentDocumentWindow.CurrentPage.CurrentObjectDraw.Invalidate();
      }// private void btnApply_Click(object sender, EventArgs e)

      /// <summary>
      /// Refreshes the four position and size boxes after the object has moved or been resized
      /// outside this panel. Each assignment fires the box's TextChanged handler, which writes the
      /// rounded value back and raises OnPropertiesChanged.
      /// </summary>
      public override void GraphicObjectLocationUpdated()
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         tbGenLeft.Text = _cGoBelong.X.ToString("#0.0#");
         tbGenTop.Text = _cGoBelong.Y.ToString("#0.0#");
         tbGenWidth.Text = _cGoBelong.Width.ToString("#0.0#");
         tbGenHeight.Text = _cGoBelong.Height.ToString("#0.0#");
      }// public override void GraphicObjectLocationUpdated()

      /// <summary>
      /// Delegates to the base check with the four numeric boxes. On failure, cCtrlFailed holds the
      /// control the base reports.
      /// </summary>
      private bool VerifyEntries(out Control cCtrlFailed)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         if (!base.VerifyEntries(out cCtrlFailed, tbGenLeft, tbGenTop, tbGenWidth, tbGenHeight)) return false;
         return true;
      }// private bool VerifyEntries(out Control cCtrlFailed)

      /// <summary>
      /// Stores the chosen tab in the object itself, which lets the selected page be kept per
      /// object.
      /// </summary>
      private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         _cGoBelong.LastPropWndTabIndex = tabControl1.SelectedIndex;
      }// private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)


      /// <summary>
      /// Seeds the dialog with the current color and opens it over the main form. On OK, both the
      /// object and the preview box are updated. OnPropertiesChanged is raised even when the dialog
      /// is cancelled.
      /// </summary>
      private void btnLineClr_Click(object sender, EventArgs e)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         clsGoLine cLn = (clsGoLine)_cGoBelong;
         dlgSelectColor.Color = cLn.LineColor;
         if (dlgSelectColor.ShowDialog(clsSysMgr._frmBase) == DialogResult.OK)
         {
            cLn.LineColor = dlgSelectColor.Color;
            picLineClr.BackColor = dlgSelectColor.Color;
         }
         _cGoBelong.OnPropertiesChanged();
      }// private void btnLineClr_Click(object sender, EventArgs e)

      private void uctPropWndLine_Load(object sender, EventArgs e)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         oLog.FormEntry(this.Name);
      }// private void uctPropWndLine_Load(object sender, EventArgs e)

      /// <summary>
      /// Only hides the label; the timer keeps running and ticks again every five seconds.
      /// </summary>
      private void tmrMsg_Tick(object sender, EventArgs e)
      {
         lblMsg.Visible = false;
      }// private void tmrMsg_Tick(object sender, EventArgs e)

      /// <summary>
      /// Undo puts back the box's previous text, which fires TextChanged again and, if that text is
      /// valid, writes it to the object. ClearUndo then keeps a later Undo from bringing back the
      /// rejected text.
      /// </summary>
      private void ShowErrorMessage(TextBox ctrl, string sErrMsg)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         //Show the message
         lblMsg.Text = sErrMsg;
         lblMsg.Visible = true;
         //Start timer
         tmrMsg.Start();
         ctrl.Undo();
         ctrl.ClearUndo();
      }// private void ShowErrorMessage(TextBox ctrl, string sErrMsg)

      /// <summary>
      /// Same display and timer as the overload above, without reverting any input.
      /// </summary>
      private void ShowErrorMessage(string sErrMsg)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         //Show the message
         lblMsg.Text = sErrMsg;
         lblMsg.Visible = true;
         //Start timer
         tmrMsg.Start();
      }// private void ShowErrorMessage(string sErrMsg)

      /// <summary>
      /// Runs on every keystroke, so the object follows each valid intermediate value. Typing "12"
      /// first stores 1, then 12. Invalid text is reverted through ShowErrorMessage, and the object
      /// is left unchanged.
      /// </summary>
      private void tbGenLeft_TextChanged(object sender, EventArgs e)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         string sVal = tbGenLeft.Text;
         if (oUtility.IsValidFloat(sVal))
         {
            _cGoBelong.X = Convert.ToSingle(sVal);
            _cGoBelong.OnPropertiesChanged();
         }
         else ShowErrorMessage(tbGenLeft, string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"), sVal));
      }// private void tbGenLeft_TextChanged(object sender, EventArgs e)

      /// <summary>
      /// Same per-keystroke pattern as the Left box, applied to Width.
      /// </summary>
      private void tbGenWidth_TextChanged(object sender, EventArgs e)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         string sVal = tbGenWidth.Text;
         if (oUtility.IsValidFloat(sVal))
         {
            _cGoBelong.Width = Convert.ToSingle(sVal);
            _cGoBelong.OnPropertiesChanged();
         }
         else ShowErrorMessage(tbGenWidth, string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"), sVal));
      }// private void tbGenWidth_TextChanged(object sender, EventArgs e)

      /// <summary>
      /// Same per-keystroke pattern as the Left box, applied to Y.
      /// </summary>
      private void tbGenTop_TextChanged(object sender, EventArgs e)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         string sVal = tbGenTop.Text;
         if (oUtility.IsValidFloat(sVal))
         {
            _cGoBelong.Y = Convert.ToSingle(sVal);
            _cGoBelong.OnPropertiesChanged();
         }
         else ShowErrorMessage(tbGenTop, string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"), sVal));
      }// private void tbGenTop_TextChanged(object sender, EventArgs e)

      /// <summary>
      /// Same per-keystroke pattern as the Left box, applied to Height.
      /// </summary>
      private void tbGenHeight_TextChanged(object sender, EventArgs e)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         string sVal = tbGenHeight.Text;
         if (oUtility.IsValidFloat(sVal))
         {
            _cGoBelong.Height = Convert.ToSingle(sVal);
            _cGoBelong.OnPropertiesChanged();
         }
         else ShowErrorMessage(tbGenHeight, string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"), sVal));
      }// private void tbGenHeight_TextChanged(object sender, EventArgs e)

      /// <summary>
      /// Writes the flag at once but, unlike the other handlers, raises no OnPropertiesChanged.
      /// </summary>
      private void ckGenNonprt_CheckedChanged(object sender, EventArgs e)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         _cGoBelong.IsNonPrinting = ckGenNonprt.Checked;
      }// private void ckGenNonprt_CheckedChanged(object sender, EventArgs e)

      /// <summary>
      /// Like the non-printing flag, this is written without OnPropertiesChanged.
      /// </summary>
      private void ckGenLck_CheckedChanged(object sender, EventArgs e)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         _cGoBelong.IsLocLocked = ckGenLck.Checked;
      }// private void ckGenLck_CheckedChanged(object sender, EventArgs e)

      /// <summary>
      /// Items are the strings "1" to "12", so the conversion gives a whole-number weight.
      /// </summary>
      private void cbLineWeight_SelectedIndexChanged(object sender, EventArgs e)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         clsGoLine cLn = (clsGoLine)_cGoBelong;
         cLn.LineWeight = Convert.ToSingle(cbLineWeight.Items[cbLineWeight.SelectedIndex]);
         _cGoBelong.OnPropertiesChanged();
      }// private void cbLineWeight_SelectedIndexChanged(object sender, EventArgs e)


      /// <summary>
      /// Runs whenever Checked changes in either direction; it does not read
      /// rbLineAlignLeft.Checked before setting Left.
      /// </summary>
      private void rbLineAlignLeft_CheckedChanged(object sender, EventArgs e)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         clsGoLine cLn = (clsGoLine)_cGoBelong;
         cLn.LineAlign = LineAlign.Left;
         _cGoBelong.OnPropertiesChanged();
      }// private void rbLineAlignLeft_CheckedChanged(object sender, EventArgs e)

      /// <summary>
      /// Same pattern as the Left button, setting Top.
      /// </summary>
      private void rbLineAlignTop_CheckedChanged(object sender, EventArgs e)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         clsGoLine cLn = (clsGoLine)_cGoBelong;
         cLn.LineAlign = LineAlign.Top;
         _cGoBelong.OnPropertiesChanged();
      }// private void rbLineAlignTop_CheckedChanged(object sender, EventArgs e)

      /// <summary>
      /// Same pattern as the Left button, setting Right.
      /// </summary>
      private void rbLineAlignRight_CheckedChanged(object sender, EventArgs e)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         clsGoLine cLn = (clsGoLine)_cGoBelong;
         cLn.LineAlign = LineAlign.Right;
         _cGoBelong.OnPropertiesChanged();
      }// private void rbLineAlignRight_CheckedChanged(object sender, EventArgs e)

      /// <summary>
      /// Same pattern as the Left button, setting Bottom.
      /// </summary>
      private void rbLineAlignBot_CheckedChanged(object sender, EventArgs e)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         clsGoLine cLn = (clsGoLine)_cGoBelong;
         cLn.LineAlign = LineAlign.Bottom;
         _cGoBelong.OnPropertiesChanged();
      }// private void rbLineAlignBot_CheckedChanged(object sender, EventArgs e)

      /// <summary>
      /// Same pattern as the Left button, setting ObliqueDown.
      /// </summary>
      private void rbLineAlignObdn_CheckedChanged(object sender, EventArgs e)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         clsGoLine cLn = (clsGoLine)_cGoBelong;
         cLn.LineAlign = LineAlign.ObliqueDown;
         _cGoBelong.OnPropertiesChanged();
      }// private void rbLineAlignObdn_CheckedChanged(object sender, EventArgs e)

      /// <summary>
      /// Same pattern as the Left button, setting ObliqueUp.
      /// </summary>
      private void rbLineAlignObup_CheckedChanged(object sender, EventArgs e)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         clsGoLine cLn = (clsGoLine)_cGoBelong;
         cLn.LineAlign = LineAlign.ObliqueUp;
         _cGoBelong.OnPropertiesChanged();
      }// private void rbLineAlignObup_CheckedChanged(object sender, EventArgs e)
   }// public class uctPropWndLine
}// namespace DigiPrint3
