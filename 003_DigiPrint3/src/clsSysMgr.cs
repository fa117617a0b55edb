using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;

using Mellatec.Routines;

namespace DigiPrint3
{
	internal class clsSysMgr
	{
		//### External Global Variables ###
		public static string MODULE_NAME = "clsSysMgr";

		//### Constant ###
		public const string C_APP_CAPTION_FULL = "IxlaVio DigiPrint Version 3";
		public const string C_APP_CAPTION_DLG = "DigiPrint3";
		public const string C_APP_NAME = "IxlaVio DigiPrint Version 3";
		public const string C_FORMAT_NUMERIC = "#0.0#";
		public static string C_FORMAT_MONEY = "#,##0.0";
		public const string C_SYSTEMLAYOUT_XML = "Layout.xml";
		public const string C_CUSTOMLAYOUT_XML = "CustomLayout.xml";
		public const string C_PAPER_XML = "PaperList.xml";
		public const float HardCodeMarginLeft = (float)-2.0;
		public const float HardCodeMarginTop = (float)-2.0;

		#region SW verification code
		public const int SW_KEY1 = 7723;
		public const int SW_KEY2 = 3727;
		#endregion

		//### Reference-Type Variables ###
		//Resource manager
		public static clsResMgr _cResMgr;
		//Root directory
		static string _sPgmBaseDir;
		public static string ProgramBaseDir
		{
			get{return _sPgmBaseDir;}
		}
		//Common data directory - contains preinstalled layout data
		static string _sCmnDataDir;
		public static string CommonDataDir
		{
			get{return _sCmnDataDir;}
		}
		//User application data directory - contains printer settings, recently used list etc
		static string _sUsrDataDir;
		public static string UserDataDir
		{
			get{return _sUsrDataDir;}
		}
		//Temporary data directory
		public static string _sTmpDataDir;
		//Runtime value file
		public static string _sRtValDatPname;

		//Main form reference
		public static frmBase _frmBase;
		//Runtime values
		public static clsRtVals _cRtVals;
		public static clsSetting _cSettings;
		//Document container
		public static clsDpDoc _cCurDocument;
		//List of preset paper object. The key is the paper name string
		public static Hashtable _htPaperList;
		//List of preset template object. The key is the template name string
		public static Hashtable _htSystemTemplateList;
		//List of custom template object. The key is the template name string
		public static Hashtable _htCustomTemplateList;

		//Current graphic object being created
		public static GraphicObject _eCurGo = GraphicObject.Select;
		//Current template group
		public static List<clsDpGroup> _lstDpGroups;
		//The 'My Templates' group, made at start in English and kept whatever the language is later
		public static clsDpGroup _cCustomGroup;

		//External Database
		private static clsEopDb _cEopDb;

		//Memory copy of Printer Settings
		private static clsPrinterSetting _cPrinterSetting;
		public static clsPrinterSetting PrinterSetting
		{
			get{return _cPrinterSetting;}
		}

		//active database table (None, Memory, Local, External)
		private static DatabaseMode _eDatabaseMode = DatabaseMode.None;
		public static DatabaseMode DatabaseMode
		{
			get{return _eDatabaseMode;}
			set{_eDatabaseMode = value;}
		}

		//DataTable for Excel 
		private static DataTable _dtExcelDataTable;
		public static DataTable ExcelDataTable
		{
			get { return _dtExcelDataTable; }
			set { _dtExcelDataTable = value; }
		}

		//DataTable for local SQL server ce
		private static DataTable _dtLocAddrRec;
		public static DataTable LocalAddressRec
		{
			get { return _dtLocAddrRec; }
			set { _dtLocAddrRec = value; }
		}

		public static clsEopDb EopDatabase
		{
			get {return _cEopDb;}
			set {_cEopDb = value;}
		}

		private static bool _bIsProVer;
		public static bool IsProVersion
		{
			get {return _bIsProVer;}
			set {_bIsProVer = value;}
		}

		public static bool Init()
		{
			_lstDpGroups = new List<clsDpGroup>();
			_cResMgr = new clsResMgr();
			_cResMgr.ChangeLang("en");

			_cEopDb = new clsEopDb();

			string sLog = _cResMgr.GetProgramString("S0001");

			//For Barcode
			Neodynamic.WinControls.BarcodeProfessional.BarcodeProfessional.LicenseOwner = @"YOUR_LICENSE_OWNER";
			Neodynamic.WinControls.BarcodeProfessional.BarcodeProfessional.LicenseKey = @"YOUR_LICENSE_KEY";

			//Get the app base directory
			_sPgmBaseDir = Application.StartupPath;

			//Get the common appdata directory and append our own postfix
			_sCmnDataDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			//Remove the trailing path separator if the AppDataDir is root
			if (_sCmnDataDir[_sCmnDataDir.Length - 1] == '\\')
				_sCmnDataDir = _sCmnDataDir.Substring(0, _sCmnDataDir.Length - 1);
			_sCmnDataDir += @"\SupaJet\DigiPrint3";
			oUtility.CreateNonExistFolder(_sCmnDataDir);

			//Get the user appdata directory and append our own postfix
			_sUsrDataDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			//Remove the trailing path separator if the User AppDataDir is root
			if (_sUsrDataDir[_sUsrDataDir.Length - 1] == '\\')
				_sUsrDataDir = _sUsrDataDir.Substring(0, _sUsrDataDir.Length - 1);
			_sUsrDataDir += @"\SupaJet\DigiPrint3";
			oUtility.CreateNonExistFolder(_sUsrDataDir);

			//Get temporary directory
			_sTmpDataDir = Path.GetTempPath();
			// The temp path is trimmed the same way, but the log file path below is built from the
			// untrimmed value, which already ends with a separator.
			if (_sTmpDataDir[_sTmpDataDir.Length - 1] == '\\')
				_sTmpDataDir = _sTmpDataDir.Substring(0, _sTmpDataDir.Length - 1);

			//Create program setting instance
			_cSettings = new clsSetting();

			//Init logging system
			string sLogPname = Path.GetTempPath() + "DigiPrint3.log";
			oLog.Init(sLogPname, Application.ProductName, Application.ProductVersion);
			oLog.Enabled = true;
			oLog.OutputFormEntry = true;
			oLog.Log("PgmBaseDir=" + _sPgmBaseDir);
			oLog.Log("AppDataDir=" + _sCmnDataDir);
			oLog.Log("UsrDataDir=" + _sUsrDataDir);
			oLog.Log("Application.ExecutablePath=" + Application.ExecutablePath);

			//Read the program settings
			_cSettings.ReadAllProgramSettings();
			// A missing RegKey yields an empty string, which fails the two-part check, so the
			// program runs as the non-Pro version.
			string sCode = _cSettings.ReadCmnIniString("RegKey", "");
			_bIsProVer = VerifyDp3Serial(sCode);

			//Prepare the file pathname for binary runtime values.
			_sRtValDatPname = _sUsrDataDir + "\\rtvals.ser";
			// Runtime values are loaded from the user folder. A null result means no usable file,
			// and fresh defaults are used.
			_cRtVals = clsRtVals.Load(_sRtValDatPname);
			if (_cRtVals == null)
			{
				_cRtVals = new clsRtVals();
			}

			//Make sure our 'My Templates' group name is always exist
			_cCustomGroup = AddTemplateGroupNameIfNotExist(_cResMgr.GetProgramString("S0046"));

			//Read paper list XML
			ReadAllPaperListXml();

			//Handle old custom layout file
			if (!File.Exists(CommonDataDir + "\\" + C_CUSTOMLAYOUT_XML))
			{
				HandleOldCustomLayoutFile();
			}

			//Read template list XML from system layout file.
			_htSystemTemplateList = new Hashtable();
			ReadLayoutXml(_htSystemTemplateList, _sPgmBaseDir + "\\" + C_SYSTEMLAYOUT_XML);
			//Read custom template list XML from custom layout file
			_htCustomTemplateList = new Hashtable();
			ReadLayoutXml(_htCustomTemplateList, CommonDataDir + "\\" + C_CUSTOMLAYOUT_XML);

			//There may be duplicated template name in system layout and custom layout due to the old design flaw; Check them here
			CheckSystemDuplicateLayout();

			//Make sure our 'My Templates' group is the last group
			ArrangeDpGroupCustomToEnd();

			//Init the memory copy of printer settings
			_cPrinterSetting = new clsPrinterSetting(_cSettings, _sUsrDataDir + "\\PrinterSettings.dat");
			// Printer settings are read only after _cSettings has been loaded, because the printer
			// setting object takes it as a source.
			_cPrinterSetting.ReadAllPrinterSettings();

			//Select the user template or preset template. Quit program if user cancelled
			_cCurDocument = new clsDpDoc();
			// A cancelled template selection makes Init return false, which the caller treats as
			// quitting the program.
			if (!_cCurDocument.SelectTemplate())
				return false;
			return true;
		}

		//Routine when old custom layout file is not found
		private static void HandleOldCustomLayoutFile()
		{
			oLog.Log("clsSysMgr::HandleOldCustomLayoutFile()");

			//Old Design:
			//	The user layout are stored in Layout.xml and grouped by 'My Templates' group name

			//New Design:
			//	- Copy all old user layout templates to the new CustomLayout.xml (in common data directory)

			//Get the current 'My Templates' name
			String sCurMyTempl = _cResMgr.GetProgramString("S0046");

			//read template from Layout.xml
			//filter out templates which group to the 'My Templates'
			Hashtable htTemplList = new Hashtable();
			Hashtable htCsList = new Hashtable();

			//Read old layout file
			if (File.Exists(CommonDataDir + "\\Layout.xml"))
			{
				// In the old design, user templates were stored in a Layout.xml under the common
				// data folder and told apart only by the 'My Templates' group name. Only those
				// templates are carried over.
				ReadLayoutXml(htTemplList, CommonDataDir + "\\Layout.xml");
				foreach (DictionaryEntry de2 in htTemplList)
				{
					clsDpTemplate dpTop2 = (clsDpTemplate)de2.Value;
					// The group name is compared to the current language's 'My Templates' text, so
					// templates saved under another language's name are not migrated.
					if (dpTop2.DpGroup.GroupName == sCurMyTempl)
						htCsList[dpTop2.TemplateName] = dpTop2;
				}
			}

			//Save Custom Layout
			WriteLayoutXml(htCsList, CommonDataDir + "\\" + C_CUSTOMLAYOUT_XML);

			return;
		}

		//Make sure:
		//1. Templates in CustomLayout.xml does not duplicate with those in system (Layout.xml); If yes, remove the duplicated group in CustomLayout.xml
		//2. New CustomLayout.xml must contains only 1 groupname which is 'My Templates' (according to language)
		//
		private static void CheckSystemDuplicateLayout()
		{
			//Get the current 'My Templates' name
			String sCurMyTempl = _cResMgr.GetProgramString("S0046");

			//Remove old templates in CustomLayout.xml if exists
			bool bDuplicate = false;

			//see if the new file can be made as one group only; If not, separate groups are listed
			Hashtable htCsListNew = new Hashtable();
			// Any custom template outside the current 'My Templates' group is dropped, and the
			// file is rewritten only when at least one was dropped.
			foreach (DictionaryEntry de2 in _htCustomTemplateList)
			{
				clsDpTemplate dpTemp = (clsDpTemplate)de2.Value;
				if (dpTemp.DpGroup.GroupName != sCurMyTempl)
					bDuplicate = true;
				else
					htCsListNew[dpTemp.TemplateName] = dpTemp;
			}

			if (bDuplicate)
			{
				//Save new custom file
				_htCustomTemplateList = htCsListNew;
				WriteLayoutXml(_htCustomTemplateList, CommonDataDir + "\\" + C_CUSTOMLAYOUT_XML);
			}
		}

		//The 'My Templates' group will arrange to the end if not exists
		private static void ArrangeDpGroupCustomToEnd()
		{
			oLog.Log("clsSysMgr::ArrangeDpGroupCustomToEnd()");

			//Move the 'My Templates' group to the end
			foreach (clsDpGroup pDpGrp in _lstDpGroups)
			{
				if (_cResMgr.GetProgramString("S0046") == _cResMgr.GetProgramString("S0046"))
				{
					_lstDpGroups.Remove(pDpGrp);
					_lstDpGroups.Add(pDpGrp);
					break;
				}
			}
		}

		/// <summary>
		/// Reads the program's paper list, then the one in the common data folder, where the
		/// papers saved by the user are written; these replace program papers of the same name.
		/// </summary>
		public static void ReadAllPaperListXml()
		{
			ReadPaperListXml(_sPgmBaseDir + "\\" + C_PAPER_XML);
			if (!File.Exists(CommonDataDir + "\\" + C_PAPER_XML)) return;

			Hashtable htPgmPapers = _htPaperList;
			ReadPaperListXml(CommonDataDir + "\\" + C_PAPER_XML);
			foreach (DictionaryEntry de in htPgmPapers)
				if (!_htPaperList.ContainsKey(de.Key)) _htPaperList.Add(de.Key, de.Value);
		}

		public static void ReadPaperListXml(string sXmlPname)
		{
			oLog.Log("clsSysMgr::ReadPaperListXml()");

			// The list is rebuilt from scratch, so a failed read leaves only the papers parsed
			// before the error.
			_htPaperList = new Hashtable();

			XmlReaderSettings oSetting = new XmlReaderSettings();
			oSetting.ConformanceLevel = ConformanceLevel.Fragment;
			oSetting.IgnoreWhitespace = true;
			oSetting.IgnoreComments = true;

			XmlReader xmlReader = XmlReader.Create(sXmlPname, oSetting);
			// The outer Read is followed by a second Read, so the loop steps past the document
			// declaration before it expects the PaperList element.
			while (xmlReader.Read())
			{
				xmlReader.Read();
				if (xmlReader.NodeType == XmlNodeType.EndElement)
					break;
				if (xmlReader.Name != "PaperList")
				{
					throw new ApplicationException(_cResMgr.GetProgramString("S0002"));
				}

				XmlReader xmlReader2 = xmlReader.ReadSubtree();
				xmlReader2.Read();
				while (xmlReader2.Read())
				{
					if (xmlReader2.NodeType == XmlNodeType.EndElement)
						break;
					if (xmlReader2.Name != "clsDpPaper")
					{
						throw new ApplicationException(_cResMgr.GetProgramString("S0003"));
					}

					//Read attributes
					string sPgName = xmlReader2.GetAttribute("PaperName");
					// Unit is required. A missing Unit throws on ToLower before the unit check can
					// report which paper is at fault.
					string sUnit = xmlReader2.GetAttribute("Unit").ToLower();
					string sWid = xmlReader2.GetAttribute("Width");
					string sHgt = xmlReader2.GetAttribute("Height");
					string sML = xmlReader2.GetAttribute("MarginLeft");
					string sMT = xmlReader2.GetAttribute("MarginTop");
					string sMR = xmlReader2.GetAttribute("MarginRight");
					string sMB = xmlReader2.GetAttribute("MarginBottom");

					GraphicsUnit eUnit;
					if (sUnit == "mm")
						eUnit = GraphicsUnit.Millimeter;
					else if (sUnit == "in")
						eUnit = GraphicsUnit.Inch;
					else
					{
						throw new ApplicationException(string.Format(_cResMgr.GetProgramString("S0004"), sPgName));
					}

					//numeric checking
					if (!oUtility.IsValidFloat(sWid))
					{
						throw new ApplicationException(string.Format(_cResMgr.GetProgramString("S0005"), sPgName));
					}
					if (!oUtility.IsValidFloat(sHgt))
					{
						throw new ApplicationException(string.Format(_cResMgr.GetProgramString("S0006"), sPgName));
					}

					clsDpPaper oPaper = new clsDpPaper(sPgName, eUnit,
						Convert.ToSingle(sWid), Convert.ToSingle(sHgt));

					oPaper.MarginLeft = Convert.ToSingle(sML);
					oPaper.MarginTop = Convert.ToSingle(sMT);
					oPaper.MarginRight = Convert.ToSingle(sMR);
					oPaper.MarginBottom = Convert.ToSingle(sMB);

					// Papers are keyed by name, so a duplicate name keeps the last entry.
					_htPaperList[sPgName] = oPaper;
				}
			}
			xmlReader.Close();
		}

		//Write the paper list to xml paperlist file
		public static void WritePaperListXml(string sXmlPname)
		{
			oLog.Log("clsSysMgr::WritePaperListXml()");

			XmlWriterSettings oSetting = new XmlWriterSettings();
			// The paper list is written as UTF-16, while layout files are written as UTF-8.
			oSetting.Encoding = System.Text.Encoding.Unicode;
			oSetting.Indent = true;
			oSetting.IndentChars = "    ";

			XmlWriter xmlWriter = XmlWriter.Create(sXmlPname, oSetting);

			xmlWriter.WriteStartDocument();

			xmlWriter.WriteStartElement("PaperList");

			//Insert Paper setting XML file
			IDictionaryEnumerator oEnum = _htPaperList.GetEnumerator();
			while (oEnum.MoveNext())
			{
				clsDpPaper pDpPaper = (clsDpPaper)oEnum.Value;
				pDpPaper.SaveToXml(xmlWriter);
			}
			xmlWriter.WriteEndElement();

			xmlWriter.Close();
		}

		public static void HandleInternalError(string sAddMsg)
		{
			string sCaption = _cResMgr.GetProgramString("ERR003");

			string sMsg = _cResMgr.GetProgramString("ERR002");
			sMsg += sAddMsg + "\n";
			sMsg += _cResMgr.GetProgramString("ERR004");

			MessageBox.Show(sMsg, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);

			// The error is shown before the application is told to exit.
			Application.Exit();
		}

		public static void Term()
		{
			oLog.Log("clsSysMgr::Term()");

			// Runtime values are saved before the log is closed, so entries written while saving
			// are still logged.
			_cRtVals.Save();

			//Close logging system
			oLog.Terminate();
		}

		//Paper object from template paper name
		//Miscellaneous Function
		public static clsDpPaper GetPaper(string sPaperName)
		{
			oLog.Log("clsSysMgr::GetPaper()");

			return ((clsDpPaper)(_htPaperList[sPaperName]));
		}

		//Return the group object of the given name; create and add it if not exist
		public static clsDpGroup AddTemplateGroupNameIfNotExist(string sGroupName)
		{
			oLog.Log("clsSysMgr::AddTemplateGroupNameIfNotExist()");

			foreach (clsDpGroup pGroup in _lstDpGroups)
			{
				if (pGroup.GroupName == sGroupName)
					return pGroup;
			}

			clsDpGroup pDpGrp = new clsDpGroup(sGroupName);
			//Add group name to application list
			_lstDpGroups.Add(pDpGrp);

			return pDpGrp;
		}

		public static clsDpGroup GetGroup(string sGroupName)
		{
			oLog.Log("clsSysMgr::GetGroup()");

			foreach (clsDpGroup pGroup in _lstDpGroups)
			{
				if (pGroup.GroupName == sGroupName)
					return pGroup;
			}
			return null;
		}

		public static clsDpTemplate FindTemplate(string sName)
		{
			oLog.Log("clsSysMgr::FindTemplate()");

			// System templates win over custom ones with the same name. The result is null when
			// neither list holds the name.
			clsDpTemplate pCurTempl = (clsDpTemplate)_htSystemTemplateList[sName];
			if (pCurTempl != null)
				return pCurTempl;

			pCurTempl = (clsDpTemplate)_htCustomTemplateList[sName];
			if (pCurTempl != null)
				return pCurTempl;

			return null;
		}

		//This is a method in PocketPC, but not in Windows Form. Create a method here to provide same interface name
		public static System.Drawing.Rectangle FromRectF(System.Drawing.RectangleF rcf)
		{
			// Each edge is truncated toward zero, so 1.7 becomes 1 and -1.7 becomes -1.
			return System.Drawing.Rectangle.FromLTRB((int)rcf.Left, (int)rcf.Top, (int)rcf.Right, (int)rcf.Bottom);
		}

		//Read template list from layout XML file
		//Template list contains nodes of "<Template Unit="in|mm" Name="TemplateName" Group="DpGroupName" IsCustom="Y|N">
		public static void ReadLayoutXml(Hashtable htTemplList, string sXmlPname)
		{
			oLog.Log("clsSysMgr::ReadLayoutXml()");
			oLog.Log(string.Format("Try reading layout file '{0}'.", sXmlPname));

			XmlReaderSettings oSetting = new XmlReaderSettings();
			oSetting.ConformanceLevel = ConformanceLevel.Fragment;
			oSetting.IgnoreWhitespace = true;
			oSetting.IgnoreComments = true;

			XmlReader xmlReader1 = XmlReader.Create(sXmlPname, oSetting);

			//Parsing the template setting XML file
			if (!xmlReader1.Read()) // Start document
				throw new ApplicationException(_cResMgr.GetProgramString("S0007"));

			while (xmlReader1.Read()) // TemplateSet
			{
				if (xmlReader1.Name == "TemplateSet")
				{
					XmlReader xmlReader = xmlReader1.ReadSubtree();

					xmlReader.Read();
					while (xmlReader.Read())
					{
						if (xmlReader.NodeType == XmlNodeType.EndElement)
							break;
						if (xmlReader.Name != "Template")
						{
							//Error: template node excepted ===> found others tag
							throw new ApplicationException(string.Format(_cResMgr.GetProgramString("S0008"), sXmlPname));
						}

						//Read attributes
						string sMeasUn = xmlReader.GetAttribute("Unit");
						string sName = xmlReader.GetAttribute("Name");
						string sGroup = xmlReader.GetAttribute("Group");
						string sIsCustom = xmlReader.GetAttribute("IsCustom");

						// A template without a group is rejected, because every template must
						// belong to an entry in _lstDpGroups.
						if (sGroup == null || sGroup.Length == 0)
						{
							//Settings Error: we found template name, but did not specify group name
							throw new ApplicationException(string.Format(_cResMgr.GetProgramString("S0009"), sName));
						}
						//Begin template editing

						//Add to group list
						clsDpGroup pGrp = AddTemplateGroupNameIfNotExist(sGroup);

						//Add or update template group name / group object
						clsDpTemplate pCurTempl = new clsDpTemplate(sName, pGrp);
						pCurTempl.IsCustomMade = false;
						// IsCustom is optional. It counts as custom only when it is exactly "Y".
						if (sIsCustom != null)
						{
							pCurTempl.IsCustomMade = (sIsCustom == "Y");
						}
						// A later template with the same name overwrites the earlier one in this
						// list.
						htTemplList[sName] = pCurTempl;

						// Any Unit other than "in", including a missing one, is read as
						// millimetres.
						GraphicsUnit rUnit = GraphicsUnit.Millimeter;
						if (sMeasUn == "in")
							rUnit = GraphicsUnit.Inch;

						XmlReader xmlReader2 = xmlReader.ReadSubtree();
						xmlReader2.Read();
						while (xmlReader2.Read())
						{
							if (xmlReader2.NodeType == XmlNodeType.EndElement)
								break;
							if (xmlReader2.Name != "Page")
							{
								throw new ApplicationException(
									string.Format(_cResMgr.GetProgramString("S0010"), sName, sXmlPname));
							}

							//Read page attribute
							string sPgName = xmlReader1.GetAttribute("Name");
							string sTLP = xmlReader1.GetAttribute("Paper");
							string sX = xmlReader1.GetAttribute("OffsetX");
							string sY = xmlReader1.GetAttribute("OffsetY");
							string sPMgn = xmlReader1.GetAttribute("Margins");

							//Fetch margins information for following printable page
							//Margin data format: left,top,right,bottm
							string[] data = sPMgn.Split(new char[] { ',' });
							//(data[0] = Left, data[1] = Top, data[2] = Rigt, data[3] = Bottom)
							float fPgMgnLeft = Convert.ToSingle(data[0]);
							float fPgMgnTop = Convert.ToSingle(data[1]);
							float fPgMgnRigt = Convert.ToSingle(data[2]);
							float fPgMgnBott = Convert.ToSingle(data[3]);

							//create paper object according to TemplList_Paper
							clsDpPaper pTmpDpPage = GetPaper(sTLP);
							// An unknown or missing paper name falls back to the preset "A4"
							// entry, so the layout still loads. This only works if PaperList.xml
							// defines that paper, which is why ReadPaperListXml must run before
							// any ReadLayoutXml.
							if (pTmpDpPage == null)
								pTmpDpPage = GetPaper("A4");

							clsDpPage pPage = new clsDpPage(sPgName, pTmpDpPage);

							if (sX != null)
								pPage.OffsetX = Convert.ToSingle(sX);
							if (sY != null)
								pPage.OffsetY = Convert.ToSingle(sY);
							if (rUnit == GraphicsUnit.Inch)
							{
								// Offsets and margins are stored in millimetres internally, so
								// inch layouts are scaled by 25.4 here; for example, an offset of
								// 0.5 in becomes 12.7 mm.
								pPage.OffsetX *= 25.4F;
								pPage.OffsetY *= 25.4F;

								fPgMgnLeft *= 25.4F;
								fPgMgnTop *= 25.4F;
								fPgMgnRigt *= 25.4F;
								fPgMgnBott *= 25.4F;
							}
							pPage.GoMarginLeft = fPgMgnLeft;
							pPage.GoMarginTop = fPgMgnTop;
							pPage.GoMarginRight = fPgMgnRigt;
							pPage.GoMarginBottom = fPgMgnBott;

							pCurTempl.AddPage(pPage);

							XmlReader xmlReader3 = xmlReader2.ReadSubtree();
							xmlReader3.Read();
							while (xmlReader3.Read())
							{
								if (xmlReader3.NodeType == XmlNodeType.EndElement)
									break;

								if (xmlReader3.Name != "Workspace")
								{
									throw new ApplicationException(
										string.Format(_cResMgr.GetProgramString("S0012"), sPgName, sName, sXmlPname));
								}

								//Read attribute
								float fX = Convert.ToSingle(xmlReader3.GetAttribute("X"));
								float fY = Convert.ToSingle(xmlReader3.GetAttribute("Y"));
								float fWid = Convert.ToSingle(xmlReader3.GetAttribute("Width"));
								float fHgt = Convert.ToSingle(xmlReader3.GetAttribute("Height"));

								//Rescale the values if measurement unit = inch
								if (rUnit == GraphicsUnit.Inch)
								{
									// Workspace geometry follows the same millimetre rule as the
									// page, so a 2 in wide workspace is kept as 50.8 mm.
									fX *= 25.4F;
									fY *= 25.4F;
									fWid *= 25.4F;
									fHgt *= 25.4F;
								}

								//Default: rectangle shape
								BoundaryType eBoundType = BoundaryType.Rectangle;
								// A missing BoundaryType means a rectangle. An unknown value stops
								// the whole file from loading.
								if (xmlReader3.GetAttribute("BoundaryType") != null)
								{
									String sBoundType = xmlReader3.GetAttribute("BoundaryType");
									if (sBoundType == "Rectangle")
										eBoundType = BoundaryType.Rectangle;
									else if (sBoundType == "Ellipse")
										eBoundType = BoundaryType.Ellipse;
									else if (sBoundType == "Heart")
										eBoundType = BoundaryType.Heart;
									else
										throw new NotImplementedException("Unknown boundary type!");
								}

								//Create workspace instance
								clsDpWorkspace pWksp = new clsDpWorkspace(fX, fY, fWid, fHgt, eBoundType);

								//Set page margin in workspace
								pWksp.MarginLeft = fPgMgnLeft;
								pWksp.MarginTop = fPgMgnTop;
								pWksp.MarginRight = fPgMgnRigt;
								pWksp.MarginBottom = fPgMgnBott;

								//Attach workspace to page
								pPage.AddWorkspace(pWksp);

								//Parse the overlays in workspace
								XmlReader xmlReader4 = xmlReader3.ReadSubtree();
								// Only Overlay elements are acted on. Other child elements of a
								// workspace are skipped without error.
								while (xmlReader4.Read())
								{
									if (xmlReader4.NodeType == XmlNodeType.EndElement)
										break;
									if (xmlReader4.Name == "Overlay")
									{
										//We have a Overlay graphic object
										//Read attribute
										string sOLType = xmlReader4.GetAttribute("Type");
										float fOLX = Convert.ToSingle(xmlReader4.GetAttribute("Left"));
										float fOLY = Convert.ToSingle(xmlReader4.GetAttribute("Top"));
										float fOLDia = Convert.ToSingle(xmlReader4.GetAttribute("Diameter"));
										if (rUnit == GraphicsUnit.Inch)
										{
											// Overlay position and diameter are also converted,
											// which keeps holes aligned with the rescaled
											// workspace.
											fOLX *= 25.4F;
											fOLY *= 25.4F;
											fOLDia *= 25.4F;
										}

										//Query overlay type
										OverlayType eOType = OverlayType.Ellipse;
										// "Circle" and "Ellipse" both map to the ellipse overlay.
										if (sOLType == "Circle" || sOLType == "Ellipse")
											eOType = OverlayType.Ellipse;
										else if (sOLType == "Rectangle")
											eOType = OverlayType.Rectangle;
										else
										{
											throw new ApplicationException(_cResMgr.GetProgramString("S0013"));
										}

										//Add hole graphic object
										clsGoOverlay pGoOverlay = new clsGoOverlay(
											fOLX, fOLY, fOLDia, eOType);
										pWksp.AddPendingGraphObject(pGoOverlay);
									}
								}//while(workspace parsing)
							}//while (Workspace parsing)
						}//while(Page parsing)
					}
				}
				else
				{
					//Error: Unknown tag
					throw new ApplicationException(
						string.Format(_cResMgr.GetProgramString("S0014"), sXmlPname));
				}
			}
			xmlReader1.Close();
		}

		//Write the template list to layout XML file
		public static void WriteLayoutXml(Hashtable htTemplateList, string sXmlPname)
		{
			oLog.Log("clsSysMgr::WriteLayoutXml()");

			XmlWriterSettings oSetting = new XmlWriterSettings();
			oSetting.Encoding = System.Text.Encoding.UTF8;
			oSetting.Indent = true;
			oSetting.IndentChars = "\t";

			XmlWriter xmlWriter = XmlWriter.Create(sXmlPname, oSetting);

			xmlWriter.WriteStartDocument();

			xmlWriter.WriteStartElement("TemplateSet");

			//Insert template setting XML file
			IDictionaryEnumerator oEnum2 = htTemplateList.GetEnumerator();
			while (oEnum2.MoveNext())
			{
				clsDpTemplate pDpTmpl = (clsDpTemplate)oEnum2.Value;
				// Templates are written in hash table order, so the file order is not stable
				// between saves.
				pDpTmpl.SaveToXml2(xmlWriter, true);
			}
			xmlWriter.WriteEndElement();

			xmlWriter.Close();
		}

		//Find delta label margin between workspaces
		// Where: WorkspacesArray: Arrary of clsDpWorkspace
		// Return: ftLabelDx, ftLabelDy
		public static void FindWorkspaceDistances(ArrayList WorkspacesArray, out float ftLabelDx, out float ftLabelDy)
		{
			oLog.Log("clsSysMgr::FindWorkspaceDistances()");

			ftLabelDx = 0;
			ftLabelDy = 0;
			// With fewer than two workspaces there is no neighbour to measure against, so both
			// distances stay 0.
			if (WorkspacesArray.Count < 2)
				return;

			clsDpWorkspace pw0 = (clsDpWorkspace)WorkspacesArray[0];
			clsDpWorkspace pw1 = (clsDpWorkspace)WorkspacesArray[1];
			//Horizontal right alignment
			if (pw0.Y == pw1.Y)
			{
				// The gap between labels is the next workspace's start minus the end of the first.
				// For example, X 5 with width 60 and a next X of 68 gives a Dx of 3.
				ftLabelDx = pw1.X - (pw0.X + pw0.Width);
				//Find vertical left alignment
				for (int i = 1; i < WorkspacesArray.Count; i++)
				{
					clsDpWorkspace pw = (clsDpWorkspace)WorkspacesArray[i];
					if (pw.Y != pw0.Y)
					{
						ftLabelDy = pw.Y - (pw0.Y + pw0.Height);
						break;
					}
				}
			}
				//Vertical top alignment
			else if (pw0.X == pw1.X)
			{
				// Mirror of the row case: a shared column gives Dy from the first pair, and Dx
				// comes from the first workspace found in another column.
				ftLabelDy = pw1.Y - (pw0.Y + pw0.Height);
				//Find horizontal left alignment
				for (int i = 1; i < WorkspacesArray.Count; i++)
				{
					clsDpWorkspace pw = (clsDpWorkspace)WorkspacesArray[i];
					if (pw.X != pw0.X)
					{
						ftLabelDx = pw.X - (pw0.X + pw0.Width);
						break;
					}
				}
			}
		}

		//Return true if user selected a printer
		public static bool DoPrinterSetup(Control cParent)
		{
			oLog.Log("clsSysMgr::DoPrinterSetup()");

			PrintDialog oPDlg = new PrintDialog();
			oPDlg.UseEXDialog = true;
			// The dialog opens with the stored settings, and the result is saved to file only when
			// the user confirms.
			PrinterSetting.CopyToPrinterSettings(oPDlg.PrinterSettings);

			//Display browser
			if (oPDlg.ShowDialog(cParent) == DialogResult.OK)
			{
				//Assign user's printer settings to PrinterSetting object
				oLog.Log("Assign user's printer settings to PrinterSetting object.");
				PrinterSetting.AssignFromPrinterSettings(oPDlg.PrinterSettings, cParent.Handle);
				//Save the setting to file
				oLog.Log("Save the setting to file.");
				PrinterSetting.WriteAllPrinterSettings();
				return true;
			}
			return false;
		}

		//Map bound field name to database table column name
		public static string XlstBoundFieldColumnName(string sBoundFieldName)
		{
			oLog.Log("clsSysMgr::XlstBoundFieldColumnName()");

			// The two arrays are matched by index, so their order and length must stay in step.
			// The blank field " " maps to an empty column name.
			string[] sBoundField = {
									   " ",
									   "Company Name",
									   "Customer Name 1",
									   "Customer Name 2",
									   "Address 1",
									   "Address 2",
									   "Address 3",
									   "Mobile",
									   "Tel",
									   "Email",
									   "Fax",
									   "Web",
								   };

			string[] sTableColumn = {
										"",
										"CompName",
										"CustName",
										"CustName2",
										"Addr1",
										"Addr2",
										"Addr3",
										"Mobile",
										"Tel",
										"Email",
										"Fax",
										"Web",
									};

			for (int i = 0; i < sBoundField.Length; i++)
			{
				if (sBoundField[i] == sBoundFieldName)
					return sTableColumn[i];
			}

			//No matched field name found
			return null;
		}

		public static void NotifyDbChanged()
		{
			oLog.Log("clsSysMgr::NotifyDbChanged()");

			// The property window is optional, but the main function panel is always refreshed.
			if (_frmBase._uctProperty.CurPropertyWindow != null)
				_frmBase._uctProperty.CurPropertyWindow.OnRefreshWindow();
			_frmBase._uctMainFunc.RefreshInfo();
		}

		public static DataTable LoadLocalDatabaseFile(string sDbPname)
		{
			oLog.Log("clsSysMgr::LoadLocalDatabaseFile()");

			try
			{
				string sConnStr = "Data Source='" + sDbPname + "';Password='YOUR_DB_PASSWORD';Default Lock Escalation='100';";
				SqlCeConnection cnnLoc = new SqlCeConnection(sConnStr);
				cnnLoc.Open();

				DataSet dsLoc = new DataSet();
				SqlCeDataAdapter oDataAdapterLoc = new SqlCeDataAdapter(@"SELECT * FROM Customer ORDER BY ID", cnnLoc);
				oDataAdapterLoc.Fill(dsLoc);

				cnnLoc.Close();

				// Only the first table of the result is returned. The connection is opened only
				// for the fill.
				return dsLoc.Tables[0];
			}
			catch (Exception)
			{
				MessageBox.Show(string.Format(_cResMgr.GetProgramString("S0050"), sDbPname));
			}
			// Any open or query failure is shown to the user, and null is returned instead of a
			// table.
			return null;
		}

		#region SW code
		//To verify the registration code
		public static bool VerifyDp3Serial(string sCode)
		{
			oLog.Log("clsSysMgr::VerifyDp3Serial()");

			char[] s = { '-' };
			string[] stCode = sCode.Split(s);

			//reject if structure is not correct: xxxxxxxxxx-xxxxxxxxxx
			if (stCode.Length != 2)
				return false;
			//reject if code substring length is less than 7
			if (stCode[0].Length < 7 || stCode[1].Length < 7)
				return false;

			int nSerial;

			//Check first code
			if (!oUtility.DecryptCouponCode7(stCode[0], SW_KEY1, out nSerial))
				return false;

			int nVerify;
			//Check second code
			if (!oUtility.DecryptCouponCode7(stCode[1], SW_KEY2, out nVerify))
				return false;

			// Besides both halves decoding, the number decoded from the second half must equal the
			// first five characters of the whole code read as an integer. Non-digit characters
			// there make Convert throw.
			if (Convert.ToInt32(sCode.Substring(0, 5)) == nVerify)
                return true;

			return false;
		}

		public static void ShowBuyPro(Control cParent)
		{
			oLog.Log("clsSysMgr::ShowBuyPro()");

			string sErrMsg = _cResMgr.GetProgramString("S0051");

			MessageBox.Show(cParent, sErrMsg, C_APP_CAPTION_DLG,
				MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		#endregion

		//Do Printing
		public static void DoPrint(Control cParent, int nPrtCount, ref List<int> lstObToPrint, clsDpTemplate cTemplate, clsDpPage cCurPage, clsDpPaper cCurPaper, clsDpWorkspace cCurWorkspace, bool bForcePrtBoundary)
		{
			oLog.Log("clsSysMgr::DoPrint()");

			dlgPrintOptions2 dlg = new dlgPrintOptions2();
			dlg.ObToPrintNumberList = lstObToPrint;
			dlg.PrintTemplate = cTemplate;
			dlg.ForcePrintBoundary = bForcePrtBoundary;

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				//Valid query and request from user
				if (lstObToPrint != null) lstObToPrint.Clear();
				lstObToPrint = dlg.ObToPrintNumberList;
				cCurPage.WorkspaceToPrintList = lstObToPrint;

				//Handle advance print obstinate option
				cCurPage.PrintAdvanceObstinate = dlg.AdvancePrintLabel;

				//Handle print boundary option
				cCurPage.PrintWorkspaceBoundary = dlg.PrintBoundary;

				try
				{
					PrintDocument pDoc = new PrintDocument();
					pDoc.DocumentName = string.Format("{0} {1}", C_APP_CAPTION_FULL, _cResMgr.GetProgramString("S0032"));
					pDoc.PrintPage += new PrintPageEventHandler(prtDoc_PrintPage);
					pDoc.QueryPageSettings += new QueryPageSettingsEventHandler(prtDoc_QueryPageSettings);

					//Currently displays always
					bool bShowPreviewDialog = true;

					// With no valid stored printer, the user must pick one first. Cancelling
					// abandons the print without changing the page options already set above.
					if (!PrinterSetting.IsValid)
					{
						PrintDialog pDlg = new PrintDialog();
						pDlg.Document = pDoc;
						if (pDlg.ShowDialog(_frmBase) == DialogResult.OK)
						{
							//Assgin user printer settings to PrinterSetting object
							PrinterSetting.AssignFromPrinterSettings(pDlg.PrinterSettings, cParent.Handle);
							//Save the setting to file
							PrinterSetting.WriteAllPrinterSettings();
						}
						else
						{
							return;
						}
					}
					// The stored settings are always copied onto the document, so the preview uses
					// the saved printer even after the dialog above.
					PrinterSetting.CopyToPrinterSettings(pDoc.PrinterSettings);

					//Begin printing
					if (bShowPreviewDialog)
					{
						//Show print preview
						oLog.Log("Starting PrintPreviewDialog().");
						PrintPreviewDialog print = new PrintPreviewDialog();
						print.Document = pDoc;
						print.UseAntiAlias = true;
						// Only the Left key is tested, so all four preview keys are assumed to be
						// saved together, as they are below.
						if (_cRtVals.RuntimeValues["PrintPreviewLeft"] != null)
						{
							print.Left = (int)(_cRtVals.RuntimeValues["PrintPreviewLeft"]);
							print.Top = (int)(_cRtVals.RuntimeValues["PrintPreviewTop"]);
							print.Width = (int)(_cRtVals.RuntimeValues["PrintPreviewWidth"]);
							print.Height = (int)(_cRtVals.RuntimeValues["PrintPreviewHeight"]);
						}
						else
						{
							print.Left = _frmBase.Left;
							print.Top = _frmBase.Top;
							print.Width = _frmBase.Width;
							print.Height = _frmBase.Height;
						}

						// The document database is open only for the lifetime of the modal
						// preview, which is when page rendering reads records.
						_cCurDocument.BeforePrint();
						_cCurDocument.OpenDatabase();
						oLog.Log("dlgPreview.ShowDialog.");
						print.ShowDialog(_frmBase);
						_cCurDocument.CloseDatabase();
						_cCurDocument.AfterPrint();

						//Save print preview window
						_cRtVals.RuntimeValues["PrintPreviewLeft"] = print.Left;
						_cRtVals.RuntimeValues["PrintPreviewTop"] = print.Top;
						_cRtVals.RuntimeValues["PrintPreviewWidth"] = print.Width;
						_cRtVals.RuntimeValues["PrintPreviewHeight"] = print.Height;
					}
				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message);
				}

				// Boundary printing is switched back on after every confirmed print, whether it
				// succeeded or not, so on-screen editing keeps showing workspace outlines.
				cCurPage.PrintWorkspaceBoundary = true;
			}
		}

		//Do Printing
		private static void prtDoc_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			oLog.Log("clsSysMgr::prtDoc_PrintPage()");

			// Printing goes through the current workspace's drawing object, with its before and
			// after hooks around the page output.
			_cCurDocument.CurrentWorkingPage.CurrentWorkspace.BeforePrint();
			_cCurDocument.CurrentWorkingPage.CurrentWorkspace.CurrentDocumentWindow.CurrentPage.CurrentObjectDraw.DoPrint(e);
			_cCurDocument.CurrentWorkingPage.CurrentWorkspace.AfterPrint();
		}

		//Settings matching PrinterSetting window
		private static void prtDoc_QueryPageSettings(System.Object sender, System.Drawing.Printing.QueryPageSettingsEventArgs e)
		{
			oLog.Log("clsSysMgr::prtDoc_QueryPageSettings()");

			clsDpPage pPage = _cCurDocument.CurrentWorkingPage;
			clsDpPaper pPaper = pPage.Paper;
			clsDpWorkspace pWksp = pPage.CurrentWorkspace;

			// Each printed page takes its paper size from the current page's preset paper rather
			// than from the printer default.
			e.PageSettings.PaperSize = pPaper.ToPaperSize();
		}
	}
}
