using System.Collections.Generic;
using System.Windows.Forms;
using System;

namespace DigiPrint3
{
	public partial class dlgLocalAddrRec : Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dgvFiles = new System.Windows.Forms.DataGridView();
			this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CompName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CustName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CustName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Addr1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Addr2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Addr3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Mobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Fax = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Web = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnLoadDb = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.lblDbFileCap = new System.Windows.Forms.Label();
			this.txtDbFile = new System.Windows.Forms.TextBox();
			this.btnNewDb = new System.Windows.Forms.Button();
			this.grbContents = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.dgvFiles)).BeginInit();
			this.grbContents.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgvFiles
			// 
			this.dgvFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgvFiles.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dgvFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.CompName,
            this.CustName,
            this.CustName2,
            this.Addr1,
            this.Addr2,
            this.Addr3,
            this.Mobile,
            this.Tel,
            this.Email,
            this.Fax,
            this.Web});
			this.dgvFiles.Enabled = false;
			this.dgvFiles.Location = new System.Drawing.Point(4, 17);
			this.dgvFiles.Name = "dgvFiles";
			this.dgvFiles.RowHeadersWidth = 25;
			this.dgvFiles.Size = new System.Drawing.Size(798, 339);
			this.dgvFiles.TabIndex = 7;
			// 
			// ID
			// 
			this.ID.HeaderText = "ID";
			this.ID.Name = "ID";
			this.ID.Visible = false;
			// 
			// CompName
			// 
			this.CompName.DataPropertyName = "CompName";
			this.CompName.HeaderText = "Company";
			this.CompName.Name = "CompName";
			// 
			// CustName
			// 
			this.CustName.DataPropertyName = "CustName";
			this.CustName.HeaderText = "Name 1";
			this.CustName.Name = "CustName";
			// 
			// CustName2
			// 
			this.CustName2.DataPropertyName = "CustName2";
			this.CustName2.HeaderText = "Name 2";
			this.CustName2.Name = "CustName2";
			// 
			// Addr1
			// 
			this.Addr1.DataPropertyName = "Addr1";
			this.Addr1.HeaderText = "Address1";
			this.Addr1.Name = "Addr1";
			// 
			// Addr2
			// 
			this.Addr2.DataPropertyName = "Addr2";
			this.Addr2.HeaderText = "Address2";
			this.Addr2.Name = "Addr2";
			// 
			// Addr3
			// 
			this.Addr3.DataPropertyName = "Addr3";
			this.Addr3.HeaderText = "Address3";
			this.Addr3.Name = "Addr3";
			// 
			// Mobile
			// 
			this.Mobile.DataPropertyName = "Mobile";
			this.Mobile.HeaderText = "Mobile";
			this.Mobile.Name = "Mobile";
			// 
			// Tel
			// 
			this.Tel.DataPropertyName = "Tel";
			this.Tel.HeaderText = "Tel";
			this.Tel.Name = "Tel";
			// 
			// Email
			// 
			this.Email.DataPropertyName = "Email";
			this.Email.HeaderText = "Email";
			this.Email.Name = "Email";
			// 
			// Fax
			// 
			this.Fax.DataPropertyName = "Fax";
			this.Fax.HeaderText = "Fax";
			this.Fax.Name = "Fax";
			// 
			// Web
			// 
			this.Web.DataPropertyName = "Web";
			this.Web.HeaderText = "Web";
			this.Web.Name = "Web";
			// 
			// btnLoadDb
			// 
			this.btnLoadDb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnLoadDb.Location = new System.Drawing.Point(668, 31);
			this.btnLoadDb.Name = "btnLoadDb";
			this.btnLoadDb.Size = new System.Drawing.Size(133, 25);
			this.btnLoadDb.TabIndex = 3;
			this.btnLoadDb.Text = "Load existing DB";
			this.btnLoadDb.UseVisualStyleBackColor = true;
			this.btnLoadDb.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// btnExit
			// 
			this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnExit.Location = new System.Drawing.Point(352, 430);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(105, 25);
			this.btnExit.TabIndex = 6;
			this.btnExit.Text = "Save && Exit";
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// lblDbFileCap
			// 
			this.lblDbFileCap.AutoSize = true;
			this.lblDbFileCap.Location = new System.Drawing.Point(3, 6);
			this.lblDbFileCap.Name = "lblDbFileCap";
			this.lblDbFileCap.Size = new System.Drawing.Size(87, 16);
			this.lblDbFileCap.TabIndex = 5;
			this.lblDbFileCap.Text = "Database file:";
			// 
			// txtDbFile
			// 
			this.txtDbFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtDbFile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDbFile.Location = new System.Drawing.Point(94, 3);
			this.txtDbFile.Name = "txtDbFile";
			this.txtDbFile.ReadOnly = true;
			this.txtDbFile.Size = new System.Drawing.Size(707, 22);
			this.txtDbFile.TabIndex = 1;
			// 
			// btnNewDb
			// 
			this.btnNewDb.Location = new System.Drawing.Point(94, 31);
			this.btnNewDb.Name = "btnNewDb";
			this.btnNewDb.Size = new System.Drawing.Size(104, 25);
			this.btnNewDb.TabIndex = 2;
			this.btnNewDb.Text = "Create new DB";
			this.btnNewDb.UseVisualStyleBackColor = true;
			this.btnNewDb.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// grbContents
			// 
			this.grbContents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grbContents.Controls.Add(this.dgvFiles);
			this.grbContents.Location = new System.Drawing.Point(0, 62);
			this.grbContents.Name = "grbContents";
			this.grbContents.Size = new System.Drawing.Size(807, 362);
			this.grbContents.TabIndex = 8;
			this.grbContents.TabStop = false;
			this.grbContents.Text = "Contents";
			// 
			// dlgLocalAddrRec
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(807, 460);
			this.Controls.Add(this.grbContents);
			this.Controls.Add(this.btnNewDb);
			this.Controls.Add(this.txtDbFile);
			this.Controls.Add(this.lblDbFileCap);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnLoadDb);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 300);
			this.Name = MODULE_NAME;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Address Records";
			this.Load += new System.EventHandler(this.Form_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.dgvFiles)).EndInit();
			this.grbContents.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

		private System.Windows.Forms.DataGridView dgvFiles;
		private System.Windows.Forms.Button btnLoadDb;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Label lblDbFileCap;
		private System.Windows.Forms.TextBox txtDbFile;
		private System.Windows.Forms.Button btnNewDb;
		private System.Windows.Forms.GroupBox grbContents;
		private System.Windows.Forms.DataGridViewTextBoxColumn ID;
		private System.Windows.Forms.DataGridViewTextBoxColumn CompName;
		private System.Windows.Forms.DataGridViewTextBoxColumn CustName;
		private System.Windows.Forms.DataGridViewTextBoxColumn CustName2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Addr1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Addr2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Addr3;
		private System.Windows.Forms.DataGridViewTextBoxColumn Mobile;
		private System.Windows.Forms.DataGridViewTextBoxColumn Tel;
		private System.Windows.Forms.DataGridViewTextBoxColumn Email;
		private System.Windows.Forms.DataGridViewTextBoxColumn Fax;
		private System.Windows.Forms.DataGridViewTextBoxColumn Web;

		#endregion
	}
}
