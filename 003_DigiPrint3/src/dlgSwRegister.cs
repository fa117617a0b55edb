/*
 * The OK button has no DialogResult of its own, so btnOK_Click decides how the dialog ends. A key
 * that fails the check shows a localized message and returns with the dialog still open. A key
 * that passes is stored, the edition flag is set, the main form is refreshed, and the dialog
 * closes with OK. Cancel and Escape close it with Cancel and change nothing.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Mellatec.Routines;

namespace DigiPrint3
{
    /// <summary>
    /// Help > Register: takes a registration key. A key that VerifyDp3Serial accepts is kept as
    /// the common setting RegKey and makes the program the Pro version; any other key is refused
    /// and the dialog stays open.
    /// </summary>
    public class dlgSwRegister : Form
    {
        private const string MODULE_NAME = "dlgSwRegister";

        private Label lblRegKeyHintsCap;
        private TextBox tbRegKey;
        private Button btnOK;
        private Button btnCancel;

        public dlgSwRegister()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblRegKeyHintsCap = new Label();
            this.tbRegKey = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblRegKeyHintsCap
            // 
            this.lblRegKeyHintsCap.Location = new Point(12, 12);
            this.lblRegKeyHintsCap.Name = "lblRegKeyHintsCap";
            this.lblRegKeyHintsCap.Size = new Size(316, 18);
            this.lblRegKeyHintsCap.Text = "Enter your registration key (xxxxxxx-xxxxxxx):";
            // 
            // tbRegKey
            // 
            this.tbRegKey.Location = new Point(12, 36);
            this.tbRegKey.Name = "tbRegKey";
            this.tbRegKey.Size = new Size(316, 20);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(172, 68);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(253, 68);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // dlgSwRegister
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(340, 103);
            this.Controls.AddRange(new Control[] { this.lblRegKeyHintsCap, this.tbRegKey, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = MODULE_NAME;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.dlgSwRegister_Load);
            this.ResumeLayout(false);
        }

        private void dlgSwRegister_Load(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            oLog.FormEntry(this.Name);
            clsSysMgr._cResMgr.ChangeUICulture(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            // Trimming stops spaces around a pasted key from failing the check, and the trimmed
            // text is also what gets stored.
            string sCode = tbRegKey.Text.Trim();
            if (!clsSysMgr.VerifyDp3Serial(sCode))
            {
                MessageBox.Show(this, clsSysMgr._cResMgr.GetProgramString("S0052"), clsSysMgr.C_APP_CAPTION_DLG,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The key is written under the common setting before the flag is raised and before the
            // main form refreshes its edition display.
            clsSysMgr._cSettings.WriteCmnIniString("RegKey", sCode);
            clsSysMgr.IsProVersion = true;
            clsSysMgr._frmBase.RefreshSoftwareEdition();
            // This is set by hand because btnOK carries no DialogResult; Close then ends the
            // caller's ShowDialog with OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
