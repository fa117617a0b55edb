/*
 * Builds a DataTable from spreadsheet cells on the clipboard. Each Paste click parses the
 * clipboard text with ParseCells, shows the result in the read-only grid and replaces any earlier
 * table. OK is enabled only while a table exists, and the DataTable property hands that table to
 * the caller.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Mellatec.Routines;

namespace DigiPrint3
{
    /// <summary>
    /// Takes cells copied from a spreadsheet: tab-separated lines whose first line names the
    /// fields. DataTable holds them after OK.
    /// </summary>
    public class dlgExcelCAP : Form
    {
        private const string MODULE_NAME = "dlgExcelCAP";

        private DataTable _dtPasted = null;

        private Label lblDsptCap;
        private Label lblDspt2Cap;
        private Button btnPaste;
        private DataGridView dgvData;
        private Button btnOK;
        private Button btnCancel;

        public dlgExcelCAP()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            InitializeComponent();
        }

        public DataTable DataTable
        {
            get { return _dtPasted; }
        }

        private void InitializeComponent()
        {
            this.lblDsptCap = new Label();
            this.lblDspt2Cap = new Label();
            this.btnPaste = new Button();
            this.dgvData = new DataGridView();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDsptCap
            // 
            this.lblDsptCap.Location = new Point(12, 9);
            this.lblDsptCap.Name = "lblDsptCap";
            this.lblDsptCap.Size = new Size(400, 18);
            this.lblDsptCap.Text = "Copy the cells in Excel, then click Paste.";
            // 
            // lblDspt2Cap
            // 
            this.lblDspt2Cap.Location = new Point(12, 29);
            this.lblDspt2Cap.Name = "lblDspt2Cap";
            this.lblDspt2Cap.Size = new Size(400, 18);
            this.lblDspt2Cap.Text = "The first row is used as the field names.";
            // 
            // btnPaste
            // 
            this.btnPaste.Location = new Point(417, 12);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new Size(75, 23);
            this.btnPaste.Text = "Paste";
            this.btnPaste.Click += new EventHandler(this.btnPaste_Click);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvData.Location = new Point(12, 52);
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.Size = new Size(480, 250);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new Point(336, 312);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(417, 312);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // dlgExcelCAP
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(504, 347);
            this.Controls.AddRange(new Control[] { this.lblDsptCap, this.lblDspt2Cap, this.btnPaste, this.dgvData, this.btnOK, this.btnCancel });
            this.Name = MODULE_NAME;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.dlgExcelCAP_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
        }

        private void dlgExcelCAP_Load(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            oLog.FormEntry(this.Name);
            clsSysMgr._cResMgr.ChangeUICulture(this);
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            _dtPasted = ParseCells(Clipboard.GetText());
            dgvData.DataSource = _dtPasted;
            // Clipboard text with no data row, including an empty clipboard, gives null and so
            // disables OK.
            btnOK.Enabled = (_dtPasted != null);
        }

        /// <summary>
        /// The table of tab-separated lines, the first naming the columns; null without a row
        /// under the names.
        /// </summary>
        public static DataTable ParseCells(string sText)
        {
            // Line ends are unified and trailing empty lines dropped. "Name\tAge\r\nAnn\t30\r\n"
            // gives two lines, which become columns Name and Age and one row, Ann and 30.
            string[] arySLines = sText.Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            if (arySLines.Length < 2)
                return null;

            DataTable dt = new DataTable("ExcelCAP");
            // Header names are trimmed, but field values are not. An empty name gets a default
            // column name, and a repeated name makes Columns.Add throw.
            foreach (string sName in arySLines[0].Split('\t'))
                dt.Columns.Add(sName.Trim());
            for (int i = 1; i < arySLines.Length; i++)
            {
                string[] aryFields = arySLines[i].Split('\t');
                DataRow dr = dt.NewRow();
                // Fields past the last column are dropped, and columns a short line does not reach
                // stay DBNull.
                for (int j = 0; j < dt.Columns.Count && j < aryFields.Length; j++)
                    dr[j] = aryFields[j];
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}
