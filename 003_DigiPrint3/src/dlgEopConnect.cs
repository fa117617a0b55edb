/*
 * Links the document to a table of the online EOP database. On load, the box shows the current
 * table key. OK trims the text and offers it to clsSysMgr.EopDatabase.AssignTableKey. A refused
 * key shows message S0053 and leaves the dialog open, while an accepted key fetches the column
 * schema and closes with OK.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Mellatec.Routines;

namespace DigiPrint3
{
    /// <summary>
    /// Connects the document to a table of the online EOP database by its table key; OK only
    /// closes once the service knows the key.
    /// </summary>
    public class dlgEopConnect : Form
    {
        private const string MODULE_NAME = "dlgEopConnect";

        private Label lblTblKeyCap;
        private TextBox tbTblKey;
        private Label lblTblKeyRemCap;
        private Button btnOK;
        private Button btnCancel;

        public dlgEopConnect()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblTblKeyCap = new Label();
            this.tbTblKey = new TextBox();
            this.lblTblKeyRemCap = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblTblKeyCap
            // 
            this.lblTblKeyCap.Location = new Point(12, 15);
            this.lblTblKeyCap.Name = "lblTblKeyCap";
            this.lblTblKeyCap.Size = new Size(80, 18);
            this.lblTblKeyCap.Text = "Table key:";
            // 
            // tbTblKey
            // 
            this.tbTblKey.Location = new Point(96, 12);
            this.tbTblKey.Name = "tbTblKey";
            this.tbTblKey.Size = new Size(232, 20);
            // 
            // lblTblKeyRemCap
            // 
            this.lblTblKeyRemCap.Location = new Point(12, 40);
            this.lblTblKeyRemCap.Name = "lblTblKeyRemCap";
            this.lblTblKeyRemCap.Size = new Size(316, 32);
            this.lblTblKeyRemCap.Text = "Enter the table key of your online table.";
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(172, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(253, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // dlgEopConnect
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(340, 115);
            this.Controls.AddRange(new Control[] { this.lblTblKeyCap, this.tbTblKey, this.lblTblKeyRemCap, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = MODULE_NAME;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.dlgEopConnect_Load);
            this.ResumeLayout(false);
        }

        private void dlgEopConnect_Load(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            oLog.FormEntry(this.Name);
            clsSysMgr._cResMgr.ChangeUICulture(this);
            // A document whose table key the service did not know leaves no EOP database.
            if (clsSysMgr.EopDatabase == null) clsSysMgr.EopDatabase = new clsEopDb();
            tbTblKey.Text = clsSysMgr.EopDatabase.TableKey;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            // Blanks at either end are dropped before the check, so " abc " is offered as "abc".
            if (!clsSysMgr.EopDatabase.AssignTableKey(tbTblKey.Text.Trim()))
            {
                MessageBox.Show(this, clsSysMgr._cResMgr.GetProgramString("S0053"), clsSysMgr.C_APP_CAPTION_DLG,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The schema is fetched only after the key has been accepted.
            clsSysMgr.EopDatabase.GetColumnSchema();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
