/*
 * Edits one barcode graphic object in a property panel with General, Content and Type tabs.
 * SetGraphicObject copies the object's values into the controls. Most change handlers then write
 * their control straight back into the object and call OnPropertiesChanged, so edits show at once.
 * Assignments made while loading run those same handlers. SetupContentTypeGroup fills the
 * bound-field list from the data source that clsSysMgr reports, and can force static content;
 * _eOldSymb and _sOldContent track the last accepted symbology and static text so btnApply_Click
 * can roll an invalid barcode back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

using Mellatec.Routines;
using Neodynamic.WinControls.BarcodeProfessional;

namespace DigiPrint3
{
	/// <summary>
	/// Every handler reads _cGoBelong, which SetGraphicObject fills through the base call, and
	/// casts it to clsGoBarcode where barcode properties are needed, so the panel must be bound to
	/// a clsGoBarcode before any handler runs.
	/// </summary>
	public class uctPropWndBarcode: uctPropWndBase
	{
		/// <summary>
		/// Used both as the log prefix and as the control's Name, which the Load handler passes to
		/// oLog.FormEntry.
		/// </summary>
		private const string MODULE_NAME = "uctPropWndBarcode";
		/// <summary>
		/// Joined with the method name and the braces, a log line for the constructor reads
		/// uctPropWndBarcode::.ctor().
		/// </summary>
		private const string MODULE_SEP = "::";
		private const string LEFT_BRACE = "(";
		private const string RIGHT_BRACE = ")";

		/// <summary>
		/// The message timer is created with this container, so disposing components in Dispose
		/// also disposes tmrMsg.
		/// </summary>
		private IContainer components;
		private TabControl tabControl1;
		private TabPage tpGeneral;
		private GroupBox grpGenSize;
		private TabPage tpContent;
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
		private RadioButton rbCntCount;
		private TextBox tbCntInc;
		private Label lblCtntIncByCap;
		private TextBox tbCntStart;
		private Label lblTitle;
		private TabPage tpType;
		private Label lblMsg;
		private Label label2;
		private Label lblSybSuggs;
		private CheckBox chkShowText;
		/// <summary>
		/// Once started, it ticks every 5000 ms, and each tick only hides lblMsg.
		/// </summary>
		private System.Windows.Forms.Timer tmrMsg;
		private ComboBox cbBoundField;
		private Label lblCtntBndFldCap;
		private RadioButton rbCntDatabrd;
		private CheckBox chkShowChecksum;
		private Label lblBcSymbDsptCap;
		private Label lblBcSymbCap;
		private Label lblBcDspt;
		private ComboBox cbBcSymb;
		private GroupBox grbTypeRot;
		private RadioButton rbRotate270;
		private RadioButton rbRotate180;
		private RadioButton rbRotate90;
		private RadioButton rbRotate0;
		/// <summary>
		/// The designer hides this box; OnActivated shows it along with its caption.
		/// </summary>
		private TextBox tbEopField;
		private Label lblEopFieldCap;
		/// <summary>
		/// Holds the last symbology that gave a valid barcode, or the one in force when the object
		/// was opened; btnApply_Click restores it on an invalid result.
		/// </summary>
		private Neodynamic.WinControls.BarcodeProfessional.Symbology _eOldSymb;
		/// <summary>
		/// Holds the last static text that gave a valid barcode, or the text as opened;
		/// btnApply_Click restores it for static content.
		/// </summary>
		private String _sOldContent;

		protected override void Dispose(bool disposing)
		{
			// components is null only if InitializeComponent never ran.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: three tabs inside tabControl1, a bold title above them and a hidden red
		/// message label below. Each editable control gets its change handler here, so any later
		/// assignment to Text, Checked or SelectedItem that changes a value also runs that handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uctPropWndBarcode));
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
			this.grbCtntDispCap = new System.Windows.Forms.GroupBox();
			this.lblBcDspt = new System.Windows.Forms.Label();
			this.lblBcSymbDsptCap = new System.Windows.Forms.Label();
			this.lblBcSymbCap = new System.Windows.Forms.Label();
			this.cbBcSymb = new System.Windows.Forms.ComboBox();
			this.cbBoundField = new System.Windows.Forms.ComboBox();
			this.lblCtntBndFldCap = new System.Windows.Forms.Label();
			this.rbCntDatabrd = new System.Windows.Forms.RadioButton();
			this.tbCntInc = new System.Windows.Forms.TextBox();
			this.lblCtntIncByCap = new System.Windows.Forms.Label();
			this.tbCntStart = new System.Windows.Forms.TextBox();
			this.lblCtntStartCap = new System.Windows.Forms.Label();
			this.rbCntCount = new System.Windows.Forms.RadioButton();
			this.tbCntContent = new System.Windows.Forms.TextBox();
			this.rbCntStatic = new System.Windows.Forms.RadioButton();
			this.tpType = new System.Windows.Forms.TabPage();
			this.grbTypeRot = new System.Windows.Forms.GroupBox();
			this.rbRotate270 = new System.Windows.Forms.RadioButton();
			this.rbRotate180 = new System.Windows.Forms.RadioButton();
			this.rbRotate90 = new System.Windows.Forms.RadioButton();
			this.rbRotate0 = new System.Windows.Forms.RadioButton();
			this.chkShowChecksum = new System.Windows.Forms.CheckBox();
			this.chkShowText = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lblSybSuggs = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblMsg = new System.Windows.Forms.Label();
			this.tmrMsg = new System.Windows.Forms.Timer(this.components);
			this.tabControl1.SuspendLayout();
			this.tpGeneral.SuspendLayout();
			this.grbGenExt.SuspendLayout();
			this.grpGenSize.SuspendLayout();
			this.tpContent.SuspendLayout();
			this.grbCtntDispCap.SuspendLayout();
			this.tpType.SuspendLayout();
			this.grbTypeRot.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.tabControl1.Controls.Add(this.tpGeneral);
			this.tabControl1.Controls.Add(this.tpContent);
			this.tabControl1.Controls.Add(this.tpType);
			this.tabControl1.Location = new System.Drawing.Point(0, 21);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(249, 481);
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
			this.tpGeneral.Size = new System.Drawing.Size(241, 452);
			this.tpGeneral.TabIndex = 0;
			this.tpGeneral.Text = "General";
			this.tpGeneral.UseVisualStyleBackColor = true;
			// 
			// tbEopField
			// 
			this.tbEopField.Location = new System.Drawing.Point(68, 243);
			this.tbEopField.Name = "tbEopField";
			this.tbEopField.Size = new System.Drawing.Size(97, 20);
			this.tbEopField.TabIndex = 8;
			this.tbEopField.Visible = false;
			this.tbEopField.TextChanged += new System.EventHandler(this.tbEopField_TextChanged);
			// 
			// lblEopFieldCap
			// 
			this.lblEopFieldCap.AutoSize = true;
			this.lblEopFieldCap.Location = new System.Drawing.Point(8, 246);
			this.lblEopFieldCap.Name = "lblEopFieldCap";
			this.lblEopFieldCap.Size = new System.Drawing.Size(54, 13);
			this.lblEopFieldCap.TabIndex = 7;
			this.lblEopFieldCap.Text = "EOP field:";
			this.lblEopFieldCap.Visible = false;
			// 
			// grbGenExt
			// 
			this.grbGenExt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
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
			this.grpGenSize.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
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
			this.tpContent.Controls.Add(this.grbCtntDispCap);
			this.tpContent.Location = new System.Drawing.Point(4, 25);
			this.tpContent.Name = "tpContent";
			this.tpContent.Padding = new System.Windows.Forms.Padding(3);
			this.tpContent.Size = new System.Drawing.Size(241, 452);
			this.tpContent.TabIndex = 1;
			this.tpContent.Text = "Content";
			this.tpContent.UseVisualStyleBackColor = true;
			// 
			// grbCtntDispCap
			// 
			this.grbCtntDispCap.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.grbCtntDispCap.Controls.Add(this.lblBcDspt);
			this.grbCtntDispCap.Controls.Add(this.lblBcSymbDsptCap);
			this.grbCtntDispCap.Controls.Add(this.lblBcSymbCap);
			this.grbCtntDispCap.Controls.Add(this.cbBcSymb);
			this.grbCtntDispCap.Controls.Add(this.cbBoundField);
			this.grbCtntDispCap.Controls.Add(this.lblCtntBndFldCap);
			this.grbCtntDispCap.Controls.Add(this.rbCntDatabrd);
			this.grbCtntDispCap.Controls.Add(this.tbCntInc);
			this.grbCtntDispCap.Controls.Add(this.lblCtntIncByCap);
			this.grbCtntDispCap.Controls.Add(this.tbCntStart);
			this.grbCtntDispCap.Controls.Add(this.lblCtntStartCap);
			this.grbCtntDispCap.Controls.Add(this.rbCntCount);
			this.grbCtntDispCap.Controls.Add(this.tbCntContent);
			this.grbCtntDispCap.Controls.Add(this.rbCntStatic);
			this.grbCtntDispCap.Location = new System.Drawing.Point(7, 16);
			this.grbCtntDispCap.Name = "grbCtntDispCap";
			this.grbCtntDispCap.Size = new System.Drawing.Size(228, 430);
			this.grbCtntDispCap.TabIndex = 0;
			this.grbCtntDispCap.TabStop = false;
			this.grbCtntDispCap.Text = "Choose how to display the barcode...";
			// 
			// lblBcDspt
			// 
			this.lblBcDspt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblBcDspt.Location = new System.Drawing.Point(6, 317);
			this.lblBcDspt.Name = "lblBcDspt";
			this.lblBcDspt.Size = new System.Drawing.Size(216, 107);
			this.lblBcDspt.TabIndex = 19;
			this.lblBcDspt.Text = "[lblBcDspt]";
			// 
			// lblBcSymbDsptCap
			// 
			this.lblBcSymbDsptCap.AutoSize = true;
			this.lblBcSymbDsptCap.Location = new System.Drawing.Point(6, 304);
			this.lblBcSymbDsptCap.Name = "lblBcSymbDsptCap";
			this.lblBcSymbDsptCap.Size = new System.Drawing.Size(63, 13);
			this.lblBcSymbDsptCap.TabIndex = 18;
			this.lblBcSymbDsptCap.Text = "Description:";
			// 
			// lblBcSymbCap
			// 
			this.lblBcSymbCap.AutoSize = true;
			this.lblBcSymbCap.Location = new System.Drawing.Point(6, 264);
			this.lblBcSymbCap.Name = "lblBcSymbCap";
			this.lblBcSymbCap.Size = new System.Drawing.Size(61, 13);
			this.lblBcSymbCap.TabIndex = 17;
			this.lblBcSymbCap.Text = "Symbology:";
			// 
			// cbBcSymb
			// 
			this.cbBcSymb.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.cbBcSymb.DropDownHeight = 200;
			this.cbBcSymb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBcSymb.FormattingEnabled = true;
			this.cbBcSymb.IntegralHeight = false;
			this.cbBcSymb.Location = new System.Drawing.Point(6, 280);
			this.cbBcSymb.Name = "cbBcSymb";
			this.cbBcSymb.Size = new System.Drawing.Size(216, 21);
			this.cbBcSymb.Sorted = true;
			this.cbBcSymb.TabIndex = 16;
			this.cbBcSymb.SelectedIndexChanged += new System.EventHandler(this.cbBcSymb_SelectedIndexChanged);
			// 
			// cbBoundField
			// 
			this.cbBoundField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBoundField.FormattingEnabled = true;
			this.cbBoundField.Location = new System.Drawing.Point(90, 226);
			this.cbBoundField.Name = "cbBoundField";
			this.cbBoundField.Size = new System.Drawing.Size(121, 21);
			this.cbBoundField.TabIndex = 15;
			this.cbBoundField.SelectedIndexChanged += new System.EventHandler(this.cbBoundField_SelectedIndexChanged);
			// 
			// lblCtntBndFldCap
			// 
			this.lblCtntBndFldCap.AutoSize = true;
			this.lblCtntBndFldCap.Location = new System.Drawing.Point(21, 229);
			this.lblCtntBndFldCap.Name = "lblCtntBndFldCap";
			this.lblCtntBndFldCap.Size = new System.Drawing.Size(63, 13);
			this.lblCtntBndFldCap.TabIndex = 14;
			this.lblCtntBndFldCap.Text = "Bound field:";
			// 
			// rbCntDatabrd
			// 
			this.rbCntDatabrd.AutoSize = true;
			this.rbCntDatabrd.Location = new System.Drawing.Point(7, 202);
			this.rbCntDatabrd.Name = "rbCntDatabrd";
			this.rbCntDatabrd.Size = new System.Drawing.Size(84, 17);
			this.rbCntDatabrd.TabIndex = 13;
			this.rbCntDatabrd.TabStop = true;
			this.rbCntDatabrd.Text = "Data bound:";
			this.rbCntDatabrd.UseVisualStyleBackColor = true;
			this.rbCntDatabrd.CheckedChanged += new System.EventHandler(this.rbCntDatabrd_CheckedChanged);
			// 
			// tbCntInc
			// 
			this.tbCntInc.Location = new System.Drawing.Point(104, 163);
			this.tbCntInc.Name = "tbCntInc";
			this.tbCntInc.Size = new System.Drawing.Size(54, 20);
			this.tbCntInc.TabIndex = 7;
			this.tbCntInc.TextChanged += new System.EventHandler(this.tbCntInc_TextChanged);
			// 
			// lblCtntIncByCap
			// 
			this.lblCtntIncByCap.AutoSize = true;
			this.lblCtntIncByCap.Location = new System.Drawing.Point(21, 167);
			this.lblCtntIncByCap.Name = "lblCtntIncByCap";
			this.lblCtntIncByCap.Size = new System.Drawing.Size(70, 13);
			this.lblCtntIncByCap.TabIndex = 6;
			this.lblCtntIncByCap.Text = "increment by:";
			// 
			// tbCntStart
			// 
			this.tbCntStart.Location = new System.Drawing.Point(104, 142);
			this.tbCntStart.Name = "tbCntStart";
			this.tbCntStart.Size = new System.Drawing.Size(54, 20);
			this.tbCntStart.TabIndex = 5;
			this.tbCntStart.TextChanged += new System.EventHandler(this.tbCntStart_TextChanged);
			// 
			// lblCtntStartCap
			// 
			this.lblCtntStartCap.AutoSize = true;
			this.lblCtntStartCap.Location = new System.Drawing.Point(21, 145);
			this.lblCtntStartCap.Name = "lblCtntStartCap";
			this.lblCtntStartCap.Size = new System.Drawing.Size(58, 13);
			this.lblCtntStartCap.TabIndex = 4;
			this.lblCtntStartCap.Text = "Starting at:";
			// 
			// rbCntCount
			// 
			this.rbCntCount.AutoSize = true;
			this.rbCntCount.Location = new System.Drawing.Point(7, 123);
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
			this.tbCntContent.Size = new System.Drawing.Size(198, 68);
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
			// tpType
			// 
			this.tpType.Controls.Add(this.grbTypeRot);
			this.tpType.Controls.Add(this.chkShowChecksum);
			this.tpType.Controls.Add(this.chkShowText);
			this.tpType.Controls.Add(this.label2);
			this.tpType.Controls.Add(this.lblSybSuggs);
			this.tpType.Location = new System.Drawing.Point(4, 25);
			this.tpType.Name = "tpType";
			this.tpType.Size = new System.Drawing.Size(241, 452);
			this.tpType.TabIndex = 3;
			this.tpType.Text = "Type";
			this.tpType.UseVisualStyleBackColor = true;
			// 
			// grbTypeRot
			// 
			this.grbTypeRot.Controls.Add(this.rbRotate270);
			this.grbTypeRot.Controls.Add(this.rbRotate180);
			this.grbTypeRot.Controls.Add(this.rbRotate90);
			this.grbTypeRot.Controls.Add(this.rbRotate0);
			this.grbTypeRot.Location = new System.Drawing.Point(6, 78);
			this.grbTypeRot.Name = "grbTypeRot";
			this.grbTypeRot.Size = new System.Drawing.Size(228, 49);
			this.grbTypeRot.TabIndex = 30;
			this.grbTypeRot.TabStop = false;
			this.grbTypeRot.Text = "Rotation (degree)";
			// 
			// rbRotate270
			// 
			this.rbRotate270.AutoSize = true;
			this.rbRotate270.Location = new System.Drawing.Point(169, 19);
			this.rbRotate270.Name = "rbRotate270";
			this.rbRotate270.Size = new System.Drawing.Size(43, 17);
			this.rbRotate270.TabIndex = 3;
			this.rbRotate270.TabStop = true;
			this.rbRotate270.Text = "270";
			this.rbRotate270.UseVisualStyleBackColor = true;
			this.rbRotate270.CheckedChanged += new System.EventHandler(this.rbRotate270_CheckedChanged);
			// 
			// rbRotate180
			// 
			this.rbRotate180.AutoSize = true;
			this.rbRotate180.Location = new System.Drawing.Point(113, 19);
			this.rbRotate180.Name = "rbRotate180";
			this.rbRotate180.Size = new System.Drawing.Size(43, 17);
			this.rbRotate180.TabIndex = 2;
			this.rbRotate180.TabStop = true;
			this.rbRotate180.Text = "180";
			this.rbRotate180.UseVisualStyleBackColor = true;
			this.rbRotate180.CheckedChanged += new System.EventHandler(this.rbRotate180_CheckedChanged);
			// 
			// rbRotate90
			// 
			this.rbRotate90.AutoSize = true;
			this.rbRotate90.Location = new System.Drawing.Point(60, 19);
			this.rbRotate90.Name = "rbRotate90";
			this.rbRotate90.Size = new System.Drawing.Size(37, 17);
			this.rbRotate90.TabIndex = 1;
			this.rbRotate90.TabStop = true;
			this.rbRotate90.Text = "90";
			this.rbRotate90.UseVisualStyleBackColor = true;
			this.rbRotate90.CheckedChanged += new System.EventHandler(this.rbRotate90_CheckedChanged);
			// 
			// rbRotate0
			// 
			this.rbRotate0.AutoSize = true;
			this.rbRotate0.Location = new System.Drawing.Point(6, 19);
			this.rbRotate0.Name = "rbRotate0";
			this.rbRotate0.Size = new System.Drawing.Size(31, 17);
			this.rbRotate0.TabIndex = 0;
			this.rbRotate0.TabStop = true;
			this.rbRotate0.Text = "0";
			this.rbRotate0.UseVisualStyleBackColor = true;
			this.rbRotate0.CheckedChanged += new System.EventHandler(this.rbRotate0_CheckedChanged);
			// 
			// chkShowChecksum
			// 
			this.chkShowChecksum.AutoSize = true;
			this.chkShowChecksum.Location = new System.Drawing.Point(6, 39);
			this.chkShowChecksum.Name = "chkShowChecksum";
			this.chkShowChecksum.Size = new System.Drawing.Size(105, 17);
			this.chkShowChecksum.TabIndex = 16;
			this.chkShowChecksum.Text = "Show checksum";
			this.chkShowChecksum.UseVisualStyleBackColor = true;
			this.chkShowChecksum.CheckedChanged += new System.EventHandler(this.chkShowChecksum_CheckedChanged);
			// 
			// chkShowText
			// 
			this.chkShowText.AutoSize = true;
			this.chkShowText.Checked = true;
			this.chkShowText.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkShowText.Location = new System.Drawing.Point(6, 16);
			this.chkShowText.Name = "chkShowText";
			this.chkShowText.Size = new System.Drawing.Size(73, 17);
			this.chkShowText.TabIndex = 15;
			this.chkShowText.Text = "Show text";
			this.chkShowText.UseVisualStyleBackColor = true;
			this.chkShowText.CheckedChanged += new System.EventHandler(this.chkShowText_CheckedChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(3, 177);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(235, 128);
			this.label2.TabIndex = 14;
			this.label2.Text = resources.GetString("label2.Text");
			// 
			// lblSybSuggs
			// 
			this.lblSybSuggs.AutoSize = true;
			this.lblSybSuggs.Location = new System.Drawing.Point(3, 157);
			this.lblSybSuggs.Name = "lblSybSuggs";
			this.lblSybSuggs.Size = new System.Drawing.Size(123, 13);
			this.lblSybSuggs.TabIndex = 13;
			this.lblSybSuggs.Text = "Symbologies suggestion:";
			// 
			// lblTitle
			// 
			this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(-3, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(252, 18);
			this.lblTitle.TabIndex = 4;
			this.lblTitle.Text = "Barcode";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblMsg
			// 
			this.lblMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lblMsg.ForeColor = System.Drawing.Color.Red;
			this.lblMsg.Location = new System.Drawing.Point(3, 501);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new System.Drawing.Size(243, 27);
			this.lblMsg.TabIndex = 5;
			this.lblMsg.Text = "[lblMsg]";
			this.lblMsg.Visible = false;
			// 
			// tmrMsg
			// 
			this.tmrMsg.Interval = 5000;
			this.tmrMsg.Tick += new System.EventHandler(this.tmrMsg_Tick);
			// 
			// uctPropWndBarcode
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblMsg);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.tabControl1);
			this.Name = MODULE_NAME;
			this.Size = new System.Drawing.Size(249, 532);
			this.Load += new System.EventHandler(this.uctPropWndBarcode_Load);
			this.tabControl1.ResumeLayout(false);
			this.tpGeneral.ResumeLayout(false);
			this.tpGeneral.PerformLayout();
			this.grbGenExt.ResumeLayout(false);
			this.grbGenExt.PerformLayout();
			this.grpGenSize.ResumeLayout(false);
			this.grpGenSize.PerformLayout();
			this.tpContent.ResumeLayout(false);
			this.grbCtntDispCap.ResumeLayout(false);
			this.grbCtntDispCap.PerformLayout();
			this.tpType.ResumeLayout(false);
			this.tpType.PerformLayout();
			this.grbTypeRot.ResumeLayout(false);
			this.grbTypeRot.PerformLayout();
			this.ResumeLayout(false);

		}

		public uctPropWndBarcode()
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			InitializeComponent();
		}

		/// <summary>
		/// Reapplies localized texts, then opens the Content tab (index 1). Through
		/// tabControl1_SelectedIndexChanged this also stores 1 as the object's last tab. Finally it
		/// reveals the EOP field controls that the designer hides.
		/// </summary>
		public override void OnActivated()
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			clsSysMgr._cResMgr.ChangeUICulture(this);
			tabControl1.SelectedIndex = 1;
			lblEopFieldCap.Visible = true;
			tbEopField.Visible = true;
		}

		/// <summary>
		/// Rebuilds only the bound-field list and the data-bound availability; every other control
		/// keeps its value.
		/// </summary>
		public override void OnRefreshWindow()
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);

			clsGoBarcode cGo = ((clsGoBarcode) _cGoBelong);
			SetupContentTypeGroup(cGo);
		}

		/// <summary>
		/// Returns tabControl1 itself, so a tab chosen from outside also runs
		/// tabControl1_SelectedIndexChanged.
		/// </summary>
		public override TabControl GetDisplayingTabControl()
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + "()");
			return tabControl1;
		}

		/// <summary>
		/// Fills the symbology list and selects the entry that matches eSymb. Each entry pairs a
		/// caption, the library's Symbology value and a description that lblBcDspt shows. The combo
		/// is sorted, so the order of these Add calls does not decide the displayed order. Items
		/// are appended without clearing, so the list is expected to start empty.
		/// </summary>
		private void InitBarcodeCombobox(Symbology eSymb)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-EAN-13", Symbology.EAN13, "European Article Number 13, EAN-13 Supplement 5/Five-digit Add-On, EAN-13 Supplement 2/Two-digit Add-On, EAN-13+5, EAN-13+2, EAN13, EAN13+5, EAN13+2, UPC-13, GTIN-13, GS1-13"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-Codabar", Symbology.Codabar, "ABC Codabar, CodaBar, USD-4, NW-7, Code 2 of 7, Monarch, Code-27, Ames code, Rationalized Codabar, 2 of 7 Code, ANSI/AIM Codabar, Uniform Symbology Specification Codabar, USS Codabar"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-Code11", Symbology.Code11, "Code11, USD-8, USD8"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-Code16k", Symbology.Code16K, "Code16K"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-Code39", Symbology.Code39, "ANSI/AIM Code 39, ANSI/AIM Code 39, Uniform Symbology Specification Code 39, USS Code 39, USS 39, Code 3/9, Code 3 of 9, USD-3, LOGMARS, Alpha39, Code 39 Extended, and Code 39 Full ASCII"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-Code93", Symbology.Code93, "ANSI/AIM Code 93, ANSI/AIM Code 93, Uniform Symbology Specification Code 93, USS Code 93, USS 93, Code 9/3, USS-93, USD-3, Code 93 Extended, and Code 93 Full ASCII"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-Code128", Symbology.Code128, "ANSI/AIM 128, ANSI/AIM Code 128, USS Code 128, Uniform Symbology Specification Code 128, Code 128 Code Set A, Code 128 Code Set B, Code 128 Code Set C, Code 128A, Code 128B, Code 128C"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-EAN-8", Symbology.EAN8, "European Article Number 8, EAN-8 Supplement 5/Five-digit Add-On, EAN-8 Supplement 2/Two-digit Add-On, EAN-8+5, EAN-8+2, EAN8, EAN8+5, EAN13+2, UPC-8, GTIN-8, GS1-8"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-Industrial2of5", Symbology.Industrial2Of5, "2 of 5 Industrial, 2/5 Industrial, 2 of 5 Standard, Standard 2 of 5, 2/5 Standard, Code 2/5, 2 of 5, C 2 of 5"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-Interleaved2of5", Symbology.Interleaved2Of5, "ANSI/AIM ITF 25, ANSI/AIM I-2/5, Uniform Symbology Specification ITF, USS ITF 2/5, ITF, I-2/5, 2 of 5 Interleaved, 2/5 Interleaved"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-ISBN", Symbology.ISBN, "International Standard Book Number, Bookland EAN, ISBN-13, ISBN-10, ISBN+5, ISBN+2, ISBN Supplement 5/Five-digit Add-On, ISBN Supplement 2/Two-digit Add-On"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-Msi", Symbology.Msi, "MSI/Plessey, Modified Plessey"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-USPS Planet", Symbology.PlanetCode, "USPS PLANET Barcode, USPS Confirm Service Barcode"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-USPS Postnet", Symbology.PostNet, "USPS POSTNET Barcode, USPS POSTal Numeric Encoding Technique Barcode, Delivery Point Barcode (DPBC), Postnet 3 of 5"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-UccEan128", Symbology.UCCEAN128, "EAN-128, UCC-128, USS-128, GS1-128, UCC.EAN-128, GTIN-128"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-UPC-A", Symbology.UPCA, "Universal Product Code version A, UPC-A Supplement 5/Five-digit Add-On, UPC-A Supplement 2/Two-digit Add-On, UPC-A+5, UPC-A+2, UPC Code, UPC Symbol, GTIN-12, GS1-12"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-UPC-E", Symbology.UPCE, "Universal Product Code version E, UPC-E Supplement 5/Five-digit Add-On, UPC-E Supplement 2/Two-digit Add-On, UPC-E+5, UPC-E+2, UPC-E0, E0, UPC-E1, E1, GTIN-12 with ralnezo 0, GS1-12"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-UspsOneCode4CB", Symbology.USPSOneCode, "OneCode 4CB, USPS 4CB, 4-CB, 4-State Customer Barcode, USPS OneCode Solution Barcode"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-RoyalMail", Symbology.RoyalMail, "RM4SCC, RoyalMail4SCC, British Royal Mail 4-State Customer Code and Royal Mail Barcode"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-RoyalTpgPostKix", Symbology.KIX, "Kix Barcode, Klantenindex (client index) Barcode, Dutch KIX 4-State Bar Code, Dutch KIX, TPG KIX, and TPGPOST KIX"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-Sscc18", Symbology.SSCC18, "UPC-128 Shipping Container Code, Code 128 UPC Shipping Container Code, Serial Shipping Container Code, UCC-128, EAN-18, NVE (Nummer der Versandeinheit)"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-PZN", Symbology.PZN, "Pharma-Zentral-Nummer, Pharmazentralnummer, Code PZN, CodePZN"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-USPS Tray Label", Symbology.IMBLabel, "USPS 25 Tray label"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-USPS Sack Label", Symbology.Imb, "USPS 25 Sack label"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-EAN-Velocity", Symbology.VelocityCode, "Velocity Barcode"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-JAN-8", Symbology.JAN8, "Japanese Article Number 8, JAN-8 Supplement 5/Five-digit Add-On, JAN-8 Supplement 2/Two-digit Add-On, JAN-8+5, JAN-8+2, JAN8, JAN8+5, JAN8+2"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-JAN-13", Symbology.JAN13, "Japanese Article Number 13, JAN-13 Supplement 5/Five-digit Add-On, JAN-13 Supplement 2/Two-digit Add-On, JAN-13+5, JAN-13+2, JAN13, JAN13+5, JAN13+2"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-OPC", Symbology.OPC, "Optical Product Code, VCA Barcode, VCA OPC, Vision Council of America OPC Barcode"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-EAN-99", Symbology.EAN99, "European Article Number 99, EAN-99 Supplement 5/Five-digit Add-On, EAN-99 Supplement 2/Two-digit Add-On, EAN-99+5, EAN-99+2, EAN99, EAN99+5, EAN99+2, GTIN-99, GS1-99, Coupon Barcode"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-ITF-14", Symbology.ITF14, "UPC Shipping Container Symbol ITF-14, ITF14, Case Code, UPC Case Code, EAN/UCC-14, EAN-14, UCC-14, DUN-14, GTIN-14"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-Scc14", Symbology.SCC14, "Shipping Container Code, EAN/UCC 14, DUN-14, EAN-14, UCC-14, UPC Case Code, UPC Shipping Container Code, Distribution Unit Number 14, SCC14, DUN14, EAN14, UCC14, EAN/UCC-14, Despatch Unit Number 14, GTIN-14"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-Issn", Symbology.ISSN, "International Standard Serial Number, ISSN-13, ISSN-10, ISSN+5, ISSN+2, ISSN Supplement 5/Five-digit Add-On, ISSN Supplement 2/Two-digit Add-On"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-Ismn", Symbology.ISMN, "International Standard Music Number, ISMN-13, ISMN-10, ISMN+5, ISMN+2, ISMN Supplement 5/Five-digit Add-On, ISMN Supplement 2/Two-digit Add-On, ISO 10957"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-NumlyNumber", Symbology.NumlyNumber, "ESN, Electronic Serial Number, Electronic Standard Book Number, ESBN"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-Pharmacode", Symbology.PharmacodeOneTrack, "Pharmacode Laetus, Pharmaceutical Binary Code"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-Semacode", Symbology.Semacode, "URL Barcode, Semacode Tag"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-Code32", Symbology.Code32, "Italian Pharmacode, IMH, Codice 32 Pharmacode, Codice Farmaceutico Italiano, Radix 32 Barcode"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-UspsPicUccEan128", Symbology.UspsPicUCCEAN128, "USPS Package Identification Code, USPS Confirmation Services Tracking Number Barcode"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-FedExGround96", Symbology.FedExGround96, "FedEx 96 Barcode, FedEx Ground 96 UCC/EAN-128, 96 Barcode"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-HibcLic39", Symbology.HIBCLic39, "HIBCC LIC, HIBC Labeler Identification Code, HIBC Supplier Labeling Standard Barcode, HIBC SLS Barcode, HIBC LIC Primary Data Structure, HIBC LIC Secondary Data Structure, HIBC Code 39, HIBC PCN Barcode, HIBC Universal Product Number, HIBC UPN Barcode, Health Industry Bar Code, Health Industry Business Communications Council Barcode"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-EanUpcAddOn2", Symbology.UPCEANADDON2, "EAN Supplement 2/Two-digit Add-On, EAN+2, UPC Supplement 2/Two-digit Add-On, UPC+2"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-EanUpcAddOn5", Symbology.UPCEANADDON5, "EAN Supplement 5/Five-digit Add-On, EAN+5, UPC Supplement 5/Five-digit Add-On, UPC+5"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-GS1DataBar14Stacked", Symbology.RSS14Stacked, "RSS 14 Stacked, Reduced Space Symbology 14 Stacked, GS1 DataBar Stacked"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-RSS 14", Symbology.RSS14, "RSS 14, Reduced Space Symbology 14, GS1 DataBar Omnidirectional"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-Matrix2of5", Symbology.Matrix2Of5, "2 of 5 Matrix, 2/5 Matrix"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-IATA2of5", Symbology.IATA2Of5, "International Air Transport Assosiation 2 of 5"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("1D-GS1DataBar14", Symbology.GS1DataBar14, "GS1 DataBar Omnidirectional, RSS14, Reduced Space Symbology 14"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("2D-MaxiCode", Symbology.MaxiCode, "UPS MaxiCode, Maxi Code, United Parcel Service MaxiCode"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("2D-DataMatrix", Symbology.DataMatrix, "Data Matrix, ECC200"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("2D-QR Code", Symbology.QR, "Quick Response Code, JIS X 0510, ISO/IEC18004"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("2D-PDF417", Symbology.PDF417, "Portable Data File 417, PDF 417, PDF417 Truncated"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("2D-MicroPDF417", Symbology.PDF417Micro, "Micro Portable Data File 417, Micro PDF 417, MicroPDF417"));
			cbBcSymb.Items.Add(new clsBarcodeSymbology("2D-AztecCode", Symbology.AztecCode, "Aztec Barcode, ANSI/AIM BC13 ITS/97/002"));
			
			// Display preference for symbology
			foreach (clsBarcodeSymbology c in cbBcSymb.Items)
			{
				// The first item whose Symbology equals eSymb is chosen; if none matches, nothing
				// is selected here.
				if (c.Symbology == eSymb)
				{
					// Setting SelectedItem raises cbBcSymb_SelectedIndexChanged. That handler
					// writes the symbology into the object, rebuilds the image and shows the
					// description.
					cbBcSymb.SelectedItem = c;
					break;
				}
			}
		}

		private void uctPropWndBarcode_Load(object sender, EventArgs e)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			// Name was set to MODULE_NAME in InitializeComponent, so the entry is logged as
			// uctPropWndBarcode.
			oLog.FormEntry(this.Name);
		}

		/// <summary>
		/// Binds the panel to a barcode object and copies its state into the controls while layout
		/// is suspended. Whenever an assignment below changes a control's value, that control's
		/// handler runs and writes the same value back into the object.
		/// </summary>
		public override void SetGraphicObject(clsGoBase cGo)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			this.SuspendLayout();
			
			base.SetGraphicObject(cGo);

			clsGoBarcode cGoB = ((clsGoBarcode)_cGoBelong);
			// This runs before ContentType is read below. When the data source isn't ready, it
			// checks Static, and that radio's handler stores BC_STATIC in the object, so a
			// data-bound barcode then loads as static.
			SetupContentTypeGroup(cGoB);
			InitBarcodeCombobox(cGoB.Symbology);

			// The format #0.0# shows at least one and at most two decimals: 3 shows as 3.0, 0.5 as
			// 0.5 and 12.346 as 12.35. If the text passes IsValidFloat, the TextChanged handler
			// writes the rounded value back into the object.
			tbGenLeft.Text = cGoB.X.ToString("#0.0#");
			tbGenTop.Text = cGoB.Y.ToString("#0.0#");
			tbGenWidth.Text = cGoB.Width.ToString("#0.0#");
			tbGenHeight.Text = cGoB.Height.ToString("#0.0#");
			ckGenNonprt.Checked = cGoB.IsNonPrinting;
			ckGenLck.Checked = cGoB.IsLocLocked;
			tbCntContent.Text = cGoB.TextContent;
			tbEopField.Text = cGoB.EopFieldName;

			// A ContentType outside these three values leaves the content radios as they were.
			if (cGoB.ContentType == BarCtType.BC_STATIC)
			{
				rbCntStatic.Checked = true;
				tbCntContent.Enabled = true;
				tbCntStart.Enabled = false;
				tbCntInc.Enabled = false;
			}
			else if (cGoB.ContentType == BarCtType.BC_COUNTER)
			{
				rbCntCount.Checked = true;
				tbCntContent.Enabled = false;
				tbCntStart.Enabled = true;
				tbCntInc.Enabled = true;
				// The counter boxes are filled only here. For other content types they keep their
				// earlier text, and VerifyEntries checks them only once Counter is chosen.
				tbCntStart.Text = cGoB.CounterStart.ToString();
				tbCntInc.Text = cGoB.CounterIncrement.ToString();
			}
			else if (cGoB.ContentType == BarCtType.BC_DATABOUND)
			{
				rbCntStatic.Checked = false;
				rbCntCount.Checked = false;
				// Checking this radio also clears the other two in the same group box, and both
				// this radio and each one it clears run their handlers.
				rbCntDatabrd.Checked = true;
				tbCntContent.Enabled = false;
				tbCntContent.Enabled = false;
				tbCntStart.Enabled = false;
				tbCntInc.Enabled = false;

				cbBoundField.Enabled = true;
				// On a drop-down list, setting Text selects the item with that text if the list
				// has one. That raises cbBoundField_SelectedIndexChanged, which stores the name
				// back.
				cbBoundField.Text = cGoB.BoundField;
			}

			// An angle other than 0, 90, 180 or 270, such as 45, checks no radio here.
			if (cGoB.RotateAngle == 0)
			{
				rbRotate0.Checked = true;
			}
			else if (cGoB.RotateAngle == 90)
			{
				rbRotate90.Checked = true;
			}
			else if (cGoB.RotateAngle == 180)
			{
				rbRotate180.Checked = true;
			}
			else if (cGoB.RotateAngle == 270)
			{
				rbRotate270.Checked = true;
			}

			// Reads the selection made by InitBarcodeCombobox back into the object.
			clsBarcodeSymbology cSymb = (clsBarcodeSymbology)cbBcSymb.SelectedItem;
			cGoB.Symbology = cSymb.Symbology;
			// The values as opened. The handlers move them on to each valid choice, and
			// btnApply_Click rolls an invalid barcode back to them.
			_eOldSymb = cGoB.Symbology;
			_sOldContent = cGoB.TextContent;

			// The designer starts chkShowText checked, so its handler fires here only when
			// ShowText is false. chkShowChecksum starts unchecked, so its handler fires only when
			// ShowChecksum is true.
			chkShowText.Checked = cGoB.ShowText;
			chkShowChecksum.Checked = cGoB.ShowChecksum;

			this.ResumeLayout();
			// Refreshes the object once, with every value loaded.
			cGoB.OnPropertiesChanged();
		}

		/// <summary>
		/// Init enable status of content type radio buttons.
		/// </summary>
		private void SetupContentTypeGroup(clsGoBarcode cGo)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);

			// Enable "Data bound" set if only database is configured
			rbCntDatabrd.Enabled = clsSysMgr.DatabaseMode != DatabaseMode.None;
			// With no database, only the radio is disabled and the bound-field list is left as it
			// was.
			if (clsSysMgr.DatabaseMode == DatabaseMode.None) return;

			if (clsSysMgr.DatabaseMode == DatabaseMode.OnlineEOP)
			{
				// If the OnlineEOP connection is not ready, assume "Static Content" mode
				if (clsSysMgr.EopDatabase.IsConnected)
				{
					cbBoundField.Items.Clear();
					string sDb;
					// Each row of ColumnDataTable describes one column by ColName and ColType.
					// Only String, Numeric and Enum columns are offered, and the cast expects
					// ColType to hold a string.
					foreach (DataRow r in clsSysMgr.EopDatabase.ColumnDataTable.Rows)
					{
						sDb = (string)r["ColType"];
						if (sDb == "String" || sDb == "Numeric" || sDb == "Enum")
						{
							cbBoundField.Items.Add(r["ColName"]);
						}
					}
				}
				else
				{
					// Checking Static runs rbCntStatic_CheckedChanged, which stores BC_STATIC in
					// the object; the bound-field list keeps any items it already had.
					rbCntStatic.Checked = true;
					return;
				}
			}
			else if (clsSysMgr.DatabaseMode == DatabaseMode.ExcelCAP)
			{
				// If the Excel datatable is null (the user doesn't select yet), assume "Static Content" mode
				if (clsSysMgr.ExcelDataTable != null)
				{
					cbBoundField.Items.Clear();
					foreach (DataColumn c in clsSysMgr.ExcelDataTable.Columns)
					{
						// Every Excel column is offered, whatever its type.
						cbBoundField.Items.Add(c.ColumnName);
					}
				}
				else
				{
					rbCntStatic.Checked = true;
					return;
				}
			}
			else if (clsSysMgr.DatabaseMode == DatabaseMode.LocalAddrRec)
			{
				if (clsSysMgr.LocalAddressRec != null)
				{
					cbBoundField.Items.Clear();
					// This is a fixed list of eleven captions, and the chosen caption is the text
					// that cbBoundField_SelectedIndexChanged stores in BoundField.
					cbBoundField.Items.Add("Company Name");
					cbBoundField.Items.Add("Customer Name 1");
					cbBoundField.Items.Add("Customer Name 2");
					cbBoundField.Items.Add("Address 1");
					cbBoundField.Items.Add("Address 2");
					cbBoundField.Items.Add("Address 3");
					cbBoundField.Items.Add("Mobile");
					cbBoundField.Items.Add("Tel");
					cbBoundField.Items.Add("Email");
					cbBoundField.Items.Add("Fax");
					cbBoundField.Items.Add("Web");
				}
				else
				{
					rbCntStatic.Checked = true;
					return;
				}
			}
			else
			{
				// A new DatabaseMode value needs its own branch here, or binding any barcode
				// object throws.
				throw new NotImplementedException("Unhandled database mode!");
			}
		}

		/// <summary>
		/// Validates all entries and writes every control into the object in one pass. It then
		/// checks the rebuilt barcode and, if it is invalid, restores the last accepted symbology
		/// and static text.
		/// </summary>
		private void btnApply_Click(object sender, EventArgs e)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);

			clsDpPage cPage = clsSysMgr._cCurDocument.CurrentWorkingPage;
			clsDpPaper cPaper = cPage.Paper;
			clsDpWorkspace cDpWs = cPage.CurrentWorkspace;
			Control ctrlFailed;

			// If the input if invalid
			if (! VerifyEntries(out ctrlFailed))
			{
				// Focus moves to the first box that failed, in the order VerifyEntries checks
				// them.
				ctrlFailed.Focus();
				MessageBox.Show(clsSysMgr._cResMgr.GetProgramString("S0040"), "DigiPrint3", MessageBoxButtons.OK, MessageBoxIcon.Error);				
				return;
			}

			// If the input valid
			_cGoBelong.X = Convert.ToSingle(tbGenLeft.Text);
			_cGoBelong.Y = Convert.ToSingle(tbGenTop.Text);
			_cGoBelong.Width = Convert.ToSingle(tbGenWidth.Text);
			_cGoBelong.Height = Convert.ToSingle(tbGenHeight.Text);
			_cGoBelong.IsNonPrinting = ckGenNonprt.Checked;
			_cGoBelong.IsLocLocked = ckGenLck.Checked;
			_cGoBelong.EopFieldName = tbEopField.Text;

			clsGoBarcode cGoB = (clsGoBarcode)_cGoBelong;
			// The handlers have written each choice into the object already, so an invalid barcode
			// is rolled back below to the values as opened or last valid. Only the symbology and,
			// for static content, the text are restored. Geometry, flags, rotation and counter
			// values keep their new values.
			Symbology eOldSymb = _eOldSymb;
			String sOldContent = _sOldContent;

			cGoB.ShowText = chkShowText.Checked;

			// Data-bound content has no branch here. Its field is stored by
			// cbBoundField_SelectedIndexChanged when chosen, and its ContentType by the radio
			// handlers.
			if (rbCntStatic.Checked)
			{
				cGoB.ContentType = BarCtType.BC_STATIC;
				cGoB.TextContent = tbCntContent.Text;
			}
			else if (rbCntCount.Checked)
			{
				cGoB.ContentType = BarCtType.BC_COUNTER;
				// VerifyEntries checked these two boxes under the same condition as this branch,
				// Counter being checked.
				cGoB.CounterStart = Convert.ToInt32(tbCntStart.Text);
				cGoB.CounterIncrement = Convert.ToInt32(tbCntInc.Text);
			}

			// The stored angle comes from whichever radio is checked now, whatever the rotation
			// handlers wrote earlier.
			if (rbRotate0.Checked)
			{
				cGoB.RotateAngle = 0;
			}
			else if (rbRotate90.Checked)
			{
				cGoB.RotateAngle = 90;
			}
			else if (rbRotate180.Checked)
			{
				cGoB.RotateAngle = 180;
			}
			else if (rbRotate270.Checked)
			{
				cGoB.RotateAngle = 270;
			}

			clsBarcodeSymbology cBcSymb = (clsBarcodeSymbology)cbBcSymb.SelectedItem;			
			cGoB.Symbology = cBcSymb.Symbology;

			cGoB.OnPropertiesChanged();

			// If the barcode is invalid, notify and revert the settings
			if (cGoB.IsBarcodeValid)
			{
				// A valid result also cancels any error message still showing.
				tmrMsg.Stop();
				lblMsg.Visible = false;
			}
			else
			{
				// The message appears before the rollback, so it stays up while the controls are
				// restored.
				ShowErrorMessage(clsSysMgr._cResMgr.GetProgramString("S0067"));

				// Revert symbology
				cGoB.Symbology = eOldSymb;
				foreach (clsBarcodeSymbology c in cbBcSymb.Items)
				{
					if (c.Symbology == eOldSymb)
					{
						// This selection raises cbBcSymb_SelectedIndexChanged, which rebuilds the
						// image with the old symbology and shows its description.
						cbBcSymb.SelectedItem = c;
						break;
					}
				}

				// Revert content
				if (cGoB.ContentType == BarCtType.BC_STATIC)
				{
					// Assigning the text runs tbCntContent_TextChanged, which stores it and
					// rebuilds the image; the next line then sets the same value again.
					tbCntContent.Text = sOldContent;
					cGoB.TextContent = sOldContent;
				}

				cGoB.OnPropertiesChanged();				
			}
			
			// Repaints the drawn object on the current page whether or not the rollback ran.
			cDpWs.CurrentDocumentWindow.CurrentPage.CurrentObjectDraw.Invalidate();
		}

		/// <summary>
		/// Shows the message and starts the timer, then undoes the last edit of ctrl. Undo changes
		/// the text, so the box's TextChanged handler runs again with the restored text, and
		/// ClearUndo stops a second Undo from bringing the bad edit back. For example, typing x
		/// after 12.5 was loaded into Left shows the error and restores 12.5, which the handler
		/// writes to X again.
		/// </summary>
		private void ShowErrorMessage(TextBox ctrl, String sErrMsg)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);			
			lblMsg.Text = sErrMsg;
			lblMsg.Visible = true;
			tmrMsg.Start();
			ctrl.Undo();
			ctrl.ClearUndo();
		}

		/// <summary>
		/// Shows the same message without touching any control; it serves invalid barcodes, where
		/// there is no single box to undo.
		/// </summary>
		private void ShowErrorMessage(String sErrMsg)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			lblMsg.Text = sErrMsg;
			lblMsg.Visible = true;
			tmrMsg.Start();
		}

		/// <summary>
		/// Reloads the geometry after the object moves or resizes elsewhere. Each assignment that
		/// changes a box runs its TextChanged handler, which writes the two-decimal value back: an
		/// X of 10.456 shows as 10.46 and becomes 10.46 in the object.
		/// </summary>
		public override void GraphicObjectLocationUpdated()
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			tbGenLeft.Text = _cGoBelong.X.ToString("#0.0#");
			tbGenTop.Text = _cGoBelong.Y.ToString("#0.0#");
			tbGenWidth.Text = _cGoBelong.Width.ToString("#0.0#");
			tbGenHeight.Text = _cGoBelong.Height.ToString("#0.0#");
		}

		/// <summary>
		/// Verify all entries.
		/// Return true / false along with control to move focus to if verification succeeded / failed
		/// </summary>
		private bool VerifyEntries(out Control cCtrlFailed)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);

			// The base overload checks the four geometry boxes and names the failing one in
			// cCtrlFailed.
			if (!base.VerifyEntries(out cCtrlFailed, tbGenLeft, tbGenTop, tbGenWidth, tbGenHeight))
			{
				return false;
			}

			// Counter start & counter increment
			if (rbCntCount.Checked)
			{
				// Start and increment are checked only when Counter is chosen, because in other
				// modes their text may be empty or stale.
				if (! oUtility.IsValidInteger(tbCntStart.Text))
				{
					cCtrlFailed = tbCntStart;
					return false;
				}
				if (!oUtility.IsValidInteger(tbCntInc.Text))
				{
					cCtrlFailed = tbCntInc;
					return false;
				}
			}

			// On success, cCtrlFailed keeps whatever the base call assigned.
			return true;
		}

		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			// Stores the chosen tab on the object itself, so the choice travels with the object
			// rather than with this panel.
			_cGoBelong.LastPropWndTabIndex = tabControl1.SelectedIndex;
		}

		/// <summary>
		/// Applies the new symbology at once and rebuilds the image so its validity is known now.
		/// The description is shown even for an invalid pick. _eOldSymb moves only on a valid
		/// result, so after an invalid pick the rollback target stays the last good symbology.
		/// </summary>
		private void cbBcSymb_SelectedIndexChanged(object sender, EventArgs e)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			clsGoBarcode cGo = (clsGoBarcode)_cGoBelong;
			clsBarcodeSymbology cBcSymb = (clsBarcodeSymbology)cbBcSymb.SelectedItem;
			cGo.Symbology = cBcSymb.Symbology;
			cGo.CreateBarcodeImage();
			
			if (! cGo.IsBarcodeValid)
			{
				ShowErrorMessage(clsSysMgr._cResMgr.GetProgramString("S0067"));				
			}

			lblBcDspt.Text = cBcSymb.Description;
			if (cGo.IsBarcodeValid) _eOldSymb = cGo.Symbology;
			_cGoBelong.OnPropertiesChanged();
		}

		/// <summary>
		/// Hides the message.
		/// </summary>
		private void tmrMsg_Tick(object sender, EventArgs e)
		{
			lblMsg.Visible = false;
		}

		/// <summary>
		/// Runs on every keystroke. A valid float moves the object at once; any other text is
		/// undone through ShowErrorMessage, which runs this handler again with the restored text.
		/// </summary>
		private void tbGenLeft_TextChanged(object sender, EventArgs e)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			String sLeft = tbGenLeft.Text;
			if (oUtility.IsValidFloat(sLeft))
			{
				_cGoBelong.X = Convert.ToSingle(sLeft);
				_cGoBelong.OnPropertiesChanged();
			}
			else
			{
				ShowErrorMessage(tbGenLeft, clsSysMgr._cResMgr.GetProgramString("S0040") + ": " + sLeft);
			}
		}

		/// <summary>
		/// Same pattern as tbGenLeft_TextChanged, applied to Width.
		/// </summary>
		private void tbGenWidth_TextChanged(object sender, EventArgs e)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			String sWidth = tbGenWidth.Text;
			if (oUtility.IsValidFloat(sWidth))
			{
				_cGoBelong.Width = Convert.ToSingle(sWidth);
				_cGoBelong.OnPropertiesChanged();
			}
			else
			{
				ShowErrorMessage(tbGenWidth, clsSysMgr._cResMgr.GetProgramString("S0040") + ": " + sWidth);
			}
		}

		/// <summary>
		/// Same pattern, applied to Y.
		/// </summary>
		private void tbGenTop_TextChanged(object sender, EventArgs e)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			String sTop = tbGenTop.Text;
			if (oUtility.IsValidFloat(sTop))
			{
				_cGoBelong.Y = Convert.ToSingle(sTop);
				_cGoBelong.OnPropertiesChanged();
			}
			else
			{
				ShowErrorMessage(tbGenTop, clsSysMgr._cResMgr.GetProgramString("S0040") + ": " + sTop);
			}
		}

		/// <summary>
		/// Same pattern, applied to Height.
		/// </summary>
		private void tbGenHeight_TextChanged(object sender, EventArgs e)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			String sHeight = tbGenHeight.Text;
			if (oUtility.IsValidFloat(sHeight))
			{
				_cGoBelong.Height = Convert.ToSingle(sHeight);
				_cGoBelong.OnPropertiesChanged();
			}
			else
			{
				ShowErrorMessage(tbGenHeight, clsSysMgr._cResMgr.GetProgramString("S0040") + ": " + sHeight);
			}
		}
			
		/// <summary>
		/// Stores the flag without calling OnPropertiesChanged, so no refresh is raised here.
		/// </summary>
		private void ckGenNonprt_CheckedChanged(object sender, EventArgs e)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			_cGoBelong.IsNonPrinting = ckGenNonprt.Checked;
		}

		/// <summary>
		/// Like the non-printing flag, the lock is stored without a refresh.
		/// </summary>
		private void ckGenLck_CheckedChanged(object sender, EventArgs e)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			_cGoBelong.IsLocLocked = ckGenLck.Checked;
		}

		/// <summary>
		/// The radio being cleared and the radio being checked both raise CheckedChanged, so
		/// ContentType comes from whichever radio is checked at that moment rather than from the
		/// sender. In this handler the content box is enabled only with Static, while the counter
		/// boxes and the bound-field list are enabled whenever Static is off.
		/// </summary>
		private void rbCntStatic_CheckedChanged(object sender, EventArgs e)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			clsGoBarcode cGo = (clsGoBarcode)_cGoBelong;
			if (rbCntStatic.Checked) cGo.ContentType = BarCtType.BC_STATIC;
			else if (rbCntCount.Checked) cGo.ContentType = BarCtType.BC_COUNTER;
			else if (rbCntDatabrd.Checked) cGo.ContentType = BarCtType.BC_DATABOUND;
			tbCntContent.Enabled = rbCntStatic.Checked;
			tbCntStart.Enabled = ! rbCntStatic.Checked;
			tbCntInc.Enabled = ! rbCntStatic.Checked;
			cbBoundField.Enabled = ! rbCntStatic.Checked;
			_cGoBelong.OnPropertiesChanged();
		}

		/// <summary>
		/// Runs on every keystroke and rebuilds the image so validity is known now. _sOldContent
		/// advances only when the text gives a valid barcode, so if a partly typed value is
		/// rejected by the symbology, the rollback target stays the last accepted text.
		/// </summary>
		private void tbCntContent_TextChanged(object sender, EventArgs e)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			clsGoBarcode cGo = (clsGoBarcode)_cGoBelong;
			cGo.TextContent = tbCntContent.Text;
			cGo.CreateBarcodeImage();
			if (cGo.IsBarcodeValid) _sOldContent = cGo.TextContent;
			_cGoBelong.OnPropertiesChanged();
		}

		/// <summary>
		/// Uses the same ContentType rule. Here the counter boxes follow Counter, and the content
		/// box and the bound-field list follow its opposite.
		/// </summary>
		private void rbCntCount_CheckedChanged(object sender, EventArgs e)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			clsGoBarcode cGo = (clsGoBarcode)_cGoBelong;
			if (rbCntStatic.Checked) cGo.ContentType = BarCtType.BC_STATIC;
			else if (rbCntCount.Checked) cGo.ContentType = BarCtType.BC_COUNTER;
			else if (rbCntDatabrd.Checked) cGo.ContentType = BarCtType.BC_DATABOUND;
			tbCntContent.Enabled = !rbCntCount.Checked;
			tbCntStart.Enabled = rbCntCount.Checked;
			tbCntInc.Enabled = rbCntCount.Checked;
			cbBoundField.Enabled = !rbCntCount.Checked;
			_cGoBelong.OnPropertiesChanged();
		}

		/// <summary>
		/// Uses the same ContentType rule. Here the bound-field list follows Data bound, and the
		/// content and counter boxes follow its opposite.
		/// </summary>
		private void rbCntDatabrd_CheckedChanged(object sender, EventArgs e)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			clsGoBarcode cGo = (clsGoBarcode)_cGoBelong;
			if (rbCntStatic.Checked) cGo.ContentType = BarCtType.BC_STATIC;
			else if (rbCntCount.Checked) cGo.ContentType = BarCtType.BC_COUNTER;
			else if (rbCntDatabrd.Checked) cGo.ContentType = BarCtType.BC_DATABOUND;
			tbCntContent.Enabled = !rbCntDatabrd.Checked;
			tbCntStart.Enabled = !rbCntDatabrd.Checked;
			tbCntInc.Enabled = !rbCntDatabrd.Checked;
			cbBoundField.Enabled = rbCntDatabrd.Checked;
			_cGoBelong.OnPropertiesChanged();
		}

		/// <summary>
		/// Integer-only counterpart of the geometry handlers; an invalid entry is undone, which
		/// runs this handler again with the restored text.
		/// </summary>
		private void tbCntStart_TextChanged(object sender, EventArgs e)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			clsGoBarcode cGo = (clsGoBarcode)_cGoBelong;
			String sCtCount = tbCntStart.Text;
			if (oUtility.IsValidInteger(sCtCount))
			{
				cGo.CounterStart = Convert.ToInt32(sCtCount);
				_cGoBelong.OnPropertiesChanged();
			}
			else
			{
				ShowErrorMessage(tbCntStart, clsSysMgr._cResMgr.GetProgramString("S0040") + ": " + sCtCount);
			}
		}

		/// <summary>
		/// Same integer check, applied to the counter increment.
		/// </summary>
		private void tbCntInc_TextChanged(object sender, EventArgs e)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			clsGoBarcode cGo = (clsGoBarcode)_cGoBelong;
			String sCtInc = tbCntInc.Text;
			if (oUtility.IsValidInteger(sCtInc))
			{
				cGo.CounterIncrement = Convert.ToInt32(sCtInc);
				_cGoBelong.OnPropertiesChanged();
			}
			else
			{
				ShowErrorMessage(tbCntInc, clsSysMgr._cResMgr.GetProgramString("S0040") + ": " + sCtInc);
			}
		}

		/// <summary>
		/// Stores the selected caption as BoundField; because the combo is a drop-down list, its
		/// text is always one of the listed items.
		/// </summary>
		private void cbBoundField_SelectedIndexChanged(object sender, EventArgs e)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			clsGoBarcode cGo = (clsGoBarcode)_cGoBelong;
			cGo.BoundField = cbBoundField.Text;
			_cGoBelong.OnPropertiesChanged();
		}

		/// <summary>
		/// Rebuilds the image because showing or hiding the text changes the rendered barcode.
		/// </summary>
		private void chkShowText_CheckedChanged(object sender, EventArgs e)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			clsGoBarcode cGo = (clsGoBarcode)_cGoBelong;
			cGo.ShowText = chkShowText.Checked;
			cGo.CreateBarcodeImage();
			_cGoBelong.OnPropertiesChanged();
		}

		/// <summary>
		/// Like the text option, the checksum option rebuilds the image before the refresh.
		/// </summary>
		private void chkShowChecksum_CheckedChanged(object sender, EventArgs e)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			clsGoBarcode cGo = (clsGoBarcode)_cGoBelong;
			cGo.ShowChecksum = chkShowChecksum.Checked;
			cGo.CreateBarcodeImage();
			_cGoBelong.OnPropertiesChanged();
		}

		/// <summary>
		/// Each rotation handler writes its fixed angle and refreshes the object without rebuilding
		/// the image.
		/// </summary>
		private void rbRotate0_CheckedChanged(object sender, EventArgs e)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			clsGoBarcode cGo = (clsGoBarcode)_cGoBelong;
			cGo.RotateAngle = 0;
			_cGoBelong.OnPropertiesChanged();
		}

		private void rbRotate90_CheckedChanged(object sender, EventArgs e)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			clsGoBarcode cGo = (clsGoBarcode)_cGoBelong;
			cGo.RotateAngle = 90;
			_cGoBelong.OnPropertiesChanged();
		}

		private void rbRotate180_CheckedChanged(object sender, EventArgs e)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			clsGoBarcode cGo = (clsGoBarcode)_cGoBelong;
			cGo.RotateAngle = 180;
			_cGoBelong.OnPropertiesChanged();
		}

		private void rbRotate270_CheckedChanged(object sender, EventArgs e)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			clsGoBarcode cGo = (clsGoBarcode)_cGoBelong;
			cGo.RotateAngle = 270;
			_cGoBelong.OnPropertiesChanged();
		}

		/// <summary>
		/// Applied on every keystroke, with no validation.
		/// </summary>
		private void tbEopField_TextChanged(object sender, EventArgs e)
		{
			oLog.Log(MODULE_NAME + MODULE_SEP + MethodBase.GetCurrentMethod().Name + LEFT_BRACE + RIGHT_BRACE);
			_cGoBelong.EopFieldName = tbEopField.Text;
			_cGoBelong.OnPropertiesChanged();
		}

	}
}
