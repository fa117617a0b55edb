/*
 * Holds a printable document made of an array of pages, one per page of the chosen template, each
 * built from that template page's name and paper and a clone of its first workspace, along with a
 * background color and an optional database path. Pages come either from a template the user picks
 * (SelectTemplate, then InitializePages) or from an XML file (Load, then LoadFromXml). Save and
 * SaveToXml write them back as page elements inside one root element named by MODULE_NAME. Loading
 * also sets the shared database mode on clsSysMgr and may connect to or load the named data
 * source. Members that walk _cPages assume one of these two paths has already run.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using RALNEZO.Drawing.Imaging;

using System.Reflection;
using System.Data.SqlServerCe;
using System.Data.Common;
using Mellatec.Routines;

namespace DigiPrint3
{
   [Serializable]
   public class clsDpDoc
   {
      #region Constants

      public const string MODULE_NAME = "clsDpDoc";

      #endregion Constants

      #region Static Variables

      /// <summary>
      /// Starts at 1 and is overwritten by the FileVersion attribute on load; LoadFromXml reads
      /// BackgroundColor only when this value is 2 or more.
      /// </summary>
      private int _nSaveFileVersion = 1;

      #endregion Static Variables

      #region Static Properties

      #endregion Static Properties

      #region Instance Variables

      private string _sDocPname;
      /// <summary>
      /// Index-aligned with the template's pages; InitializePages and LoadFromXml each replace the
      /// whole array.
      /// </summary>
      private clsDpPage[] _cPages;
      /// <summary>
      /// Used by CurrentWorkingPage as a raw array index; the setter does no range check.
      /// </summary>
      private int _nCurPageIdx;
      private clsDpTemplate _cCurTemplate;
      private Color _clrBackground = Color.White;

      /// <summary>
      /// Round-trips through the DatabasePname attribute; OpenDatabase uses it as the SQL Server
      /// Compact data source, and LoadFromXml passes it to the local address-record loader.
      /// </summary>
      private string _sDatabasePname;
      /// <summary>
      /// Non-null only between OpenDatabase and CloseDatabase.
      /// </summary>
      private SqlCeConnection _cDbConn;
      /// <summary>
      /// Row cursor that OpenDatabase resets to 0 each time it opens a connection.
      /// </summary>
      [NonSerialized]
      private int _nCurDataRowNum;

      #endregion Instance Variables

      #region Instance Properties

      public Color CurrentBkgnColor
      {
         get
         {
            return _clrBackground;
         }
         set
         {
            _clrBackground = value;
         }
      }

      public string DocumentPathName
      {
         get
         {
            return _sDocPname;
         }
         set
         {
            _sDocPname = value;
         }
      }

      /// <summary>
      /// Stops at the first page whose workspace reports a change; with an empty page array the
      /// result is false.
      /// </summary>
      public bool IsAnyWorkspaceModified
      {
         get
         {
            oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));

            foreach (clsDpPage cPage in _cPages)
            {
               if (cPage.CurrentWorkspace.IsModified == true)
               {
                  return true;
               }
            }
            return false;
         }
      }

      /// <summary>
      /// An out-of-range CurrentPageIndex throws IndexOutOfRangeException here.
      /// </summary>
      public clsDpPage CurrentWorkingPage
      {
         get
         {
            return _cPages[_nCurPageIdx];
         }
      }

      public int CurrentPageIndex
      {
         get
         {
            return _nCurPageIdx;
         }
         set
         {
            _nCurPageIdx = value;
         }
      }

      public clsDpTemplate CurrentTemplate
      {
         get
         {
            return _cCurTemplate;
         }
         set
         {
            _cCurTemplate = value;
         }
      }

      /// <summary>
      /// Read-only; only LoadFromXml changes the backing value.
      /// </summary>
      public int SaveFileVersion
      {
         get
         {
            return _nSaveFileVersion;
         }
      }

      public string DatabasePathName
      {
         get
         {
            return _sDatabasePname;
         }
         set
         {
            _sDatabasePname = value;
         }
      }

      public SqlCeConnection DbConnection
      {
         get
         {
            return _cDbConn;
         }
      }

      public int CurrentDataRowNum
      {
         get
         {
            return _nCurDataRowNum;
         }
         set
         {
            _nCurDataRowNum = value;
         }
      }

      #endregion Instance Properties

      #region Constructors

      /// <summary>
      /// The name starts as a placeholder, the S0016 resource string wrapped in brackets, until
      /// Load or DocumentPathName replaces it.
      /// </summary>
      public clsDpDoc()
      {
         oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));

         _sDocPname = string.Format("[{0}]", clsSysMgr._cResMgr.GetProgramString("S0016"));
      }

      #endregion Constructors

      #region Override Methods

      /// <summary>
      /// Returns the placeholder or path held in _sDocPname.
      /// </summary>
      public override string ToString()
      {
         return _sDocPname;
      }

      #endregion Override Methods

      #region Instance Methods

      /// <summary>
      /// Linear, case-sensitive exact match that returns the first page with that name, or null if
      /// none matches.
      /// </summary>
      public clsDpPage GetPageByName(string sPageName)
      {
         oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));

         foreach (clsDpPage cPage in _cPages)
         {
            if (sPageName == cPage.PageName)
            {
               return cPage;
            }
         }
         return null;
      }

      /// <summary>
      /// Lets each page prepare in array order; AfterPrint has no matching per-page step.
      /// </summary>
      public void BeforePrint()
      {
         foreach (clsDpPage cPage in _cPages)
         {
            cPage.BeforePrint();
         }
      }

      public void AfterPrint()
      {
      }

      /// <summary>
      /// When the dialog is cancelled, returns false and leaves the template and pages unchanged;
      /// otherwise the template found by the selected name goes straight to InitializePages, which
      /// replaces every page.
      /// </summary>
      public bool SelectTemplate()
      {
         dlgSelectTemplate cDlg = new dlgSelectTemplate();
         if (cDlg.ShowDialog() != DialogResult.OK)
         {
            return false;
         }

         _cCurTemplate = clsSysMgr.FindTemplate(cDlg.SelectedTemplateName);
         InitializePages(_cCurTemplate);

         return true;
      }

      /// <summary>
      /// Discards any existing pages and builds one per template page. Page i takes that template
      /// page's name and paper plus a clone of its workspace 0, tagged with i as text ("0", "1",
      /// and so on).
      /// </summary>
      public void InitializePages(clsDpTemplate cDpTmpl)
      {
         _cPages = new clsDpPage[cDpTmpl.GetNumOfPages()];
         for (int i = 0; i < cDpTmpl.GetNumOfPages(); ++i)
         {
            clsDpPaper cDpCurPaper = cDpTmpl.GetPage(i).Paper;

            /// clone a workspace that belong to the template and is intended for editing the page
            clsDpWorkspace cDpCloneWkspace = cDpTmpl.GetPage(i).GetWorkspace(0);
            _cPages[i] = new clsDpPage(cDpTmpl.GetPage(i).PageName, cDpCurPaper, cDpCloneWkspace.CreateCloneForEditing(i.ToString()));

            /// must call this method because when we create the new working workspace, we may have user custom data, such as the current barcode counter set by user.
            /// This is executed only in template mode.
            _cPages[i].CurrentWorkspace.IsModified = false;
         }
      }

      /// <summary>
      /// Sets a fixed name and template without building pages, so InitializePages must run before
      /// any member that reads _cPages.
      /// </summary>
      public void CreateTestDocument()
      {
         oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));

         _sDocPname = "Jordan test 1";
         clsSysMgr.GetPaper("A4");

         /// set up template
         _cCurTemplate = clsSysMgr.FindTemplate("SupaJet - test");
      }

      /// Do necessary initialization.
      public void OnBeforeLoadDocument(uctDocument uctDoc)
      {
         oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));

         /// assign this clsDpDoc instance to uctDocument
         uctDoc.AssociateDpDoc = this;

         // The view is linked to this document before the pages run their own pre-load steps, in
         // array order.
         foreach (clsDpPage cDpPage in _cPages)
         {
            cDpPage.OnBeforeLoadDocument();
         }
      }

      /// <summary>
      /// Passes the post-save notification to each page in array order.
      /// </summary>
      public void OnAfterSaveDocument()
      {
         oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));

         foreach (clsDpPage cDpPage in _cPages)
         {
            cDpPage.OnAfterSaveDocument();
         }
      }

      /// <summary>
      /// Creates or overwrites the file at sPname as UTF-16 XML indented by four spaces; SaveToXml
      /// writes the single root element between the document start and end.
      /// </summary>
      public void Save(string sPname, bool bIsTemplateMode)
      {
         oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));

         XmlWriterSettings cXws = new XmlWriterSettings();
         cXws.Encoding = Encoding.Unicode;
         cXws.Indent = true;
         cXws.IndentChars = "    ";

         XmlWriter cXwr = XmlWriter.Create(sPname, cXws);
         cXwr.WriteStartDocument();
         SaveToXml(cXwr, bIsTemplateMode);
         cXwr.WriteEndDocument();
         // Close flushes the buffered XML; without it the file can be left incomplete.
         cXwr.Close();
      }

      /// <summary>
      /// Writes one clsDpDoc element: its attributes first, then each page's element as a child.
      /// bIsTemplateMode is passed unchanged to every page.
      /// </summary>
      public void SaveToXml(XmlWriter xwr, bool bIsTemplateMode)
      {
         oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));

         xwr.WriteStartElement(MODULE_NAME);

         // LoadFromXml reads this value into _nSaveFileVersion; any value of 2 or more makes it
         // read BackgroundColor.
         xwr.WriteAttributeString("FileVersion", "3");
         xwr.WriteAttributeString("DocName", _sDocPname);
         xwr.WriteAttributeString("NumOfPages", _cPages.Length.ToString());
         // _cCurTemplate must be set here; LoadFromXml finds the template again by this name.
         xwr.WriteAttributeString("TemplateName", _cCurTemplate.TemplateName);
         xwr.WriteAttributeString("DatabasePname", _sDatabasePname);
         // ToArgb is signed, and "00000000" pads the digits to eight while keeping any minus sign.
         // For example, opaque white is -1 and is written as "-00000001".
         xwr.WriteAttributeString("BackgroundColor", _clrBackground.ToArgb().ToString("00000000"));
         xwr.WriteAttributeString("DataBaseMode", clsSysMgr.DatabaseMode.ToString());
         // EopTableKey is written only in online mode, and LoadFromXml reads it only in that mode.
         if (clsSysMgr.DatabaseMode == DatabaseMode.OnlineEOP)
         {
            xwr.WriteAttributeString("EopTableKey", clsSysMgr.EopDatabase.TableKey);
         }

         // Page order matters: LoadFromXml pairs the i-th page element with the template's page i.
         foreach (clsDpPage cPage in _cPages)
         {
            cPage.SaveToXml(xwr, bIsTemplateMode);
         }

         xwr.WriteEndElement();
      }

      /// <summary>
      /// Any exception shows an error box and gives false. _sDocPname is set to sPname before
      /// parsing, so it keeps that value even when the load fails.
      /// </summary>
      public bool Load(string sPname)
      {
         oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));

         bool bRet = true;

         _sDocPname = sPname;

         try
         {
            // Command line open documents code relies on no exceptions leaking out.
            XmlReaderSettings cXrs = new XmlReaderSettings();
            // The Read below and the one at the start of LoadFromXml must together leave the
            // reader on the root element, which LoadFromXml checks by name. Ignoring whitespace
            // keeps indentation nodes from disturbing that count.
            cXrs.ConformanceLevel = ConformanceLevel.Fragment;
            cXrs.IgnoreWhitespace = true;
            cXrs.IgnoreComments = true;

            XmlReader cXrd = XmlReader.Create(sPname, cXrs);
            cXrd.Read();

            LoadFromXml(cXrd);
            cXrd.Close();
         }
         catch (Exception x)
         {
            bRet = false;
            MessageBox.Show(x.Message, "DigiPrint3", MessageBoxButtons.OK, MessageBoxIcon.Error);
         }

         return bRet;
      }

      //Since 2009-05-12, data that saved to the drawing file is different and the drawing file is not compatible with old version!
      public void LoadFromXml(XmlReader xrd)
      {
         oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));

         // If the node after this Read is not the clsDpDoc element, loading stops with the S0017
         // message.
         xrd.Read();
         if (xrd.Name != MODULE_NAME)
         {
            throw new ApplicationException(clsSysMgr._cResMgr.GetProgramString("S0017"));
         }

         string sTmp = xrd.GetAttribute("FileVersion");
         // Convert.ToInt32 of a missing (null) attribute gives 0, so a file without FileVersion
         // counts as below version 2.
         _nSaveFileVersion = Convert.ToInt32(sTmp);

         // A missing NumOfPages also gives 0, which leaves _cPages null.
         int nNumOfPages = Convert.ToInt32(xrd.GetAttribute("NumOfPages"));
         string sTemplateName = xrd.GetAttribute("TemplateName");
         _sDatabasePname = xrd.GetAttribute("DatabasePname");

         if (_nSaveFileVersion >= 2)   // version 2 add background Color support
         {
            sTmp = xrd.GetAttribute("BackgroundColor");
            // Parses the signed decimal that SaveToXml wrote; for example, "-00000001" gives -1,
            // which is opaque white.
            Color color = Color.FromArgb(Convert.ToInt32(sTmp));
            _clrBackground = color;
         }

         sTmp = xrd.GetAttribute("DataBaseMode");
         // Matches on enum names. An unknown or missing value leaves clsSysMgr.DatabaseMode as it
         // was before this load.
         if (sTmp == DatabaseMode.None.ToString())
         {
            clsSysMgr.DatabaseMode = DatabaseMode.None;
         }
         else if (sTmp == DatabaseMode.ExcelCAP.ToString())
         {
            clsSysMgr.DatabaseMode = DatabaseMode.ExcelCAP;
         }
         else if (sTmp == DatabaseMode.LocalAddrRec.ToString())
         {
            clsSysMgr.DatabaseMode = DatabaseMode.LocalAddrRec;
         }
         else if (sTmp == DatabaseMode.OnlineEOP.ToString())
         {
            clsSysMgr.DatabaseMode = DatabaseMode.OnlineEOP;
         }

         // A data source that cannot be reached or loaded drops the mode to None instead of
         // failing the load.
         if (clsSysMgr.DatabaseMode != DatabaseMode.None)
         {
            if (clsSysMgr.DatabaseMode == DatabaseMode.OnlineEOP)
            {
               clsSysMgr.EopDatabase = new clsEopDb();
               string sEopTableKey = xrd.GetAttribute("EopTableKey");
               clsSysMgr.EopDatabase.TableKey = sEopTableKey;
               // When the table key is not accepted, the online database is disconnected and
               // cleared before the mode drops to None.
               bool bSuccess = clsSysMgr.EopDatabase.AssignTableKey(sEopTableKey);
               if (bSuccess == true)
               {
                  clsSysMgr.EopDatabase.GetColumnSchema();
               }
               else
               {
                  clsSysMgr.EopDatabase.Disconnect();
                  clsSysMgr.EopDatabase = null;
                  clsSysMgr.DatabaseMode = DatabaseMode.None;
               }
            }
            else if (clsSysMgr.DatabaseMode == DatabaseMode.LocalAddrRec)
            {
               // A null result means the local file could not be loaded, so database use is turned
               // off.
               clsSysMgr.LocalAddressRec = clsSysMgr.LoadLocalDatabaseFile(_sDatabasePname);
               if (clsSysMgr.LocalAddressRec == null)
               {
                  clsSysMgr.DatabaseMode = DatabaseMode.None;
               }
            }
            else if (clsSysMgr.DatabaseMode == DatabaseMode.ExcelCAP)
            {
               /// Excel CAP is deprecated.
               clsSysMgr.DatabaseMode = DatabaseMode.None;
            }
            else
            {
               // Load catches this exception and shows it as an error box.
               throw new NotImplementedException("Unhandled database mode!");
            }
         }

         // An unknown template name throws, with the name formatted into the S0047 message.
         _cCurTemplate = clsSysMgr.FindTemplate(sTemplateName);
         if (_cCurTemplate == null)
         {
            throw new NotImplementedException(string.Format(clsSysMgr._cResMgr.GetProgramString("S0047"), sTemplateName));
         }

         // Pages are rebuilt from the template as in InitializePages, and each page then reads its
         // own element from the shared reader.
         _cPages = null;
         if (nNumOfPages > 0)
         {
            _cPages = new clsDpPage[nNumOfPages];
            for (int i = 0; i < nNumOfPages; ++i)
            {
               _cPages[i] = new clsDpPage();

               /// get paper reference of the template with matching page index
               clsDpPaper cCurPaper = _cCurTemplate.GetPage(i).Paper;

               /// get workspace reference of the template with matching page and workspace index
               clsDpWorkspace cDpWorkspace = _cCurTemplate.GetPage(i).GetWorkspace(0);

               _cPages[i] = new clsDpPage(_cCurTemplate.GetPage(i).PageName, cCurPaper, cDpWorkspace.CreateCloneForEditing(i.ToString()));
               // Each page consumes its element, which leaves the reader on the next page element
               // or on the end of the root.
               _cPages[i].LoadFromXml(xrd);
            }
         }

         // Moves past the last page and consumes the root's closing tag.
         xrd.Read();
         xrd.ReadEndElement();
      }

      /// <summary>
      /// Does nothing when the path is null or empty. Otherwise it opens a SQL Server Compact
      /// connection and resets the row cursor to 0.
      /// </summary>
      public void OpenDatabase()
      {
         oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));

         if (_sDatabasePname != null && _sDatabasePname != string.Empty)
         {
            string sConnStr = "Data Source='" + _sDatabasePname + "';" +
                              "Password='<database-password>';" +
                              "Default Lock Escalation='100';";

            _cDbConn = new SqlCeConnection(sConnStr);
            _cDbConn.Open();
            _nCurDataRowNum = 0;
         }
      }

      /// <summary>
      /// Nulling the field after Dispose makes repeated calls no-ops and makes DbConnection report
      /// null.
      /// </summary>
      public void CloseDatabase()
      {
         oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));

         if (_cDbConn != null)
         {
            _cDbConn.Close();
            _cDbConn.Dispose();
            _cDbConn = null;
         }

      }
      #endregion Instance Methods
   }
}
