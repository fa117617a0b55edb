/*
 * Lets the user pick one of four data sources from radio buttons in a group box. The constructor
 * checks the button that matches the mode passed in, and after OK the caller reads DatabaseMode,
 * which maps the checked button back to an enum value. On Load the form logs its entry and applies
 * the UI culture through the shared resource manager.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Mellatec.Routines;

namespace DigiPrint3
{
    /// <summary>
    /// Tools > Select database: picks the data source of the document's bound fields.
    /// </summary>
    public class dlgSelDatabaseMode : Form
    {
        private const string MODULE_NAME = "dlgSelDatabaseMode";

        private GroupBox grbDbMode;
        private RadioButton rbDisconnectAll;
        private RadioButton rbLocAddrLbl;
        private RadioButton rbExcelCAP;
        private RadioButton rbOnlineEOP;
        private Button btnOK;
        private Button btnCancel;

        public dlgSelDatabaseMode(DatabaseMode eMode)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            InitializeComponent();
            DatabaseMode = eMode;
        }

        /// <summary>
        /// The mode of the checked choice.
        /// </summary>
        public DatabaseMode DatabaseMode
        {
            get
            {
                // The buttons are tested in this order, and when none of these three is checked
                // the result falls through to None, so rbDisconnectAll needs no test of its own.
                if (rbLocAddrLbl.Checked) return DatabaseMode.LocalAddrRec;
                if (rbExcelCAP.Checked) return DatabaseMode.ExcelCAP;
                if (rbOnlineEOP.Checked) return DatabaseMode.OnlineEOP;
                return DatabaseMode.None;
            }
            set
            {
                // Each button is set to whether it matches, so a value outside these four modes
                // leaves every button unchecked, and the getter then reports None.
                rbDisconnectAll.Checked = (value == DatabaseMode.None);
                rbLocAddrLbl.Checked = (value == DatabaseMode.LocalAddrRec);
                rbExcelCAP.Checked = (value == DatabaseMode.ExcelCAP);
                rbOnlineEOP.Checked = (value == DatabaseMode.OnlineEOP);
            }
        }

        private RadioButton NewRadio(string sName, string sText, int nTop)
        {
            RadioButton rb = new RadioButton();
            rb.Name = sName;
            rb.Text = sText;
            rb.Location = new Point(16, nTop);
            rb.Size = new Size(250, 22);
            return rb;
        }

        private void InitializeComponent()
        {
            this.grbDbMode = new GroupBox();
            this.rbDisconnectAll = NewRadio("rbDisconnectAll", "No database (disconnect all)", 22);
            this.rbLocAddrLbl = NewRadio("rbLocAddrLbl", "Local address records", 48);
            this.rbExcelCAP = NewRadio("rbExcelCAP", "Paste from Excel", 74);
            this.rbOnlineEOP = NewRadio("rbOnlineEOP", "Online database (EOP)", 100);
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // grbDbMode
            // 
            this.grbDbMode.Controls.AddRange(new Control[] { this.rbDisconnectAll, this.rbLocAddrLbl, this.rbExcelCAP, this.rbOnlineEOP });
            this.grbDbMode.Location = new Point(12, 12);
            this.grbDbMode.Name = "grbDbMode";
            this.grbDbMode.Size = new Size(276, 132);
            this.grbDbMode.Text = "Data source";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(132, 156);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(213, 156);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // dlgSelDatabaseMode
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(300, 191);
            this.Controls.AddRange(new Control[] { this.grbDbMode, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = MODULE_NAME;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.dlgSelDatabaseMode_Load);
            this.ResumeLayout(false);
        }

        private void dlgSelDatabaseMode_Load(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            oLog.FormEntry(this.Name);
            clsSysMgr._cResMgr.ChangeUICulture(this);
        }
    }
}
