/*
 * Shows a modal dialog where the user picks a print template from the groups in
 * clsSysMgr._lstDpGroups, and exposes the chosen name through SelectedTemplateName once it closes
 * with OK. Loading fills the language and group lists. Picking a group refills the template list
 * from the system and custom template tables, and picking a template draws its first page as a
 * preview. Custom templates can be added, edited and removed; each change rewrites
 * CustomLayout.xml and redisplays the list through RefreshTemplateList, while opening a Dp3 file
 * directly replaces clsSysMgr._cCurDocument and closes the dialog.
 */
#region Using Directives

using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;

using DigiPrint3;
using Mellatec.Routines;

#endregion

namespace DigiPrint3
{
	#region Class DlgSelectTemplate

	public class dlgSelectTemplate : System.Windows.Forms.Form
	{
		#region Parameters

		/// <summary>
		/// Prefixes every log entry written by this form and is also assigned as the form's Name.
		/// </summary>
		const string MODULE_NAME = "dlgSelectTemplate";

		/// <summary>
		/// Stays null until btnOk_Click, a double click or a successfully opened file sets it;
		/// callers read it through SelectedTemplateName after the dialog closes with OK.
		/// </summary>
		private string _sTemplateName;

		#endregion

		#region Properties

		public string SelectedTemplateName
		{
			get
			{
				return _sTemplateName;
			}
		}

		#endregion

        #region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblTemplateCap;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ListBox lsbGroup;
		private System.Windows.Forms.Label lblGroupCap;
		private System.Windows.Forms.ListBox lsbTemplate;
		private System.Windows.Forms.Label lblPreviewCap;
        private System.Windows.Forms.PictureBox picPreview;
		private System.Windows.Forms.LinkLabel lklOpenDp3;
		private System.Windows.Forms.Label lblSelLangCap;
		private System.Windows.Forms.ComboBox cmbLang;
		private System.Windows.Forms.Button btnAddTmpl;
		private System.Windows.Forms.Button btnEditTmpl;
		private System.Windows.Forms.Button btnRemTmpl;
		private System.Windows.Forms.Label lblVer;

		public dlgSelectTemplate()
		{
			oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

			// Load the designer generated code
			InitializeComponent();
		}

		/// <summary>
		/// Ok, Edit and Remove start disabled and are switched on by
		/// lsbTemplate_SelectedIndexChanged. Ok carries DialogResult.OK, so a click runs
		/// btnOk_Click and then closes the form, and CancelButton lets Esc close it as Cancel. The
		/// template list is Sorted, so Items.Add returns the item's sorted position.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgSelectTemplate));
			this.lblTemplateCap = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lsbGroup = new System.Windows.Forms.ListBox();
			this.lblGroupCap = new System.Windows.Forms.Label();
			this.lsbTemplate = new System.Windows.Forms.ListBox();
			this.lblPreviewCap = new System.Windows.Forms.Label();
            this.picPreview = new System.Windows.Forms.PictureBox();
			this.lklOpenDp3 = new System.Windows.Forms.LinkLabel();
			this.lblSelLangCap = new System.Windows.Forms.Label();
			this.cmbLang = new System.Windows.Forms.ComboBox();
			this.btnAddTmpl = new System.Windows.Forms.Button();
			this.btnEditTmpl = new System.Windows.Forms.Button();
			this.btnRemTmpl = new System.Windows.Forms.Button();
			this.lblVer = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTemplateCap
			// 
			this.lblTemplateCap.AutoSize = true;
			this.lblTemplateCap.Location = new System.Drawing.Point(245, 43);
			this.lblTemplateCap.Name = "lblTemplateCap";
			this.lblTemplateCap.Size = new System.Drawing.Size(67, 16);
			this.lblTemplateCap.TabIndex = 0;
			this.lblTemplateCap.Text = "Template:";
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Enabled = false;
			this.btnOk.Location = new System.Drawing.Point(134, 514);
			this.btnOk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(102, 30);
			this.btnOk.TabIndex = 99;
			this.btnOk.Text = "Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(389, 514);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(102, 30);
			this.btnCancel.TabIndex = 100;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// lsbGroup
			// 
			this.lsbGroup.FormattingEnabled = true;
			this.lsbGroup.ItemHeight = 16;
			this.lsbGroup.Location = new System.Drawing.Point(6, 62);
			this.lsbGroup.Name = "lsbGroup";
			this.lsbGroup.Size = new System.Drawing.Size(236, 196);
			this.lsbGroup.TabIndex = 2;
			this.lsbGroup.SelectedIndexChanged += new System.EventHandler(this.lsbGroup_SelectedIndexChanged);
			// 
			// lblGroupCap
			// 
			this.lblGroupCap.AutoSize = true;
			this.lblGroupCap.Location = new System.Drawing.Point(3, 43);
			this.lblGroupCap.Name = "lblGroupCap";
			this.lblGroupCap.Size = new System.Drawing.Size(47, 16);
			this.lblGroupCap.TabIndex = 7;
			this.lblGroupCap.Text = "Group:";
			// 
			// lsbTemplate
			// 
			this.lsbTemplate.FormattingEnabled = true;
			this.lsbTemplate.ItemHeight = 16;
			this.lsbTemplate.Location = new System.Drawing.Point(248, 62);
			this.lsbTemplate.Name = "lsbTemplate";
			this.lsbTemplate.Size = new System.Drawing.Size(411, 372);
			this.lsbTemplate.Sorted = true;
			this.lsbTemplate.TabIndex = 3;
			this.lsbTemplate.SelectedIndexChanged += new System.EventHandler(this.lsbTemplate_SelectedIndexChanged);
			this.lsbTemplate.DoubleClick += new System.EventHandler(this.lsbTemplate_DoubleClick);
			// 
			// lblPreviewCap
			// 
			this.lblPreviewCap.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.lblPreviewCap.AutoSize = true;
			this.lblPreviewCap.Location = new System.Drawing.Point(3, 269);
			this.lblPreviewCap.Name = "lblPreviewCap";
			this.lblPreviewCap.Size = new System.Drawing.Size(58, 16);
			this.lblPreviewCap.TabIndex = 101;
			this.lblPreviewCap.Text = "Preview:";
			// 
			// picPreview
			// 
			this.picPreview.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.picPreview.BackColor = System.Drawing.Color.White;
			this.picPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picPreview.Location = new System.Drawing.Point(6, 288);
			this.picPreview.Name = "picPreview";
			this.picPreview.Size = new System.Drawing.Size(237, 154);
			this.picPreview.TabIndex = 102;
			this.picPreview.TabStop = false;
			// 
			// lklOpenDp3
			// 
            this.lklOpenDp3.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.lklOpenDp3.AutoSize = true;
			this.lklOpenDp3.Location = new System.Drawing.Point(3, 479);
			this.lklOpenDp3.Name = "lklOpenDp3";
			this.lklOpenDp3.Size = new System.Drawing.Size(207, 16);
			this.lklOpenDp3.TabIndex = 103;
			this.lklOpenDp3.TabStop = true;
			this.lklOpenDp3.Text = "Click here to open Dp3 file directly.";
			this.lklOpenDp3.VisitedLinkColor = System.Drawing.Color.Blue;
			this.lklOpenDp3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklOpenDp3_LinkClicked);
			// 
			// lblSelLangCap
			// 
			this.lblSelLangCap.AutoSize = true;
			this.lblSelLangCap.Location = new System.Drawing.Point(3, 9);
			this.lblSelLangCap.Name = "lblSelLangCap";
			this.lblSelLangCap.Size = new System.Drawing.Size(104, 16);
			this.lblSelLangCap.TabIndex = 104;
			this.lblSelLangCap.Text = "Select language:";
			// 
			// cmbLang
			// 
            this.cmbLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLang.FormattingEnabled = true;
			this.cmbLang.Location = new System.Drawing.Point(113, 6);
			this.cmbLang.Name = "cmbLang";
			this.cmbLang.Size = new System.Drawing.Size(291, 24);
			this.cmbLang.TabIndex = 1;
			this.cmbLang.SelectedIndexChanged += new System.EventHandler(this.cmbLang_SelectedIndexChanged);
			// 
			// btnAddTmpl
			// 
			this.btnAddTmpl.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.btnAddTmpl.Location = new System.Drawing.Point(248, 448);
			this.btnAddTmpl.Name = "btnAddTmpl";
			this.btnAddTmpl.Size = new System.Drawing.Size(128, 25);
			this.btnAddTmpl.TabIndex = 106;
			this.btnAddTmpl.Text = "Add template";
			this.btnAddTmpl.UseVisualStyleBackColor = true;
			this.btnAddTmpl.Click += new System.EventHandler(this.btnAddTmpl_Click);
			// 
			// btnEditTmpl
			// 
			this.btnEditTmpl.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.btnEditTmpl.Enabled = false;
			this.btnEditTmpl.Location = new System.Drawing.Point(382, 448);
			this.btnEditTmpl.Name = "btnEditTmpl";
			this.btnEditTmpl.Size = new System.Drawing.Size(128, 25);
			this.btnEditTmpl.TabIndex = 107;
			this.btnEditTmpl.Text = "Edit template";
			this.btnEditTmpl.UseVisualStyleBackColor = true;
			this.btnEditTmpl.Click += new System.EventHandler(this.btnEditTmpl_Click);
			// 
			// btnRemTmpl
			// 
			this.btnRemTmpl.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.btnRemTmpl.Enabled = false;
			this.btnRemTmpl.Location = new System.Drawing.Point(516, 448);
			this.btnRemTmpl.Name = "btnRemTmpl";
			this.btnRemTmpl.Size = new System.Drawing.Size(128, 25);
			this.btnRemTmpl.TabIndex = 108;
			this.btnRemTmpl.Text = "Remove template";
			this.btnRemTmpl.UseVisualStyleBackColor = true;
			this.btnRemTmpl.Click += new System.EventHandler(this.btnRemTmpl_Click);
			// 
			// lblVer
			// 
			this.lblVer.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.lblVer.Location = new System.Drawing.Point(461, 9);
			this.lblVer.Name = "lblVer";
			this.lblVer.Size = new System.Drawing.Size(198, 16);
			this.lblVer.TabIndex = 109;
			this.lblVer.Text = "[Version: 000.0.0.00]";
			this.lblVer.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// dlgSelectTemplate
			// 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(665, 557);
			this.Controls.Add(this.lblVer);
			this.Controls.Add(this.btnRemTmpl);
			this.Controls.Add(this.btnEditTmpl);
			this.Controls.Add(this.btnAddTmpl);
			this.Controls.Add(this.cmbLang);
			this.Controls.Add(this.lblSelLangCap);
			this.Controls.Add(this.lklOpenDp3);
			this.Controls.Add(this.picPreview);
			this.Controls.Add(this.lblPreviewCap);
			this.Controls.Add(this.lsbTemplate);
			this.Controls.Add(this.lblGroupCap);
			this.Controls.Add(this.lsbGroup);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.lblTemplateCap);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = MODULE_NAME;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "IxlaVio DigiPrint3 - Select template";
			this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region Form behavior
		/// <summary>
		/// Initialize dlgSelectTemplate
		/// </summary> 
		private void Form_Load(object sender, System.EventArgs e)
		{
			oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

			// The item order must match the indexes tested in cmbLang_SelectedIndexChanged: 0 is
			// English, 1 is Traditional Chinese.
			cmbLang.Items.Add("English");
			cmbLang.Items.Add("Traditional Chinese (中文)");
			// Moving from no selection to index 0 raises cmbLang_SelectedIndexChanged, so the
			// English resources are applied to this form during load.
			cmbLang.SelectedIndex = 0;

			foreach (clsDpGroup cDpGroup in clsSysMgr._lstDpGroups)
			{
				lsbGroup.Items.Add(cDpGroup);
			}

			// Expects at least one group; selecting index 0 raises lsbGroup_SelectedIndexChanged,
			// which fills the template list and selects its first entry.
			lsbGroup.SelectedIndex = 0;

			lblVer.Text = "Version: " + System.Windows.Forms.Application.ProductVersion;
		}
		#endregion

		#region UI Handlers
		/// <summary>
		/// Ok button
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

			// Only records the name; the form closes through the button's DialogResult. With
			// nothing selected, _sTemplateName keeps whatever it held before.
			clsDpTemplate cDpTemplate = (clsDpTemplate) lsbTemplate.SelectedItem;
			if (cDpTemplate != null)
			{
				_sTemplateName = cDpTemplate.TemplateName;
			}
		}

		/// <summary>
		/// Rebuilds lsbTemplate with every template of cDpGroup, first from the system table and
		/// then from the custom table, and selects the one whose TemplateName equals
		/// sHgltTemplateName; a null or empty name selects nothing.
		/// </summary>
		private void RefreshTemplateList(clsDpGroup cDpGroup, string sHgltTemplateName)
		{
			oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

			// Paints a light gray blank into the preview so an earlier template's drawing does not
			// remain when nothing ends up selected.
			Image cImgPreview = new Bitmap(picPreview.ClientSize.Width, picPreview.ClientSize.Height);
			Graphics cGrPreview = Graphics.FromImage (cImgPreview);
            cGrPreview.FillRectangle(new SolidBrush(Color.LightGray), 0, 0, cImgPreview.Width, cImgPreview.Height);
			cGrPreview.Dispose ();

			picPreview.Image = cImgPreview;

			// If this changes the group selection it raises lsbGroup_SelectedIndexChanged, which
			// runs a nested refresh; the clear and refill below then run again, so this call's
			// highlight is what remains.
			lsbGroup.SelectedItem = cDpGroup;

			lsbTemplate.Items.Clear();

			IDictionaryEnumerator eTemplate = clsSysMgr._htSystemTemplateList.GetEnumerator();
			while (eTemplate.MoveNext())
			{
				clsDpTemplate cDpTemplate = (clsDpTemplate) eTemplate.Value;

				// Only templates whose DpGroup is the given group are listed.
				if (cDpTemplate.DpGroup == cDpGroup)
				{
					int iIndex = lsbTemplate.Items.Add(cDpTemplate);

					if (sHgltTemplateName != null && sHgltTemplateName.Length > 0)
					{
						if (sHgltTemplateName == cDpTemplate.TemplateName)
						{
							lsbTemplate.SelectedIndex = iIndex;
						}
					}
				}
			}

			eTemplate = clsSysMgr._htCustomTemplateList.GetEnumerator();
			while (eTemplate.MoveNext())
			{
				clsDpTemplate cDpTemplate = (clsDpTemplate) eTemplate.Value;

				if (cDpTemplate.DpGroup == cDpGroup)
				{
					int iIndex = lsbTemplate.Items.Add(cDpTemplate);

					if (sHgltTemplateName != null && sHgltTemplateName.Length > 0)
					{
						if (sHgltTemplateName == cDpTemplate.TemplateName)
						{
							lsbTemplate.SelectedIndex = iIndex;
						}
					}
				}
			}

			// Clearing and refilling the list raises no SelectedIndexChanged, so the buttons are
			// set here to follow the selection.
			lsbTemplate_SelectedIndexChanged(lsbTemplate, EventArgs.Empty);
		}

		/// <summary>
		/// Update template list and preview
		/// </summary>
		private void lsbGroup_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		    oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

			clsDpGroup cDpGroup = (clsDpGroup) lsbGroup.SelectedItem;

			RefreshTemplateList(cDpGroup, null);

			// RefreshTemplateList was given no name, so nothing is selected yet; selecting index 0
			// raises lsbTemplate_SelectedIndexChanged, which draws the preview. An empty group
			// leaves the gray blank and Ok disabled.
			if (lsbTemplate.Items.Count > 0)
				lsbTemplate.SelectedIndex = 0;

			btnOk.Enabled = lsbTemplate.Items.Count > 0;
		}

		/// <summary>
		/// Update preview
		/// </summary>
		private void lsbTemplate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

			clsDpTemplate cDpTemplate = (clsDpTemplate) lsbTemplate.SelectedItem;

			// Any selection enables all three buttons, then Edit and Remove are narrowed to custom
			// templates, so system templates can be chosen but not changed.
			btnOk.Enabled = btnEditTmpl.Enabled = btnRemTmpl.Enabled = (cDpTemplate != null);

			if (cDpTemplate != null)
			{
				btnEditTmpl.Enabled = btnRemTmpl.Enabled = cDpTemplate.IsCustomMade;
			}

			if (cDpTemplate != null)
			{
                // Only the first page is previewed, drawn at the picture box's client size; with
                // no selection the current image is left as it is.
                clsDpPage cPage = cDpTemplate.GetPage(0);
				Image cImgPreview = new Bitmap(picPreview.ClientSize.Width, picPreview.ClientSize.Height);
				Graphics cGrPreview = Graphics.FromImage(cImgPreview);
				cPage.DrawWorkspacesPreview(cGrPreview, false);
				cGrPreview.Dispose();

				picPreview.Image = cImgPreview;
			}
		}

		/// <summary>
		/// Simulate Ok button as user dbl clicked on the template list
		/// </summary>
		private void lsbTemplate_DoubleClick(object sender, System.EventArgs e)
		{
			oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

			// Reuses the Ok logic to capture the name, and closes with OK only when a name is set.
			btnOk_Click(sender, e);
			if (_sTemplateName != null)
			{
				this.DialogResult = DialogResult.OK;
				this.Close ();
			}
		}

		/// <summary>
		/// Open a Dp3 file directly
		/// </summary>
		private void lklOpenDp3_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

			OpenFileDialog dlgOpenFile = new OpenFileDialog();
			// The file filter comes from program string S0028.
			dlgOpenFile.Filter = clsSysMgr._cResMgr.GetProgramString("S0028");
			dlgOpenFile.RestoreDirectory = true;			

			if (dlgOpenFile.ShowDialog() == DialogResult.OK)
			{
				clsDpDoc cDoc = new clsDpDoc();
				// If loading fails the dialog stays open, and _cCurDocument keeps its document.
				if (!cDoc.Load(dlgOpenFile.FileName))
				{
					return;
				}
				// On success the loaded document replaces the global current document, and a new
				// uctDocument is reset, passed to OnBeforeLoadDocument, then given its front and
				// rear pages, in that order.
				clsSysMgr._cCurDocument = cDoc;
				uctDocument cuctDocument = new uctDocument();
				cuctDocument.ResetForReload();
				
				clsSysMgr._cCurDocument.OnBeforeLoadDocument(cuctDocument);
				cuctDocument.InitFrontPage();
				cuctDocument.InitRearPage();

				// The selected name is taken from the opened document's template rather than from
				// the list.
				_sTemplateName = clsSysMgr._cCurDocument.CurrentTemplate.TemplateName;

				this.DialogResult = DialogResult.OK;
				this.Close ();
			}
		}

		private void cmbLang_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

			if (cmbLang.SelectedIndex == 0)
			{
				// Index 0 maps to "en" and 1 to "zh-HK"; any other index keeps the current
				// language but still reapplies the UI culture to this form.
				clsSysMgr._cResMgr.ChangeLang("en");
			}
			else if (cmbLang.SelectedIndex == 1)
			{
				clsSysMgr._cResMgr.ChangeLang("zh-HK");
			}

			clsSysMgr._cResMgr.ChangeUICulture((Form) this);
		}

		private void btnAddTmpl_Click(object sender, System.EventArgs e)
		{
			oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

			// Adding templates is limited to the Pro version; otherwise the buy prompt is shown
			// and nothing changes.
			if (!clsSysMgr.IsProVersion)
			{
				clsSysMgr.ShowBuyPro(this);
				return;
			}

			dlgLabelSizes dlg = new dlgLabelSizes(FormMode.Add, btnAddTmpl.Text);
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				clsDpPaper cDpPaper = dlg.Paper;
				
				// Builds a single page named Front on the chosen paper with 2.0f margins on all
				// four sides; each label rectangle from the dialog becomes a rectangular workspace
				// with the same 2.0f margins.
				clsDpPage cDpPage = new clsDpPage("Front", cDpPaper);
				cDpPage.GoMarginLeft = cDpPage.GoMarginTop = cDpPage.GoMarginRight = cDpPage.GoMarginBottom = 2.0f;

				foreach (RectangleF rectLabel in dlg.LabelsList)	
				{
					clsDpWorkspace cDpWorkspace = new clsDpWorkspace (
						rectLabel.X,
						rectLabel.Y,
						rectLabel.Width,
						rectLabel.Height,
						BoundaryType.Rectangle);

					cDpWorkspace.MarginLeft = cDpWorkspace.MarginTop = cDpWorkspace.MarginRight = cDpWorkspace.MarginBottom = 2.0f;
					cDpPage.AddWorkspace(cDpWorkspace);
				}
				
				{
					// Custom templates are always filed under the group that clsSysMgr.Init made
					// from program string S0046.
					clsDpGroup cCustomGroup = clsSysMgr._cCustomGroup;
					clsDpTemplate cDpTemplate = new clsDpTemplate(dlg.TemplateName, cCustomGroup);
					cDpTemplate.IsCustomMade = true;
					cDpTemplate.AddPage(cDpPage);

					// The dialog's name is the table key, so a name that already exists replaces
					// that custom template; the whole custom table is then written to
					// CustomLayout.xml under CommonDataDir.
					clsSysMgr._htCustomTemplateList[dlg.TemplateName] = cDpTemplate;
					clsSysMgr.WriteLayoutXml(clsSysMgr._htCustomTemplateList, clsSysMgr.CommonDataDir + @"\CustomLayout.xml");

					// Shows the custom group with the new template selected.
					RefreshTemplateList(cCustomGroup, dlg.TemplateName);
				}
			}
		}

		private void btnEditTmpl_Click(object sender, System.EventArgs e)
		{
			oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

			if (!clsSysMgr.IsProVersion)
			{
				clsSysMgr.ShowBuyPro(this);
				return;
			}

			clsDpTemplate cDpTemplate = (clsDpTemplate) lsbTemplate.SelectedItem;
			dlgLabelSizes dlg = new dlgLabelSizes(FormMode.Modify, btnEditTmpl.Text);
			// The dialog receives the selected template to modify; on OK a fresh template is built
			// from its results instead of changing the old object.
			dlg.ModifyTempalte = cDpTemplate;
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				clsDpPaper cDpPaper = dlg.Paper;
				
				clsDpPage cDpPage = new clsDpPage("Front", cDpPaper);
				cDpPage.GoMarginLeft = cDpPage.GoMarginTop = cDpPage.GoMarginRight = cDpPage.GoMarginBottom = 2.0f;

				foreach (RectangleF rectLabel in dlg.LabelsList)	
				{
					clsDpWorkspace cDpWorkspace = new clsDpWorkspace (
						rectLabel.X,
						rectLabel.Y,
						rectLabel.Width,
						rectLabel.Height,
						BoundaryType.Rectangle);

					cDpWorkspace.MarginLeft = cDpWorkspace.MarginTop = cDpWorkspace.MarginRight = cDpWorkspace.MarginBottom = 2.0f;
					cDpPage.AddWorkspace(cDpWorkspace);
				}
				
				{
					clsDpGroup cCustomGroup = clsSysMgr._cCustomGroup;
					cDpTemplate = new clsDpTemplate(dlg.TemplateName, cCustomGroup);
					cDpTemplate.IsCustomMade = true;
					cDpTemplate.AddPage(cDpPage);

					// Stored under the name from the dialog, replacing any custom entry with that
					// key, then saved and redisplayed as when adding.
					clsSysMgr._htCustomTemplateList[dlg.TemplateName] = cDpTemplate;
					clsSysMgr.WriteLayoutXml(clsSysMgr._htCustomTemplateList, clsSysMgr.CommonDataDir + @"\CustomLayout.xml");

					RefreshTemplateList(cCustomGroup, dlg.TemplateName);
				}
			}
		}

		private void btnRemTmpl_Click(object sender, System.EventArgs e)
		{
			oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

			// Remove is only enabled while a custom template is selected, so a selection is
			// expected here. Program string S0060 is the confirmation text, with the template name
			// as its format argument.
			clsDpTemplate cDpTemplate = (clsDpTemplate) lsbTemplate.SelectedItem;
			if (MessageBox.Show(this, string.Format(clsSysMgr._cResMgr.GetProgramString("S0060"), cDpTemplate.TemplateName), "DigiPrint3",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}

			clsSysMgr._htCustomTemplateList.Remove(cDpTemplate.TemplateName);
			clsSysMgr.WriteLayoutXml(clsSysMgr._htCustomTemplateList, clsSysMgr.CommonDataDir + @"\CustomLayout.xml");

			clsDpGroup cCustomGroup = clsSysMgr._cCustomGroup;
			// The removed name no longer matches any custom template, so unless a system template
			// in that group shares it, nothing is selected and Ok, Edit and Remove end up
			// disabled.
			RefreshTemplateList(cCustomGroup, cDpTemplate.TemplateName);
		}
		#endregion

		/// <summary>
		/// Releases the designer container only on explicit disposal, not on the finalizer path.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}

	#endregion
}
