/*
 * Shows a fixed-size modal prompt with one text box that starts with the constructor's default
 * text; once ShowDialog returns, the caller reads the typed text through ResultValue.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Mellatec.Routines;

namespace DigiPrint3
{
    /// <summary>
    /// Asks for one line of text; ResultValue holds it after OK.
    /// </summary>
    public class dlgInputString : Form
    {
        private const string MODULE_NAME = "dlgInputString";

        private Label lblPrompt;
        private TextBox tbValue;
        private Button btnOK;
        private Button btnCancel;

        public dlgInputString(string sCaption, string sPrompt, string sDefault)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            InitializeComponent();
            this.Text = sCaption;
            lblPrompt.Text = sPrompt;
            tbValue.Text = sDefault;
        }

        public string ResultValue
        {
            // This reads the box directly, so it also returns typed text after Cancel; only the
            // dialog result tells OK from Cancel.
            get { return tbValue.Text; }
        }

        private void InitializeComponent()
        {
            this.lblPrompt = new Label();
            this.tbValue = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.Location = new Point(12, 12);
            this.lblPrompt.Size = new Size(276, 18);
            // 
            // tbValue
            // 
            this.tbValue.Location = new Point(12, 36);
            this.tbValue.Size = new Size(276, 20);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(132, 68);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(213, 68);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // dlgInputString
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(300, 103);
            this.Controls.AddRange(new Control[] { this.lblPrompt, this.tbValue, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = MODULE_NAME;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
