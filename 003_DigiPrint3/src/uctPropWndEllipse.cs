/*
 * A property panel that shows and edits one ellipse graphic object. SetGraphicObject copies the
 * object's position, size, flags, line weight, colours and rotation into the controls. After that,
 * most control events write their change straight back to the same object in _cGoBelong and call
 * OnPropertiesChanged on it. Text boxes are parsed on every change; text that is not a valid float
 * shows a red message and undoes the edit. The handlers cast _cGoBelong to clsGoEllipse, so
 * SetGraphicObject must run before the user touches any control.
 */
using System;
using System.Windows.Forms;

using System.Reflection;

using Mellatec.Routines;

namespace DigiPrint3
{
	/// <summary>
	/// Summary description for uctPropWndEllipse.
	/// </summary>
	public class uctPropWndEllipse : DigiPrint3.uctPropWndBase
	{
		#region MODULE-WIDE VARIABLES.
		/// <summary>
		/// Used as the prefix of every log line and as this control's Name.
		/// </summary>
		private const string MODULE_NAME = "uctPropWndEllipse";
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tpGeneral;
		private System.Windows.Forms.GroupBox grpGenSize;
		private System.Windows.Forms.TabPage tpEllipse;
		private System.Windows.Forms.GroupBox grbGenExt;
		private System.Windows.Forms.CheckBox ckGenLck;
		private System.Windows.Forms.CheckBox ckGenNonprt;
		private System.Windows.Forms.TextBox tbGenHeight;
		private System.Windows.Forms.TextBox tbGenWidth;
		private System.Windows.Forms.Label lblGenHegCap;
		private System.Windows.Forms.Label lblGenWidCap;
		private System.Windows.Forms.TextBox tbGenTop;
		private System.Windows.Forms.TextBox tbGenLeft;
		private System.Windows.Forms.Label lblGenTopCap;
		private System.Windows.Forms.Label lblGenLeftCap;
		private System.Windows.Forms.GroupBox grbBoxProp;
		private System.Windows.Forms.PictureBox picLineClr;
		private System.Windows.Forms.Button btnLineClr;
		private System.Windows.Forms.Label lblBoxLneClrCap;
		private System.Windows.Forms.ComboBox cbLineWeight;
		private System.Windows.Forms.Label lblBoxWegCap;
		/// <summary>
		/// One colour dialog is shared by the line and fill buttons; each button seeds it with its
		/// own current colour before showing it.
		/// </summary>
		private System.Windows.Forms.ColorDialog dlgSelectColor;
		private System.Windows.Forms.PictureBox picFillClr;
		private System.Windows.Forms.Button btnFillClr;
		private System.Windows.Forms.Label lblBoxFilClrCap;
		private System.Windows.Forms.CheckBox ckIsUseFillClr;
		private System.Windows.Forms.CheckBox ckKeepAspect;
        private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.CheckBox ckIsDrawOutline;
		private System.Windows.Forms.GroupBox grbRotation;
		private System.Windows.Forms.Label lblRotAngle;
		private System.Windows.Forms.NumericUpDown nudRotAng;
		/// <summary>
		/// Hides lblMsg after its 5000 ms interval; ShowErrorMessage starts it.
		/// </summary>
		private System.Windows.Forms.Timer tmrMsg;
		private System.Windows.Forms.Label lblMsg;
		#endregion
		#region MODULE-WIDE ROUTINES.
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns tmrMsg, which is created with this.components, so disposing it also
			// disposes the timer.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region WINDOW FORM DESIGNER GENERATED CODE.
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
			this.tpEllipse = new System.Windows.Forms.TabPage();
			this.grbBoxProp = new System.Windows.Forms.GroupBox();
			this.grbRotation = new System.Windows.Forms.GroupBox();
			this.lblRotAngle = new System.Windows.Forms.Label();
			this.nudRotAng = new System.Windows.Forms.NumericUpDown();
			this.ckIsDrawOutline = new System.Windows.Forms.CheckBox();
			this.ckKeepAspect = new System.Windows.Forms.CheckBox();
			this.ckIsUseFillClr = new System.Windows.Forms.CheckBox();
			this.picFillClr = new System.Windows.Forms.PictureBox();
			this.btnFillClr = new System.Windows.Forms.Button();
			this.lblBoxFilClrCap = new System.Windows.Forms.Label();
			this.cbLineWeight = new System.Windows.Forms.ComboBox();
			this.lblBoxWegCap = new System.Windows.Forms.Label();
			this.picLineClr = new System.Windows.Forms.PictureBox();
			this.btnLineClr = new System.Windows.Forms.Button();
			this.lblBoxLneClrCap = new System.Windows.Forms.Label();
			this.dlgSelectColor = new System.Windows.Forms.ColorDialog();
			this.lblTitle = new System.Windows.Forms.Label();
			this.tmrMsg = new System.Windows.Forms.Timer(this.components);
			this.lblMsg = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.tpGeneral.SuspendLayout();
			this.grbGenExt.SuspendLayout();
			this.grpGenSize.SuspendLayout();
			this.tpEllipse.SuspendLayout();
			this.grbBoxProp.SuspendLayout();
			this.grbRotation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudRotAng)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFillClr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picLineClr)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.tabControl1.Controls.Add(this.tpGeneral);
			this.tabControl1.Controls.Add(this.tpEllipse);
			this.tabControl1.Location = new System.Drawing.Point(0, 21);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(249, 332);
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
			this.tpGeneral.Size = new System.Drawing.Size(241, 303);
			this.tpGeneral.TabIndex = 0;
			this.tpGeneral.Text = "General";
			this.tpGeneral.UseVisualStyleBackColor = true;
			// 
			// grbGenExt
			// 
			this.grbGenExt.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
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
			this.grpGenSize.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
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
			// tpEllipse
			// 
			this.tpEllipse.Controls.Add(this.grbBoxProp);
			this.tpEllipse.Location = new System.Drawing.Point(4, 25);
			this.tpEllipse.Name = "tpEllipse";
			this.tpEllipse.Padding = new System.Windows.Forms.Padding(3);
			this.tpEllipse.Size = new System.Drawing.Size(241, 303);
			this.tpEllipse.TabIndex = 1;
			this.tpEllipse.Text = "Ellipse";
			this.tpEllipse.UseVisualStyleBackColor = true;
			// 
			// grbBoxProp
			// 
			this.grbBoxProp.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.grbBoxProp.Controls.Add(this.grbRotation);
			this.grbBoxProp.Controls.Add(this.ckIsDrawOutline);
			this.grbBoxProp.Controls.Add(this.ckKeepAspect);
			this.grbBoxProp.Controls.Add(this.ckIsUseFillClr);
			this.grbBoxProp.Controls.Add(this.picFillClr);
			this.grbBoxProp.Controls.Add(this.btnFillClr);
			this.grbBoxProp.Controls.Add(this.lblBoxFilClrCap);
			this.grbBoxProp.Controls.Add(this.cbLineWeight);
			this.grbBoxProp.Controls.Add(this.lblBoxWegCap);
			this.grbBoxProp.Controls.Add(this.picLineClr);
			this.grbBoxProp.Controls.Add(this.btnLineClr);
			this.grbBoxProp.Controls.Add(this.lblBoxLneClrCap);
			this.grbBoxProp.Location = new System.Drawing.Point(7, 16);
			this.grbBoxProp.Name = "grbBoxProp";
			this.grbBoxProp.Size = new System.Drawing.Size(228, 238);
			this.grbBoxProp.TabIndex = 0;
			this.grbBoxProp.TabStop = false;
			this.grbBoxProp.Text = "Ellipse properties";
			// 
			// grbRotation
			// 
			this.grbRotation.Controls.Add(this.lblRotAngle);
			this.grbRotation.Controls.Add(this.nudRotAng);
			this.grbRotation.Location = new System.Drawing.Point(6, 138);
			this.grbRotation.Name = "grbRotation";
			this.grbRotation.Size = new System.Drawing.Size(216, 61);
			this.grbRotation.TabIndex = 28;
			this.grbRotation.TabStop = false;
			this.grbRotation.Text = "Rotation";
			// 
			// lblRotAngle
			// 
			this.lblRotAngle.AutoSize = true;
			this.lblRotAngle.Location = new System.Drawing.Point(6, 30);
			this.lblRotAngle.Name = "lblRotAngle";
			this.lblRotAngle.Size = new System.Drawing.Size(37, 13);
			this.lblRotAngle.TabIndex = 24;
			this.lblRotAngle.Text = "Angle:";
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
			// ckIsDrawOutline
			// 
			this.ckIsDrawOutline.AutoSize = true;
			this.ckIsDrawOutline.Location = new System.Drawing.Point(133, 33);
            this.ckIsDrawOutline.Name = "ckIsDrawOutline";
            this.ckIsDrawOutline.Size = new System.Drawing.Size(66, 17);
			this.ckIsDrawOutline.TabIndex = 27;
            this.ckIsDrawOutline.Text = "Is drawn";
            this.ckIsDrawOutline.UseVisualStyleBackColor = true;
			this.ckIsDrawOutline.CheckedChanged += new System.EventHandler(this.ckIsDrawOutline_CheckedChanged);
			// 
			// ckKeepAspect
			// 
			this.ckKeepAspect.AutoSize = true;
			this.ckKeepAspect.Location = new System.Drawing.Point(63, 115);
            this.ckKeepAspect.Name = "ckKeepAspect";
            this.ckKeepAspect.Size = new System.Drawing.Size(120, 17);
			this.ckKeepAspect.TabIndex = 26;
			this.ckKeepAspect.Text = "Keep aspect (circle)";
            this.ckKeepAspect.UseVisualStyleBackColor = true;
			this.ckKeepAspect.CheckedChanged += new System.EventHandler(this.ckKeepAspect_CheckedChanged);
			// 
			// ckIsUseFillClr
			// 
			this.ckIsUseFillClr.AutoSize = true;
			this.ckIsUseFillClr.Location = new System.Drawing.Point(133, 61);
            this.ckIsUseFillClr.Name = "ckIsUseFillClr";
            this.ckIsUseFillClr.Size = new System.Drawing.Size(58, 17);
			this.ckIsUseFillClr.TabIndex = 25;
			this.ckIsUseFillClr.Text = "Is filled";
            this.ckIsUseFillClr.UseVisualStyleBackColor = true;
			this.ckIsUseFillClr.CheckedChanged += new System.EventHandler(this.ckIsUseFillClr_CheckedChanged);
			// 
			// picFillClr
			// 
			this.picFillClr.BackColor = System.Drawing.Color.Black;
			this.picFillClr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picFillClr.Location = new System.Drawing.Point(63, 58);
			this.picFillClr.Name = "picFillClr";
			this.picFillClr.Size = new System.Drawing.Size(31, 23);
			this.picFillClr.TabIndex = 24;
			this.picFillClr.TabStop = false;
			// 
			// btnFillClr
			// 
			this.btnFillClr.Location = new System.Drawing.Point(100, 58);
			this.btnFillClr.Name = "btnFillClr";
			this.btnFillClr.Size = new System.Drawing.Size(26, 23);
			this.btnFillClr.TabIndex = 23;
			this.btnFillClr.Text = "...";
			this.btnFillClr.UseVisualStyleBackColor = true;
			this.btnFillClr.Click += new System.EventHandler(this.btnFillClr_Click);
			// 
			// lblBoxFilClrCap
			// 
			this.lblBoxFilClrCap.AutoSize = true;
			this.lblBoxFilClrCap.Location = new System.Drawing.Point(6, 63);
			this.lblBoxFilClrCap.Name = "lblBoxFilClrCap";
            this.lblBoxFilClrCap.Size = new System.Drawing.Size(48, 13);
			this.lblBoxFilClrCap.TabIndex = 22;
			this.lblBoxFilClrCap.Text = "Fill color:";
            // 
			// cbLineWeight
			// 
			this.cbLineWeight.FormattingEnabled = true;
			this.cbLineWeight.Location = new System.Drawing.Point(63, 87);
			this.cbLineWeight.Name = "cbLineWeight";
			this.cbLineWeight.Size = new System.Drawing.Size(56, 21);
			this.cbLineWeight.TabIndex = 21;
			this.cbLineWeight.SelectedIndexChanged += new System.EventHandler(this.cbLineWeight_SelectedIndexChanged);
			// 
			// lblBoxWegCap
			// 
			this.lblBoxWegCap.AutoSize = true;
			this.lblBoxWegCap.Location = new System.Drawing.Point(6, 90);
			this.lblBoxWegCap.Name = "lblBoxWegCap";
            this.lblBoxWegCap.Size = new System.Drawing.Size(44, 13);
			this.lblBoxWegCap.TabIndex = 20;
			this.lblBoxWegCap.Text = "Weight:";
            // 
			// picLineClr
			// 
			this.picLineClr.BackColor = System.Drawing.Color.Black;
			this.picLineClr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picLineClr.Location = new System.Drawing.Point(63, 29);
			this.picLineClr.Name = "picLineClr";
			this.picLineClr.Size = new System.Drawing.Size(31, 23);
			this.picLineClr.TabIndex = 19;
			this.picLineClr.TabStop = false;
			// 
			// btnLineClr
			// 
			this.btnLineClr.Location = new System.Drawing.Point(100, 29);
			this.btnLineClr.Name = "btnLineClr";
			this.btnLineClr.Size = new System.Drawing.Size(26, 23);
			this.btnLineClr.TabIndex = 18;
			this.btnLineClr.Text = "...";
			this.btnLineClr.UseVisualStyleBackColor = true;
			this.btnLineClr.Click += new System.EventHandler(this.btnLineClr_Click);
			// 
			// lblBoxLneClrCap
			// 
			this.lblBoxLneClrCap.AutoSize = true;
			this.lblBoxLneClrCap.Location = new System.Drawing.Point(6, 34);
			this.lblBoxLneClrCap.Name = "lblBoxLneClrCap";
            this.lblBoxLneClrCap.Size = new System.Drawing.Size(56, 13);
			this.lblBoxLneClrCap.TabIndex = 17;
			this.lblBoxLneClrCap.Text = "Line color:";
            // 
			// lblTitle
			// 
			this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(-3, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(252, 18);
			this.lblTitle.TabIndex = 4;
			this.lblTitle.Text = "Ellipse";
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
			this.lblMsg.Location = new System.Drawing.Point(1, 352);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new System.Drawing.Size(244, 31);
			this.lblMsg.TabIndex = 102;
			this.lblMsg.Text = "[lblMsg]";
			this.lblMsg.Visible = false;
			// 
			// uctPropWndEllipse
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblMsg);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.tabControl1);
			this.Name = MODULE_NAME;
			this.Size = new System.Drawing.Size(249, 391);
			this.Load += new System.EventHandler(this.uctPropWndEllipse_Load);
			this.tabControl1.ResumeLayout(false);
			this.tpGeneral.ResumeLayout(false);
			this.grbGenExt.ResumeLayout(false);
			this.grbGenExt.PerformLayout();
			this.grpGenSize.ResumeLayout(false);
			this.grpGenSize.PerformLayout();
			this.tpEllipse.ResumeLayout(false);
			this.grbBoxProp.ResumeLayout(false);
			this.grbBoxProp.PerformLayout();
			this.grbRotation.ResumeLayout(false);
			this.grbRotation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudRotAng)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFillClr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picLineClr)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
		#region CLASS MANAGEMENT ROUTINES.
		/// <summary>
		/// Constructor
		/// </summary>
		public uctPropWndEllipse()
		{
			// Logging happens before InitializeComponent, so no control exists yet at this point.
			oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
			InitializeComponent();
		}

		/// <summary>
		/// Implementation of the corresponding event for the base class.
		/// </summary>
		public override void OnActivated()
		{
			oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
			// Culture resources are applied first, then the second tab (index 1, "Ellipse") is
			// selected. When that changes the index, tabControl1_SelectedIndexChanged records it
			// on the bound object.
			clsSysMgr._cResMgr.ChangeUICulture(this);
			tabControl1.SelectedIndex = 1;
		}
		#endregion
        #region MEMBER ROUTINES - OVERRIDES.
        /// <summary>
        /// Retrieves the tab control for this window.
        /// Implementation of corresponding method for the base class.
        /// </summary>
        public override TabControl GetDisplayingTabControl()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            // The tab control itself is returned, so callers can read or set which page is
            // showing.
            return tabControl1;
        }

        /// <summary>
        /// Implementation of corresponding method for the base class.
        /// </summary>
        public override void SetGraphicObject(clsGoBase cGo)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            // The base call stores cGo in _cGoBelong; every line below reads the object back
            // through that field.
            base.SetGraphicObject(cGo);
            
            Int32 i;
            Int32 iIndexNew;
            clsGoEllipse cGoEll = (clsGoEllipse)_cGoBelong;
            
            // Assigning Text fires the matching TextChanged handler whenever the text differs, and
            // that handler writes the parsed value back to the object. The "#0.0#" format keeps
            // one to two decimals, so an X of 3.14159 shows as "3.14" and is stored back as 3.14,
            // while 5 shows as "5.0".
            tbGenLeft.Text = cGoEll.X.ToString("#0.0#");
            tbGenTop.Text  = cGoEll.Y.ToString("#0.0#");
            tbGenWidth.Text = cGoEll.Width.ToString("#0.0#");
            tbGenHeight.Text = cGoEll.Height.ToString("#0.0#");
            ckGenNonprt.Checked = cGoEll.IsNonPrinting;
            ckGenLck.Checked = cGoEll.IsLocLocked;
            ckKeepAspect.Checked = cGoEll.IsKeepAspect;
            // BeginUpdate and EndUpdate stop the list from repainting while its 12 items are
            // rebuilt.
            cbLineWeight.BeginUpdate();
            cbLineWeight.Items.Clear();
            // The default index 1 selects item "2" when the object's weight is not one of the
            // whole numbers 1 to 12.
            iIndexNew = 1;
            for (float fIdx = 1.00F; fIdx <= 12.00F; fIdx++)
            {
                // Items are added in order, so a weight of 3 lands at index 2, and that index is
                // kept.
                i = cbLineWeight.Items.Add(fIdx.ToString());
                if (fIdx == cGoEll.LineWeight)
                {
                    iIndexNew = i;
                }
            }
            // Setting SelectedIndex fires cbLineWeight_SelectedIndexChanged, which writes the
            // selected item back. A weight of 2.5 therefore matches no item and is replaced by 2.
            cbLineWeight.SelectedIndex = iIndexNew;
            cbLineWeight.EndUpdate();
            picLineClr.BackColor = cGoEll.LineColor;
            ckIsDrawOutline.Checked = cGoEll.IsDrawOutline;
            ckIsUseFillClr.Checked = cGoEll.IsFill;
            picFillClr.BackColor = cGoEll.FillColor;
            // NumericUpDown accepts only 0 to 360 here (default minimum, designer maximum). A
            // RotateAngle outside that range makes the Value assignment throw
            // ArgumentOutOfRangeException.
            nudRotAng.Value = cGoEll.RotateAngle;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            clsDpWorkspace cDpWks;
            clsDpPage cDpPg;
            clsDpPaper cDpPp;
            Control ctrl2BeChecked;
            clsGoEllipse cGoEll;

            // The workspace is reached through the document's current working page and is used at
            // the end to repaint that page's drawing surface.
            cDpPg = clsSysMgr._cCurDocument.CurrentWorkingPage;
            cDpPp = cDpPg.Paper;
            cDpWks = cDpPg.CurrentWorkspace;

            // When a check fails, focus moves to the failing text box before the modal message, so
            // the user lands on the field to correct.
            if (!VerifyEntries(out ctrl2BeChecked))
            {
                ctrl2BeChecked.Focus();
                MessageBox.Show(clsSysMgr._cResMgr.GetProgramString("S0040"), "DigiPrint3", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Confirm updates to document and repaint.
            _cGoBelong.X = Convert.ToSingle(tbGenLeft.Text);
            _cGoBelong.Y = Convert.ToSingle(tbGenTop.Text);
            _cGoBelong.Width = Convert.ToSingle(tbGenWidth.Text);
            _cGoBelong.Height = Convert.ToSingle(tbGenHeight.Text);
            _cGoBelong.IsNonPrinting = ckGenNonprt.Checked;
            _cGoBelong.IsLocLocked = ckGenLck.Checked;

            cGoEll = (clsGoEllipse)_cGoBelong;
            cGoEll.IsDrawOutline = ckIsDrawOutline.Checked;
            cGoEll.IsFill = ckIsUseFillClr.Checked;
            cGoEll.FillColor = picFillClr.BackColor;
            // The selected item's text ("1" to "12") is converted back to a float weight.
            cGoEll.LineWeight = Convert.ToSingle(cbLineWeight.Items[cbLineWeight.SelectedIndex]);
            cGoEll.LineColor = picLineClr.BackColor;
            cGoEll.IsKeepAspect = ckKeepAspect.Checked;
            cGoEll.RotateAngle = Convert.ToInt32(nudRotAng.Value);
            cGoEll.OnPropertiesChanged();

            // Invalidate asks the current page's drawing control to repaint with the updated
            // ellipse.
            cDpWks.CurrentDocumentWindow.CurrentPage.CurrentObjectDraw.Invalidate();
        }

        /// <summary>
        /// Implementation of corresponding method for the base class.
        /// </summary>
        public override void GraphicObjectLocationUpdated()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            // Only position and size are refreshed from the object. Each assignment again fires
            // its TextChanged handler, which stores the formatted (at most two-decimal) value back
            // on the object.
            tbGenLeft.Text = _cGoBelong.X.ToString("#0.0#");
            tbGenTop.Text  = _cGoBelong.Y.ToString("#0.0#");
            tbGenWidth.Text = _cGoBelong.Width.ToString("#0.0#");
            tbGenHeight.Text = _cGoBelong.Height.ToString("#0.0#");
        }

        /// <summary>
        /// Implementation of corresponding method for the base class.
        /// </summary>
        private bool VerifyEntries(out Control cCtrlFailed)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            // All four geometry text boxes are handed to the base check. On failure the base sets
            // cCtrlFailed to the box to focus; on success its value comes from the base as well.
            if (!base.VerifyEntries(out cCtrlFailed, tbGenLeft, tbGenTop, tbGenWidth, tbGenHeight))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Implementation of corresponding event for the base class.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            // Remembers the page the user last chose on the object itself, so the choice travels
            // with that graphic object.
            _cGoBelong.LastPropWndTabIndex = tabControl1.SelectedIndex;
        }
        #endregion
		#region EVENT ROUTINES.
        private void btnLineClr_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            // The dialog opens with the object's current line colour, so cancelling leaves the
            // colour unchanged.
            clsGoEllipse cGo = (clsGoEllipse)_cGoBelong;
            dlgSelectColor.Color = cGo.LineColor;
            if (dlgSelectColor.ShowDialog(clsSysMgr._frmBase) == DialogResult.OK)
            {
                cGo.LineColor = dlgSelectColor.Color;
                picLineClr.BackColor = dlgSelectColor.Color;
            }
            // OnPropertiesChanged runs whether the dialog returned OK or was cancelled.
            _cGoBelong.OnPropertiesChanged();
        }

        private void btnFillClr_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            clsGoEllipse cGo = (clsGoEllipse)_cGoBelong;
            // Same pattern as the line colour: seed the dialog, apply the choice only on OK, then
            // notify either way.
            dlgSelectColor.Color = cGo.FillColor;
            if (dlgSelectColor.ShowDialog(clsSysMgr._frmBase) == DialogResult.OK)
            {
                cGo.FillColor = dlgSelectColor.Color;
                picFillClr.BackColor = dlgSelectColor.Color;
            }
            _cGoBelong.OnPropertiesChanged();
        }

        private void uctPropWndEllipse_Load(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            // Records that the form was entered, under the control's Name (MODULE_NAME).
            oLog.FormEntry(Name);
        }

        private void tmrMsg_Tick(object sender, EventArgs e)
        {
            // Only the label is hidden; nothing here stops the timer.
            lblMsg.Visible = false;
        }

        /// <summary>
        /// Used by the four geometry text boxes when their text does not parse as a float.
        /// </summary>
        private void ShowErrorMessage(TextBox ctrl, string sErrMsg)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            lblMsg.Text = sErrMsg;
            lblMsg.Visible = true;
            // With a 5000 ms interval, the message stays visible about five seconds before
            // tmrMsg_Tick hides it.
            tmrMsg.Start();

            // Undo restores the text from before the bad edit, which fires TextChanged again with
            // that earlier text. ClearUndo then drops the history, so a second Undo cannot bring
            // back the rejected text.
            ctrl.Undo();
            ctrl.ClearUndo();
        }

        /// <summary>
        /// Message-only overload: it shows the text and starts the timer but leaves every control's
        /// contents alone.
        /// </summary>
        private void ShowErrorMessage(string sErrMsg)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            lblMsg.Text = sErrMsg;
            lblMsg.Visible = true;
            tmrMsg.Start();
        }

        /// <summary>
        /// Event handler for changes to leften margin text box.
        /// </summary>
        private void tbGenLeft_TextChanged(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            string sTmp = tbGenLeft.Text;
            // Each keystroke is checked at once. For example, typing "12." goes through only if
            // oUtility.IsValidFloat accepts that partial text; if it does not, the edit is rolled
            // back.
            if (oUtility.IsValidFloat(sTmp))
            {
                _cGoBelong.X = Convert.ToSingle(sTmp);
                _cGoBelong.OnPropertiesChanged();
            }
            else
            {
                // The message combines resource string S0040 with the rejected text, for example
                // "<S0040>: 1x".
                ShowErrorMessage(tbGenLeft, string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"), sTmp));
            }
        }

        /// <summary>
        /// Event handler for changes to width text box.
        /// </summary>
        private void tbGenWidth_TextChanged(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            string sTmp = tbGenWidth.Text;
            if (oUtility.IsValidFloat(sTmp))
            {
                // Width is stored directly with no aspect handling here; IsKeepAspect is only
                // passed to the object as a flag.
                _cGoBelong.Width = Convert.ToSingle(sTmp);
                _cGoBelong.OnPropertiesChanged();
            }
            else
            {
                ShowErrorMessage(tbGenWidth, string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"), sTmp));
            }
        }

        /// <summary>
        /// Event handler for changes to top margin text box.
        /// </summary>
        private void tbGenTop_TextChanged(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            string sTmp = tbGenTop.Text;
            if (oUtility.IsValidFloat(sTmp))
            {
                _cGoBelong.Y = Convert.ToSingle(sTmp);
                _cGoBelong.OnPropertiesChanged();
            }
            else
            {
                ShowErrorMessage(tbGenTop, string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"), sTmp));
            }
        }

        /// <summary>
        /// Event handler for changes to height text box.
        /// </summary>
        private void tbGenHeight_TextChanged(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            string sTmp = tbGenHeight.Text;
            if (oUtility.IsValidFloat(sTmp))
            {
                // Same parse, store and notify sequence as the other geometry boxes, applied to
                // Height.
                _cGoBelong.Height = Convert.ToSingle(sTmp);
                _cGoBelong.OnPropertiesChanged();
            }
            else
            {
                ShowErrorMessage(tbGenHeight, string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"), sTmp));
            }
        }

        /// <summary>
        /// Event handler for changes to printing status check box.
        /// </summary>
        private void ckGenNonprt_CheckedChanged(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            // The flag is stored without an OnPropertiesChanged call, unlike the ellipse-specific
            // handlers below.
            _cGoBelong.IsNonPrinting = ckGenNonprt.Checked;
        }

        /// <summary>
        /// Event handler for changes to locked status check box.
        /// </summary>
        private void ckGenLck_CheckedChanged(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            // Stored the same way as the non-printing flag, with no change notification.
            _cGoBelong.IsLocLocked = ckGenLck.Checked;
        }

        /// <summary>
        /// Event handler for changes to Is Drawn check box.
        /// </summary>
        private void ckIsDrawOutline_CheckedChanged(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            clsGoEllipse cEllipse = (clsGoEllipse)_cGoBelong;
            // The outline flag and the fill flag in the next handler are independent, so an
            // ellipse can be both outlined and filled, or neither.
            cEllipse.IsDrawOutline = ckIsDrawOutline.Checked;
            _cGoBelong.OnPropertiesChanged();
        }

        /// <summary>
        /// Event handler for changes to Is Filled check box.
        /// </summary>
        private void ckIsUseFillClr_CheckedChanged(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            clsGoEllipse cEllipse = (clsGoEllipse)_cGoBelong;
            cEllipse.IsFill = ckIsUseFillClr.Checked;
            _cGoBelong.OnPropertiesChanged();
        }

        /// <summary>
        /// Event handler for changes to line thickness combo box selection.
        /// </summary>
        private void cbLineWeight_SelectedIndexChanged(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            clsGoEllipse cEllipse = (clsGoEllipse)_cGoBelong;
            // SelectedIndex comes from the list, so it indexes one of the 12 items that
            // SetGraphicObject loaded.
            cEllipse.LineWeight = Convert.ToSingle(cbLineWeight.Items[cbLineWeight.SelectedIndex]);
            _cGoBelong.OnPropertiesChanged();
        }

        /// <summary>
        /// Event handler for changes to Keep aspect check box.
        /// </summary>
        private void ckKeepAspect_CheckedChanged(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            clsGoEllipse cEllipse = (clsGoEllipse)_cGoBelong;
            // Only the flag is passed to the object; this panel does not change Width or Height
            // when it is turned on.
            cEllipse.IsKeepAspect = ckKeepAspect.Checked;
            _cGoBelong.OnPropertiesChanged();
        }

        /// <summary>
        /// Event handler for changes to angle numeric up and down control.
        /// </summary>
        private void nudRotAng_ValueChanged(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            clsGoEllipse cGoEll = (clsGoEllipse)_cGoBelong;
            // 360 is wrapped to 0. Stepping up by 5 from 355 therefore shows 0. Setting Value here
            // fires this handler again (nested) with 0, and the outer call then stores 0 a second
            // time.
            if (nudRotAng.Value == 360)
            {
                nudRotAng.Value = 0;
            }
            // The decimal value is converted to a whole number of degrees in the range 0 to 355.
            cGoEll.RotateAngle = Convert.ToInt32(nudRotAng.Value);
            _cGoBelong.OnPropertiesChanged();
        }
        #endregion
	}
}
