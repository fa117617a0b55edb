/*
 * Draws an overlay shape, either an ellipse or a rectangle, as a light gray dotted outline; the
 * rectangle is filled white first, and then the base class draws on top. The overlay is hidden
 * when its workspace's associated page does not print workspace boundaries, and in print output
 * when it is marked non-printing. The four-argument constructor marks it as an overlay with a
 * locked location. The overlay type is the only state this class adds to what CopyTo and the base
 * XML methods carry.
 */
using System;
using System.Drawing;
using System.Xml;

namespace DigiPrint3
{
    public class clsGoOverlay : clsGoBase
    {
        private const String MODULE_NAME = "clsGoOverlay";

        protected OverlayType _eType;
        public OverlayType OverlayType
        {
            get { return _eType; }
            set { _eType = value; }
        }

        public override string ToString()
        {
            return "clsGoOverlay: " + base.ToString();
        }

        // Constructor
        public clsGoOverlay()
        {
            Mellatec.Routines.oLog.Log("clsGoOverlay::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
        }

        /// <summary>
        /// Width and height both take the diameter, so a new overlay starts as a circle or a
        /// square.
        /// </summary>
        public clsGoOverlay(float x, float y, float diameter, OverlayType eType) : base(x, y, diameter, diameter)
		{
            Mellatec.Routines.oLog.Log("clsGoOverlay::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            _bIsOverlay = true;
            _bIsLocLocked = true;
            _eType = eType;
		}

        public override clsGoBase Clone()
        {
            Mellatec.Routines.oLog.Log("clsGoOverlay::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            // _eType is copied here because it is this class's own field.
            clsGoOverlay cRtn = new clsGoOverlay();
            CopyTo(cRtn);
            cRtn._eType = _eType;

            return cRtn;
        }

        public override void Draw(Graphics gr, RectangleF rcClip, bool bIsPrinting, float ftStartX, float ftStartY, float ftCFactorX, float ftCFactorY, int nScrollX, int nScrollY)
        {
            Mellatec.Routines.oLog.Log("clsGoOverlay::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            // Nothing is drawn when skipped, or when printing an object marked non-printing.
            if ((bIsPrinting && _bIsNonPrinting) || _bSkipDraw) return;

            // if it is actually not in the visible region, return
            if (IsOutsideClipArea(rcClip, ftStartX + _ftX, ftStartY + _ftY, _ftWidth, _ftHeight, ftCFactorX, ftCFactorY, nScrollX, nScrollY)) return;

            // skip drawing overlay if associated workspace don't print border
            if (_cPrtDpWorkspace.AssoicatePrintDpPage != null && !_cPrtDpWorkspace.AssoicatePrintDpPage.PrintWorkspaceBoundary) return;

            // calculate where to paint at
            float ftLeft = ftStartX + _ftX;
            float ftTop = ftStartY + _ftY;
            float ftWidth = _ftWidth;
            float ftHeight = _ftHeight;

            Color color = Color.FromArgb(192, 192, 192);

            float ftWidth1 = 3f;
            // Pen width scales with the page: 3 * 5 / 25.4 is about 0.59, times PageScale, so at
            // scale 2 the dots are about 1.18 wide.
            Pen pen = new Pen(color, ftWidth1 * 5 / 25.4f * gr.PageScale);
            SolidBrush solidBrush = new SolidBrush(Color.White);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            if (_eType == OverlayType.Ellipse)
            {
                gr.DrawEllipse(pen, ftLeft, ftTop, ftWidth, ftHeight);
            }
            else
            {
                // The white fill goes down before the outline so the dots stay visible over it;
                // ellipses get no fill.
                gr.FillRectangle(solidBrush, ftLeft, ftTop, ftWidth, ftHeight);
                gr.DrawRectangle(pen, ftLeft, ftTop, ftWidth, ftHeight);
            }

            solidBrush.Dispose();
            pen.Dispose();

            // draw the SHAPE
            base.Draw(gr, rcClip, bIsPrinting, ftStartX, ftStartY, ftCFactorX, ftCFactorY, nScrollX, nScrollY);
        }

        public override void OnActivated()
        {
            Mellatec.Routines.oLog.Log("clsGoOverlay::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            // Both overlay types open the ellipse property window.
            uctPropWndEllipse ctlProp = new uctPropWndEllipse();
            ctlProp.SetGraphicObject(this);
            clsSysMgr._frmBase._uctProperty.SetCurrentProperty(ctlProp, this);
            ctlProp.OnActivated();
        }

        public override void OnPropertiesChanged()
        {
            Mellatec.Routines.oLog.Log("clsGoOverlay::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            base.OnPropertiesChanged();
        }

        /// <summary>
        /// Moving an overlay does not notify the property window, unlike clsGoSubreport.
        /// </summary>
        public override void OnLocationUpdated()
        {
            Mellatec.Routines.oLog.Log("clsGoOverlay::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
        }

        public override void SaveToXml(XmlWriter xwr, bool bIsTemplateMode)
        {
            Mellatec.Routines.oLog.Log("clsGoOverlay::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            // The base attributes are written before OverlayType, inside the same element.
            xwr.WriteStartElement(MODULE_NAME);

            base.SaveToXml(xwr, bIsTemplateMode);

            xwr.WriteAttributeString("OverlayType", _eType.ToString());

            xwr.WriteEndElement();
        }

        public override void LoadFromXml(XmlReader xrd)
        {
            Mellatec.Routines.oLog.Log("clsGoOverlay::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            base.LoadFromXml(xrd);

            String sType = xrd.GetAttribute("OverlayType");
            // Enum ToString gives the member name, so only the exact, case-sensitive names written
            // by SaveToXml are accepted; a missing attribute is null and throws as unknown.
            if (sType == OverlayType.Ellipse.ToString())
                _eType = OverlayType.Ellipse;
            else if (sType == OverlayType.Rectangle.ToString())
                _eType = OverlayType.Rectangle;
            else
                throw new System.ApplicationException("Unknown OverlayType");
        }
    }
}
