/*
 * Checks that clsEopDb takes a table's name, column types and rows from a web service, and that a
 * document naming an unknown table key still loads and leaves the connect dialog usable. EopHost
 * launches the service under mono once for the test class through xUnit's IClassFixture and kills
 * it when the class's tests are done. Each test body runs on the UI thread through ProgramEnv.Run,
 * which first sets up the program's static state.
 */
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace DigiPrint3.Tests
{
    /// <summary>
    /// The stand-in EOP service, started at the address the program's setting names.
    /// </summary>
    public class EopHost : IDisposable
    {
        private readonly Process _proc;

        public EopHost()
        {
            // The address comes from the program's own exe config, so the service listens where
            // the program will call it; without that setting this line throws
            // NullReferenceException.
            string sUrl = ConfigurationManager.OpenExeConfiguration(Path.Combine(ProgramEnv.TestDir, "DigiPrint3.exe"))
                .AppSettings.Settings["DigiPrint3_EopDbWs_SqlAccess"].Value;
            string sHost = Path.GetFullPath(Path.Combine(ProgramEnv.TestDir, "../../../../stubs/EopDbWs/bin/EopDbWs.exe"));
            // The service gets the address up to and including its last slash: a/b/c.asmx gives
            // a/b/.
            _proc = Process.Start(new ProcessStartInfo("mono", "\"" + sHost + "\" " + sUrl.Substring(0, sUrl.LastIndexOf('/') + 1))
                { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the service prints its first line, so no test calls it before it
            // listens.
            _proc.StandardOutput.ReadLine();   // "listening on ..."
        }

        public void Dispose()
        {
            _proc.Kill();
        }
    }

    public class EopDbTests : IClassFixture<EopHost>
    {
        [Fact]
        public void TableKeyGivesTheTableItsColumnsAndRows()
        {
            ProgramEnv.Run(() =>
            {
                clsEopDb cDb = new clsEopDb();
                Assert.True(cDb.AssignTableKey("DEMO-ADDR"));
                Assert.Equal("Addresses", cDb.TableName);
                cDb.GetColumnSchema();
                DataRow[] aryCols = cDb.ColumnDataTable.Rows.Cast<DataRow>().ToArray();
                Assert.Contains(aryCols, r => (string)r["ColName"] == "CompName" && (string)r["ColType"] == "String");
                Assert.Contains(aryCols, r => (string)r["ColName"] == "Title" && (string)r["ColType"] == "Enum");
                Assert.Contains(aryCols, r => (string)r["ColName"] == "Credit" && (string)r["ColType"] == "Numeric");
                DataTable dt = cDb.GetDataTable();
                Assert.Equal(3, dt.Rows.Count);
                Assert.Equal("Ann Lee", dt.Rows[0]["CustName"]);

                // A key the service does not know returns false and, even after a good key, leaves
                // the object disconnected with its TableKey cleared.
                Assert.False(cDb.AssignTableKey("NO-SUCH-KEY"));
                Assert.False(cDb.IsConnected);
                Assert.Null(cDb.TableKey);
            });
        }

        [Fact]
        public void ConnectDialogWorksAfterADocumentWithAnUnknownTableKey()
        {
            ProgramEnv.Run(() =>
            {
                ProgramEnv.OpenDocument("Address 2x7");
                string sDoc = Path.Combine(ProgramEnv.TempDir, "unknown-key.dp3");
                clsSysMgr._cCurDocument.Save(sDoc, false);
                // The document is saved as a database-free one, and its text is edited to name the
                // unknown key. This only takes effect if Save wrote exactly DataBaseMode="None";
                // the file is written back as UTF-16.
                File.WriteAllText(sDoc, File.ReadAllText(sDoc).Replace("DataBaseMode=\"None\"", "DataBaseMode=\"OnlineEOP\" EopTableKey=\"NOPE\""), System.Text.Encoding.Unicode);
                Assert.True(new clsDpDoc().Load(sDoc));
                // The load succeeds, but the unknown key leaves no database and the mode at None.
                Assert.Null(clsSysMgr.EopDatabase);
                Assert.Equal(DatabaseMode.None, clsSysMgr.DatabaseMode);

                // The answer is set up before ShowDialog because ShowDialog blocks; the timer
                // behind WhenShown ticks inside the dialog's modal loop.
                ProgramEnv.WhenShown<dlgEopConnect>(dlg =>
                {
                    ProgramEnv.Find<TextBox>(dlg, "tbTblKey").Text = "DEMO-ADDR";
                    ProgramEnv.Find<Button>(dlg, "btnOK").PerformClick();
                });
                Assert.Equal(DialogResult.OK, new dlgEopConnect().ShowDialog());
                Assert.Equal("Addresses", clsSysMgr.EopDatabase.TableName);
            });
        }
    }
}
