using System;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Drawing.Drawing2D;

using XPExplorerBar;
using Mellatec.Routines;

namespace DigiPrint3
{
    /// <summary>
    /// Graphic object base class
    /// </summary>
    public abstract class clsGoBase
    {
        #region <<< Member variable >>>

        /// <summary>
        /// Size of handle
        /// </summary>
        public const float SIZEHANDLE_SIZE = 2.0f;

        private readonly string MODULE_NAME = "clsGoBase";

        /// <summary>Left position, in 1/100mm</summary>
        protected float _ftX;
        /// <summary>Top position, in 1/100mm</summary>
        protected float _ftY;
        /// <summary>Width, in 1/100mm</summary>
        protected float _ftWidth;
        /// <summary>Height, in 1/100mm</summary>
        protected float _ftHeight;

        /// <summary> Has border member variable </summary>
        protected bool _bHasBorder;
        /// <summary> Border color member variable </summary>
        protected Color _clrBorder;
        /// <summary> Border weight member variable </summary>
        protected float _ftBorderWeight;

        /// <summary>Is selected member variable</summary>
        protected bool _bIsSelecting;
        /// <summary>Is first selected member variable</summary>
        protected bool _bIsFirstSelecting;
        /// <summary>Last clicked pos for dragging handle</summary>
        protected PointF _ptLastClickPos;

        /// <summary> Non-printing member variable </summary>
        protected bool _bIsNonPrinting;
        /// <summary> Location locked member variable </summary>
        protected bool _bIsLocLocked;
        /// <summary>True, if the object is in overlayer </summary>
        protected bool _bIsOverlay;
        /// <summary>True, if the object is in a template</summary>
        protected bool _bIsTemplated;
        /// <summary>True, if the object is in background</summary>
        protected bool _bIsBackground;

        /// <summary>Last properties tabbed index</summary>
        protected int _nLastPropWndTabIdx;
        /// <summary>Skip draw, e.g. used by template editor</summary>
        protected bool _bSkipDraw;

        /// <summary>Last handle hit position</summary>
        protected HandleHitPos _eLastHandleHitPos;
        /// <summary>Minimum size for this object</summary>
        protected SizeF _szMinSize;
        /// <summary>Associate dpWorkspace containing this object for printing</summary>
        protected clsDpWorkspace _cPrtDpWorkspace;

        /// <summary>
        /// The rectangle stays empty until SetLastDrawArea or the setter assigns it.
        /// </summary>
        protected RectangleF _rcLastDrawArea = RectangleF.Empty;

        /// <summary>Allow this object to be rotated</summary>
        protected bool _bAllowRotate;
        /// <summary>Rotate object, in degree</summary>
        protected int _nRotateAngle;

        /// <summary>Real printing count</summary>
        protected int _nRtPrtCount;

        /// <summary>Placeholder field name</summary>
        protected string _sEopFieldName;
        /// <summary>Placeholder field display format</summary>
        protected string _sEopFieldFormat;

        /// <summary>Special field string, e.g. date/time, page number /page total page etc</summary>
        protected string _sSpeicalFieldString;

        #endregion

        #region <<< Public member variable >>>

        /// <summary>Left position, in 1/100mm</summary>
        public float X
        {
            get
            {
                return _ftX;
            }
            set
            {
                _ftX = value;
            }
        }

        /// <summary>Top position, in 1/100mm</summary>
        public float Y
        {
            get
            {
                return _ftY;
            }
            set
            {
                _ftY = value;
            }
        }
        /// <summary>Width, in 1/100mm</summary>
        public float Width
        {
            get
            {
                return _ftWidth;
            }
            set
            {
                _ftWidth = value;
            }
        }
        /// <summary>Height, in 1/100mm</summary>
        public float Height
        {
            get
            {
                return _ftHeight;
            }
            set
            {
                _ftHeight = value;
            }
        }

        /// <summary>X+Width</summary>
        public float Right
        {
            get
            {
                return (_ftX + _ftWidth);
            }
            set
            {
                // Only the right edge moves: X stays and Width takes the change. For example,
                // X=100 and Right=350 give Width=250, and a value left of X gives a negative
                // width.
                _ftWidth = value - _ftX;
            }
        }

        /// <summary>Y+Height</summary>
        public float Bottom
        {
            get
            {
                return (_ftY + _ftHeight);
            }
            set
            {
                // Only the bottom edge moves: Y stays and Height takes the change, going negative
                // for a value above Y.
                _ftHeight = value - _ftY;
            }
        }

        /// <summary>Border color</summary>
        public Color BorderColor
        {
            get
            {
                return _clrBorder;
            }
            set
            {
                _clrBorder = value;
            }
        }

        /// <summary>Border weight</summary>
        public float BorderWeight
        {
            get
            {
                return _ftBorderWeight;
            }
            set
            {
                _ftBorderWeight = value;
            }
        }

        /// <summary>Hasborder</summary>
        public bool HasBorder
        {
            get
            {
                return _bHasBorder;
            }
            set
            {
                _bHasBorder = value;
            }
        }
        /// <summary>Is selected</summary>
        public bool IsSelecting
        {
            get
            {
                return _bIsSelecting;
            }
            set
            {
                _bIsSelecting = value;
            }
        }

        /// <summary>Is first selected</summary>
        public bool IsFirstSelecting
        {
            get
            {
                return _bIsFirstSelecting;
            }
            set
            {
                _bIsFirstSelecting = value;
            }
        }
        /// <summary>Last clicked pos for dragging handle</summary>
        public PointF LastClickPosition
        {
            get
            {
                return _ptLastClickPos;
            }
            set
            {
                _ptLastClickPos = value;
            }
        }

        /// <summary>Is non printing</summary>
        public bool IsNonPrinting
        {
            get
            {
                return _bIsNonPrinting;
            }
            set
            {
                _bIsNonPrinting = value;
            }
        }
        /// <summary>Locked</summary>
        public bool IsLocLocked
        {
            get
            {
                return _bIsLocLocked;
            }
            set
            {
                _bIsLocLocked = value;
            }
        }

        /// <summary>True, if the object is in a template</summary>
        public bool IsTemplated
        {
            get
            {
                return _bIsTemplated;
            }
            set
            {
                _bIsTemplated = value;
            }
        }

        /// <summary>True, if the object is in overlayer</summary>
        public bool IsOverlay
        {
            get
            {
                return _bIsOverlay;
            }
            set
            {
                _bIsOverlay = value;
            }
        }

        /// <summary>True, if the object is in background</summary>
        public bool IsBackground
        {
            get
            {
                return _bIsBackground;
            }
            set
            {
                _bIsBackground = value;
            }
        }

        /// <summary>Last tabbed index in properties window</summary>
        public int LastPropWndTabIndex
        {
            get
            {
                return _nLastPropWndTabIdx;
            }
            set
            {
                _nLastPropWndTabIdx = value;
            }
        }

        /// <summary>Skip draw, e.g. used by template editor</summary>
        public bool SkipDraw
        {
            get
            {
                return _bSkipDraw;
            }
            set
            {
                _bSkipDraw = value;
            }
        }

        /// <summary>Last handle hit position</summary>
        public HandleHitPos LastHandleHitPos
        {
            get
            {
                return _eLastHandleHitPos;
            }
            set
            {
                _eLastHandleHitPos = value;
            }
        }
        /// <summary>Minimum size for this object</summary>
        public SizeF MinimumSize
        {
            get
            {
                return _szMinSize;
            }
            set
            {
                _szMinSize = value;
            }
        }

        /// <summary>Associate dpWorkspace containing this object for printing</summary>
        public clsDpWorkspace AssoicatePrinttDpWorkspace
        {
            get
            {
                return _cPrtDpWorkspace;
            }
            set
            {
                _cPrtDpWorkspace = value;
            }
        }

        /// <summary>Rectangle of last draw area, used by overlay bitmap</summary>
        public RectangleF LastDrawArea
        {
            get { return _rcLastDrawArea; }
            set { _rcLastDrawArea = value; }
        }


        /// <summary>Allow this object to be rotated</summary>
        public bool AllowRotate
        {
            get
            {
                return _bAllowRotate;
            }
            set
            {
                _bAllowRotate = value;
            }
        }
        /// <summary>Rotate object, in degree</summary>
        public int RotateAngle
        {
            get
            {
                return _nRotateAngle;
            }
            set
            {
                _nRotateAngle = value;
            }
        }


        /// <summary>Placeholder field name</summary>
        public string EopFieldName
        {
            get
            {
                return _sEopFieldName;
            }
            set
            {
                _sEopFieldName = value;
            }
        }
        /// <summary>Placeholder field display format</summary>
        public string EopFieldFormat
        {
            get
            {
                return _sEopFieldFormat;
            }
            set
            {
                _sEopFieldFormat = value;
            }
        }

        /// <summary>Special field string, e.g. date/time, page number /page total page etc</summary>
        public string SpeicalFieldString
        {
            get
            {
                return _sSpeicalFieldString;
            }
            set
            {
                _sSpeicalFieldString = value;
            }
        }
        #endregion

        #region <<< Custom classes >>>
        //********************
        //
        /// <summary>
        /// User defined default constrcutor
        /// </summary>
        public clsGoBase()
        {
        }

        /// <summary>
        /// User defined constructor <br />
        /// </summary>
        /// <param name="x">x position</param>
        /// <param name="y">y position</param>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        public clsGoBase(float x, float y, float width, float height)
        {
            // The object starts without a border, unlocked, printable and unrotated, with a 3 by 3
            // minimum size that derived classes may raise.
            oLog.Log("clsGoBase::" + MethodBase.GetCurrentMethod().Name + "()");
            _ftX = x;
            _ftY = y;
            _ftWidth = width;
            _ftHeight = height;

            _bHasBorder = false;
            _bIsNonPrinting = false;
            _bIsLocLocked = false;
            _nLastPropWndTabIdx = 0;

            _eLastHandleHitPos = HandleHitPos.None;

            _szMinSize = new SizeF(3, 3);

            _bAllowRotate = false;
            _nRotateAngle = 0;
        }

        /// <summary>
        /// User defined constructor <br />
        /// </summary>
        /// <param name="x">x position</param>
        /// <param name="y">y position</param>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        /// <param name="borderColor">Border color</param>
        /// <param name="borderWeight">Border weight</param>
        public clsGoBase(float x, float y, float width, float height, Color borderColor, float borderWeight)
        {
            oLog.Log("clsGoBase::" + MethodBase.GetCurrentMethod().Name + "()");

            _ftX = x;
            _ftY = y;
            _ftWidth = width;
            _ftHeight = height;

            // This overload always turns the border on with the given color and weight; flags not
            // set here keep their default of false.
            _bHasBorder = true;
            _clrBorder = borderColor;
            _ftBorderWeight = borderWeight;

            _nLastPropWndTabIdx = 0;

            _eLastHandleHitPos = HandleHitPos.None;

            _szMinSize = new SizeF(3, 3);

            _bAllowRotate = false;
            _nRotateAngle = 0;
        }

        #region <<< abstract methods >>>
        /// <summary>
        /// Implement clone of this object
        /// </summary>
        /// <returns>A new cloned graphic object</returns>
        public abstract clsGoBase Clone();
        #endregion


        /// <summary>
        /// copy graphic objec's properties to a new one,
        /// called by cloned routine in derived class
        /// </summary>
        /// <param name="cGo">The graphic to copy to</param>
        /// <returns>The new graphic object</returns>
        public clsGoBase CopyTo(clsGoBase cGo)
        {
            // Only base-class state is copied; each Clone override calls this first and then
            // copies its own fields. Selection flags and the last click position are copied too,
            // so a clone starts with the same selection state. The print workspace, last draw area
            // and print count are not copied.
            oLog.Log("clsGoBase::" + MethodBase.GetCurrentMethod().Name + "()");
            
            cGo._ftX = _ftX;
            cGo._ftY = _ftY;
            cGo._ftWidth = _ftWidth;
            cGo._ftHeight = _ftHeight;
            cGo._bHasBorder = _bHasBorder;
            cGo._clrBorder = _clrBorder;
            cGo._ftBorderWeight = _ftBorderWeight;

            cGo._bIsSelecting = _bIsSelecting;
            cGo._bIsFirstSelecting = _bIsFirstSelecting;
            cGo._ptLastClickPos = _ptLastClickPos;

            cGo._bIsNonPrinting = _bIsNonPrinting;
            cGo._bIsLocLocked = _bIsLocLocked;
            cGo._bIsOverlay = _bIsOverlay;
            cGo._bIsTemplated = _bIsTemplated;
            cGo._bIsBackground = _bIsBackground;

            cGo._nLastPropWndTabIdx = _nLastPropWndTabIdx;
            cGo._bSkipDraw = _bSkipDraw;

            cGo._eLastHandleHitPos = _eLastHandleHitPos;
            cGo._szMinSize = _szMinSize;


            cGo._bAllowRotate = _bAllowRotate;
            cGo._nRotateAngle = _nRotateAngle;

            cGo._sEopFieldName = _sEopFieldName;
            cGo._sEopFieldFormat = _sEopFieldFormat;
            cGo._sSpeicalFieldString = _sSpeicalFieldString;

            return cGo;
        }

        /// <summary>
        /// Determin if whether or not this rectangle is outside of clip area
        /// </summary>
        /// <param name="rcClip">clip area</param>
        /// <param name="nX">X pos</param>
        /// <param name="nY">Y pos</param>
        /// <param name="nWidth">width</param>
        /// <param name="nHeight">height</param>
        /// <param name="ftFactorX">conversion factor - X</param>
        /// <param name="ftFactorY">conversion factor - Y</param>
        /// <param name="nScrollX">scroll x pos</param>
        /// <param name="nScrollY">scroll y pos</param>
        /// <returns>True, if it is outside, or a rectangular is empty</returns>
        public bool IsOutsideClipArea(RectangleF rcClip,
                                      float nX,
                                      float nY,
                                      float nWidth,
                                      float nHeight,
                                      float ftFactorX,
                                      float ftFactorY,
                                      int nScrollX,
                                      int nScrollY)
        {
            oLog.Log("clsGoBase::" + MethodBase.GetCurrentMethod().Name + "()");

            // An empty clip rectangle means no clipping, so nothing is culled.
            if (rcClip != (RectangleF)Rectangle.Empty)
            {
                // The left edge is position times factor plus scroll. For example, X 100 with
                // factor 0.5 and scroll -20 gives 30.
                RectangleF rc = new RectangleF(nX * ftFactorX + nScrollX,
                                               nY * ftFactorY + nScrollY,
                                               (nWidth * ftFactorX),
                                               (nHeight * ftFactorY));
                // IntersectsWith uses strict comparisons, so a rectangle that only touches the
                // clip edge counts as outside and is skipped.
                return (rcClip.IntersectsWith(rc) == false);
            }
            return false;
        }

        /// <summary>
        /// Before printing
        /// </summary>
        public virtual void BeforePrint()
        {
            // The real print count restarts at zero before each print run.
            oLog.Log("clsGoBase::" + MethodBase.GetCurrentMethod().Name + "()");
            // reset real print count
            _nRtPrtCount = 0;
        }

        /// <summary>
        /// After printing
        /// </summary>
        public virtual void AfterPrint()
        {
            oLog.Log("clsGoBase::" + MethodBase.GetCurrentMethod().Name + "()");

        }

        /// <summary>
        /// This method will be called after printing, only if this object has printed
        /// In advance, this can be called multipe time for multipe print pages
        /// </summary>
        /// <param name="bHasPrinted">True, if this object has printed ink to print page</param>
        public virtual void OnPrintAdvanced(bool bHasPrinted)
        {
            oLog.Log("clsGoBase::" + MethodBase.GetCurrentMethod().Name + "()");
        }


        /// <summary>
        /// Draw object with grapohic/clip area
        /// KEY: scaling & zooming factors must be applied for all objects on screen/printings
        /// </summary>
        /// <param name="gr">Grapohic object</param>
        /// <param name="rcClip">Clip area, performance improvement</param>
        /// <param name="ftStartX">Start x pos</param>
        /// <param name="ftStartY">Start Y pos</param>
        /// <param name="bIsPrinting">Is printing</param>
        /// <param name="ftCFactorX">Conversion factor - X</param>
        /// <param name="ftCFactorY">Conversion factor - Y</param>
        /// <param name="nScrollX">Scroll pos x</param>
        /// <param name="nScrollY">Scroll pos y</param>
        public virtual void Draw(Graphics gr,
                                 RectangleF rcClip,
                                 bool bIsPrinting,
                                 float ftStartX,
                                 float ftStartY,
                                 float ftCFactorX,
                                 float ftCFactorY,
                                 int nScrollX,
                                 int nScrollY)
        {
            // The base draws only the on-screen frame and handles, and draws nothing while
            // printing. Derived classes render their printed content themselves before calling
            // this.
            if (bIsPrinting)
                return;

            if ((bIsPrinting && (_bIsNonPrinting == true)) || (_bSkipDraw == true))
                return;

            // The clip test uses the start offset plus the object's own position.
            if (IsOutsideClipArea(rcClip, ftStartX + _ftX, ftStartY + _ftY, _ftWidth, _ftHeight, ftCFactorX, ftCFactorY, nScrollX, nScrollY) == true)
            {
                return;
            }
            if ((_bHasBorder == true) || (_bIsSelecting == true) || (_bIsFirstSelecting == true))
            {
                Color clr = _clrBorder;
                // A selected object gets a light gray frame instead of its border color.
                if (_bIsSelecting)
                {
                    clr = Color.LightGray;
                }

                // The pen width scales with the page scale. A border weight of 2.54 gives 0.1
                // times PageScale, which is 0.2 at a page scale of 2.
                Pen p = new Pen(clr, (_ftBorderWeight / 25.4f) * gr.PageScale);
                gr.DrawRectangle(p, ftStartX + _ftX, ftStartY + _ftY, _ftWidth, _ftHeight);
                p.Dispose();

                // Handles are drawn only on a selected object, in the frame's coordinates.
                if ((_bIsSelecting == true) || (_bIsFirstSelecting == true))
                    DrawHandles(gr, rcClip, bIsPrinting, ftStartX, ftStartY, ftCFactorX, ftCFactorY);
            }
        }

        /// <summary>
        /// This object has activated for current
        /// </summary>
        public virtual void OnActivated()
        {
        }

        /// <summary>
        /// Properties has changed, update graphic object !!!
        /// This method has been intergated into properties editor for performance purpose
        /// </summary>
        public virtual void OnPropertiesChanged()
        {
            // Every link in this chain must be non-null, so a document with a current page,
            // workspace, window and object draw surface must be open, otherwise this throws.
            // Invalidate only queues a repaint.
            clsSysMgr._cCurDocument.CurrentWorkingPage.CurrentWorkspace.CurrentDocumentWindow.CurrentPage.CurrentObjectDraw.Invalidate();
        }

        /// <summary>
        /// Current graphic object location has changed with mouse dragging
        /// conversion has been made: MUST BE CALLED FROM OBJECT DRAWING WINDOW ONLY
        /// </summary>
        public virtual void OnLocationUpdated()
        {
        }

        /// <summary>
        /// To string
        /// </summary>
        /// <returns>Coordination string</returns>
        public override string ToString()
        {
            // F with no precision uses the culture's default decimal digits; with two digits, 12.5
            // prints as 12.50.
            string sTmp = "clsGoBase({0:F},{1:F},{2:F},{3:F})";
            return (string.Format(sTmp, _ftX, _ftY, _ftWidth, _ftHeight));
        }

        /// <summary>
        /// Return coordination string
        /// </summary>
        /// <returns>Coordination string</returns>
        public string Coordinate()
        {
            // ToString is not used here, so this always returns the base format without a
            // derived-class prefix.
            oLog.Log("clsGoBase::" + MethodBase.GetCurrentMethod().Name + "()");

            string sTmp = "clsGoBase({0:F},{1:F},{2:F},{3:F})";
            return (string.Format(sTmp, _ftX, _ftY, _ftWidth, _ftHeight));
        }

        /// <summary>
        /// Hit detection
        /// Note: COORDINATES ARE IN 10mm-1, IE FACTOR=0.254F
        /// </summary>
        /// <param name="ptPos">Hit position</param>
        /// <param name="ftCFactorX">Conversion factor - X</param>
        /// <param name="ftCFactorY">Conversion factor - Y</param>
        /// <returns>Hit position</returns>
        public HandleHitPos IsMouseHover(PointF ptPos, float ftCFactorX, float ftCFactorY)
        {
            // Handles are tested before the body so a handle wins where both apply, including the
            // half of each handle square that lies outside the object. ptPos must be in the same
            // units as X and Y.
            oLog.Log("clsGoBase::" + MethodBase.GetCurrentMethod().Name + "()");

            HandleHitPos eHit = IsMouseHoverOnHandles(ptPos, ftCFactorX, ftCFactorY);

            if (eHit != HandleHitPos.None)
            {
                return eHit;
            }

            // Body edges are inclusive, so a point exactly on the outline counts as a body hit.
            if (ptPos.X >= _ftX && ptPos.X <= _ftX + _ftWidth &&
                ptPos.Y >= _ftY && ptPos.Y <= _ftY + _ftHeight)
            {
                return HandleHitPos.Body;
            }

            return HandleHitPos.None;
        }

        /// <summary>
        /// Hit detection for handles only
        /// Note: COORDINATES ARE IN 10mm-1, IE FACTOR=0.254F
        /// </summary>
        /// <param name="ptPos">Hit position</param>
        /// <param name="ftCFactorX">Conversion factor - X</param>
        /// <param name="ftCFactorY">Conversion factor - Y</param>
        /// <returns>Hit pos</returns>
        public HandleHitPos IsMouseHoverOnHandles(PointF ptPos, float ftCFactorX, float ftCFactorY)
        {
            oLog.Log("clsGoBase::" + MethodBase.GetCurrentMethod().Name + "()");

            float nX = _ftX;
            float nY = _ftY;
            float w = _ftWidth;
            float h = _ftHeight;
            PointF p = new PointF(ptPos.X, ptPos.Y);

            RectangleF r;
            float nHotSize = SIZEHANDLE_SIZE;
            // d is half the hot size, 1 unit with the current constant, so each square spans from
            // its point minus 1 to its point plus 1.
            float d = nHotSize / 2f;

            //LeftTop
            r = new RectangleF(nX - d, nY - d, nHotSize, nHotSize);
            // Corners are tested before edge midpoints. On objects smaller than the handle size
            // the squares overlap and the corner wins; for example, width 1 puts LeftTop over
            // x-1..x+1 and CenterTop over x-0.5..x+1.5. Contains includes a square's left and top
            // edges but not its right and bottom ones.
            if (r.Contains(p) == true)
            {
                return HandleHitPos.LeftTop;
            }

            //RightTop
            r = new RectangleF(nX + w - d, nY - d, nHotSize, nHotSize);
            if (r.Contains(p) == true)
            {
                return HandleHitPos.RightTop;
            }
            //LeftBottom
            r = new RectangleF(nX - d, nY + h - d, nHotSize, nHotSize);
            if (r.Contains(p) == true)
            {
                return HandleHitPos.LeftBottom;
            }
            //RightBottom
            r = new RectangleF(nX + w - d, nY + h - d, nHotSize, nHotSize);
            if (r.Contains(p) == true)
            {
                return HandleHitPos.RightBottom;
            }
            //CenterTop
            r = new RectangleF(nX + w / 2f - d, nY - d, nHotSize, nHotSize);
            if (r.Contains(p) == true)
            {
                return HandleHitPos.CenterTop;
            }
            //CenterBottom
            r = new RectangleF(nX + w / 2f - d, nY + h - d, nHotSize, nHotSize);
            if (r.Contains(p) == true)
            {
                return HandleHitPos.CenterBottom;
            }
            //LeftMiddle
            r = new RectangleF(nX - d, nY + h / 2f - d, nHotSize, nHotSize);
            if (r.Contains(p) == true)
            {
                return HandleHitPos.LeftMiddle;
            }
            //RightMiddle
            r = new RectangleF(nX + w - d, nY + h / 2f - d, nHotSize, nHotSize);
            if (r.Contains(p) == true)
            {
                return HandleHitPos.RightMiddle;
            }

            return HandleHitPos.None;
        }

        /// <summary>
        /// Draw handles, MUST SUPPLY DE-TRANSLATED AND NON-SCALED GRAPHIC OBJECT!!!
        /// </summary>
        /// <param name="gr">Drawing graphic window</param>
        /// <param name="rcClip">Clip area</param>
        /// <param name="IsPrinting">Is printing or not</param>
        /// <param name="ftLeft">Left position</param>
        /// <param name="ftTop">Top position</param>
        /// <param name="ftCFactorX">Conversion factor - X</param>
        /// <param name="ftCFactorY">Conversion factor - Y</param>
        public virtual void DrawHandles_XXX(Graphics gr,
                                        Rectangle rcClip,
                                        bool IsPrinting,
                                        float ftLeft,
                                        float ftTop,
                                        float ftCFactorX,
                                        float ftCFactorY)
        {
            // Positions are scaled by the factors and truncated to whole pixels, including the
            // current transform offset.
            oLog.Log("clsGoBase::" + MethodBase.GetCurrentMethod().Name + "()");

            int x = (int)((ftLeft + _ftX) * ftCFactorX);
            int y = (int)((ftTop + _ftY) * ftCFactorY);
            int w = (int)(_ftWidth * ftCFactorX);
            int h = (int)(_ftHeight * ftCFactorY);

            x += (int)(gr.Transform.OffsetX * ftCFactorX);
            y += (int)(gr.Transform.OffsetY * ftCFactorY);

            // Save and Restore bracket the reset of transform, unit and page scale, so the
            // caller's graphics state is unchanged once the handles are drawn.
            GraphicsState gs = gr.Save();

            gr.ResetTransform();
            gr.PageUnit = GraphicsUnit.Pixel;   //!!!
            gr.PageScale = 1f;
            Brush brClr = Brushes.DarkGreen;
            if (_bIsFirstSelecting)
            {
                brClr = Brushes.LightGreen;
            }

            DrawAHandle(gr, x, y, brClr);
            DrawAHandle(gr, x + w, y, brClr);
            DrawAHandle(gr, x, y + h, brClr);
            DrawAHandle(gr, x + w, y + h, brClr);
            DrawAHandle(gr, x + w / 2, y, brClr);
            DrawAHandle(gr, x + w / 2, y + h, brClr);
            DrawAHandle(gr, x, y + h / 2, brClr);
            DrawAHandle(gr, x + w, y + h / 2, brClr);

            gr.Restore(gs);
        }

        /// <summary>
        /// Draw handles, MUST SUPPLY DE-TRANSLATED AND NON-SCALED GRAPHIC OBJECT!!!
        /// </summary>
        /// <param name="gr">Drawing graphic window</param>
        /// <param name="rcClip">Clip area</param>
        /// <param name="IsPrinting">Is printing or not</param>
        /// <param name="ftLeft">Left position</param>
        /// <param name="ftTop">Top position</param>
        /// <param name="ftCFactorX">Conversion factor - X</param>
        /// <param name="ftCFactorY">Conversion factor - Y</param>
        public virtual void DrawHandles(Graphics gr,
                                        RectangleF rcClip,
                                        bool IsPrinting,
                                        float ftLeft,
                                        float ftTop,
                                        float ftCFactorX,
                                        float ftCFactorY)
        {
            // Handles are drawn in the caller's current coordinate space, at the four corners and
            // four edge midpoints in the same order as the hit test, so they scale together with
            // the object.
            oLog.Log("clsGoBase::" + MethodBase.GetCurrentMethod().Name + "()");

            float x = ftLeft + _ftX;
            float y = ftTop + _ftY;
            float w = _ftWidth;
            float h = _ftHeight;
            Brush br = null;
            // The first-selected object gets a lighter blue so it stands out from the other
            // selected objects.
            if (_bIsFirstSelecting)
            {
                br = new SolidBrush(Color.FromArgb(0, 180, 255));
            }
            else
            {
                br = new SolidBrush(Color.FromArgb(0, 105, 165));
            }
            
            DrawAHandle(gr, x, y, br);
            DrawAHandle(gr, x + w, y, br);
            DrawAHandle(gr, x, y + h, br);
            DrawAHandle(gr, x + w, y + h, br);
            DrawAHandle(gr, x + w / 2f, y, br);
            DrawAHandle(gr, x + w / 2f, y + h, br);
            DrawAHandle(gr, x, y + h / 2f, br);
            DrawAHandle(gr, x + w, y + h / 2f, br);

            if (br != null)
            {
                // The brush is created on each call and disposed here; DrawAHandle only borrows
                // it.
                br.Dispose();
            }
        }

        /// <summary>
        /// Draw handle, used by objectdrawwindow::drawhandles/DrawHandles_3D()
        /// MUST SUPPLY DE-TRANSLATED AND NON-SCALED GRAPHIC OBJECT!!!
        /// </summary>
        /// <param name="gr">Graphic object</param>
        /// <param name="x">x pos</param>
        /// <param name="y">y pos</param>
        /// <param name="brFillColor">Fill color</param>
        public void DrawAHandle(Graphics gr, float x, float y, Brush brFillColor)
        {
            // This draws a SIZEHANDLE_SIZE square centred on (x, y) in the graphics' current
            // units: fill first, then a black outline over it. The caller keeps ownership of the
            // brush.
            oLog.Log("clsGoBase::" + MethodBase.GetCurrentMethod().Name + "()");

            // The width 0.3 is in the current page units, so the outline thickness follows the
            // same scaling as the handle.
            Pen p = new Pen(Color.Black, 0.3f);
            float d = SIZEHANDLE_SIZE;
            
            gr.FillRectangle(brFillColor, x - d / 2f, y - d / 2f, d, d);
            gr.DrawRectangle(p, x - d / 2f, y - d / 2f, d, d);

            p.Dispose();
        }

        /// <summary>
        /// Save graphic object to e-most file
        /// Derived class must implement and call clsGoBase::SaveToXml() first
        /// </summary>
        /// <param name="xwr">XmlWriter</param>
        /// <param name="bIsTemplateMode">True, if saving for template mode</param>
        public virtual void SaveToXml(XmlWriter xwr, bool bIsTemplateMode)
        {
            // This writes attributes only, so the caller must have opened its element and not yet
            // written any child content. Derived classes write their start element, call this,
            // then add their own attributes.
            oLog.Log("clsGoBase::" + MethodBase.GetCurrentMethod().Name + "()");
            bool bIsTmplated = _bIsTemplated;

            //it must be set to true if saving from template editor
            if (bIsTemplateMode)
            {
                // Only the written value is forced to true; the object's own flag stays unchanged.
                bIsTmplated = true;
            }

            // Each attribute written here has a matching read in LoadFromXml; a new attribute
            // needs both.
            xwr.WriteAttributeString("X", _ftX.ToString());
            xwr.WriteAttributeString("Y", _ftY.ToString());
            xwr.WriteAttributeString("Width", _ftWidth.ToString());
            xwr.WriteAttributeString("Height", _ftHeight.ToString());
            xwr.WriteAttributeString("HasBorder", _bHasBorder.ToString());
            // Colors are stored as one ARGB integer, so alpha survives a round trip.
            xwr.WriteAttributeString("BorderColor", _clrBorder.ToArgb().ToString());
            xwr.WriteAttributeString("BorderWeight", _ftBorderWeight.ToString());
            xwr.WriteAttributeString("IsNonPrinting", _bIsNonPrinting.ToString());
            xwr.WriteAttributeString("IsLocLocked", _bIsLocLocked.ToString());
            xwr.WriteAttributeString("IsOverlay", _bIsOverlay.ToString());
            xwr.WriteAttributeString("IsBackground", _bIsBackground.ToString());
            // Width and height share one attribute separated by a comma, and LoadFromXml splits on
            // that comma.
            xwr.WriteAttributeString("MinSize", _szMinSize.Width.ToString() + "," + _szMinSize.Height.ToString());
            xwr.WriteAttributeString("IsTemplated", bIsTmplated.ToString());
            xwr.WriteAttributeString("AllowRotate", _bAllowRotate.ToString());
            xwr.WriteAttributeString("RotateAngle", _nRotateAngle.ToString());
            xwr.WriteAttributeString("EopFieldName", _sEopFieldName);
            xwr.WriteAttributeString("EopFieldFormat", _sEopFieldFormat);
            xwr.WriteAttributeString("SpeicalFieldString", _sSpeicalFieldString);
        }

        /// <summary>
        /// Load from xml file
        /// Derived class must implement and call clsGoBase::LoadFromXml() first
        /// </summary>
        /// <param name="xrd">XmlReader</param>
        public virtual void LoadFromXml(XmlReader xrd)
        {
            // This reads attributes of the element the reader is positioned on. Missing numeric
            // attributes become 0, because Convert of a null string returns 0. Missing booleans
            // become false, because only the exact text True counts. Text that does not parse
            // throws FormatException.
            oLog.Log("clsGoBase::" + MethodBase.GetCurrentMethod().Name + "()");

            _ftX = Convert.ToSingle(xrd.GetAttribute("X"));
            _ftY = Convert.ToSingle(xrd.GetAttribute("Y"));
            _ftWidth = Convert.ToSingle(xrd.GetAttribute("Width"));
            _ftHeight = Convert.ToSingle(xrd.GetAttribute("Height"));
            _bHasBorder = (xrd.GetAttribute("HasBorder") == "True");
            // A missing BorderColor gives ARGB 0, a fully transparent color.
            _clrBorder = Color.FromArgb(Convert.ToInt32(xrd.GetAttribute("BorderColor")));
            _ftBorderWeight = Convert.ToSingle(xrd.GetAttribute("BorderWeight"));
            _bIsNonPrinting = (xrd.GetAttribute("IsNonPrinting") == "True");
            _bIsLocLocked = (xrd.GetAttribute("IsLocLocked") == "True");
            _bIsOverlay = (xrd.GetAttribute("IsOverlay") == "True");
            _bIsBackground = (xrd.GetAttribute("IsBackground") == "True");

            _bAllowRotate = (xrd.GetAttribute("AllowRotate") == "True");
            _nRotateAngle = Convert.ToInt32(xrd.GetAttribute("RotateAngle"));

            // String attributes are kept as read, so a missing one stays null.
            _sEopFieldName = xrd.GetAttribute("EopFieldName");
            _sEopFieldFormat = xrd.GetAttribute("EopFieldFormat");
            _sSpeicalFieldString = xrd.GetAttribute("SpeicalFieldString");

            // MinSize must be present. A null attribute makes Split throw, and a value without a
            // comma fails on the second index.
            string sMinSize = xrd.GetAttribute("MinSize");
            string[] sTmp = sMinSize.Split(new char[] { ',' });
            _szMinSize = new SizeF(Convert.ToSingle(sTmp[0]), Convert.ToSingle(sTmp[1]));
            // IsTemplated comes from the file, so an object saved in template mode loads as
            // templated.
            _bIsTemplated = (xrd.GetAttribute("IsTemplated") == "True");
        }

        /// <summary>
        /// Set/remember last drawed area
        /// </summary>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        public void SetLastDrawArea(float x, float y, float width, float height)
        {
            oLog.Log("clsGoBase::" + MethodBase.GetCurrentMethod().Name + "()");

            // The fields are set one by one on the stored struct itself, so the remembered
            // rectangle changes in place.
            _rcLastDrawArea.X = x;
            _rcLastDrawArea.Y = y;
            _rcLastDrawArea.Width = width;
            _rcLastDrawArea.Height = height;
        }
        #endregion

    }
}
