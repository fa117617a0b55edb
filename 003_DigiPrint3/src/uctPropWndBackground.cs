/*
 * Shows and edits a background graphic object in a two-tab property panel. SetGraphicObject stores
 * the object through the base class and copies its position, size, flags, image path, aspect flag
 * and rotation into the controls. Apply verifies the four position and size boxes, writes every
 * value back, calls OnPropertiesChanged and repaints the current page's object draw area. Browse
 * stores a newly picked image path on the object, refreshes its thumbnail and then runs the Apply
 * path. SetGraphicObject must be called before any handler, because each handler reads _cGoBelong.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Mellatec.Routines;

#endregion

namespace DigiPrint3
{
	/// <summary>
	/// Property window of the background graphic object.
	/// </summary>
	public class uctPropWndBackground : uctPropWndBase
	{
		/// <summary>
		/// Prefixes every log line written here, and also becomes this control's Name in
		/// InitializeComponent, which uctPropWndBackground_Load passes to FormEntry.
		/// </summary>
		private const string MODULE_NAME = "uctPropWndBackground";
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tpGeneral;
		private System.Windows.Forms.GroupBox grpGenSize;
		private System.Windows.Forms.TabPage tpImage;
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
		private System.Windows.Forms.GroupBox grbImgProp;
		private System.Windows.Forms.Label lblImgFilePthCap;
		private System.Windows.Forms.TextBox tbImgPname;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.CheckBox ckKeepAspect;
		private System.Windows.Forms.OpenFileDialog dlgSelectImage;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.GroupBox grpImgRot;
		private System.Windows.Forms.RadioButton rbRot270;
		private System.Windows.Forms.RadioButton rbRot180;
		private System.Windows.Forms.RadioButton rbRot90;
		private System.Windows.Forms.RadioButton rbRot0;
		private System.Windows.Forms.Timer tmrMsg;



		/// <summary>
		/// Constructor
		/// </summary>
		public uctPropWndBackground()
		{
			// Logging runs before InitializeComponent, so no control exists yet at this point.
			oLog.Log(MODULE_NAME + "::" + MethodBase.GetCurrentMethod().Name + "()");

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}



		/// <summary>
		/// This function will be called when the bar it belongs to has been activated
		/// </summary>
		public override void OnActivated()
		{
			oLog.Log(MODULE_NAME + "::" + MethodBase.GetCurrentMethod().Name + "()");

			// Change the language user interface, if necessary
			clsSysMgr._cResMgr.ChangeUICulture(this);

			// Each activation opens the Image tab (index 1). If the index actually changes,
			// tabControl1_SelectedIndexChanged records it on the object.
			tabControl1.SelectedIndex = 1;
		}



		/// <summary>
		/// This function returns the currently displaying tabcontrol
		/// </summary>
		public override System.Windows.Forms.TabControl GetDisplayingTabControl()
		{
			oLog.Log(MODULE_NAME + "::" + MethodBase.GetCurrentMethod().Name + "()");

			return tabControl1;
		}



		/// <summary>
		/// Set the graphic object of this procerty window
		/// </summary>
		/// <param name="cGo"></param>
		public override void SetGraphicObject(clsGoBase cGo)
		{
            oLog.Log(MODULE_NAME + "::" + MethodBase.GetCurrentMethod().Name + "()");
			
            base.SetGraphicObject(cGo);

			// The cast needs a clsGoBackground; any other graphic object type throws
			// InvalidCastException here.
			clsGoBackground cCurGo = (clsGoBackground)_cGoBelong;

			// Update controls value
			//
			// General tab page
			tbGenLeft.Text = cCurGo.X.ToString("#0.0#");
			tbGenTop.Text = cCurGo.Y.ToString("#0.0#");
            tbGenWidth.Text = cCurGo.Width.ToString("#0.0#");
            tbGenHeight.Text = cCurGo.Height.ToString("#0.0#");
			ckGenNonprt.Checked = cCurGo.IsNonPrinting;
			ckGenLck.Checked = cCurGo.IsLocLocked;

			// Image tab page
			tbImgPname.Text = cCurGo.ImagePathName;
			ckKeepAspect.Checked = cCurGo.KeepAspect;
			// Only 0, 90, 180 and 270 are accepted. Any other angle throws after the text boxes
			// and check boxes have already been filled.
			switch (cCurGo.RotateAngle)
			{
				case 0:
					rbRot0.Checked = true;
					break;
				case 90:
					rbRot90.Checked = true;
					break;
				case 180:
					rbRot180.Checked = true;
					break;
				case 270:
					rbRot270.Checked = true;
					break;
				default:
					throw new ApplicationException("Unsupported image rotate angle!");
			}
        }



		#region Event handlers of toolbar and menu

		/// <summary>
		/// Apply  button click event handler - applying changes and doing command
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			oLog.Log(MODULE_NAME + "::" + MethodBase.GetCurrentMethod().Name + "()");

            // The workspace is fetched up front and used only for the final redraw.
            clsDpWorkspace cCurWs = clsSysMgr._cCurDocument.CurrentWorkingPage.CurrentWorkspace;

			// Verify the user entries
			Control cCtrlFailed;
			// On failure the offending control gets focus, a localized message (resource S0040) is
			// shown, and nothing is written to the object.
			if (!VerifyEntries(out cCtrlFailed))
			{
				cCtrlFailed.Focus();
				MessageBox.Show(clsSysMgr._cResMgr.GetProgramString("S0040"), "DigiPrint3", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

            // Update graphic object
            //
            // General tab page
			_cGoBelong.X = Convert.ToSingle(tbGenLeft.Text);
			_cGoBelong.Y = Convert.ToSingle(tbGenTop.Text);
			_cGoBelong.Width = Convert.ToSingle(tbGenWidth.Text);
			_cGoBelong.Height = Convert.ToSingle(tbGenHeight.Text);
            _cGoBelong.IsNonPrinting = ckGenNonprt.Checked;
            _cGoBelong.IsLocLocked = ckGenLck.Checked;

			clsGoBackground cCurGo = (clsGoBackground)_cGoBelong;

			// Image tab page
			cCurGo.ImagePathName = tbImgPname.Text;
			cCurGo.KeepAspect = ckKeepAspect.Checked;
			// The four radios share one group box, so at most one is checked. If none is checked,
			// RotateAngle keeps its old value.
			if (rbRot0.Checked)
			{
				cCurGo.RotateAngle = 0;
			}
			else if (rbRot90.Checked)
			{
				cCurGo.RotateAngle = 90;
			}
			else if (rbRot180.Checked)
			{
				cCurGo.RotateAngle = 180;
			}
			else if (rbRot270.Checked)
			{
				cCurGo.RotateAngle = 270;
			}

            // Update the graphic object's properties 
            cCurGo.OnPropertiesChanged();

            // Invalidate the object draw area
            cCurWs.CurrentDocumentWindow.CurrentPage.CurrentObjectDraw.Invalidate();
		}



		/// <summary>
		/// This function will be called by the property window when graphic object's location has been updated.
		/// Derived classes will implement this function to update specific property's value.
		/// </summary>
		public override void GraphicObjectLocationUpdated()
		{
            oLog.Log(MODULE_NAME + "::" + MethodBase.GetCurrentMethod().Name + "()");

			// Only the four numeric boxes are refreshed. The flags and the Image tab controls keep
			// whatever they currently show.
			tbGenLeft.Text = _cGoBelong.X.ToString("#0.0#");
			tbGenTop.Text = _cGoBelong.Y.ToString("#0.0#");
            tbGenWidth.Text = _cGoBelong.Width.ToString("#0.0#");
            tbGenHeight.Text = _cGoBelong.Height.ToString("#0.0#");
        }



		/// <summary>
		/// Verifies the user entries before they are applied.
		/// </summary>
		/// <param name="cCtrlFailed">the control which failed the verification(if any)</param>
		/// <returns></returns>
		private bool VerifyEntries(out Control cCtrlFailed)
		{
            oLog.Log(MODULE_NAME + "::" + MethodBase.GetCurrentMethod().Name + "()");

			// Only the four General boxes are checked. The image path box is read-only, and the
			// rest are check boxes and radios.
			if (!base.VerifyEntries(out cCtrlFailed, tbGenLeft, tbGenTop, tbGenWidth, tbGenHeight))
			{
				return false;
			}

			return true;
		}



		/// <summary>
		/// Handles the property TabControl's SelectedIndexChange event.
		/// It saves the selected tab page index.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			oLog.Log(MODULE_NAME + "::" + MethodBase.GetCurrentMethod().Name + "()");

			// Stores the chosen tab on the object so the panel can reopen on it.
			_cGoBelong.LastPropWndTabIndex = tabControl1.SelectedIndex;
		}



        private void btnBrowse_Click(object sender, System.EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodBase.GetCurrentMethod().Name + "()");

			// The filter text comes from resource S0038. FilterIndex is 1-based, so 1 selects its
			// first entry.
			dlgSelectImage.Filter = clsSysMgr._cResMgr.GetProgramString("S0038"); 

			dlgSelectImage.FilterIndex = 1;
			dlgSelectImage.RestoreDirectory = true;

			// The dialog is owned by the main form. Choosing Cancel leaves the object and the
			// controls unchanged.
			if (dlgSelectImage.ShowDialog(clsSysMgr._frmBase) == DialogResult.OK)
			{
				clsGoBackground cCurGo = (clsGoBackground)_cGoBelong;
				// The path is set on the object before RefreshImageThumbnail, so the thumbnail is
				// built from the new file.
				cCurGo.ImagePathName = dlgSelectImage.FileName;

				cCurGo.RefreshImageThumbnail();
				// btnApply_Click below reads ImagePathName from this box. It also commits any
				// pending edits on both tabs. If verification fails there, the new path stays on
				// the object but OnPropertiesChanged is not called.
				tbImgPname.Text = cCurGo.ImagePathName; 

				// Apply the updated cGo.ImagePathName property value
				btnApply_Click(sender, e);
			}

        }



        private void uctPropWndBackground_Load(object sender, System.EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodBase.GetCurrentMethod().Name + "()");

			// this.Name equals MODULE_NAME, as set in InitializeComponent.
			oLog.FormEntry(this.Name);
        }

		#endregion



		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only on explicit disposal is the components container released, including tmrMsg,
			// which was created with that container.
			if( disposing )
			{
				if (components != null) 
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
			this.grpImgRot = new System.Windows.Forms.GroupBox();
			this.rbRot270 = new System.Windows.Forms.RadioButton();
			this.rbRot180 = new System.Windows.Forms.RadioButton();
			this.rbRot90 = new System.Windows.Forms.RadioButton();
			this.rbRot0 = new System.Windows.Forms.RadioButton();
			this.ckKeepAspect = new System.Windows.Forms.CheckBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.tbImgPname = new System.Windows.Forms.TextBox();
			this.lblImgFilePthCap = new System.Windows.Forms.Label();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.dlgSelectImage = new System.Windows.Forms.OpenFileDialog();
			this.lblTitle = new System.Windows.Forms.Label();
			this.tmrMsg = new System.Windows.Forms.Timer(this.components);
			this.tabControl1.SuspendLayout();
			this.tpGeneral.SuspendLayout();
			this.grbGenExt.SuspendLayout();
			this.grpGenSize.SuspendLayout();
			this.tpImage.SuspendLayout();
			this.grbImgProp.SuspendLayout();
			this.grpImgRot.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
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
			this.tbGenHeight.Enabled = false;
			this.tbGenHeight.Location = new System.Drawing.Point(155, 77);
			this.tbGenHeight.Name = "tbGenHeight";
			this.tbGenHeight.Size = new System.Drawing.Size(50, 20);
			this.tbGenHeight.TabIndex = 7;
			// 
			// tbGenWidth
			// 
			this.tbGenWidth.Enabled = false;
			this.tbGenWidth.Location = new System.Drawing.Point(155, 32);
			this.tbGenWidth.Name = "tbGenWidth";
			this.tbGenWidth.Size = new System.Drawing.Size(50, 20);
			this.tbGenWidth.TabIndex = 6;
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
			this.tbGenTop.Enabled = false;
			this.tbGenTop.Location = new System.Drawing.Point(52, 77);
			this.tbGenTop.Name = "tbGenTop";
			this.tbGenTop.Size = new System.Drawing.Size(50, 20);
			this.tbGenTop.TabIndex = 3;
			// 
			// tbGenLeft
			// 
			this.tbGenLeft.Enabled = false;
			this.tbGenLeft.Location = new System.Drawing.Point(52, 32);
			this.tbGenLeft.Name = "tbGenLeft";
			this.tbGenLeft.Size = new System.Drawing.Size(50, 20);
			this.tbGenLeft.TabIndex = 2;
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
			// tpImage
			// 
			this.tpImage.Controls.Add(this.grbImgProp);
			this.tpImage.Location = new System.Drawing.Point(4, 25);
			this.tpImage.Name = "tpImage";
			this.tpImage.Padding = new System.Windows.Forms.Padding(3);
			this.tpImage.Size = new System.Drawing.Size(241, 303);
			this.tpImage.TabIndex = 1;
			this.tpImage.Text = "Image";
			this.tpImage.UseVisualStyleBackColor = true;
			// 
			// grbImgProp
			// 
			this.grbImgProp.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.grbImgProp.Controls.Add(this.grpImgRot);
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
			// 
			// grpImgRot
			// 
			this.grpImgRot.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.grpImgRot.Controls.Add(this.rbRot270);
			this.grpImgRot.Controls.Add(this.rbRot180);
			this.grpImgRot.Controls.Add(this.rbRot90);
			this.grpImgRot.Controls.Add(this.rbRot0);
			this.grpImgRot.Location = new System.Drawing.Point(6, 156);
			this.grpImgRot.Name = "grpImgRot";
			this.grpImgRot.Size = new System.Drawing.Size(216, 65);
			this.grpImgRot.TabIndex = 8;
			this.grpImgRot.TabStop = false;
			this.grpImgRot.Text = "Rotation";
			// 
			// rbRot270
			// 
			this.rbRot270.AutoSize = true;
			this.rbRot270.Location = new System.Drawing.Point(98, 42);
			this.rbRot270.Name = "rbRot270";
			this.rbRot270.Size = new System.Drawing.Size(79, 17);
			this.rbRot270.TabIndex = 3;
			this.rbRot270.TabStop = true;
			this.rbRot270.Text = "270 degree";
			this.rbRot270.UseVisualStyleBackColor = true;
			// 
			// rbRot180
			// 
			this.rbRot180.AutoSize = true;
			this.rbRot180.Location = new System.Drawing.Point(7, 43);
			this.rbRot180.Name = "rbRot180";
			this.rbRot180.Size = new System.Drawing.Size(79, 17);
			this.rbRot180.TabIndex = 2;
			this.rbRot180.TabStop = true;
			this.rbRot180.Text = "180 degree";
			this.rbRot180.UseVisualStyleBackColor = true;
			// 
			// rbRot90
			// 
			this.rbRot90.AutoSize = true;
			this.rbRot90.Location = new System.Drawing.Point(98, 19);
			this.rbRot90.Name = "rbRot90";
			this.rbRot90.Size = new System.Drawing.Size(73, 17);
			this.rbRot90.TabIndex = 1;
			this.rbRot90.TabStop = true;
			this.rbRot90.Text = "90 degree";
			this.rbRot90.UseVisualStyleBackColor = true;
			// 
			// rbRot0
			// 
			this.rbRot0.AutoSize = true;
			this.rbRot0.Checked = true;
			this.rbRot0.Location = new System.Drawing.Point(7, 20);
			this.rbRot0.Name = "rbRot0";
			this.rbRot0.Size = new System.Drawing.Size(67, 17);
			this.rbRot0.TabIndex = 0;
			this.rbRot0.TabStop = true;
			this.rbRot0.Text = "0 degree";
			this.rbRot0.UseVisualStyleBackColor = true;
			// 
			// ckKeepAspect
			// 
			this.ckKeepAspect.AutoSize = true;
			this.ckKeepAspect.Location = new System.Drawing.Point(9, 123);
			this.ckKeepAspect.Name = "ckKeepAspect";
			this.ckKeepAspect.Size = new System.Drawing.Size(109, 17);
			this.ckKeepAspect.TabIndex = 7;
			this.ckKeepAspect.Text = "Keep aspect ratio";
			this.ckKeepAspect.UseVisualStyleBackColor = true;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(9, 78);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(67, 23);
			this.btnBrowse.TabIndex = 6;
			this.btnBrowse.Text = "Browse...";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// tbImgPname
			// 
			this.tbImgPname.Location = new System.Drawing.Point(9, 52);
			this.tbImgPname.Name = "tbImgPname";
			this.tbImgPname.ReadOnly = true;
			this.tbImgPname.Size = new System.Drawing.Size(213, 20);
			this.tbImgPname.TabIndex = 5;
			// 
			// lblImgFilePthCap
			// 
			this.lblImgFilePthCap.AutoSize = true;
			this.lblImgFilePthCap.Location = new System.Drawing.Point(6, 36);
			this.lblImgFilePthCap.Name = "lblImgFilePthCap";
			this.lblImgFilePthCap.Size = new System.Drawing.Size(50, 13);
			this.lblImgFilePthCap.TabIndex = 4;
			this.lblImgFilePthCap.Text = "File path:";
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(39, 359);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(75, 23);
			this.btnApply.TabIndex = 1;
			this.btnApply.Text = "Apply";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(131, 359);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// dlgSelectImage
			// 
			this.dlgSelectImage.FileName = "openFileDialog1";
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
			this.lblTitle.Text = "Background";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tmrMsg
			// 
			this.tmrMsg.Interval = 5000;
			// 
			// uctPropWndBackground
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.tabControl1);
			this.Name = MODULE_NAME;
			this.Size = new System.Drawing.Size(249, 391);
			this.Load += new System.EventHandler(this.uctPropWndBackground_Load);
			this.tabControl1.ResumeLayout(false);
			this.tpGeneral.ResumeLayout(false);
			this.grbGenExt.ResumeLayout(false);
			this.grbGenExt.PerformLayout();
			this.grpGenSize.ResumeLayout(false);
			this.grpGenSize.PerformLayout();
			this.tpImage.ResumeLayout(false);
			this.grbImgProp.ResumeLayout(false);
			this.grbImgProp.PerformLayout();
			this.grpImgRot.ResumeLayout(false);
			this.grpImgRot.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
