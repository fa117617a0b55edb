/*
 * Provides the editing surface for one page's current workspace. It paints the workspace's graphic
 * objects, scaling millimetres to screen pixels at the current zoom, and lets the user select,
 * drag, resize, insert and remove them. Mouse down hit-tests first the selected objects and then
 * every object, puts the grabbed object last in the selection list, and records its starting
 * rectangle and grab offset. Mouse move then drags or resizes from that state, saving one undo
 * snapshot per drag, and mouse up ends the capture and marks the workspace modified if anything
 * changed. DoPaint sets the pixel-per-millimetre ratio that every mouse handler divides by, and
 * printing goes through DoPrint, which attaches the active recipient data table.
 */
using System;
using System.Reflection;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Mellatec.Routines;



namespace DigiPrint3
{
  /// <summary>
  /// 工作區功能類別
  /// </summary>
  public partial class uctObjectDraw : UserControl
  {
    private const string MODULE_NAME = "uctObjectDraw";

    /// <summary>
    /// Holds pixels per millimetre times zoom, computed only in DoPaint as Dpi / 25.4 * zoom / 100,
    /// so 96 dpi at 100% gives about 3.78. ResetForReload sets it to zero until the next paint.
    /// </summary>
    private PointF _ptViewConvertRatio; // 實際尺寸與螢幕顯示大小轉換係數

    private PointF _ptLastCursorPosDiff; // 圖形物件左上角與游標位置差值
    private RectangleF _rcGoBeforeDrag; // 拖曳操作圖形物件前的大小
    private bool _bIsCapturing; // 目前是否正進行拖曳
    /// <summary>
    /// Set on every drag or resize step in MouseMove, and read and cleared by MouseUp to decide
    /// whether the workspace is marked modified.
    /// </summary>
    private bool _bIsGoChanged; // (拖拉拉)
    /// <summary>
    /// Zoom in percent, where 100 means actual size. It is reset to 100 by ResetForReload and
    /// updated by OnZoomRatioChanged.
    /// </summary>
    private int _nCurrentZoomRatio;
    private uctPage _uParentPage;
    private bool _bIsShiftPressed;
    /// <summary>
    /// Cleared by HandleGoCaptured and set on the first drag step, so a whole drag produces a
    /// single history snapshot.
    /// </summary>
    private bool _bIsHistorySaved; // History紀錄是否已儲存了


    public uctPage ParentPage
    {
      set
      {
        _uParentPage = value;
      }
      get
      {
        return _uParentPage;
      }
    }

    public bool IsShiftPressed
    {
      set
      {
        _bIsShiftPressed = value;
      }
      get
      {
        return _bIsShiftPressed;
      }
    }




    public uctObjectDraw()
    {
      oLog.Log("uctObjectDraw::" + MethodBase.GetCurrentMethod().Name + "()");

      InitializeComponent();

      // Starts at 100% zoom with no capture. Mouse coordinates stay unusable until the first paint
      // fills the conversion ratio.
      ResetForReload();
    }

    /// <summary>
    /// Skipped in the designer, where no page or log context exists.
    /// </summary>
    private void uctObjectDraw_Load(object sender, EventArgs e)
    {
      if (this.DesignMode)
      {
        return;
      }


      oLog.Log("uctObjectDraw::" + MethodBase.GetCurrentMethod().Name + "()");

      oLog.FormEntry(Name);
    }

    private void uctWorkspaceDraw_Paint(object sender, PaintEventArgs e)
    {
      if (this.DesignMode)
      {
        return;
      }
      // Passes the invalidated clip rectangle through, so the workspace can limit its drawing to
      // that area.
      DoPaint(e.Graphics, e.ClipRectangle, false);
    }

    #region "中介函數"

    public void ResetForReload()
    {
      oLog.Log("uctObjectDraw::" + MethodBase.GetCurrentMethod().Name + "()");

      _ptViewConvertRatio = Point.Empty;

      _ptLastCursorPosDiff = Point.Empty;
      _rcGoBeforeDrag = Rectangle.Empty;
      _bIsCapturing = false;

      _nCurrentZoomRatio = 100;
    }

    /// <summary>
    /// Resizes the scrollable area to the workspace at the new zoom, plus 50 px of margin. For a
    /// 100 mm wide workspace at 96 dpi and 150%, the width is 100 * 96 / 25.4 * 1.5 + 50 ≈ 616 px
    /// after truncation. The conversion ratio itself is refreshed by the paint that Invalidate
    /// triggers.
    /// </summary>
    public void OnZoomRatioChanged(int nZoomRatio)
    {
      oLog.Log("uctObjectDraw::" + MethodBase.GetCurrentMethod().Name + "()");

      // Used only to read the screen DPI, and disposed once the sizes are computed.
      Graphics gr = this.CreateGraphics();

      clsDpPage Page = ParentPage.WorkingDpPage;

      clsDpPaper Paper = Page.Paper;
      clsDpWorkspace Wrkspc = Page.CurrentWorkspace;

      //工作區預覽大小


      _nCurrentZoomRatio = nZoomRatio;
      float ftWidth = Wrkspc.Width * gr.DpiX / 25.4f * nZoomRatio / 100f + 50;
      float ftHeight = Wrkspc.Height * gr.DpiY / 25.4f * nZoomRatio / 100f + 50;

      AutoScroll = true;
      AutoScrollMinSize = new Size((int)ftWidth, (int)ftHeight);

      gr.Dispose();

      Invalidate();
    }

    /// <summary>
    /// Sets one world unit to one printed millimetre, picks the recipient table for the configured
    /// database mode, and hands both pages and the table to the page's own Print.
    /// </summary>
    public void DoPrint(System.Drawing.Printing.PrintPageEventArgs e)
    {
      oLog.Log("uctObjectDraw::" + MethodBase.GetCurrentMethod().Name + "()");

      clsDpPage Page = ParentPage.WorkingDpPage;

      clsDpPaper Paper = Page.Paper;
      clsDpWorkspace Wrkspc = Page.CurrentWorkspace;

      e.Graphics.PageUnit = GraphicsUnit.Millimeter;
      e.Graphics.PageScale = 1;

      DataTable pExDt = null;

      // None prints with no recipient table. A disconnected or missing source also leaves it
      // null. Any mode not listed here throws.
      if (clsSysMgr.DatabaseMode != DatabaseMode.None)
      {
        // For online mode, the table is read only while the database reports a connection.
        if (clsSysMgr.DatabaseMode == DatabaseMode.OnlineEOP)
        {
          if (clsSysMgr.EopDatabase.IsConnected)
          {
            pExDt = clsSysMgr.EopDatabase.GetDataTable();
          }
        }
        else if (clsSysMgr.DatabaseMode == DatabaseMode.ExcelCAP)
        {
          if (clsSysMgr.ExcelDataTable != null)
          {
            pExDt = clsSysMgr.ExcelDataTable;
          }
        }
        else if (clsSysMgr.DatabaseMode == DatabaseMode.LocalAddrRec)
        {
          if (clsSysMgr.LocalAddressRec != null)
          {
            pExDt = clsSysMgr.LocalAddressRec;
          }
        }
        else
        {
          throw new NotImplementedException("Unhandled database mode!");
        }
      }

      Page.Print(e, _uParentPage.PrintingDpPage, pExDt);
    }

    #endregion


    #region "繪圖和移動/標記"

    /// <summary>
    /// Draws the workspace in millimetre units scaled by zoom, with the origin shifted by the
    /// scroll position. Along the way it stores the pixel-per-millimetre ratio that the mouse
    /// handlers use to turn pixels into document coordinates.
    /// </summary>
    public void DoPaint(Graphics gr, Rectangle rcClip, bool bIsPrinting)
    {
      if (this.DesignMode || ParentPage.WorkingDpPage == null)
      {
        // With no working page, or in the designer, only the control's name is drawn at the top
        // left.
        gr.DrawString(MODULE_NAME, new Font(Font.SystemFontName, 12), Brushes.Black, 0, 0);
        return;
      }

      clsDpPage Page = ParentPage.WorkingDpPage;

      clsDpPaper Paper = Page.Paper;
      clsDpWorkspace Wrkspc = Page.CurrentWorkspace;


      gr.PageUnit = GraphicsUnit.Millimeter;

      int nZr = _nCurrentZoomRatio;
      if (bIsPrinting)
      {
        // This path always throws, so printing must go through DoPrint.
        throw new ApplicationException("Use DoPrint() instead of DoPaint() for printing!");
      }
      else
      {
        // With PageUnit set to millimetres, a scale of zoom / 100 makes one world unit equal zoom
        // / 100 mm on screen.
        gr.PageScale = nZr / 100.0f;

        // 調整原點到工作區的原點(左上角)
        gr.TranslateTransform(this.AutoScrollPosition.X / (gr.DpiX / 25.4f) / (nZr / 100.0f),
            this.AutoScrollPosition.Y / (gr.DpiY / 25.4f) / (nZr / 100.0f));

        // This ratio converts document millimetres to screen pixels. The translation above divides
        // the pixel scroll offset by the same factor, so a scroll of -378 px at 96 dpi and 100%
        // shifts the origin by about -100 units. The workspace is then drawn with this ratio and
        // the scroll offset.
        float ftX = gr.DpiX / 25.4f * (nZr / 100.0f);
        float ftY = gr.DpiY / 25.4f * (nZr / 100.0f);

        _ptViewConvertRatio = new PointF(ftX, ftY);
      }

      //畫工作區的物件
      Wrkspc.Draw(gr, rcClip, bIsPrinting, true, true, 0f, 0f, _ptViewConvertRatio.X,
          _ptViewConvertRatio.Y,
          this.AutoScrollPosition.X, this.AutoScrollPosition.Y);
    }


    #endregion

    #region "滾輪事件"
    private void uctWorkspaceDraw_Scroll(object sender, ScrollEventArgs e)
    {
      oLog.Log("uctObjectDraw::" + MethodBase.GetCurrentMethod().Name + "()");

      // Only discrete steps and the end of a scroll are handled. Continuous thumb tracking waits
      // for the EndScroll that follows it.
      if (e.Type == ScrollEventType.EndScroll ||
          e.Type == ScrollEventType.SmallDecrement ||
          e.Type == ScrollEventType.SmallIncrement ||
          e.Type == ScrollEventType.LargeDecrement ||
          e.Type == ScrollEventType.LargeIncrement)
      {
        clsDpPage Page = ParentPage.WorkingDpPage;

        clsDpPaper Paper = Page.Paper;
        clsDpWorkspace Wrkspc = Page.CurrentWorkspace;

        // The zoom passed to the page is read from the runtime settings, not from
        // _nCurrentZoomRatio.
        int nZr = (int)clsSysMgr._cRtVals.RuntimeValues["WorkspaceZoom"];
        foreach (clsGoBase go in Wrkspc.CapturingGrObjs)
        {
          // Cached pixel draw areas include the old scroll offset, so they are cleared before
          // repainting.
          go.LastDrawArea = Rectangle.Empty;
        }
        uctPage uPg = (uctPage)this.Parent;
        uPg.OnWorkspaceScrolled(e, this.AutoScrollPosition, nZr);
        this.Invalidate();
      }
    }
    #endregion


    #region "滑鼠控制"

    #region Sizing和Hittest


    /// <summary>
    /// 滑鼠移動事件
    /// </summary>
    private void uctWorkspaceDraw_MouseMove(object sender, MouseEventArgs e)
    {
      clsDpPage CurPage = ParentPage.WorkingDpPage;

      clsDpPaper CurPaper = CurPage.Paper;
      clsDpWorkspace CurWorkspc = CurPage.CurrentWorkspace;

      // Converts the client pixel to document millimetres. AutoScrollPosition is negative when
      // scrolled, so e.X = 400 with 200 px scrolled at a ratio of 3.78 gives (400 + 200) / 3.78 ≈
      // 158.7.
      PointF ptCur = new PointF((e.X - this.AutoScrollPosition.X) / _ptViewConvertRatio.X,
          (e.Y - this.AutoScrollPosition.Y) / _ptViewConvertRatio.Y);

      //是否為多重選取
      bool bIsMultiSelect = (CurWorkspc.CapturingGrObjs.Count > 1);

      if (_bIsCapturing)
      {
        if (!_bIsHistorySaved)
        {
          _bIsHistorySaved = true;
          SaveCapturingGosToHistory();
        }

        float ftViewToDocRatX = e.X / _ptViewConvertRatio.X; // 調整Coordinate到UnderlyingView
        float ftViewToDocRatY = e.Y / _ptViewConvertRatio.Y; // 調整Coordinate到UnderlyingView

        // The grabbed object is always the last entry, because MouseDown reorders or appends the
        // list that way.
        clsGoBase cGo = CurWorkspc.CapturingGrObjs[CurWorkspc.CapturingGrObjs.Count - 1];

        switch (cGo.LastHandleHitPos)
        {
          #region "移動物件"
          case HandleHitPos.Body:
            //朝向左上角根據游標移動而移動
            foreach (clsGoBase go in CurWorkspc.CapturingGrObjs)
            {
              // Each object keeps its offset from the grabbed object. Because the grabbed object
              // comes last in the list, the others are computed against its pre-move position. For
              // example, with the grabbed object at X = 10, grab offset 3, another object at 30
              // and the cursor at 20, the result is 17 and 37.
              float ftGoX = go.X - cGo.X + ftViewToDocRatX;
              float ftGoY = go.Y - cGo.Y + ftViewToDocRatY;
              HandleGoMove(go, ftGoX, ftGoY, bIsMultiSelect);
            }
            break;
          #endregion

          #region "改變大小"
          case HandleHitPos.LeftTop:
          case HandleHitPos.RightTop:
          case HandleHitPos.LeftBottom:
          case HandleHitPos.RightBottom:
          case HandleHitPos.CenterTop:
          case HandleHitPos.CenterBottom:
          case HandleHitPos.LeftMiddle:
          case HandleHitPos.RightMiddle:
            // Resizing applies only when a single object is selected, and a multi-select handle
            // drag does nothing.
            if (!bIsMultiSelect)
            {
              HandleGoSizing(cGo, ftViewToDocRatX, ftViewToDocRatY);
            }
            break;
          #endregion
        }
        // Set even when nothing moved, so MouseUp will still mark the workspace modified.
        _bIsGoChanged = true;
      }
      else
      {
        // Without a drag in progress, each selected object's hover handle is refreshed. A later
        // object overwrites the cursor chosen for an earlier one, except for sizing hits while
        // sizing is disabled.
        foreach (clsGoBase go in CurWorkspc.CapturingGrObjs)
        {
          HandleMouseMoveChgCursor(go, ptCur, !bIsMultiSelect);
        }
      }
    }


    private void SaveGoRectangle(clsGoBase cGo, float ftCFactorX, float ftCFactorY)
    {
      oLog.Log("uctObjectDraw::" + MethodBase.GetCurrentMethod().Name + "()");

      // Converts the object's millimetre rectangle to client pixels, truncating to int, and adds
      // the scroll offset. Handle padding then moves the corner back 1 px and enlarges the size by
      // 4 px. For example, X = 10 mm at 3.78 gives 37 px, then 17 px at -20 scroll, then 16 px.
      int nTmpX = (int)(cGo.X * ftCFactorX);
      int nTmpY = (int)(cGo.Y * ftCFactorY);
      int nTmpWidth = (int)(cGo.Width * ftCFactorX);
      int nTmpHeight = (int)(cGo.Height * ftCFactorY);

      nTmpX += AutoScrollPosition.X;
      nTmpY += AutoScrollPosition.Y;

      float ftHdlSize = 2;


      cGo.SetLastDrawArea(nTmpX - ftHdlSize / 2, nTmpY - ftHdlSize / 2,
                                nTmpWidth + ftHdlSize * 2, nTmpHeight + ftHdlSize * 2);

    }


    /// <summary>
    /// Places the object so that the grab offset recorded by HandleGoCaptured stays under the
    /// cursor. It then updates the cached draw area and notifies the object.
    /// </summary>
    private void HandleGoMove(clsGoBase cGo, float ftX, float ftY, bool bMultiSelect)
    {
      oLog.Log("uctObjectDraw::" + MethodBase.GetCurrentMethod().Name + "()");

      clsDpPage CurPage = ParentPage.WorkingDpPage;

      clsDpWorkspace CurWorkspc = CurPage.CurrentWorkspace;

      float ftXCFactorX = _ptViewConvertRatio.X;
      float ftXCFactorY = _ptViewConvertRatio.Y;

      cGo.SkipDraw = true;

      cGo.SkipDraw = false;

      //物件圖形區域
      cGo.X = ftX - _ptLastCursorPosDiff.X;
      cGo.Y = ftY - _ptLastCursorPosDiff.Y;

      // The padded pixel rectangle is stored on the object as its last draw area.
      SaveGoRectangle(cGo, ftXCFactorX, ftXCFactorY);

      if (cGo.LastDrawArea != Rectangle.Empty)
      {
        Invalidate();
      }
      else
      {
        Invalidate();
      }

      // Called after both the position and the draw area are updated.
      cGo.OnLocationUpdated();
    }


    /// <summary>
    /// Moves the dragged edge or edges to the cursor, keeping the opposite edges fixed at the
    /// rectangle recorded before the drag, and never shrinks below the object's MinimumSize.
    /// </summary>
    private void HandleGoSizing(clsGoBase cGo, float ftX, float ftY)
    {
      oLog.Log("uctObjectDraw::" + MethodBase.GetCurrentMethod().Name + "()");

      //文字方塊最小像素
      float ftMinWidthPx = cGo.MinimumSize.Width;
      float ftMinHeightPx = cGo.MinimumSize.Height;


      clsDpPage CurPage = ParentPage.WorkingDpPage;

      clsDpWorkspace CurWorkspc = CurPage.CurrentWorkspace;


      // The cursor is clamped to the visible origin before the scroll offset is added.
      if (ftX < 0)
      { ftX = 0; }
      if (ftY < 0)
      { ftY = 0; }

      // Subtracting AutoScrollPosition / ratio turns view millimetres into document millimetres. A
      // 300 px scroll at 3.78 adds about 79.4 mm.
      float ftXCFactorX = _ptViewConvertRatio.X;
      float ftXCFactorY = _ptViewConvertRatio.Y;

      // 捲軸偏移：this.AutoScrollPosition / 轉換係數

      ftX -= this.AutoScrollPosition.X / ftXCFactorX;
      ftY -= this.AutoScrollPosition.Y / ftXCFactorY;

      cGo.SkipDraw = true;
      cGo.SkipDraw = false;

      // Every anchored edge comes from _rcGoBeforeDrag, so the edge opposite the handle cannot
      // drift during the drag.
      switch (cGo.LastHandleHitPos)
      {
        case HandleHitPos.LeftTop:
          // This keeps the left edge at least the minimum width from the fixed right edge. With
          // Right = 40, a minimum of 5 and the cursor at 38, X becomes 35 and the width 5.
          if (ftX > _rcGoBeforeDrag.Right - ftMinWidthPx)
          { ftX = _rcGoBeforeDrag.Right - ftMinWidthPx; }
          if (ftY > _rcGoBeforeDrag.Bottom - ftMinHeightPx)
          { ftY = _rcGoBeforeDrag.Bottom - ftMinHeightPx; }
          cGo.X = ftX;
          cGo.Y = ftY;
          cGo.Width = _rcGoBeforeDrag.Right - ftX;
          cGo.Height = _rcGoBeforeDrag.Bottom - ftY;
          break;
        case HandleHitPos.RightBottom:
          // Handles that only grow from the fixed left or top edge are not clamped here. A cursor
          // past that edge yields a small or negative size, which the checks after the switch
          // raise to the minimum.
          cGo.Width = ftX - _rcGoBeforeDrag.Left;
          cGo.Height = ftY - _rcGoBeforeDrag.Top;
          break;
        case HandleHitPos.RightTop:
          if (ftY > _rcGoBeforeDrag.Bottom - ftMinHeightPx)
          { ftY = _rcGoBeforeDrag.Bottom - ftMinHeightPx; }
          cGo.Y = ftY;
          cGo.Width = ftX - _rcGoBeforeDrag.Left;
          cGo.Height = _rcGoBeforeDrag.Bottom - ftY;
          break;
        case HandleHitPos.LeftBottom:
          if (ftX > _rcGoBeforeDrag.Right - ftMinWidthPx)
          { ftX = _rcGoBeforeDrag.Right - ftMinWidthPx; }
          cGo.X = ftX;
          cGo.Width = _rcGoBeforeDrag.Right - ftX;
          cGo.Height = ftY - _rcGoBeforeDrag.Top;
          break;
        case HandleHitPos.CenterTop:
          if (ftY > _rcGoBeforeDrag.Bottom - ftMinHeightPx)
          { ftY = _rcGoBeforeDrag.Bottom - ftMinHeightPx; }
          cGo.Y = ftY;
          cGo.Height = _rcGoBeforeDrag.Bottom - ftY;
          break;

        case HandleHitPos.CenterBottom:
          cGo.Height = ftY - _rcGoBeforeDrag.Top;
          break;
        case HandleHitPos.LeftMiddle:
          if (ftX > _rcGoBeforeDrag.Right - ftMinWidthPx)
          { ftX = _rcGoBeforeDrag.Right - ftMinWidthPx; }
          cGo.X = ftX;
          cGo.Width = _rcGoBeforeDrag.Right - ftX;
          break;
        case HandleHitPos.RightMiddle:
          cGo.Width = ftX - _rcGoBeforeDrag.Left;
          break;
      }

      // 處理最小大小
      if (cGo.Width < ftMinWidthPx)
      { cGo.Width = ftMinWidthPx; }
      // Together with the width check above, this raises any size below MinimumSize, compared in
      // the same units as Width and Height.
      if (cGo.Height < ftMinHeightPx)
      { cGo.Height = ftMinHeightPx; }


      // Builds the same padded pixel rectangle as SaveGoRectangle, but without truncating to whole
      // pixels.
      float nTmpX = cGo.X * ftXCFactorX;
      float nTmpY = cGo.Y * ftXCFactorY;
      float nTmpWidth = cGo.Width * ftXCFactorX;
      float nTmpHeight = cGo.Height * ftXCFactorY;

      nTmpX += this.AutoScrollPosition.X;
      nTmpY += this.AutoScrollPosition.Y;

      float ftHdlSize = 2;


      cGo.SetLastDrawArea(nTmpX - ftHdlSize / 2, nTmpY - ftHdlSize / 2,
                                nTmpWidth + ftHdlSize * 2, nTmpHeight + ftHdlSize * 2);

      Invalidate();
      // Update repaints at once, so the resize tracks the pointer instead of waiting for the
      // message queue.
      Update();

      cGo.OnLocationUpdated();
    }


    /// <summary>
    /// Records which handle of the object lies under the cursor and sets the matching cursor shape.
    /// Corner and edge shapes appear only when sizing is enabled. Returns true on any hit.
    /// </summary>
    private bool HandleMouseMoveChgCursor(clsGoBase cGrObj, PointF ptCur,
                              bool bEnableSizing)
    {
      oLog.Log("uctObjectDraw::" + MethodBase.GetCurrentMethod().Name + "()");

      cGrObj.LastHandleHitPos = cGrObj.IsMouseHover(ptCur, _ptViewConvertRatio.X, _ptViewConvertRatio.Y);

      switch (cGrObj.LastHandleHitPos)
      {
        case HandleHitPos.None:
          Cursor = Cursors.Default;
          break;
        case HandleHitPos.Body:
          Cursor = Cursors.SizeAll;
          break;
        case HandleHitPos.LeftTop:
          if (bEnableSizing)
          { Cursor = Cursors.SizeNWSE; }
          break;
        case HandleHitPos.RightTop:
          if (bEnableSizing)
          { Cursor = Cursors.SizeNESW; }
          break;
        case HandleHitPos.LeftBottom:
          if (bEnableSizing)
          { Cursor = Cursors.SizeNESW; }
          break;
        case HandleHitPos.RightBottom:
          if (bEnableSizing)
          { Cursor = Cursors.SizeNWSE; }
          break;
        case HandleHitPos.LeftMiddle:
          if (bEnableSizing)
          { Cursor = Cursors.SizeWE; }
          break;
        case HandleHitPos.RightMiddle:
          if (bEnableSizing)
          { Cursor = Cursors.SizeWE; }
          break;
        case HandleHitPos.CenterTop:
          if (bEnableSizing)
          { Cursor = Cursors.SizeNS; }
          break;
        case HandleHitPos.CenterBottom:
          if (bEnableSizing)
          { Cursor = Cursors.SizeNS; }
          break;
      }
      return (cGrObj.LastHandleHitPos != HandleHitPos.None);
    }


    /// <summary>
    /// Setting flags upon HitTest
    /// </summary>
    private void HandleGoCaptured(clsGoBase cGo, HandleHitPos eHhp, PointF ptCur)
    {
      oLog.Log("uctObjectDraw::" + MethodBase.GetCurrentMethod().Name + "()");

      // Reset so that the next drag step saves exactly one history snapshot.
      _bIsHistorySaved = false;

      cGo.LastClickPosition = ptCur;
      // The rectangle HandleGoSizing uses for the fixed edges.
      _rcGoBeforeDrag = new RectangleF(cGo.X, cGo.Y, cGo.Width, cGo.Height);
      // Taken from the unscrolled cursor position, matching the unscrolled value MouseMove passes
      // to HandleGoMove.
      _ptLastCursorPosDiff = new PointF(ptCur.X - cGo.X, ptCur.Y - cGo.Y);
      cGo.LastHandleHitPos = eHhp;
      cGo.IsSelecting = true;

      // Locked, overlay and templated objects stay selected but get no mouse capture, so MouseMove
      // never drags them.
      if (!(cGo.IsLocLocked || cGo.IsOverlay || cGo.IsTemplated))
      {
        Capture = true;
        _bIsCapturing = true;
      }
    }

    /// <summary>
    /// 滑鼠按下事件
    /// </summary>
    private void uctWorkspaceDraw_MouseDown(object sender, MouseEventArgs e)
    {
      oLog.Log("uctObjectDraw::" + MethodBase.GetCurrentMethod().Name + "()");

      HandleHitPos eHhp = HandleHitPos.None;

      clsDpPage CurPage = ParentPage.WorkingDpPage;

      clsDpPaper CurPaper = CurPage.Paper;
      clsDpWorkspace CurWorkspc = CurPage.CurrentWorkspace;

      clsGoBase cGoTmp = null;

      PointF ptCur = new PointF((e.X - this.AutoScrollPosition.X) / _ptViewConvertRatio.X,
          (e.Y - this.AutoScrollPosition.Y) / _ptViewConvertRatio.Y);
      // Unscrolled coordinates, used only for the grab offset.
      PointF ptCurUnd = new PointF(e.X / _ptViewConvertRatio.X, e.Y / _ptViewConvertRatio.Y);


      // 已選取的物件先判斷
      foreach (clsGoBase cGo in CurWorkspc.CapturingGrObjs)
      {
        // Background objects are skipped, so clicking them cannot start a drag.
        if (!cGo.IsBackground)
        {
          eHhp = cGo.IsMouseHover(ptCur, _ptViewConvertRatio.X, _ptViewConvertRatio.Y);
          if (eHhp != HandleHitPos.None)
          {
            // Rebuilds the selection with the hit object moved to the end, which MouseMove relies
            // on to find the grabbed object.
            clsGoArrayList tmpGo = new clsGoArrayList();

            foreach (clsGoBase cgo in CurWorkspc.CapturingGrObjs)
            {
              cgo.IsFirstSelecting = false;
              if (cgo != cGo)
              { tmpGo.Add(cgo); }
            }
            tmpGo.Add(cGo);
            CurWorkspc.CapturingGrObjs = tmpGo;


            cGo.IsFirstSelecting = true;

            HandleGoCaptured(cGo, eHhp, ptCurUnd);
            Invalidate();
            // The menu is attached only on this path and stays attached for later right-clicks.
            if (e.Button == MouseButtons.Right)
            { this.ContextMenuStrip = mnuObjRtClick; }
            return;
          }
        }
      }

      // 背景以外
      for (int i = CurWorkspc.WorkingGrObjs.Count - 1; i >= 0; i--)
      {
        // Scans from the highest index down, and the first eligible hit wins. Hits on overlay,
        // templated or background objects are passed over, so an object beneath them can still be
        // picked.
        clsGoBase CurGrObj = CurWorkspc.WorkingGrObjs[i];

        eHhp = CurGrObj.IsMouseHover(ptCur, _ptViewConvertRatio.X, _ptViewConvertRatio.Y);
        if (eHhp != HandleHitPos.None)
        {
          if (!(CurGrObj.IsOverlay || CurGrObj.IsTemplated || CurGrObj.IsBackground))
          {
            cGoTmp = CurGrObj;
            break;
          }
        }
      }

      // A click on empty space clears the selection and reports the now empty list. It repaints
      // only if something had been selected.
      if (cGoTmp == null)
      {
        if (CurWorkspc.CapturingGrObjs.Count > 0)
        { Invalidate(); }

        SetAllGraphicsObjectToUnSelect();
        _uParentPage.uctDoc.OnObjectSelected(CurWorkspc.CapturingGrObjs);
        return;
      }


      // Shift adds the object without calling HandleGoCaptured, so no drag starts. A hit on an
      // already selected object returns from the first loop before reaching here.
      if (_bIsShiftPressed)
      {
        //按住shift時加入多重選取
        foreach (clsGoBase cGo in CurWorkspc.CapturingGrObjs)
        {
          cGo.IsFirstSelecting = false;
        }
        CurWorkspc.CapturingGrObjs.Add(cGoTmp);
        cGoTmp.IsFirstSelecting = true;
        cGoTmp.IsSelecting = true;
      }
      else
      {
        //只加入剛按下去的物件
        SetAllGraphicsObjectToUnSelect();
        // Without Shift, the selection is replaced by this object alone, and the capture lets the
        // same press begin a drag.
        CurWorkspc.CapturingGrObjs.Add(cGoTmp);
        cGoTmp.OnActivated();


        HandleGoCaptured(cGoTmp, eHhp, ptCurUnd);


        cGoTmp.IsFirstSelecting = true;
        cGoTmp.IsSelecting = true;
      }

      {
        // The document control is told about the selection on both paths.
        _uParentPage.uctDoc.OnObjectSelected(CurWorkspc.CapturingGrObjs);
        Invalidate();
      }
    }


    #endregion


    /// <summary>
    /// 設定所有的圖形物件都是未被選取的狀態
    /// </summary>
    public void SetAllGraphicsObjectToUnSelect()
    {
      oLog.Log("uctObjectDraw::" + MethodBase.GetCurrentMethod().Name + "()");

      clsDpPage CurPage = ParentPage.WorkingDpPage;
      clsDpPaper CurPaper = CurPage.Paper;
      clsDpWorkspace CurWorkspc = CurPage.CurrentWorkspace;


      // 所有物件都設定為未被選取狀態
      foreach (clsGoBase cGO in CurWorkspc.WorkingGrObjs)
      {
        // Flags are cleared on every working object, not only on the selected ones.
        cGO.IsSelecting = false;
        cGO.IsFirstSelecting = false;
      }
      CurWorkspc.CapturingGrObjs.Clear();
      // The property window is shown with a blank property panel and no object.
      uctPropWndBase nProperty = new uctPropWndBase();
      clsSysMgr._frmBase._uctProperty.SetCurrentProperty(nProperty, null);

    }



    private void SaveCapturingGosToHistory()
    {
      oLog.Log("uctObjectDraw::" + MethodBase.GetCurrentMethod().Name + "()");

      clsDpPage CurPage = ParentPage.WorkingDpPage;
      clsDpPaper CurPaper = CurPage.Paper;
      clsDpWorkspace CurWorkspc = CurPage.CurrentWorkspace;

      // Called once per drag, before the first move or resize step changes the objects.
      CurWorkspc.SaveCapturingGosToMovedHistory();
    }


    /// <summary>
    /// 滑鼠放開按鍵事件
    /// </summary>
    private void uctWorkspaceDraw_MouseUp(object sender, MouseEventArgs e)
    {
      oLog.Log("uctObjectDraw::" + MethodBase.GetCurrentMethod().Name + "()");

      if (_bIsCapturing)
      {

        clsDpPage CurPage = ParentPage.WorkingDpPage;

        clsDpPaper CurPaper = CurPage.Paper;
        clsDpWorkspace CurWorkspc = CurPage.CurrentWorkspace;


        // Only a drag that reached MouseMove marks the workspace modified, so a plain click leaves
        // it unchanged.
        if (_bIsGoChanged)
          CurWorkspc.IsModified = true;
        _bIsGoChanged = false;

        this.Capture = false;
        _bIsCapturing = false;
      }
    }

    /// <summary>
    /// 拖曳物件到工作區的事件
    /// </summary>
    private void uctWorkspaceDraw_DragEnter(object sender, DragEventArgs e)
    {
      oLog.Log("uctObjectDraw::" + MethodBase.GetCurrentMethod().Name + "()");

      // Only text data, the tool name, is given the Move effect.
      if (e.Data.GetDataPresent(DataFormats.Text))
      {
        e.Effect = DragDropEffects.Move;
      }
    }

    /// <summary>
    /// 拖曳物件到工作區的事件
    /// </summary>
    private void uctWorkspaceDraw_DragDrop(object sender, DragEventArgs e)
    {
      oLog.Log("uctObjectDraw::" + MethodBase.GetCurrentMethod().Name + "()");

      // Drop coordinates are screen coordinates, hence the drag-drop flag that makes
      // PlaceGraphicsObject convert them.
      PlaceGraphicsObject(e.Data.GetData(DataFormats.Text).ToString(), e.X, e.Y, true);
    }

    /// <summary>
    /// Creates the object named by sSender with default sizes in millimetres, places its top left
    /// at the cursor, selects it and records an insert undo step. Screen coordinates are expected
    /// when bIsDragDrop is true, and client coordinates otherwise.
    /// </summary>
    public void PlaceGraphicsObject(string sSender, int x, int y, bool bIsDragDrop)
    {
      clsDpPage CurPage = ParentPage.WorkingDpPage;

      clsDpPaper CurPaper = CurPage.Paper;
      clsDpWorkspace CurWorkspc = CurPage.CurrentWorkspace;


      Point ptMouse;
      if (bIsDragDrop)
      { ptMouse = this.PointToClient(new Point(x, y)); }
      else
      { ptMouse = new Point(x, y); }

      PointF ptCur = new PointF((ptMouse.X - this.AutoScrollPosition.X) / _ptViewConvertRatio.X,
          (ptMouse.Y - this.AutoScrollPosition.Y) / _ptViewConvertRatio.Y);

      clsGoBase cGO = null;
      // Compared against localized tool names. A string matching none of them leaves cGO null, and
      // the method returns without change.
      if (sSender == clsSysMgr._cResMgr.GetUIString("uctMainFunc_epdGrObjs_tiDoText"))
      {
        //固定大小文字框

        //在游標位置產生一個範本
        cGO = new clsGoText(0, 0, 20, 5, "Text");
      }
      else if (sSender == clsSysMgr._cResMgr.GetUIString("uctMainFunc_epdGrObjs_tiDoArctext"))
      {
        //在游標位置產生一個範本
        cGO = new clsGoArctext(0, 0, 38, 38, "Arctext", Color.Blue);
      }
      else if (sSender == clsSysMgr._cResMgr.GetUIString("uctMainFunc_epdGrObjs_tiBarcode"))
      {
        // Barcodes need the pro edition, and the upsell dialog ends the placement.
        if (!clsSysMgr.IsProVersion)
        {
          clsSysMgr.ShowBuyPro(clsSysMgr._frmBase);
          return;
        }
        //在游標位置產生一個範本
        cGO = new clsGoBarcode(0, 0, 40, 17, "123456789012");
      }
      else if (sSender == clsSysMgr._cResMgr.GetUIString("uctMainFunc_epdGrObjs_tiDoLine"))
      {
        //在游標位置產生一個範本
        cGO = new clsGoLine(0, 0, 12, 12, Color.Black, 3, LineAlign.Left);
      }
      else if (sSender == clsSysMgr._cResMgr.GetUIString("uctMainFunc_epdGrObjs_tiDoImage"))
      {
        System.Windows.Forms.OpenFileDialog od = new System.Windows.Forms.OpenFileDialog();
        od.Filter = clsSysMgr._cResMgr.GetProgramString("S0038");
        od.FilterIndex = 1;
        od.RestoreDirectory = true;

        // Cancelling the file dialog ends the placement with nothing added.
        if (od.ShowDialog(clsSysMgr._frmBase) == DialogResult.OK)
        {
          cGO = new clsGoImage(0, 0, 20, 20, od.FileName, true, false);
        }
        else { return; }
      }
      else if (sSender == clsSysMgr._cResMgr.GetUIString("uctMainFunc_epdGrObjs_tiDoBox"))
      {
        cGO = new clsGoBox(0, 0, 35, 22, Color.Black, Color.White, true, true, 3);
      }
      else if (sSender == clsSysMgr._cResMgr.GetUIString("uctMainFunc_epdGrObjs_tiDoEllipse"))
      {
        cGO = new clsGoEllipse(0, 0, 25, 25, Color.Black, Color.White, true, true, 3);
      }
      else if (sSender == clsSysMgr._cResMgr.GetUIString("uctMainFunc_epdGrObjs_tiDoBackground"))
      {
        System.Windows.Forms.OpenFileDialog od = new System.Windows.Forms.OpenFileDialog();
        od.Filter = clsSysMgr._cResMgr.GetProgramString("S0038");
        od.FilterIndex = 1;
        od.RestoreDirectory = true;

        // A background takes the full workspace width and height.
        if (od.ShowDialog(clsSysMgr._frmBase) == DialogResult.OK)
        {
          //用實際工作區的大小
          cGO = new clsGoBackground(CurWorkspc.Width,
              CurWorkspc.Height, od.FileName, true, false);

        }
        else { return; }
      }
      else if (sSender == clsSysMgr._cResMgr.GetUIString("uctMainFunc_epdGrObjs_tiDoSubreport"))
      {
        cGO = new clsGoSubreport(0, 0, 200, 5, "");
      }

      if (cGO == null)
      { return; }

      // The position is set for every type, a background included.
      cGO.X = ptCur.X;
      cGO.Y = ptCur.Y;

      SetAllGraphicsObjectToUnSelect();

      CurWorkspc.CapturingGrObjs.Clear();
      // The background it replaces is removed as its own undo step.
      if (cGO.IsBackground)
      { CurWorkspc.RemoveBackground(); }
      CurWorkspc.AddGraphObject(cGO);

      //背景不能夠選取也不能移動location
      if (!cGO.IsBackground)
      {
        // A background is not activated or selected.
        cGO.OnActivated();
        cGO.OnPropertiesChanged();

        cGO.IsSelecting = cGO.IsFirstSelecting = true;
      }

      //新增加物件
      // AddGraphObject may have moved an overlay above it or the background below, so the
      // object's own index is recorded.
      CurWorkspc.UndoHistory.Do(new clsGoInsMemento(CurWorkspc.WorkingGrObjs.IndexOf(cGO)));

      // Only non-background objects join the selection and are reported to the document control.
      if (!cGO.IsBackground)
      {
        CurWorkspc.CapturingGrObjs.Add(cGO);

        _uParentPage.uctDoc.OnObjectSelected(CurWorkspc.CapturingGrObjs);
      }


      CurPage.CurrentWorkspace.IsModified = true;

      this.Invalidate();

      _uParentPage.uctDoc.RefreshToolbar();
    }



    #endregion

    private void uctObjectDraw_KeyDown(object sender, KeyEventArgs e)
    {
      oLog.Log("uctObjectDraw::" + MethodBase.GetCurrentMethod().Name + "()");

      // Any key other than Shift clears the flag, so Shift counts only while it was the last key
      // pressed.
      _bIsShiftPressed = false;
      if (e.KeyCode == Keys.ShiftKey)
      {
        _bIsShiftPressed = true;
      }
    }

    private void uctObjectDraw_KeyUp(object sender, KeyEventArgs e)
    {
      oLog.Log("uctObjectDraw::" + MethodBase.GetCurrentMethod().Name + "()");

      if (e.KeyCode == Keys.ShiftKey)
      {
        _bIsShiftPressed = false;
      }
    }

    private void mnuObjRtClickRemove_Click(object sender, EventArgs e)
    {
      oLog.Log("uctObjectDraw::" + MethodBase.GetCurrentMethod().Name + "()");

      // Only Yes proceeds, and both No and Cancel leave the objects untouched.
      if (MessageBox.Show(clsSysMgr._cResMgr.GetProgramString("S0039"),
          "DigiPrint3", MessageBoxButtons.YesNoCancel,
          MessageBoxIcon.Question) != DialogResult.Yes)
      {
        return;
      }

      clsDpPage CurPage = ParentPage.WorkingDpPage;

      clsDpPaper CurPaper = CurPage.Paper;
      clsDpWorkspace CurWorkspc = CurPage.CurrentWorkspace;


      // Every selected object is removed as one undo step, then the selection is cleared and
      // reported as empty.
      CurWorkspc.DeleteCurrentOb();
      CurWorkspc.CapturingGrObjs.Clear();

      SetAllGraphicsObjectToUnSelect();
      _uParentPage.uctDoc.OnObjectSelected(CurWorkspc.CapturingGrObjs);

      CurPage.CurrentWorkspace.IsModified = true;

      Invalidate();
      _uParentPage.uctDoc.RefreshToolbar();

      // The pointer may still show a move or size cursor from the deleted object, so it is reset.
      Cursor = Cursors.Default;

    }
  }
}
