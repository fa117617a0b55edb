/*
 * Edits the properties of an image graphic object in a WinForms side panel. SetGraphicObject
 * copies the object's position, size, flags, image path, aspect setting, rotation angle and EOP
 * field name into the controls. Afterwards most controls write each edit straight back to the
 * shared base._cGoBelong through their change handlers. btnApply_Click commits every field at once
 * after validation, and the Browse button runs it after a file is chosen. Bad numeric text is
 * reverted and shown in a red label that the timer hides. Every cast assumes the object set
 * through SetGraphicObject is a clsGoImage.
 */
namespace DigiPrint3
{
  using System;
  using System.Windows.Forms;
  using Mellatec.Routines;

  /// <summary>
  /// The base class supplies _cGoBelong, SetGraphicObject and the multi-control VerifyEntries used
  /// here.
  /// </summary>
  public class uctPropWndImage : uctPropWndBase
  {
    /// <summary>
    /// Prefixes every log line and also becomes the control's Name in InitializeComponent.
    /// </summary>
    private const string MODULE_NAME = "uctPropWndImage";
    private System.ComponentModel.IContainer components;
    private TabControl tabControl1;
    private TabPage tpGeneral;
    private GroupBox grpGenSize;
    private TabPage tpImage;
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
    private GroupBox grbImgProp;
    private Label lblImgFilePthCap;
    private TextBox tbImgPname;
    private Button btnBrowse;
    private CheckBox ckKeepAspect;
    private OpenFileDialog dlgSelectImage;
    private Label lblTitle;
    private GroupBox grbRotation;
    private Label lblRotAngle;
    private NumericUpDown nudRotAng;
    /// <summary>
    /// Runs at a 5000 ms interval and only hides lblMsg.
    /// </summary>
    private Timer tmrMsg;
    private Label lblMsg;

    /// <summary>
    /// The EOP caption and box start hidden and are shown only by OnActivated.
    /// </summary>
    private TextBox tbEopField;
    private Label lblEopFieldCap;

    /// <summary>
    /// components owns tmrMsg, so disposing it stops and releases the timer.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout and wires every handler in this class except btnApply_Click, which is only
    /// reached from btnBrowse_Click.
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
      this.tpImage = new System.Windows.Forms.TabPage();
      this.grbImgProp = new System.Windows.Forms.GroupBox();
      this.grbRotation = new System.Windows.Forms.GroupBox();
      this.lblRotAngle = new System.Windows.Forms.Label();
      this.nudRotAng = new System.Windows.Forms.NumericUpDown();
      this.ckKeepAspect = new System.Windows.Forms.CheckBox();
      this.btnBrowse = new System.Windows.Forms.Button();
      this.tbImgPname = new System.Windows.Forms.TextBox();
      this.lblImgFilePthCap = new System.Windows.Forms.Label();
      this.dlgSelectImage = new System.Windows.Forms.OpenFileDialog();
      this.lblTitle = new System.Windows.Forms.Label();
      this.tmrMsg = new System.Windows.Forms.Timer(this.components);
      this.lblMsg = new System.Windows.Forms.Label();
      this.tabControl1.SuspendLayout();
      this.tpGeneral.SuspendLayout();
      this.grbGenExt.SuspendLayout();
      this.grpGenSize.SuspendLayout();
      this.tpImage.SuspendLayout();
      this.grbImgProp.SuspendLayout();
      this.grbRotation.SuspendLayout();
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
      this.tabControl1.Controls.Add(this.tpImage);
      this.tabControl1.Location = new System.Drawing.Point(0, 21);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(249, 332);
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
      this.tpGeneral.Size = new System.Drawing.Size(241, 303);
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
      this.grbGenExt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grbGenExt.Controls.Add(this.ckGenLck);
      this.grbGenExt.Controls.Add(this.ckGenNonprt);
      this.grbGenExt.Location = new System.Drawing.Point(8, 155);
      this.grbGenExt.Name = "grbGenExt";
      this.grbGenExt.Size = new System.Drawing.Size(227, 82);
      this.grbGenExt.TabIndex = 1;
      this.grbGenExt.TabStop = false;
      this.grbGenExt.Text = "Extended Style";
      this.ckGenLck.AutoSize = true;
      this.ckGenLck.Location = new System.Drawing.Point(12, 48);
      this.ckGenLck.Name = "ckGenLck";
      this.ckGenLck.Size = new System.Drawing.Size(62, 17);
      this.ckGenLck.TabIndex = 1;
      this.ckGenLck.Text = "Locked";
      this.ckGenLck.UseVisualStyleBackColor = true;
      this.ckGenLck.CheckedChanged += new System.EventHandler(this.ckGenLck_CheckedChanged);
      this.ckGenNonprt.AutoSize = true;
      this.ckGenNonprt.Location = new System.Drawing.Point(12, 25);
      this.ckGenNonprt.Name = "ckGenNonprt";
      this.ckGenNonprt.Size = new System.Drawing.Size(83, 17);
      this.ckGenNonprt.TabIndex = 0;
      this.ckGenNonprt.Text = "Non-printing";
      this.ckGenNonprt.UseVisualStyleBackColor = true;
      this.ckGenNonprt.CheckedChanged += new System.EventHandler(this.ckGenNonprt_CheckedChanged);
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
      this.tbGenHeight.Location = new System.Drawing.Point(155, 77);
      this.tbGenHeight.Name = "tbGenHeight";
      this.tbGenHeight.Size = new System.Drawing.Size(50, 20);
      this.tbGenHeight.TabIndex = 7;
      this.tbGenHeight.TextChanged += new System.EventHandler(this.tbGenHeight_TextChanged);
      this.tbGenWidth.Location = new System.Drawing.Point(155, 32);
      this.tbGenWidth.Name = "tbGenWidth";
      this.tbGenWidth.Size = new System.Drawing.Size(50, 20);
      this.tbGenWidth.TabIndex = 6;
      this.tbGenWidth.TextChanged += new System.EventHandler(this.tbGenWidth_TextChanged);
      this.lblGenHegCap.AutoSize = true;
      this.lblGenHegCap.Location = new System.Drawing.Point(116, 77);
      this.lblGenHegCap.Name = "lblGenHegCap";
      this.lblGenHegCap.Size = new System.Drawing.Size(41, 13);
      this.lblGenHegCap.TabIndex = 5;
      this.lblGenHegCap.Text = "Height:";
      this.lblGenWidCap.AutoSize = true;
      this.lblGenWidCap.Location = new System.Drawing.Point(117, 32);
      this.lblGenWidCap.Name = "lblGenWidCap";
      this.lblGenWidCap.Size = new System.Drawing.Size(38, 13);
      this.lblGenWidCap.TabIndex = 4;
      this.lblGenWidCap.Text = "Width:";
      this.tbGenTop.Location = new System.Drawing.Point(52, 77);
      this.tbGenTop.Name = "tbGenTop";
      this.tbGenTop.Size = new System.Drawing.Size(50, 20);
      this.tbGenTop.TabIndex = 3;
      this.tbGenTop.TextChanged += new System.EventHandler(this.tbGenTop_TextChanged);
      this.tbGenLeft.Location = new System.Drawing.Point(52, 32);
      this.tbGenLeft.Name = "tbGenLeft";
      this.tbGenLeft.Size = new System.Drawing.Size(50, 20);
      this.tbGenLeft.TabIndex = 2;
      this.tbGenLeft.TextChanged += new System.EventHandler(this.tbGenLeft_TextChanged);
      this.lblGenTopCap.AutoSize = true;
      this.lblGenTopCap.Location = new System.Drawing.Point(13, 77);
      this.lblGenTopCap.Name = "lblGenTopCap";
      this.lblGenTopCap.Size = new System.Drawing.Size(29, 13);
      this.lblGenTopCap.TabIndex = 1;
      this.lblGenTopCap.Text = "Top:";
      this.lblGenLeftCap.AutoSize = true;
      this.lblGenLeftCap.Location = new System.Drawing.Point(14, 32);
      this.lblGenLeftCap.Name = "lblGenLeftCap";
      this.lblGenLeftCap.Size = new System.Drawing.Size(28, 13);
      this.lblGenLeftCap.TabIndex = 0;
      this.lblGenLeftCap.Text = "Left:";
      this.tpImage.Controls.Add(this.grbImgProp);
      this.tpImage.Location = new System.Drawing.Point(4, 25);
      this.tpImage.Name = "tpImage";
      this.tpImage.Padding = new System.Windows.Forms.Padding(3);
      this.tpImage.Size = new System.Drawing.Size(241, 303);
      this.tpImage.TabIndex = 1;
      this.tpImage.Text = "Image";
      this.tpImage.UseVisualStyleBackColor = true;
      this.grbImgProp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grbImgProp.Controls.Add(this.grbRotation);
      this.grbImgProp.Controls.Add(this.ckKeepAspect);
      this.grbImgProp.Controls.Add(this.btnBrowse);
      this.grbImgProp.Controls.Add(this.tbImgPname);
      this.grbImgProp.Controls.Add(this.lblImgFilePthCap);
      this.grbImgProp.Location = new System.Drawing.Point(7, 16);
      this.grbImgProp.Name = "grbImgProp";
      this.grbImgProp.Size = new System.Drawing.Size(228, 284);
      this.grbImgProp.TabIndex = 0;
      this.grbImgProp.TabStop = false;
      this.grbImgProp.Text = "Image properties";
      this.grbRotation.Controls.Add(this.lblRotAngle);
      this.grbRotation.Controls.Add(this.nudRotAng);
      this.grbRotation.Location = new System.Drawing.Point(6, 164);
      this.grbRotation.Name = "grbRotation";
      this.grbRotation.Size = new System.Drawing.Size(216, 61);
      this.grbRotation.TabIndex = 26;
      this.grbRotation.TabStop = false;
      this.grbRotation.Text = "Rotation";
      this.lblRotAngle.AutoSize = true;
      this.lblRotAngle.Location = new System.Drawing.Point(6, 30);
      this.lblRotAngle.Name = "lblRotAngle";
      this.lblRotAngle.Size = new System.Drawing.Size(37, 13);
      this.lblRotAngle.TabIndex = 24;
      this.lblRotAngle.Text = "Angle:";
      NumericUpDown nudIncrement = this.nudRotAng;
      int[] incrementBits = new int[4];
      incrementBits[0] = 5;
      nudIncrement.Increment = new decimal(incrementBits);
      this.nudRotAng.Location = new System.Drawing.Point(49, 28);
      NumericUpDown nudMaximum = this.nudRotAng;
      int[] maximumBits = new int[4];
      maximumBits[0] = 360;
      nudMaximum.Maximum = new decimal(maximumBits);
      this.nudRotAng.Name = "nudRotAng";
      this.nudRotAng.Size = new System.Drawing.Size(57, 20);
      this.nudRotAng.TabIndex = 0;
      this.nudRotAng.ValueChanged += new System.EventHandler(this.nudRotAng_ValueChanged);
      this.ckKeepAspect.AutoSize = true;
      this.ckKeepAspect.Location = new System.Drawing.Point(9, 123);
      this.ckKeepAspect.Name = "ckKeepAspect";
      this.ckKeepAspect.Size = new System.Drawing.Size(109, 17);
      this.ckKeepAspect.TabIndex = 7;
      this.ckKeepAspect.Text = "Keep aspect ratio";
      this.ckKeepAspect.UseVisualStyleBackColor = true;
      this.ckKeepAspect.CheckedChanged += new System.EventHandler(this.ckKeepAspect_CheckedChanged);
      this.btnBrowse.Location = new System.Drawing.Point(9, 78);
      this.btnBrowse.Name = "btnBrowse";
      this.btnBrowse.Size = new System.Drawing.Size(67, 23);
      this.btnBrowse.TabIndex = 6;
      this.btnBrowse.Text = "Browse...";
      this.btnBrowse.UseVisualStyleBackColor = true;
      this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
      this.tbImgPname.Location = new System.Drawing.Point(9, 52);
      this.tbImgPname.Name = "tbImgPname";
      this.tbImgPname.ReadOnly = true;
      this.tbImgPname.Size = new System.Drawing.Size(213, 20);
      this.tbImgPname.TabIndex = 5;
      this.lblImgFilePthCap.AutoSize = true;
      this.lblImgFilePthCap.Location = new System.Drawing.Point(6, 36);
      this.lblImgFilePthCap.Name = "lblImgFilePthCap";
      this.lblImgFilePthCap.Size = new System.Drawing.Size(50, 13);
      this.lblImgFilePthCap.TabIndex = 4;
      this.lblImgFilePthCap.Text = "File path:";
      this.dlgSelectImage.FileName = "openFileDialog1";
      this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTitle.Location = new System.Drawing.Point(-3, 0);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(252, 18);
      this.lblTitle.TabIndex = 4;
      this.lblTitle.Text = "Image";
      this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.tmrMsg.Interval = 5000;
      this.tmrMsg.Tick += new System.EventHandler(this.tmrMsg_Tick);
      this.lblMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lblMsg.ForeColor = System.Drawing.Color.Red;
      this.lblMsg.Location = new System.Drawing.Point(3, 352);
      this.lblMsg.Name = "lblMsg";
      this.lblMsg.Size = new System.Drawing.Size(244, 34);
      this.lblMsg.TabIndex = 103;
      this.lblMsg.Text = "[lblMsg]";
      this.lblMsg.Visible = false;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lblMsg);
      this.Controls.Add(this.lblTitle);
      this.Controls.Add(this.tabControl1);
      this.Name = MODULE_NAME;
      this.Size = new System.Drawing.Size(249, 391);
      this.Load += new System.EventHandler(this.uctPropWndImage_Load);
      this.tabControl1.ResumeLayout(false);
      this.tpGeneral.ResumeLayout(false);
      this.tpGeneral.PerformLayout();
      this.grbGenExt.ResumeLayout(false);
      this.grbGenExt.PerformLayout();
      this.grpGenSize.ResumeLayout(false);
      this.grpGenSize.PerformLayout();
      this.tpImage.ResumeLayout(false);
      this.grbImgProp.ResumeLayout(false);
      this.grbImgProp.PerformLayout();
      this.grbRotation.ResumeLayout(false);
      this.grbRotation.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudRotAng)).EndInit();
      this.ResumeLayout(false);
    }
    public uctPropWndImage()
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      this.InitializeComponent();
    }
    /// <summary>
    /// Reapplies the UI culture, opens the Image tab (index 1, because tpImage was added second)
    /// and reveals the EOP field controls.
    /// </summary>
    public override void OnActivated()
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      clsSysMgr._cResMgr.ChangeUICulture(this);
      this.tabControl1.SelectedIndex = 1;

      this.lblEopFieldCap.Visible = true;
      this.tbEopField.Visible = true;
    }
    public override System.Windows.Forms.TabControl GetDisplayingTabControl()
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      return this.tabControl1;
    }
    /// <summary>
    /// The base call must come first because it stores _cGoBelong. Each assignment below fires its
    /// change handler, which writes the value back. "#0.0#" keeps at most two decimals, so an X of
    /// 3.14159 shows as "3.14", and tbGenLeft_TextChanged then sets X to 3.14.
    /// </summary>
    public override void SetGraphicObject(clsGoBase cGo)
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      base.SetGraphicObject(cGo);

      clsGoImage cGoImg = (clsGoImage)base._cGoBelong;
      this.tbGenLeft.Text = cGoImg.X.ToString("#0.0#");
      this.tbGenTop.Text = cGoImg.Y.ToString("#0.0#");
      this.tbGenWidth.Text = cGoImg.Width.ToString("#0.0#");
      this.tbGenHeight.Text = cGoImg.Height.ToString("#0.0#");
      this.ckGenNonprt.Checked = cGoImg.IsNonPrinting;
      this.ckGenLck.Checked = cGoImg.IsLocLocked;
      this.tbImgPname.Text = cGoImg.ImagePathName;
      this.ckKeepAspect.Checked = cGoImg.KeepAspect;
      // The spinner takes 0 to 360 in steps of 5, and the Value setter throws for an angle outside
      // that range.
      this.nudRotAng.Value = Convert.ToDecimal(cGoImg.RotateAngle);
      this.tbEopField.Text = cGoImg.EopFieldName;
    }
    /// <summary>
    /// Validates the four numeric boxes before anything is written. On failure it focuses the
    /// offending box and shows a message box, leaving the object unchanged.
    /// </summary>
    private void btnApply_Click(object sender, System.EventArgs e)
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      clsDpDoc cCurDoc = clsSysMgr._cCurDocument;
      clsDpPage cPg = cCurDoc.CurrentWorkingPage;
      clsDpPaper cPaper = cPg.Paper;
      clsDpWorkspace cWS = cPg.CurrentWorkspace;
      System.Windows.Forms.Control cCtrlFailed;
      if (!VerifyEntries(out cCtrlFailed))
      {
				cCtrlFailed.Focus();
        MessageBox.Show(clsSysMgr._cResMgr.GetProgramString("S0040"),"DigiPrint3",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				return;
			}
			// Convert.ToSingle parses with the current culture, the same text VerifyEntries has
			// just accepted.
			base._cGoBelong.X = Convert.ToSingle(this.tbGenLeft.Text);
			base._cGoBelong.Y = Convert.ToSingle(this.tbGenTop.Text);
			base._cGoBelong.Width = Convert.ToSingle(this.tbGenWidth.Text);
			base._cGoBelong.Height = Convert.ToSingle(this.tbGenHeight.Text);
			base._cGoBelong.IsNonPrinting = this.ckGenNonprt.Checked;
			base._cGoBelong.IsLocLocked = this.ckGenLck.Checked;
      base._cGoBelong.EopFieldName = this.tbEopField.Text;
      clsGoImage cGoImg = (clsGoImage)base._cGoBelong;
      cGoImg.ImagePathName = this.tbImgPname.Text;
      cGoImg.KeepAspect = this.ckKeepAspect.Checked;
      cGoImg.RotateAngle = Convert.ToInt32(this.nudRotAng.Value);
      cGoImg.OnPropertiesChanged();
      // Repaints the current object's drawing surface so the committed values become visible.
      cWS.CurrentDocumentWindow.CurrentPage.CurrentObjectDraw.Invalidate();
    }
    /// <summary>
    /// Refreshes only the four numeric boxes after the object has been moved or resized elsewhere.
    /// As in SetGraphicObject, each assignment re-enters its TextChanged handler and stores the
    /// rounded value.
    /// </summary>
    public override void GraphicObjectLocationUpdated()
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      this.tbGenLeft.Text = base._cGoBelong.X.ToString("#0.0#");
      this.tbGenTop.Text = base._cGoBelong.Y.ToString("#0.0#");
      this.tbGenWidth.Text = base._cGoBelong.Width.ToString("#0.0#");
      this.tbGenHeight.Text = base._cGoBelong.Height.ToString("#0.0#");
    }
    /// <summary>
    /// cCtrlFailed is filled by the base check and names the first box that failed.
    /// </summary>
    private bool VerifyEntries(out System.Windows.Forms.Control cCtrlFailed)
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      if (!base.VerifyEntries(out cCtrlFailed, this.tbGenLeft, this.tbGenTop, this.tbGenWidth, this.tbGenHeight))
      {
				return false;
			}
			return true;
    }
    private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      // Stores the chosen tab on the object itself, so the tab can be tracked per object.
      base._cGoBelong.LastPropWndTabIndex = this.tabControl1.SelectedIndex;
    }
    private void btnBrowse_Click(object sender, System.EventArgs e)
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

      // The filter text comes from resource S0038, and the dialog is owned by the main form.
      this.dlgSelectImage.Filter = clsSysMgr._cResMgr.GetProgramString("S0038");
      this.dlgSelectImage.FilterIndex = 1;
      this.dlgSelectImage.RestoreDirectory = true;
      if (this.dlgSelectImage.ShowDialog(clsSysMgr._frmBase) == DialogResult.OK)
      {
        clsGoImage cGoImg = (clsGoImage)base._cGoBelong;
        cGoImg.ImagePathName = this.dlgSelectImage.FileName;
        cGoImg.RefreshImageThumbnail();
        this.tbImgPname.Text = cGoImg.ImagePathName;
        // Commits all panel fields, including any pending numeric edits, after the new path is
        // set.
        btnApply_Click(sender, e);
      }
      // Runs whether or not a file was chosen.
      base._cGoBelong.OnPropertiesChanged();
    }
    private void uctPropWndImage_Load(object sender, System.EventArgs e)
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      oLog.FormEntry(this.Name);
    }
    /// <summary>
    /// Undo restores the previous text and fires TextChanged again, so the old value is re-parsed
    /// and re-applied. ClearUndo then stops a later Undo from bringing the rejected text back.
    /// </summary>
    private void ShowErrorMessage(TextBox ctrl, string sErrMsg)
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      this.lblMsg.Text = sErrMsg;
      this.lblMsg.Visible = true;
      this.tmrMsg.Start();
      ctrl.Undo();
      ctrl.ClearUndo();
    }

    /// <summary>
    /// Shows the message without reverting any control.
    /// </summary>
    private void ShowErrorMessage(string sErrMsg)
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      this.lblMsg.Text = sErrMsg;
      this.lblMsg.Visible = true;
      this.tmrMsg.Start();
    }

    /// <summary>
    /// Applies the edit live on every keystroke. Typing "12.5" sets X to 12.5, while "12a" shows
    /// "&lt;S0040 text&gt;: 12a" and reverts the box.
    /// </summary>
    private void tbGenLeft_TextChanged(object sender, System.EventArgs e)
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      string sVal = this.tbGenLeft.Text;
      if (oUtility.IsValidFloat(sVal))
      {
				base._cGoBelong.X = Convert.ToSingle(sVal);
				base._cGoBelong.OnPropertiesChanged();
			}
			else
			{
        ShowErrorMessage(this.tbGenLeft, String.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"), sVal));
			}
    }
    private void tbGenWidth_TextChanged(object sender, System.EventArgs e)
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      string sVal = this.tbGenWidth.Text;
      if (oUtility.IsValidFloat(sVal))
      {
				base._cGoBelong.Width = Convert.ToSingle(sVal);
				base._cGoBelong.OnPropertiesChanged();
			}
			else
			{
				ShowErrorMessage(this.tbGenWidth, String.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"), sVal));
			}
		}
    private void tbGenTop_TextChanged(object sender, System.EventArgs e)
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      string sVal = this.tbGenTop.Text;
      if (oUtility.IsValidFloat(sVal))
      {
				base._cGoBelong.Y = Convert.ToSingle(sVal);
				base._cGoBelong.OnPropertiesChanged();
			}
			else
			{
        ShowErrorMessage(this.tbGenTop, String.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"), sVal));
			}
    }
    private void tbGenHeight_TextChanged(object sender, System.EventArgs e)
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      string sVal = this.tbGenHeight.Text;
      if (oUtility.IsValidFloat(sVal))
      {
				base._cGoBelong.Height = Convert.ToSingle(sVal);
				base._cGoBelong.OnPropertiesChanged();
			}
			else
			{
        ShowErrorMessage(this.tbGenHeight, String.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"), sVal));
			}
    }
    /// <summary>
    /// Sets only the flag, without calling OnPropertiesChanged as the numeric handlers do.
    /// </summary>
    private void ckGenNonprt_CheckedChanged(object sender, System.EventArgs e)
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      base._cGoBelong.IsNonPrinting = this.ckGenNonprt.Checked;
    }
    private void ckGenLck_CheckedChanged(object sender, System.EventArgs e)
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      base._cGoBelong.IsLocLocked = this.ckGenLck.Checked;
    }
    /// <summary>
    /// Only the flag is changed here; the width and height boxes are not recalculated in this
    /// class.
    /// </summary>
    private void ckKeepAspect_CheckedChanged(object sender, System.EventArgs e)
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      clsGoImage cGoImg = (clsGoImage)base._cGoBelong;
      cGoImg.KeepAspect = this.ckKeepAspect.Checked;
      base._cGoBelong.OnPropertiesChanged();
    }
    /// <summary>
    /// Reaching 360 wraps to 0, so spinning up from 355 gives 0. Setting Value re-enters this
    /// handler with 0, and both the inner and outer calls store 0.
    /// </summary>
    private void nudRotAng_ValueChanged(object sender, System.EventArgs e)
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      clsGoImage cGoImg = (clsGoImage)base._cGoBelong;
      if (this.nudRotAng.Value == 360)
      {
        this.nudRotAng.Value = 0;
      }
      cGoImg.RotateAngle = Convert.ToInt32(this.nudRotAng.Value);
      base._cGoBelong.OnPropertiesChanged();
    }

    /// <summary>
    /// The timer is not stopped here, so later ticks just hide the label again.
    /// </summary>
    private void tmrMsg_Tick(object sender, System.EventArgs e)
    {
      this.lblMsg.Visible = false;
    }

    /// <summary>
    /// Updates the object on each keystroke; this box has no validation.
    /// </summary>
    private void tbEopField_TextChanged(object sender, EventArgs e)
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      base._cGoBelong.EopFieldName = this.tbEopField.Text;
      base._cGoBelong.OnPropertiesChanged();
    }
  }
}
