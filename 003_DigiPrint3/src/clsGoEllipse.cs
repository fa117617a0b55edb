using System;
using System.Reflection;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using XPExplorerBar;
using Mellatec.Routines;

namespace DigiPrint3
{
    /// <summary>
    /// Ellipse objects class
    /// </summary>
    public class clsGoEllipse : clsGoBase
    {
        #region <<< Member and fields variable >>>

        /// <summary>
        /// This is also the XML element name written by SaveToXml, so renaming it changes the saved
        /// file format.
        /// </summary>
        private readonly string MODULE_NAME = "clsGoEllipse";

        /// <summary> Line color member variable </summary>
        protected Color _clrLine;
        /// <summary> Weight member variable </summary>
        protected float _ftWeight;

        /// <summary> Draw outline member variable </summary>
        protected bool _bIsDrawOutline;
        /// <summary> Filled member variable </summary>
        protected bool _bIsFill;
        /// <summary> Fill color member variable </summary>
        protected Color _clrFill;

        /// <summary>Keep the aspect of width and height, so it will become a circle</summary>
        protected bool _bIsKeepAspect;

        #endregion

        #region <<< Public members variable >>>

        /// <summary>Line color</summary>
        public Color LineColor
        {
            get { return _clrLine; }
            set { _clrLine = value; }
        }
        /// <summary>Fill color</summary>
        public Color FillColor
        {
            get { return _clrFill; }
            set { _clrFill = value; }
        }

        /// <summary>Line weight</summary>
        public float LineWeight
        {
            get { return _ftWeight; }
            set { _ftWeight = value; }
        }

        /// <summary>Is draw outline</summary>
        public bool IsDrawOutline
        {
            get { return _bIsDrawOutline; }
            set { _bIsDrawOutline = value; }
        }

        /// <summary>Is filled?</summary>
        public bool IsFill
        {
            get { return _bIsFill; }
            set { _bIsFill = value; }
        }

        /// <summary>
        /// 1. If True then keep the aspect for both width and hight, so it becomes a circle!
        /// 2. If it is True, then the width/height properties are shared, i.e. width/height have got the same value
        /// </summary>
        public bool IsKeepAspect
        {
            get
            {
                return _bIsKeepAspect;
            }
            set
            {
                // Setting this leaves the stored width and height as they are; Draw uses the
                // smaller of the two for both.
                _bIsKeepAspect = value;
            }
        }
        #endregion

        #region <<< Methods >>>
        /// <summary>
        /// To string
        /// </summary>
        /// <returns>To string</returns>
        public override string ToString()
        {
            return "clsGoEllipse: " + base.ToString();
        }
        /// <summary>
        /// User defined default constrcutor
        /// </summary>
        public clsGoEllipse()
        {
            // Every field is left at its default; Clone fills it through CopyTo and its own
            // assignments.
            oLog.Log("clsGoEllipse::" + MethodBase.GetCurrentMethod().Name + "()");
        }

        /// <summary>
        /// User defined constructor
        /// </summary>
        /// <param name="x">Left pos</param>
        /// <param name="y">Top pos</param>
        /// <param name="width">Width</param>
        /// <param name="height">Height</param>
        /// <param name="clrLine">Line color</param>
        /// <param name="clrFill">Fill color</param>
        /// <param name="bIsDrawOutline">Is draw outline</param>
        /// <param name="bIsFill">Is filled</param>
        /// <param name="ftWeight">Line weight</param>
        public clsGoEllipse(float x,
                            float y,
                            float width,
                            float height,
                            Color clrLine,
                            Color clrFill,
                            bool  bIsDrawOutline,
                            bool  bIsFill,
                            float ftWeight)
            : base(x, y, width, height)
        {
            // Ellipses allow rotation, and the minimum size is raised to 5 by 5, replacing the 3
            // by 3 set by the base constructor. Keep aspect starts off.
            oLog.Log("clsGoEllipse::" + MethodBase.GetCurrentMethod().Name + "()");

            _clrLine = clrLine;
            _ftWeight = ftWeight;
            _clrFill = clrFill;
            _bIsDrawOutline = bIsDrawOutline;
            _bIsFill = bIsFill;

            _bAllowRotate = true;

            MinimumSize = new SizeF(5f, 5f);
        }

        /// <summary>
        /// Implement clone of this object
        /// </summary>
        /// <returns>A new cloned graphic object</returns>
        public override clsGoBase Clone()
        {
            oLog.Log("clsGoEllipse::" + MethodBase.GetCurrentMethod().Name + "()");

            clsGoEllipse cEllipse = new clsGoEllipse();

            //copy base properties
            CopyTo(cEllipse);

            //copy it self
            cEllipse._clrLine = _clrLine;
            // CopyTo has already copied the base state; only the ellipse's own fields remain.
            cEllipse._ftWeight = _ftWeight;
            cEllipse._bIsDrawOutline = _bIsDrawOutline;
            cEllipse._bIsFill = _bIsFill;
            cEllipse._clrFill = _clrFill;
            cEllipse._bIsKeepAspect = _bIsKeepAspect;
            
            return cEllipse;
        }


        /// <summary>
        /// Draw itself
        /// </summary>
        /// <param name="gr">Grapohic object</param>
        /// <param name="rcClip">Clip area, performance improvement</param>
        /// <param name="bIsPrinting">Is printing</param>
        /// <param name="ftStartX">Start x pos</param>
        /// <param name="ftStartY">Start Y pos</param>
        /// <param name="ftCFactorX">Conversion factor - X</param>
        /// <param name="ftCFactorY">Conversion factor - Y</param>
        /// <param name="nScrollX">Scroll pos x</param>
        /// <param name="nScrollY">Scroll pos y</param>
        public override void Draw(Graphics gr,
                                  RectangleF rcClip,
                                  bool bIsPrinting,
                                  float ftStartX,
                                  float ftStartY,
                                  float ftCFactorX,
                                  float ftCFactorY,
                                  int nScrollX,
                                  int nScrollY)
        {
            // Unlike the base, this draws while printing. It skips only non-printing objects and
            // those marked to skip draw.
            if ((bIsPrinting && (_bIsNonPrinting == true)) || (_bSkipDraw == true))
                return;

            if (IsOutsideClipArea(rcClip, ftStartX + _ftX, ftStartY + _ftY, _ftWidth, _ftHeight, ftCFactorX, ftCFactorY, nScrollX, nScrollY) == true)
            {
                return;
            }

            // The Transform getter returns a copy, so m keeps the caller's matrix for restoring
            // below and m2 can be rotated freely.
            Matrix m = gr.Transform;

            float x = ftStartX + _ftX;
            float y = ftStartY + _ftY;
            float w = _ftWidth;
            float h = _ftHeight;
            // Keep aspect draws a circle from the smaller side, anchored at the top-left. For
            // example, 40 by 25 becomes 25 by 25 at the same x and y, and the stored size is
            // untouched.
            if (_bIsKeepAspect == true)
            {
                float aspect = Math.Min(w, h);
                w = aspect;
                h = aspect;
            }
            Matrix m2 = gr.Transform;

            
            // Rotation is about the centre of the box actually drawn, so an aspect-reduced circle
            // turns about its own centre.
            m2.RotateAt((float)RotateAngle, new PointF(x + w / 2f, y + h / 2f));
            gr.Transform = m2;

            // A line weight of 1 gives a pen of about 0.197 times PageScale.
            Pen pen = new Pen(_clrLine, (_ftWeight * 5f / 25.4f) * gr.PageScale);
            
            //fill the ellipse
            if (_bIsFill == true)
            {
                // The fill comes before the outline so the outline stays on top.
                SolidBrush br = new SolidBrush(_clrFill);
                gr.FillEllipse(br, x, y, w, h);
                br.Dispose();
            }

            //draw outline
            if (_bIsDrawOutline == true)
            {
                gr.DrawEllipse(pen, x, y, w, h);
            }

            pen.Dispose();

            // The matrix is restored before calling the base, so the frame and handles are drawn
            // unrotated with the full stored width and height.
            gr.Transform = m;               //restore matrix

            //draw hanles...
            base.Draw(gr, rcClip, bIsPrinting, ftStartX, ftStartY, ftCFactorX, ftCFactorY, nScrollX, nScrollY);
        }

        /// <summary>
        /// This object has selected for edit
        /// </summary>
        public override void OnActivated()
        {
            oLog.Log("clsGoEllipse::" + MethodBase.GetCurrentMethod().Name + "()");

            //focus to our instance
            uctPropWndEllipse uctPropWnd = new uctPropWndEllipse();
            // A new property panel is created on each activation and bound to this object before
            // it is handed to the property window.
            uctPropWnd.SetGraphicObject(this);
            clsSysMgr._frmBase._uctProperty.SetCurrentProperty(uctPropWnd, this);
            uctPropWnd.OnActivated();
        }

        /// <summary>
        /// Properties has changed, update graphic object !!!
        /// </summary>
        public override void OnPropertiesChanged()
        {
            oLog.Log("clsGoEllipse::" + MethodBase.GetCurrentMethod().Name + "()");

            // This adds only logging; the repaint comes from the base.
            base.OnPropertiesChanged();
        }

        /// <summary>
        /// Current graphic object location has changed with mouse dragging
        /// It will update properties window, if visible, TO SAVE TIME IF INVISIBLE
        /// </summary>
        public override void OnLocationUpdated()
        {
            oLog.Log("clsGoEllipse::" + MethodBase.GetCurrentMethod().Name + "()");

            // The panel is refreshed only when the shown property window belongs to this object;
            // GetCurrentPropertyWindow must not return null here.
            if (clsSysMgr._frmBase._uctProperty.GetCurrentPropertyWindow().BelongGraphicObject == this)
            {
                clsSysMgr._frmBase._uctProperty.GetCurrentPropertyWindow().GraphicObjectLocationUpdated();
            }
        }

        /// <summary>
        /// Save graphic object to e-most file
        /// </summary>
        public override void SaveToXml(XmlWriter xwr, bool bIsTemplateMode)
        {
            oLog.Log("clsGoEllipse::" + MethodBase.GetCurrentMethod().Name + "()");
            // The element is opened before the base writes its attributes. Every attribute must be
            // written before WriteEndElement closes it.
            xwr.WriteStartElement(MODULE_NAME);

            base.SaveToXml(xwr, bIsTemplateMode);

            xwr.WriteAttributeString("LineColor", _clrLine.ToArgb().ToString());
            xwr.WriteAttributeString("LineWeight", _ftWeight.ToString());
            xwr.WriteAttributeString("IsDrawOutline", _bIsDrawOutline.ToString());
            xwr.WriteAttributeString("IsFill", _bIsFill.ToString());
            xwr.WriteAttributeString("FillColor", _clrFill.ToArgb().ToString());
            xwr.WriteAttributeString("IsKeepAspect", _bIsKeepAspect.ToString());
            
            xwr.WriteEndElement();
        }

        /// <summary>
        /// Load from xml file
        /// </summary>
        public override void LoadFromXml(XmlReader xrd)
        {
            oLog.Log("clsGoEllipse::" + MethodBase.GetCurrentMethod().Name + "()");

            // Base attributes are read first from the same element, matching the save order.
            // Missing colors here load as ARGB 0, fully transparent, and a missing IsKeepAspect
            // loads as false.
            base.LoadFromXml(xrd);

            //User defined attribute(s)
            _clrLine = Color.FromArgb(Convert.ToInt32(xrd.GetAttribute("LineColor")));
            _ftWeight = Convert.ToSingle(xrd.GetAttribute("LineWeight"));
            _bIsDrawOutline = (xrd.GetAttribute("IsDrawOutline") == "True");
            _bIsFill = (xrd.GetAttribute("IsFill") == "True");
            _clrFill = Color.FromArgb(Convert.ToInt32(xrd.GetAttribute("FillColor")));
            _bIsKeepAspect = (xrd.GetAttribute("IsKeepAspect") == "True");
        }

        #endregion
    }
}
