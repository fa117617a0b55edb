/*
 * Holds one screen of a presentation: its paper, an offset and margins, an ordered list of
 * workspaces and one separate current workspace. Print runs once per PrintDocument page event: it
 * walks the workspaces, applies offsets and printer margins, and in database mode feeds rows to
 * the current workspace through the shared clsSysMgr._cCurDocument.CurrentDataRowNum cursor until
 * the table runs out. BeforePrint resets the graphic-object counter, which Print otherwise keeps
 * adding to across pages. SaveToXml and LoadFromXml must agree on order: page attributes, then the
 * listed workspaces, then the current workspace. DrawWorkspacesPreview draws a scaled, centred
 * sketch of the paper with numbered workspace outlines.
 */
using System;
using System.Drawing ;
using System.Drawing .Imaging;
using System.Drawing .Printing ; 
using System.Data ;
using System.Collections ;
using System.Collections .Generic ;
using System.Windows.Forms ; 
using System.Xml; 
using Mellatec.Routines ; 


namespace DigiPrint3
{
  //  簡報內一個畫面所用的類別，每個簡報會有多個畫面可由上下捲軸切換
  public class clsDpPage
  {
    public string PageName
    {
      get { return _sPageName ; }
      set { _sPageName = value ; }
    }

    public float OffsetX
    {
      get { return _ftOffsetX ; }
      set { _ftOffsetX = value ; }
    }

    public float OffsetY
    {
      get { return _ftOffsetY ; }
      set { _ftOffsetY = value ; }
    }

    public clsDpPaper Paper
    {
      get { return _cPaper ; }
      set { _cPaper = value ; }
    }

    /// <summary>
    /// Indexes the workspace list directly, so an index outside 0..Count-1 throws from ArrayList
    /// and the cast assumes every item is a clsDpWorkspace.
    /// </summary>
    public clsDpWorkspace GetWorkspace(int nWksp)
    {
      return (clsDpWorkspace)_aryWorkspaces[nWksp] ; 
    }

    public ArrayList WorkspacesArray
    {
      // 讀取 印製的工作區 
      get { return _aryWorkspaces ; }
    }

    public clsDpWorkspace CurrentWorkspace
    {
      get { return _cCurWorkspace ; }
    }

    public int CurGrObjPrintCounter
    {
      // 讀取 已印製的圖物數
      get { return _nCurGrobjPrtCount ; }
    }

    public int CurWorkspacePrintCounter
    {
      // 讀取 已印製的工作區數
      get { return _nCurWkspPrtCount ; }
    }

    public float GoMarginLeft
    {
      get { return _ftGoMarginLt ; }
      set { _ftGoMarginLt = value ; }
    }

    public float GoMarginTop
    {
      get { return _ftGoMarginTp ; }
      set { _ftGoMarginTp = value ; }
    }

    public float GoMarginRight
    {
      get { return _ftGoMarginRt ; }
      set { _ftGoMarginRt = value ; }
    }

    public float GoMarginBottom
    {
      get { return _ftGoMarginBt ; }
      set { _ftGoMarginBt = value ; }
    }

    public List<int> WorkspaceToPrintList
    {
      get { return _lstWkspNumToPrt ; }
      set { _lstWkspNumToPrt = value ; }
    }

    public bool PrintWorkspaceBoundary
    {
      // 印製時，列印工作區邊界
      get { return _bPrtWkspBoundary ; }
      set { _bPrtWkspBoundary = value ; }
    }

    public bool PrintAdvanceObstinate
    // 印製時, 不論有無圖物可印是否都要前進到下一筆資料
    {
      get { return _bPrtAdvObstinate ; }
      set { _bPrtAdvObstinate = value ; }
    }
    
    #region 類別內部可存取變數
    private string _sPageName ;
    private float _ftOffsetX ; //內容區，圖物，工作區位移量
    private float _ftOffsetY;
    private clsDpPaper _cPaper;
    private ArrayList _aryWorkspaces;
    /// <summary>
    /// The workspace Print actually draws and hands data rows to; it is also saved and loaded
    /// separately from _aryWorkspaces.
    /// </summary>
    private clsDpWorkspace _cCurWorkspace;
    /// <summary>
    /// Zero-based position of the workspace being handled in the current Print call, matched
    /// against _lstWkspNumToPrt.
    /// </summary>
    private int _nCurWkspPrtCount;
    private int _nCurGrobjPrtCount;
    private List<int> _lstWkspNumToPrt;
    private bool _bPrtWkspBoundary;
    private bool _bPrtAdvObstinate ;  
    private float _ftGoMarginLt, _ftGoMarginTp, _ftGoMarginRt, _ftGoMarginBt ;
    #endregion

    public const string MODULE_NAME = "clsDpPage";

    public override string ToString()
    {      
      string s = "Page name: " + _sPageName ;
      s += (", Offset=" + _ftOffsetX.ToString("N1")) + "," + _ftOffsetY.ToString("N1") ;
      if (_aryWorkspaces != null)
        s += ", Num of workspace:" + _aryWorkspaces.Count.ToString();
      else
        s += ", Num of workspace:null";
      if (_cPaper != null)
        s += ", Paper:" + _cPaper.ToString();
      else
        s += ", Paper:null";
      return _sPageName;
    }

    /// <summary>
    /// Leaves _aryWorkspaces null, so AddWorkspace and SetAllWorkspacesMode need a list created
    /// first, for example by LoadFromXml.
    /// </summary>
    public clsDpPage()
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
    }

    public clsDpPage(string sPageName, clsDpPaper cPaper)
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

      _sPageName = sPageName;
      _cPaper = cPaper;
      _aryWorkspaces = new ArrayList();
      _cCurWorkspace = null;
    }

    public clsDpPage(string sPageName, clsDpPaper cPaper, clsDpWorkspace cWorkspace)
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

      _sPageName = sPageName;
      _cPaper = cPaper;
      // This constructor starts with an empty workspace list.
      _aryWorkspaces = new ArrayList();
      _cCurWorkspace = cWorkspace;
    }

    //  以下是公用方法

    public void AddWorkspace(clsDpWorkspace cWksp)
    {
      // 加入工作區
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      
      // The back-reference lets a workspace reach its page, as DrawWorkspacesPreview does through
      // AssoicatePrintDpPage.
      cWksp.AssoicatePrintDpPage = this;
      _aryWorkspaces.Add(cWksp);
    }

    public void BeforePrint()
    {
      // Only the graphic-object counter is reset here; Print increments it once per workspace
      // visited.
      _nCurGrobjPrtCount = 0; 
    }

    public void AfterPrint()
    {

    }

    /// <summary>
    /// The workspaces and offset come from cPrintPage, while the print list, boundary and advance
    /// flags come from this page.
    /// </summary>
    public void Print(PrintPageEventArgs e, clsDpPage cPrintPage, DataTable cDbTbl)
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      
      //  以下為列印工作區的程序
      e.HasMorePages = true;
      _nCurWkspPrtCount = 0;

      bool bPrintThisWksp ;
      float x, y;
      foreach (clsDpWorkspace cWksp in cPrintPage.WorkspacesArray)
      {
        // 只有 WorkspaceToPrintList 為 null 或
        // WorkspaceToPrintList 有包含目前的要列印的工作區序號，才列印該工作區
        // WorkspaceToPrintList 記錄的是從0起算序號的工作區編號
        bPrintThisWksp = true;
        // Example: with the list {0, 2} and three workspaces, the first and third print and the
        // second gets false.
        if ((_lstWkspNumToPrt != null) && (!_lstWkspNumToPrt.Contains(_nCurWkspPrtCount)))
        {
          bPrintThisWksp = false;
        }

        // 計算畫面上工作區的左上角座標
        x = cWksp.X + cPrintPage.OffsetX;
        y = cWksp.Y + cPrintPage.OffsetY;
        // 加上列印邊界設定
        x += clsSysMgr._cSettings._nPrintMarginLeft;
        y += clsSysMgr._cSettings._nPrintMarginTop;
        x += -2;    // 透過實際測量列印結果，得到需要調整數值
        y += -2;

        if (cDbTbl != null)
        {
          // 只有在資料庫模式，由資料表取得資料列後，才指定為工作區的資料表資料來源
          if(clsSysMgr._cCurDocument.CurrentDataRowNum < cDbTbl.Rows.Count)
          {
            _cCurWorkspace.CurrentDataRow = cDbTbl.Rows[clsSysMgr._cCurDocument.CurrentDataRowNum];
          }
          else
          {
            clsSysMgr._cCurDocument.CurrentDataRowNum = 0;
            e.HasMorePages = false;
            break;
          }
          // With a print list that skips some workspaces and this flag false, skipped workspaces
          // consume no row.
          if (PrintAdvanceObstinate ||  bPrintThisWksp )
          {
            // 如果 PrintAdvanceObstinate 為假，必須工作區有進行列印時，才向下移動資料列
            // 如果 PrintAdvanceObstinate 為真，不論工作區有無列印，都要移動資料列
            clsSysMgr._cCurDocument.CurrentDataRowNum += 1;
          }
        }

        _cCurWorkspace.AssoicatePrintDpPage = this;

        // 以工作區範圍裁切後繪出
        e.Graphics.SetClip(new RectangleF(x, y, cWksp.Width, cWksp.Height));

        // Skipped workspaces still go through Draw and AdvancePrintCount, with bPrintThisWksp
        // passed as false.
        _cCurWorkspace.Draw(e.Graphics, System.Drawing.Rectangle.Empty, true, _bPrtWkspBoundary,
                      bPrintThisWksp, x, y, 0.0f, 0.0f, 0, 0);

        e.Graphics.ResetClip();

        _cCurWorkspace.AdvancePrintCount(bPrintThisWksp);
        _nCurWkspPrtCount++;
        _nCurGrobjPrtCount++;
      }
      // Without a table the whole page prints once and the job ends after this page.
      if (cDbTbl == null)
      {
        e.HasMorePages = false;
      }
    }

    public void OnBeforeLoadDocument()
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
    }

    public void OnAfterSaveDocument()
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

      // Only the current workspace's modified flag is cleared; listed workspaces are left as they
      // are.
      if (_cCurWorkspace != null)
        _cCurWorkspace.IsModified = false;
    }

    public void SetAllWorkspacesMode(WkspMode eMode)
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

      foreach (clsDpWorkspace cWksp in _aryWorkspaces)
        cWksp.Mode = eMode;
    }

    // ----------------------------------------------------------------
    public void SaveToXml(XmlWriter xwr, bool bIsTemplateMode)
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

      // The element is named by MODULE_NAME, and its attributes tell LoadFromXml how many child
      // workspaces to read back.
      xwr.WriteStartElement(MODULE_NAME);

      xwr.WriteAttributeString("PageName", _sPageName);
      xwr.WriteAttributeString("OffsetX", _ftOffsetX.ToString());
      xwr.WriteAttributeString("OffsetY", _ftOffsetY.ToString());
      // 寫入參數
      bool bHasCurWkspace = (_cCurWorkspace != null);
      // bool.ToString writes "True" or "False", which LoadFromXml compares against "True".
      xwr.WriteAttributeString("HasCurWorkspace", bHasCurWkspace.ToString());
      int nNumOfWksps = 0;
      if (_aryWorkspaces != null)
        nNumOfWksps = _aryWorkspaces.Count;
      xwr.WriteAttributeString("NumOfPrtWorkspace", nNumOfWksps.ToString());
      // The page needs a paper here, since its name is read without a null check.
      xwr.WriteAttributeString("PaperName", _cPaper.PaperName);
      if (_aryWorkspaces != null)
      {
        foreach (clsDpWorkspace cWksp in _aryWorkspaces)
        {
          cWksp.SaveToXml(xwr, bIsTemplateMode);
        }
      }
      // Written after the list so it is the last child, the order LoadFromXml reads it in.
      if (_cCurWorkspace != null)
        _cCurWorkspace.SaveToXml(xwr, bIsTemplateMode);

      xwr.WriteEndElement();
    }


    public void SaveToXml2(XmlWriter xwr, bool bIsTemplateMode)
    {
      // 舊的版本儲存樣板與 demo 檔方法
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

      xwr.WriteStartElement("Page");

      xwr.WriteAttributeString("Name", _sPageName);
      xwr.WriteAttributeString("Paper", _cPaper.PaperName);
      // Margins are joined as left,top,right,bottom, for example "5,5,5,5".
      xwr.WriteAttributeString("Margins", string.Format("{0},{1},{2},{3}", _ftGoMarginLt, _ftGoMarginTp, _ftGoMarginRt, _ftGoMarginBt));
      xwr.WriteAttributeString("OffsetX", _ftOffsetX.ToString());
      xwr.WriteAttributeString("OffsetY", _ftOffsetY.ToString());
      if (_aryWorkspaces != null)
      {
        foreach (clsDpWorkspace cWksp in _aryWorkspaces)
        {
          cWksp.SaveToXml2(xwr, bIsTemplateMode);
        }
      }
      xwr.WriteEndElement();
    }


    // ----------------------------------------------------------------
    public void LoadFromXml(XmlReader xrd)
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

      // Moves onto the page element so its attributes can be read.
      xrd.Read();

      _sPageName = xrd.GetAttribute("PageName");
      _ftOffsetX = Convert.ToSingle(xrd.GetAttribute("OffsetX"));
      _ftOffsetY = Convert.ToSingle(xrd.GetAttribute("OffsetY"));
      bool bHasCurWkspace = (xrd.GetAttribute("HasCurWorkspace") == "True");
      // With a count of zero the list stays empty.
      _aryWorkspaces = new ArrayList();
      int nNumOfWksps = Convert.ToInt32(xrd.GetAttribute("NumOfPrtWorkspace"));
      string sPaperName = xrd.GetAttribute("PaperName");
      // Only the paper name is stored, so the paper object is looked up again from clsSysMgr.
      _cPaper = clsSysMgr.GetPaper(sPaperName);
      if (nNumOfWksps > 0)
      {
        for (int i = 0; i < nNumOfWksps; i++)
        {
          // Each workspace starts with zero size and an Unknown boundary; its own LoadFromXml
          // fills in the real values from the next child element.
          clsDpWorkspace cWksp = new clsDpWorkspace(0.0f, 0.0f, 0.0f, 0.0f, BoundaryType.Unknown);
          cWksp.LoadFromXml(xrd);
          _aryWorkspaces.Add(cWksp);
        }
      }
      // Read after the list, matching the order SaveToXml writes, and only when the saved flag
      // says one existed.
      if (bHasCurWkspace)
      {
        _cCurWorkspace = new clsDpWorkspace();
        _cCurWorkspace.LoadFromXml(xrd);
        _cCurWorkspace.InitAfterLoad();
      }

      xrd.Read();
    }


    public void DrawWorkspacesPreview(Graphics grOutput, bool bDrawNumbering )
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

      // 畫布原點始終為 (0.0)
      // grOutput.VisibleClipBounds 可以取得可視區域的大小
      grOutput.ScaleTransform(1, 1);
      grOutput.FillRectangle(Brushes.White, grOutput.VisibleClipBounds);
      grOutput.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      grOutput.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
      // 測量可視區域以得到調整比例的必要資訊
      RectangleF rcfVisibleClipBounds = grOutput.VisibleClipBounds;
      // Shrinking by one pixel keeps the right and bottom edges of the paper outline inside the
      // visible area.
      rcfVisibleClipBounds.Width -= 1;
      rcfVisibleClipBounds.Height -= 1;
      // 紙張要以等比例調整至可視區域
      float ftPaperWidth, ftPaperHeight;
      // 調整大小
      oUtility.CalAspectRatioSingle(_cPaper.Width, _cPaper.Height, rcfVisibleClipBounds.Width, rcfVisibleClipBounds.Height, out ftPaperWidth, out ftPaperHeight, true);
      // 計算調整比例
      float ftScaleRate = ftPaperWidth / _cPaper.Width;
      // 計算置中調整時的位移量
      float x2 = (rcfVisibleClipBounds.Width - ftPaperWidth) / 2 / ftScaleRate;
      float y2 = (rcfVisibleClipBounds.Height - ftPaperHeight) / 2 / ftScaleRate;
      // 開始繪畫
      grOutput.ScaleTransform(ftScaleRate, ftScaleRate);
      grOutput.DrawRectangle(Pens.Black, x2, y2, _cPaper.Width, _cPaper.Height);
      SolidBrush sb = new SolidBrush(Color.Black);
      // The label font is one sixteenth of the paper height, so numbers scale with the paper.
      Font f = new Font("Arial", _cPaper.Height / 16f);
      // After this translation, workspace coordinates are drawn relative to the centred paper's
      // top-left corner.
      grOutput.TranslateTransform(x2, y2);
      int count = 1;
      // 編號的字串格式
      StringFormat strfmt = new StringFormat();
      strfmt.Alignment = StringAlignment.Center;
      strfmt.LineAlignment = StringAlignment.Center;
      float x, y;
      RectangleF rcf;
      foreach (clsDpWorkspace cWksp in _aryWorkspaces)
      {
        x = cWksp.AssoicatePrintDpPage.OffsetX;
        y = cWksp.AssoicatePrintDpPage.OffsetY;
        x = 0f;
        y = 0f;
        if (cWksp.BoundType == BoundaryType.Rectangle)
        {
          grOutput.DrawRectangle(Pens.Gray, x + cWksp.X, y + cWksp.Y, cWksp.Width, cWksp.Height);
        }
        else if (cWksp.BoundType == BoundaryType.Ellipse)
        {
          grOutput.DrawEllipse(Pens.Gray, x + cWksp.X, y + cWksp.Y, cWksp.Width, cWksp.Height);
        }
        else if (cWksp.BoundType == BoundaryType.Heart)
        {
          // Other boundary types get no outline but can still receive a number.
          oUtility.DrawHeartBoundary(grOutput, Pens.Gray, x + cWksp.X, y + cWksp.Y, cWksp.Width, cWksp.Height);
        }
        if (bDrawNumbering)
        {
          // 在工作區上繪編號
          rcf = new RectangleF(x + cWksp.X, y + cWksp.Y, cWksp.Width, cWksp.Height);
          grOutput.DrawString(count.ToString(), f, sb, rcf, strfmt);
        }
        // Numbers start at 1 and follow list order, counting every workspace even when numbering
        // is off.
        count++;
      }
    }
  }
}
