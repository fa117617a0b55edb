/*
 * Lets the user open an existing SQL Server Compact database file, or create one by copying a
 * template, and shows and edits its Customer table in a grid. The shared connection _cDbConn and
 * path _sDbPathName tie the steps together. LoadDatabase opens the connection, then RefreshList
 * binds a filled DataSet to the grid. On Save & Exit, SaveContentToDb writes that same DataSet
 * back and the table is handed to clsSysMgr.LocalAddressRec. Form_FormClosed closes the connection
 * afterwards.
 */
using System.Reflection;
using System.IO;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System.Data;
using System;

using Mellatec.Routines;

namespace DigiPrint3
{
	public partial class dlgLocalAddrRec : Form
	{
		/// <summary>
		/// Used as the prefix of every log line and as the form's Name in InitializeComponent.
		/// </summary>
		const string MODULE_NAME = "dlgLocalAddrRec";

		/// <summary>
		/// Null until LoadDatabase runs; RefreshList and SaveContentToDb both query through this
		/// connection.
		/// </summary>
		SqlCeConnection _cDbConn = null;

		string _sDbPathName = null;

		/// <summary>
		/// Setting this before the dialog is shown makes Form_Load open that file; loading or
		/// creating a database later replaces it.
		/// </summary>
		public string DatabasePathName
		{
			get
			{
				return _sDbPathName;
			}

			set
			{
				_sDbPathName = value;
			}
		}

		public dlgLocalAddrRec()
		{
			oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));
			clsSysMgr._cResMgr.ChangeUICulture(this);
			if (_sDbPathName != null)
				LoadDatabase(_sDbPathName);
		}

		/// <summary>
		/// On any exception it shows the message and returns false. The grid stays disabled and
		/// txtDbFile keeps its old text, because both are set only after the open and RefreshList
		/// succeed.
		/// </summary>
		private bool LoadDatabase(string sDbPname)
		{
			oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));
			bool bRtnCode = true;

			try
			{
				// open database
				string sConn = "Data Source='" + sDbPname + "';Password='DB_PASSWORD_PLACEHOLDER';Default Lock Escalation='100';";
				_cDbConn = new SqlCeConnection(sConn);
				_cDbConn.Open();

				// display the list
				RefreshList();

				// make the file box enabled
				dgvFiles.Enabled = true;

				// display the path name
				txtDbFile.Text = sDbPname;
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, "DigiPrint3", MessageBoxButtons.OK, MessageBoxIcon.Error);
				bRtnCode = false;
			}

			return bRtnCode;
		}

		/// <summary>
		/// The designer columns bind by DataPropertyName, so auto-generation is off to show only
		/// those columns. The whole DataSet becomes the DataSource, which btnExit_Click and
		/// SaveContentToDb cast back to DataSet.
		/// </summary>
		private void RefreshList()
		{
			oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));
			dgvFiles.AutoGenerateColumns = false;
			DataSet cDs = new DataSet();
			SqlCeDataAdapter cSA = new SqlCeDataAdapter("SELECT * FROM Customer ORDER BY ID", _cDbConn);
			cSA.Fill(cDs);
			dgvFiles.DataSource = cDs;
			dgvFiles.DataMember = cDs.Tables[0].TableName;
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));
			// manage customer database
			if ((_cDbConn != null) && (_cDbConn.State == ConnectionState.Open) && (dgvFiles.DataSource != null))
			{
				try
				{
					// If saving throws, the dialog stays open so the edits are not lost.
					SaveContentToDb();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "DigiPrint3", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				DataSet cDs = (DataSet)dgvFiles.DataSource;
				clsSysMgr.LocalAddressRec = cDs.Tables[0];
				// The table is named after the file alone, e.g. "C:\data\cust.sdf" becomes
				// "cust.sdf".
				clsSysMgr.LocalAddressRec.TableName = Path.GetFileName(txtDbFile.Text);
			}
			else
			{
				clsSysMgr.LocalAddressRec = null;
			}

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnLoad_Click(object sender, EventArgs e)
		{
			oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));
			string sFilter = clsSysMgr._cResMgr.GetProgramString("S0023");

			OpenFileDialog cDlg = new OpenFileDialog();
			cDlg.Filter = sFilter;
			// The path is stored only when LoadDatabase returns true, so a failed load keeps the
			// previous path.
			if (cDlg.ShowDialog() == DialogResult.OK)
				if (LoadDatabase(cDlg.FileName))
				{
					_sDbPathName = cDlg.FileName;
				}
		}

		private void btnNew_Click(object sender, EventArgs e)
		{
			oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));
			string sFilter = clsSysMgr._cResMgr.GetProgramString("S0023");

			// user specifies the new DB file to use
			SaveFileDialog cDlg = new SaveFileDialog();
			cDlg.Filter = sFilter;
			if (cDlg.ShowDialog() == DialogResult.OK)
			{
				// user has specified a database file
				// construct an empty database to use
				string sFn = clsSysMgr.ProgramBaseDir + "\\NewDb.sdf";
				_sDbPathName = cDlg.FileName;
				File.Copy(sFn, _sDbPathName, true);

				LoadDatabase(_sDbPathName);
			}
		}

		private void Form_FormClosed(object sender, FormClosedEventArgs e)
		{
			oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));
			if ((_cDbConn != null) && (_cDbConn.State == ConnectionState.Open))
			{
				_cDbConn.Close();
			}
		}

		private void SaveContentToDb()
		{
			oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));
			DataSet cDs = (DataSet)dgvFiles.DataSource;
			// The command builder derives the INSERT, UPDATE and DELETE commands from this SELECT.
			// Bracket quoting lets column names that are keywords or contain spaces work. Update
			// then applies each added, changed or deleted row of the bound table.
			SqlCeDataAdapter cSA = new SqlCeDataAdapter("SELECT * FROM Customer ORDER BY ID", _cDbConn);
			SqlCeCommandBuilder cCB = new SqlCeCommandBuilder(cSA);
			cCB.QuotePrefix = "[";
			cCB.QuoteSuffix = "]";
			cCB.RefreshSchema();
			cSA.Update(cDs, cDs.Tables[0].TableName);
		}

		private void btnCloseDb_Click(object sender, EventArgs e)
		{
			oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));
			// Any answer but Yes leaves the grid and connection untouched.
			if (MessageBox.Show(clsSysMgr._cResMgr.GetProgramString("S0024"), "DigiPrint3", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;

			// clear the display
			dgvFiles.DataSource = null;
			dgvFiles.Refresh();
			dgvFiles.Enabled = false;

			// close the database
			_sDbPathName = null;
			if (_cDbConn != null)
			{
				_cDbConn.Dispose();
				_cDbConn = null;
			}
			txtDbFile.Text = "";
		}
	}
}
