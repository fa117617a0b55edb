using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Xml;
using Mellatec.Routines;

namespace DigiPrint3
{
	/// <summary>
	/// clsDpWorkspace is the general Digi-Print workspace - used for both Template Making and Editing.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("Name = {ToString()}")]
	public class clsDpWorkspace
	{
		private const String MODULE_NAME = "clsDpWorkspace";
		/// <summary>
		/// <para>Use to indicate working space's name</para>
		/// <para>用來表示工作空間的名稱</para>
		/// </summary>
		private string _sWorkspaceName;
		/// <summary>
		/// <para>Use to indicate x-location relative to paper</para>
		/// <para>用來表示相對於紙張的X座標位置</para>
		/// </summary>
		private float _ftX;
		/// <summary>
		/// <para>Use to indicate y-location relative to paper</para>
		/// <para>用來表示相對於紙張的y座標位置</para>
		/// </summary>
		private float _ftY;
		/// <summary>
		/// <para>Use to indicate workspace's width</para>
		/// <para>用來表示物件的寬度</para>
		/// </summary>
		private float _ftWidth;
		/// <summary>
		/// <para>Use to indicate workspace's height</para>
		/// <para>用來表示物件的高度</para>
		/// </summary>
		private float _ftHeight;
		/// <summary>
		/// <para>Use to indicate padding shape name of current workspace</para>
		/// <para>用來表示內襯的名稱</para>
		/// </summary>
		private string _sShapeName;
		/// <summary>
		/// <para>Use to indicate left margin of paper</para>
		/// <para>用來表示相對於紙張的左分位置</para>
		/// </summary>
		private float _ftMarginLeft;
		/// <summary>
		/// <para>Use to indicate top margin of paper</para>
		/// <para>用來表示相對於紙張的上分位置</para>
		/// </summary>
		private float _ftMarginTop;
		/// <summary>
		/// <para>Use to indicate right margin of paper</para>
		/// <para>用來表示相對於紙張的又分位置</para>
		/// </summary>
		private float _ftMarginRight;
		/// <summary>
		/// <para>Use to indicate bottom margin of paper</para>
		/// <para>用來表示相對於紙張的下分位置</para>
		/// </summary>
		private float _ftMarginBottom;
		/// <summary>
		/// <para>Use to indicate boundary type of paper</para>
		/// <para>用來表示工作空間的周框型態</para>
		/// </summary>
		private BoundaryType _eBoundType;
		/// <summary>
		/// <para>Use to save graphics objects on the working space</para>
		/// <para>用來保存目前在工作空間中的物件集合</para>
		/// </summary>
		private clsGoArrayList _aryWorkingGrObjs;
		/// <summary>
		/// <para>Use to save graphics objects pending in background</para>
		/// <para>用來保存無作用背景中的物件集合</para>
		/// </summary>
		private clsGoArrayList _aryPendingGrObjs;
		/// <summary>
		/// <para>Use to save all graphics objects captured on current working space</para>
		/// <para>用來保存有被選到而做反灰控制的物件集合</para>
		/// </summary>
		private clsGoArrayList _aryCapturingGrObjs;
		/// <summary>
		/// <para>Use to indicate UserControl-based document window</para>
		/// <para>用來表示相對應使用者控制文件視窗</para>
		/// </summary>
		private uctDocument _uctCurDocWindow;
		/// <summary>
		/// <para>Use to indicate working mode</para>
		/// <para>表示目前操作模式 （編輯模式或者是樣版編輯模式）</para>
		/// </summary>
		private WkspMode _eMode;
		/// <summary>
		/// <para> Use to indicate if this working space is modfdiied</para>
		/// <para>表示目前這個作業空間是否已經被編輯過</para>
		/// </summary>
		private bool _bIsModified;
		/// <summary>
		/// <para>Use to store undo/redo historys</para>
		/// <para>保存undo/redo的資訊</para>
		/// </summary>
		private clsUdUndoRedoHistory<clsGoArrayList> _cHistory;
		/// <summary>
		/// <para>用來表示相對連接的列印頁</para>
		/// </summary>
		private clsDpPage _cPrtDpPage;
		/// <summary>
		/// <para>用來表示作用中的資料行</para>
		/// </summary>
		private DataRow _drCurData;

		/// <summary>用來表示工作空間的名稱</summary>
		public String WorkspaceName
		{
			get { return _sWorkspaceName; }
			set { _sWorkspaceName = value; }
		}

		/// <summary>用來表示相對於紙張的X座標位置</summary>
		public float X
		{
			get { return _ftX; }
			set { _ftX = value; }
		}

		/// <summary>用來表示相對於紙張的y座標位置</summary>		
		public float Y
		{
			get { return _ftY; }
			set { _ftY = value; }
		}

		/// <summary>用來表示內襯的名稱</summary>		
		public string ShapeName
		{
			get { return _sShapeName; }
			set { _sShapeName = value; }
		}

		/// <summary>用來表示物件的寬度</summary>
		public float Width
		{
			get { return _ftWidth; }
			set { _ftWidth = value; }
		}

		/// <summary> 用來表示物件的高度</summary>
		public float Height
		{
			get { return _ftHeight; }
			set { _ftHeight = value; }
		}

		/// <summary> 用來表示相對於紙張的左分位置</summary>
		public float MarginLeft
		{
			get { return _ftMarginLeft; }
			set { _ftMarginLeft = value; }
		}

		/// <summary>用來表示相對於紙張的上分位置</summary>		
		public float MarginTop
		{
			get { return _ftMarginTop; }
			set { _ftMarginTop = value; }
		}

		/// <summary>用來表示相對於紙張的又分位置</summary>		
		public float MarginRight
		{
			get { return _ftMarginRight; }
			set { _ftMarginRight = value; }
		}

		/// <summary>用來表示相對於紙張的下分位置</summary>
		public float MarginBottom
		{
			get { return _ftMarginBottom; }
			set { _ftMarginBottom = value; }
		}

		/// <summary>用來表示工作空間的周框型態</summary>
		public BoundaryType BoundType
		{
			get { return _eBoundType; }
			set { _eBoundType = value; }
		}

		/// <summary>用來保存目前在工作空間中的物件集合</summary>
		/// <remarks>A new list gets a new history, so undo and redo act on the list attached.</remarks>
		public clsGoArrayList WorkingGrObjs
		{
			get { return _aryWorkingGrObjs; }
			set
			{
				_aryWorkingGrObjs = value;
				_cHistory = new clsUdUndoRedoHistory<clsGoArrayList>(value);
			}
		}

		/// <summary>用來保存有被選到而做反灰控制的物件集合</summary>
		public clsGoArrayList CapturingGrObjs
		{
			get { return _aryCapturingGrObjs; }
			set { _aryCapturingGrObjs = value; }
		}

		/// <summary>用來表示相對應使用者控制文件視窗</summary>
		public uctDocument CurrentDocumentWindow
		{
			get { return _uctCurDocWindow; }
			set { _uctCurDocWindow = value; }
		}

		/// <summary>表示目前操作模式 （編輯模式或者是樣版編輯模式）</summary>		
		public WkspMode Mode
		{
			get { return _eMode; }
			set { _eMode = value; }
		}

		/// <summary>表示目前這個作業空間是否已經被編輯過</summary>		
		public bool IsModified
		{
			get { return _bIsModified; }
			set
			{
				// Setting the flag notifies the window whether it is set to true or false. Methods
				// that write _bIsModified directly skip this notice.
				_bIsModified = value;
				if (_uctCurDocWindow != null)
				{
					_uctCurDocWindow.OnObjectChanged(true);
				}
			}
		}

		/// <summary>保存undo/redo的資訊</summary>
		public clsUdUndoRedoHistory<clsGoArrayList> UndoHistory
		{
			get { return _cHistory; }
			set { _cHistory = value; }
		}

		/// <summary>用來表示相對連接的列印頁</summary>
		public clsDpPage AssoicatePrintDpPage
		{
			get { return _cPrtDpPage; }
			set { _cPrtDpPage = value; }
		}

		/// <summary>用來表示作用中的資料行</summary>
		public DataRow CurrentDataRow
		{
			get { return _drCurData; }
			set { _drCurData = value; }
		}

		/// <summary>用來表示工作空間的相關公用文件視窗</summary>
		public uctDocument CurrentDocument
		{
			get { return _uctCurDocWindow; }
		}

		public override string ToString()
		{
			// nCount is worked out but never used in the returned text.
			int nCount = (_aryWorkingGrObjs == null) ? 0 : _aryWorkingGrObjs.Count;
			return string.Format("{0}: ({1},{2},{3},{4} : Mode={5})", _sWorkspaceName, X, Y, Width, Height, _eMode);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public clsDpWorkspace()
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
		}

		/// <summary>
		/// Constructor for Editing Mode
		/// </summary>
		/// <param name="sName">working space's name</param>
		/// <param name="ftWidth">列印區域寬度</param>
		/// <param name="ftHeight">列印區域高度</param>
		/// <param name="ftMrgLeft">頁與頁間的左邊距</param>
		/// <param name="ftMrgTop">頁與頁間的上邊距</param>
		/// <param name="ftMrgRt">頁與頁間的右邊距</param>
		/// <param name="ftMrgBot">頁與頁間的下邊距</param>
		/// <param name="eBoundType">頁形狀邊界的種類，主要是用來建議內襯時的範圍大小</param>
		public clsDpWorkspace(string sName
								 , float ftWidth
								 , float ftHeight
								 , float ftMrgLeft
								 , float ftMrgTop
								 , float ftMrgRt
								 , float ftMrgBot
								 , BoundaryType eBoundType)
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			//set default values
			_sWorkspaceName = sName;
			_eMode = WkspMode.Editing;
			_ftX = 0;
			_ftY = 0;
			_ftWidth = ftWidth;
			_ftHeight = ftHeight;
			_ftMarginLeft = ftMrgLeft;
			_ftMarginTop = ftMrgTop;
			_ftMarginRight = ftMrgRt;
			_ftMarginBottom = ftMrgBot;
			_eBoundType = eBoundType;

			_aryWorkingGrObjs = new clsGoArrayList();
			_aryPendingGrObjs = new clsGoArrayList();
			_aryCapturingGrObjs = new clsGoArrayList();
			_bIsModified = false;

			_cHistory = new clsUdUndoRedoHistory<clsGoArrayList>(_aryWorkingGrObjs);
		}

		/// <summary>
		/// Constructor for Template mode.
		/// </summary>
		/// <param name="ftX">用來表示x-location relative to paper</param>
		/// <param name="ftY">用來表示y-location relative to paper</param>
		/// <param name="ftWidth">用來表示工作空間的寬度</param>
		/// <param name="ftHeight">用來表示工作空間的高度</param>
		/// <param name="eBoundType">功能性的boundary type for AUTOGENERATING template only</param>
		public clsDpWorkspace(float ftX, float ftY, float ftWidth, float ftHeight, BoundaryType eBoundType)
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			//set default values
			_eMode = WkspMode.Template;
			_ftX = ftX;
			_ftY = ftY;
			_ftWidth = ftWidth;
			_ftHeight = ftHeight;
			_ftMarginLeft = 0;
			_ftMarginTop = 0;
			_ftMarginRight = 0;
			_ftMarginBottom = 0;
			_eBoundType = eBoundType;

			// In Template mode the working and capture lists and the history start out null. Any
			// method that uses them throws until InitAfterLoad or LoadFromXml sets them. SaveToXml
			// is the exception, since it checks for null.
			_aryWorkingGrObjs = null;
			_aryPendingGrObjs = new clsGoArrayList();
			_aryCapturingGrObjs = null;
			_bIsModified = false;
			_cHistory = null;
		}

		/// <summary>
		/// 拷貝自己
		/// </summary>
		public clsDpWorkspace CreateCloneForEditing(String sName)
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			clsDpWorkspace cDest;
			clsGoBase cGr;

			//創建新的繪圖頁面
			cDest = new clsDpWorkspace(sName, _ftWidth, _ftHeight
											, _ftMarginLeft
											, _ftMarginTop
											, _ftMarginRight
											, _ftMarginBottom
											, _eBoundType);

			//拷貝物件
			foreach (clsGoBase cOb in _aryPendingGrObjs)
			{
				cGr = cOb;
				// Pending items are added by reference, not copied, so the clone and this
				// workspace share the same objects. Each one goes through AddGraphObject, which
				// keeps the background and overlay order rules.
				cDest.AddGraphObject(cGr);
			}

			return cDest;
		}

		//LoadFromXml後要做的事情
		public void InitAfterLoad()
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			//設定資料
			_aryCapturingGrObjs = new clsGoArrayList();
			// The history is bound to the list that LoadFromXml just rebuilt. This must run after
			// loading, or the undo steps would point at the old list.
			_cHistory = new clsUdUndoRedoHistory<clsGoArrayList>(_aryWorkingGrObjs);
			_bIsModified = false;
		}

		/// <summary>
		/// 加入一個繪圖物件
		/// </summary>
		public void AddGraphObject(clsGoBase cOb)
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			//是否是背景
			if (cOb.IsBackground)
			{
				//移除已存在之背景
				foreach (clsGoBase cGob in _aryWorkingGrObjs)
				{
					if (cGob.IsBackground)
					{
						// Only the first background found is removed, and the loop stops at once,
						// because removing an item while a foreach is still walking the list would
						// invalidate the enumerator. Any later background stays in place.
						_aryWorkingGrObjs.Remove(cGob);
						break;
					}
				}
			}

			//加入繪圖物件
			_aryWorkingGrObjs.Add(cOb);
			_bIsModified = true;

			//使Overlay在最上層線
			foreach (clsGoBase cGob in _aryWorkingGrObjs)
			{
				if (cGob is clsGoOverlay)
				{
					// Only the first overlay is moved to the top, and the loop breaks straight
					// away because BringGoToFront reorders the list being enumerated. This runs
					// after the new item is added, so the overlay stays above it.
					_aryWorkingGrObjs.BringGoToFront(cGob);
					break;
				}
			}

			//Background toBack
			if (cOb.IsBackground)
			{
				// This runs last, so the new background ends up at the very bottom. It sits below
				// everything, including the overlay that was just raised to the front.
				_aryWorkingGrObjs.SendGoToBack(cOb);
			}
		}

		/// <summary>
		/// 加入一個Pending物件
		///   *註: 此函式主要是在於讓我們加入Overlay, G-Code等參考物件
		/// </summary>
		public void AddPendingGraphObject(clsGoBase cOb)
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			_aryPendingGrObjs.Add(cOb);
		}

		/// <summary>
		/// 移除一個繪圖物件
		/// </summary>
		public void RemoveGraphObject(clsGoBase cOb)
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			_aryWorkingGrObjs.Remove(cOb);
			_bIsModified = true;
		}

		/// <summary>
		/// 這個函式的呼叫是一定要在列印後才被呼叫，進而使列印數量加1
		/// </summary>
		/// <param name="bHasPrinted">請為TRUE，表示我們要每印一次就推進一個數字</param>
		public void AdvancePrintCount(bool bHasPrinted)
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			//单一处理每一个物件
			foreach (clsGoBase cOb in WorkingGrObjs)
			{
				cOb.OnPrintAdvanced(bHasPrinted);
			}
		}

		/// <summary>
		/// 能夠繪圖在某個畫佈上
		/// </summary>
		/// <param name="bPrtBdry">是否要打印邊界，這是在自動產生內容時用來告訴內容產生器，我們的內容要放在那裡</param>
		/// <param name="nScrollX">水平滾動軸目前位置(單位: 像素)</param>
		/// <param name="nScrollY">垂直滾動軸目前位置(單位: 像素)</param>
		public void Draw(Graphics gr
			, Rectangle rcClip
			, bool bIsPrinting
			, bool bPrtBdry
			, bool bDrawContent
			, float ftStartX
			, float ftStartY
			, float ftCFactorX, float ftCFactorY
			, Int32 nScrollX, Int32 nScrollY)
		{
			float ftX = 0;
			float ftY = 0;

			//若現在正是列印，原先候AP已經準備好列印的區域範圍(公分單位)
			if (bIsPrinting)
			{
				// On screen the page is drawn at 0,0. Only when printing does it start at the
				// given offset.
				ftX = ftStartX;
				ftY = ftStartY;
			}

			//一支筆; 用黑色
			Pen pen = new Pen(Color.Black, 0.1f);

			//首先我們先畫好陰影
			if (!bIsPrinting)
				gr.FillRectangle(Brushes.DarkGray, ftX + 1f, ftY + 1f, _ftWidth, _ftHeight);

			//畫底色
			Brush brush = new SolidBrush(Color.White);
			if (bDrawContent)
			{
				// This needs a document window with an associated document. Drawing content
				// without one throws.
				brush = new SolidBrush(_uctCurDocWindow.AssociateDpDoc.CurrentBkgnColor);
			}
			gr.FillRectangle(brush, ftX, ftY, _ftWidth, _ftHeight);

			//非打印階段，畫上margin區域
			if (!bIsPrinting)
			{
				//畫紙張之元件區域(使用點格線)
				Pen penComponentArea = new Pen(Color.Gray, 0.01f);
				penComponentArea.DashStyle = DashStyle.Dot;
				gr.DrawPolygon(penComponentArea
					, new PointF[]
					  {
						  new PointF(ftX + _ftMarginLeft, ftY + _ftMarginTop)						//left top
						  , new PointF(ftX + _ftWidth - _ftMarginRight, ftY + _ftMarginTop)			//right top
						  , new PointF(ftX + _ftWidth - _ftMarginRight, ftY + _ftHeight - _ftMarginBottom)//right bottom
						  , new PointF(ftX + _ftMarginLeft, ftY + _ftHeight - _ftMarginBottom)	//left bottom
					  }
					)
					;
			}

			//描繪實際物件
			foreach (clsGoBase cOb in WorkingGrObjs)
			{
				if (bDrawContent)
				{
					//set the associated page
					cOb.AssoicatePrinttDpWorkspace = this;

					//draw
					cOb.Draw(gr
						, rcClip
						, bIsPrinting
						, ftX
						, ftY
						, ftCFactorX, ftCFactorY
						, nScrollX, nScrollY);
				}
			}

			//是否要畫上實際周邊框
			if (bPrtBdry)
			{
				if (_eBoundType == BoundaryType.Rectangle)
					gr.DrawRectangle(pen, ftX, ftY, _ftWidth, _ftHeight);
				else if (_eBoundType == BoundaryType.Ellipse)
					gr.DrawEllipse(pen, ftX, ftY, _ftWidth, _ftHeight);
				else if (_eBoundType == BoundaryType.Heart)
				{
					// This changes the shared pen, which only matters here because the heart shape
					// is drawn last.
					pen.DashStyle = DashStyle.Dash;
					oUtility.DrawHeartBoundary(gr, pen, ftX, ftY, _ftWidth, _ftHeight);
				}
			}
		}

		/// <summary>
		/// BeforePrint
		/// </summary>
		public void BeforePrint()
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			//單一/單一 處理個元件之B.P.S
			foreach (clsGoBase cOb in WorkingGrObjs)
			{
				cOb.BeforePrint();
			}
		}

		/// <summary>
		/// AfterPrint
		/// </summary>
		public void AfterPrint()
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			//單一/單一 處理個元件之A.P.S
			foreach (clsGoBase cOb in WorkingGrObjs)
			{
				cOb.AfterPrint();
			}
		}

		/// <summary>
		/// 刷新目前之工作區域
		/// </summary>
		public void RefreshWorkspace()
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			// This needs a document window, so it throws in any workspace that has none attached.
			_uctCurDocWindow.Refresh();
			_uctCurDocWindow.Invalidate();
			_uctCurDocWindow.Update();
			_uctCurDocWindow.RefreshToolbar();
		}

		/// <summary>
		/// 寫到XML檔案中
		/// </summary>
		/// <param name="bIsTemplateMode">是否是要存成樣版模式，若是的話就不存某些屬性</param>
		public void SaveToXml(XmlWriter xwr, bool bIsTemplateMode)
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			xwr.WriteStartElement(MODULE_NAME);
			xwr.WriteAttributeString("WorkspaceName", _sWorkspaceName);
			xwr.WriteAttributeString("X", _ftX.ToString());
			xwr.WriteAttributeString("Y", _ftY.ToString());
			xwr.WriteAttributeString("Width", _ftWidth.ToString());
			xwr.WriteAttributeString("Height", _ftHeight.ToString());
			xwr.WriteAttributeString("ShapeName", _sShapeName);
			xwr.WriteAttributeString("MarginLeft", _ftMarginLeft.ToString());
			xwr.WriteAttributeString("MarginTop", _ftMarginTop.ToString());
			xwr.WriteAttributeString("MarginRight", _ftMarginRight.ToString());
			xwr.WriteAttributeString("MarginBottom", _ftMarginBottom.ToString());
			xwr.WriteAttributeString("Mode", _eMode.ToString());
			xwr.WriteAttributeString("BoundaryType", _eBoundType.ToString());
			int nStoreCount = (_aryWorkingGrObjs == null) ? 0 : _aryWorkingGrObjs.Count;
			xwr.WriteAttributeString("NumOfGrObjs", nStoreCount.ToString());

			if (_aryWorkingGrObjs != null)
				_aryWorkingGrObjs.SaveToXml(xwr, bIsTemplateMode);

			xwr.WriteEndElement();

			// Saving resets the modified flag directly, without going through IsModified, so the
			// document window is not told about it.
			_bIsModified = false;
		}

		/// <summary>
		/// 存實際資料所需，因此要用獨特之格式
		/// </summary>
		public void SaveToXml2(XmlWriter xwr, bool bIsTemplateMode)
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			xwr.WriteStartElement("Workspace");

			xwr.WriteAttributeString("X", _ftX.ToString());
			xwr.WriteAttributeString("Y", _ftY.ToString());
			xwr.WriteAttributeString("Width", _ftWidth.ToString());
			xwr.WriteAttributeString("Height", _ftHeight.ToString());
			xwr.WriteAttributeString("BoundaryType", _eBoundType.ToString());

			/*在優先佇列(Pending)中的OVERLAY物件，
			 * 表示打印時必要因此現在要存下去*/
			if (_aryPendingGrObjs != null)
			{
				foreach (clsGoBase cOb in _aryPendingGrObjs)
				{
					// Only overlays are written, so other pending items are left out of this
					// format. The overlay's width is stored as its diameter.
					if (cOb.IsOverlay)
					{
						clsGoOverlay cOverlay = (clsGoOverlay)cOb;
						xwr.WriteStartElement("Overlay");
						xwr.WriteAttributeString("Type", cOverlay.OverlayType.ToString());
						xwr.WriteAttributeString("Left", cOverlay.X.ToString());
						xwr.WriteAttributeString("Top", cOverlay.Y.ToString());
						xwr.WriteAttributeString("Diameter", cOverlay.Width.ToString());
						xwr.WriteEndElement();
					}//if Overlay
				}//foreach
			}//if aryPendingGrObjs != null

			xwr.WriteEndElement();
		}

		/// <summary>
		/// 從XML檔案中載入
		/// </summary>
		public void LoadFromXml(XmlReader xrd)
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			xrd.Read();
			if (xrd.Name != MODULE_NAME)
				throw new ApplicationException(clsSysMgr._cResMgr.GetProgramString("S0019"));

			//乾這個名字太搞笑了，事實上真是正確的解含為一個WORKSPACE
			_sWorkspaceName = xrd.GetAttribute("WorkspaceName");

			// Convert.ToSingle uses the current culture, and so does ToString in SaveToXml. A file
			// written under one decimal separator may not load under another. A missing attribute
			// reads as 0.
			_ftX = Convert.ToSingle(xrd.GetAttribute("X"));
			_ftY = Convert.ToSingle(xrd.GetAttribute("Y"));
			_ftWidth = Convert.ToSingle(xrd.GetAttribute("Width"));
			_ftHeight = Convert.ToSingle(xrd.GetAttribute("Height"));
			_sShapeName = xrd.GetAttribute("ShapeName");
			_ftMarginLeft = Convert.ToSingle(xrd.GetAttribute("MarginLeft"));
			_ftMarginTop = Convert.ToSingle(xrd.GetAttribute("MarginTop"));
			_ftMarginRight = Convert.ToSingle(xrd.GetAttribute("MarginRight"));
			_ftMarginBottom = Convert.ToSingle(xrd.GetAttribute("MarginBottom"));
			// An unknown or missing Mode or BoundaryType leaves the field at its old value rather
			// than throwing an error.
			switch (xrd.GetAttribute("Mode"))
			{
				case "Template": _eMode = WkspMode.Template; break;
				case "Editing": _eMode = WkspMode.Editing; break;
			}
			switch (xrd.GetAttribute("BoundaryType"))
			{
				case "Unknown": _eBoundType = BoundaryType.Unknown; break;
				case "Rectangle": _eBoundType = BoundaryType.Rectangle; break;
				case "Ellipse": _eBoundType = BoundaryType.Ellipse; break;
				case "Heart": _eBoundType = BoundaryType.Heart; break;
			}

			// A new list replaces the old one here. Any history made before this point still
			// refers to the old list until InitAfterLoad rebuilds it.
			_aryWorkingGrObjs = new clsGoArrayList();
			int nNumOfGrObjs = Convert.ToInt32(xrd.GetAttribute("NumOfGrObjs"));
			// When the count is zero or the attribute is missing, no child elements are read,
			// because Convert.ToInt32 turns null into 0.
			if (nNumOfGrObjs > 0)
			{
				_aryWorkingGrObjs.LoadFromXml(xrd);
			}

			// This moves past the element, so the reader ends up just after the workspace.
			xrd.Read();

			_bIsModified = false;
		}

		/// <summary>
		/// 刪除目前目前視窗中，在關注下所有物件
		/// </summary>
		public void DeleteCurrentOb()
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			//還要設定值
			_bIsModified = true;

			//保存為Delete History
			_cHistory.BeginCompoundDo();
			{
				int nIndex;
				foreach (clsGoBase cGob in CapturingGrObjs)
				{
					// Each item is removed right after its memento is recorded, so every memento
					// holds the position in the list as the deletes before it left it, and undoing
					// them in reverse order puts each item back where it was.
					nIndex = _aryWorkingGrObjs.IndexOf(cGob);
					_cHistory.Do(new clsGoDelMemento(nIndex, cGob));
					_aryWorkingGrObjs.RemoveAt(nIndex);
				}
			}
			_cHistory.EndCompoundDo();

			//remove them
			_aryWorkingGrObjs.RemoveGrObjs(CapturingGrObjs);
			_aryCapturingGrObjs.Clear();

			//force collect
			System.GC.Collect();

			//please update
			this.RefreshWorkspace();
		}

		/// <summary>
		/// 調整目前視窗中關心物件的深度關係至最上層
		/// </summary>
		public void BringGoToFront(clsGoArrayList cGos)
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			//先保留今天調用此函數之前的狀態
			clsGoBase[] aryOrder = _aryWorkingGrObjs.ToArray();

			//設置一些資訊－表示我們有呼叫過此函數－
			_bIsModified = true;

			//調整目前視窗中關心物件的深度關係至最上層
			_aryWorkingGrObjs.BringGoToFront(cGos);
			// The overlay stays on top, as AddGraphObject keeps it.
			clsGoBase cOverlay = _aryWorkingGrObjs.Find(cGob => cGob is clsGoOverlay);
			if (cOverlay != null)
				_aryWorkingGrObjs.BringGoToFront(cOverlay);
			_cHistory.Do(new clsGoOrderMemento(aryOrder, _aryWorkingGrObjs));

			//refresh
			this.RefreshWorkspace();
		}

		/// <summary>
		/// 調整目前視窗中關心物件的深度關係至最後層
		/// </summary>
		public void SendGoToBack(clsGoArrayList cGos)
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			//先保留今天調用此函數之前的狀態
			clsGoBase[] aryOrder = _aryWorkingGrObjs.ToArray();

			//設置一些資訊－表示我們有呼叫過此函數－
			_bIsModified = true;

			//調整目前視窗中關心物件的深度關係至最後層
			_aryWorkingGrObjs.SendGoToBack(cGos);
			_cHistory.Do(new clsGoOrderMemento(aryOrder, _aryWorkingGrObjs));

			//refresh
			this.RefreshWorkspace();
		}

		/// <summary>
		/// 實際做還原上一個動作
		/// </summary>
		public void PerformUndo()
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			_cHistory.Undo();
			_aryCapturingGrObjs.Clear();
		}

		/// <summary>
		/// 實際做重複上一個動作
		/// </summary>
		public void PerformRedo()
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			_cHistory.Redo();
			_aryCapturingGrObjs.Clear();
		}

		/// <summary>
		/// 靠左對齊 
		/// </summary>
		public void AlignCapturingGosLeft()
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			//First, SaveAll Movement History
			SaveCapturingGosToMovedHistory();

			//setting values
			clsGoBase cGobEnd = CapturingGrObjs[CapturingGrObjs.Count - 1];
			foreach (clsGoBase cGob in CapturingGrObjs)
			{
				//alignment
				if (cGob != cGobEnd)
					cGob.X = cGobEnd.X;
			}
		}

		/// <summary>
		/// 靠右對齊
		/// </summary>
		public void AlignCapturingGosRight()
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			//First, SaveAll Movement History
			SaveCapturingGosToMovedHistory();

			//setting values
			clsGoBase cGobEnd = CapturingGrObjs[CapturingGrObjs.Count - 1];
			foreach (clsGoBase cGob in CapturingGrObjs)
			{
				//alignment
				if (cGob != cGobEnd)
					cGob.X = cGobEnd.X + cGobEnd.Width - cGob.Width;
			}
		}

		/// <summary>
		/// 頂端對齊
		/// </summary>
		public void AlignCapturingGosTop()
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			//First, SaveAll Movement History
			SaveCapturingGosToMovedHistory();

			//setting values
			clsGoBase cGobEnd = CapturingGrObjs[CapturingGrObjs.Count - 1];
			foreach (clsGoBase cGob in CapturingGrObjs)
			{
				//alignment
				if (cGob != cGobEnd)
					cGob.Y = cGobEnd.Y;
			}
		}

		/// <summary>
		/// 底端對齊
		/// </summary>
		public void AlignCapturingGosBottom()
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			//First, SaveAll Movement History
			SaveCapturingGosToMovedHistory();

			//setting values
			clsGoBase cGobEnd = CapturingGrObjs[CapturingGrObjs.Count - 1];
			foreach (clsGoBase cGob in CapturingGrObjs)
			{
				//alignment
				if (cGob != cGobEnd)
					cGob.Y = cGobEnd.Y + cGobEnd.Height - cGob.Height;
			}
		}

		/// <summary>
		/// Save capturing gos to moved history
		/// </summary>
		public void SaveCapturingGosToMovedHistory()
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			//First, SaveAll Movement History
			this.UndoHistory.BeginCompoundDo();
			{
				int nIndex;
				foreach (clsGoBase cGob in CapturingGrObjs)
				{
					nIndex = this.WorkingGrObjs.IndexOf(cGob);
					// Every captured item gets its own move memento inside a single compound step,
					// so one undo puts the whole group back.
					this.UndoHistory.Do(new clsGoMoveMemnto(nIndex, cGob));
				}
			}
			this.UndoHistory.EndCompoundDo();
		}

		/// <summary>
		/// 得到所有背景之物件的總數
		/// </summary>
		public int GetNumOfBkgn()
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			int nCount = 0;
			foreach (clsGoBase cGob in this._aryWorkingGrObjs)
			{
				if (cGob.IsBackground)
					nCount++;
			}
			return nCount;
		}

		/// <summary>
		/// 刪除所有之背景物件
		/// </summary>
		public void RemoveBackground()
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			// Each pass removes a single background and then breaks out of the foreach, since the
			// list can't be changed while it is being enumerated. The while loop counts again and
			// repeats until no background is left, so n backgrounds cost n+1 full scans. Each
			// removal is recorded as a delete, and all of them are undone as one step.
			_cHistory.BeginCompoundDo();
			while (GetNumOfBkgn() > 0)
			{
				foreach (clsGoBase cGob in this._aryWorkingGrObjs)
				{
					if (cGob.IsBackground)
					{
						_cHistory.Do(new clsGoDelMemento(_aryWorkingGrObjs.IndexOf(cGob), cGob));
						_aryWorkingGrObjs.Remove(cGob);
						break;
					}
				}
			}
			_cHistory.EndCompoundDo();

			//should update
			this.RefreshWorkspace();
		}
	}
}
