/*
 * Shows the program's name and version from Application.ProductName and ProductVersion. Close,
 * Enter and Esc all close the dialog with OK, and on load the form is logged and passed to
 * ChangeUICulture.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Mellatec.Routines;

namespace DigiPrint3
{
    /// <summary>
    /// Help > About: the program's name and version.
    /// </summary>
    public class dlgAbout : Form
    {
        private const string MODULE_NAME = "dlgAbout";

        private Label lblTitle;
        private Label lblVerCap;
        private Label lblVer;
        private Button btnClose;

        public dlgAbout()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblVerCap = new Label();
            this.lblVer = new Label();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblTitle.Location = new Point(12, 12);
            this.lblTitle.Size = new Size(276, 28);
            this.lblTitle.Text = Application.ProductName;
            // 
            // lblVerCap
            // 
            this.lblVerCap.Location = new Point(12, 52);
            this.lblVerCap.Name = "lblVerCap";
            this.lblVerCap.Size = new Size(80, 18);
            this.lblVerCap.Text = "Version:";
            // 
            // lblVer
            // 
            this.lblVer.Location = new Point(96, 52);
            this.lblVer.Size = new Size(192, 18);
            this.lblVer.Text = Application.ProductVersion;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.Location = new Point(213, 84);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.Text = "Close";
            // 
            // dlgAbout
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(300, 119);
            this.Controls.AddRange(new Control[] { this.lblTitle, this.lblVerCap, this.lblVer, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = MODULE_NAME;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.dlgAbout_Load);
            this.ResumeLayout(false);
        }

        private void dlgAbout_Load(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            oLog.FormEntry(this.Name);
            clsSysMgr._cResMgr.ChangeUICulture(this);
        }
    }
}
