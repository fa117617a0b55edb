using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DigiPrint3.Tests
{
    /// <summary>
    /// Runs the program's classes on one UI thread, set up as clsSysMgr.Init sets them up, with
    /// the program folder being the test folder (Init itself takes the folder of the running exe,
    /// here the test runner's) and the data folders under the temp folder.
    /// </summary>
    internal static class ProgramEnv
    {
        public static readonly string TestDir = Path.GetDirectoryName(typeof(ProgramEnv).Assembly.Location);
        public static readonly string TempDir = Directory.CreateDirectory(
            Path.Combine(Path.GetTempPath(), "DigiPrint3Tests_" + Guid.NewGuid())).FullName;

        private static Form _frmUi;
        private static bool _bStarted;

        /// <summary>
        /// Runs a on the UI thread, with the program started.
        /// </summary>
        public static void Run(Action a)
        {
            if (_frmUi == null)
            {
                ManualResetEvent evReady = new ManualResetEvent(false);
                Thread thUi = new Thread(() =>
                {
                    _frmUi = new Form();
                    IntPtr h = _frmUi.Handle;
                    evReady.Set();
                    Application.Run();
                });
                thUi.SetApartmentState(ApartmentState.STA);
                thUi.IsBackground = true;
                thUi.Start();
                evReady.WaitOne();
                // The windows go before the process ends, so the thread is not stopped in a paint.
                AppDomain.CurrentDomain.ProcessExit += (s, e) =>
                {
                    _frmUi.Invoke((MethodInvoker)delegate
                    {
                        if (clsSysMgr._frmBase != null) clsSysMgr._frmBase.Dispose();
                        Application.ExitThread();
                    });
                    thUi.Join();
                };
            }
            Exception exCaught = null;
            _frmUi.Invoke((MethodInvoker)delegate
            {
                try { Start(); a(); }
                catch (Exception ex) { exCaught = ex; }
            });
            if (exCaught != null) ExceptionDispatchInfo.Capture(exCaught).Throw();
        }

        private static void SetField(string sName, object value)
        {
            typeof(clsSysMgr).GetField(sName, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
        }

        // The steps of clsSysMgr.Init before the template is chosen.
        private static void Start()
        {
            if (_bStarted) return;
            SetField("_sPgmBaseDir", TestDir);
            SetField("_sCmnDataDir", Directory.CreateDirectory(Path.Combine(TempDir, "Common")).FullName);
            SetField("_sUsrDataDir", Directory.CreateDirectory(Path.Combine(TempDir, "User")).FullName);
            clsSysMgr._lstDpGroups = new List<clsDpGroup>();
            clsSysMgr._cResMgr = new clsResMgr();
            clsSysMgr._cResMgr.ChangeLang("en");
            clsSysMgr.EopDatabase = new clsEopDb();
            clsSysMgr._cSettings = new clsSetting();
            clsSysMgr._cSettings.ReadAllProgramSettings();
            clsSysMgr.IsProVersion = clsSysMgr.VerifyDp3Serial(clsSysMgr._cSettings.ReadCmnIniString("RegKey", ""));
            clsSysMgr._cRtVals = new clsRtVals();
            clsSysMgr._cCustomGroup = clsSysMgr.AddTemplateGroupNameIfNotExist(clsSysMgr._cResMgr.GetProgramString("S0046"));
            clsSysMgr.ReadAllPaperListXml();
            clsSysMgr._htSystemTemplateList = new Hashtable();
            clsSysMgr.ReadLayoutXml(clsSysMgr._htSystemTemplateList, TestDir + "\\" + clsSysMgr.C_SYSTEMLAYOUT_XML);
            clsSysMgr._htCustomTemplateList = new Hashtable();
            clsPrinterSetting cPrtSet = new clsPrinterSetting(clsSysMgr._cSettings, clsSysMgr.UserDataDir + "\\PrinterSettings.dat");
            cPrtSet.ReadAllPrinterSettings();
            SetField("_cPrinterSetting", cPrtSet);
            _bStarted = true;
        }

        /// <summary>
        /// A new document of the template in a new, shown main window, as Program.Main makes it
        /// once the template is chosen.
        /// </summary>
        public static frmBase OpenDocument(string sTemplateName)
        {
            clsSysMgr.DatabaseMode = DatabaseMode.None;
            clsSysMgr._cCurDocument = new clsDpDoc();
            clsDpTemplate cTmpl = clsSysMgr.FindTemplate(sTemplateName);
            clsSysMgr._cCurDocument.CurrentTemplate = cTmpl;
            clsSysMgr._cCurDocument.InitializePages(cTmpl);

            if (clsSysMgr._frmBase != null) clsSysMgr._frmBase.Dispose();
            clsSysMgr._frmBase = new frmBase();
            clsSysMgr._frmBase.Show();
            Application.DoEvents();
            return clsSysMgr._frmBase;
        }

        /// <summary>
        /// Once a shown form of type T is open, runs a on it, as the user would answer it.
        /// </summary>
        public static void WhenShown<T>(Action<T> a) where T : Form
        {
            System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer { Interval = 50 };
            tmr.Tick += (s, e) =>
            {
                T frm = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (frm == null) return;
                tmr.Dispose();
                a(frm);
            };
            tmr.Start();
        }

        public static clsDpWorkspace Workspace
        {
            get { return clsSysMgr._cCurDocument.CurrentWorkingPage.CurrentWorkspace; }
        }

        public static T Find<T>(Control cParent, string sName) where T : Control
        {
            return (T)cParent.Controls.Find(sName, true)[0];
        }

        /// <summary>
        /// Drops the side panel's item onto the workspace, as its drag does with its caption.
        /// </summary>
        public static clsGoBase Drop(string sTaskItem)
        {
            string sCaption = Find<Control>(clsSysMgr._frmBase._uctMainFunc, sTaskItem).Text;
            clsSysMgr._frmBase._uctDoc.CurrentPage.CurrentObjectDraw.PlaceGraphicsObject(sCaption, 20, 20, false);
            return Workspace.WorkingGrObjs[Workspace.WorkingGrObjs.Count - 1];
        }

        /// <summary>
        /// Prints the current page onto a bitmap at 96 dpi, as the print preview asks for a page.
        /// </summary>
        public static Bitmap PrintPage(out bool bHasMorePages)
        {
            Bitmap bmp = new Bitmap(800, 1130);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                System.Drawing.Printing.PrintPageEventArgs e = new System.Drawing.Printing.PrintPageEventArgs(
                    g, new Rectangle(0, 0, 800, 1130), new Rectangle(0, 0, 800, 1130), null);
                clsSysMgr._cCurDocument.CurrentWorkingPage.CurrentWorkspace.BeforePrint();
                clsSysMgr._frmBase._uctDoc.CurrentPage.CurrentObjectDraw.DoPrint(e);
                clsSysMgr._cCurDocument.CurrentWorkingPage.CurrentWorkspace.AfterPrint();
                bHasMorePages = e.HasMorePages;
            }
            return bmp;
        }

        /// <summary>
        /// The pixel at (x, y) mm of a page printed at 96 dpi.
        /// </summary>
        public static Color At(Bitmap bmp, float x, float y)
        {
            return bmp.GetPixel((int)(x * 96 / 25.4f), (int)(y * 96 / 25.4f));
        }
    }
}
