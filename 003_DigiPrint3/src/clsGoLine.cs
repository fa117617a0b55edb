/*
 * Draws one straight line along an edge or a diagonal of a clsGoBase bounding box. Three fields
 * hold the line's colour, weight and alignment. The full constructor, Clone, SaveToXml and
 * LoadFromXml each set or carry all three, and Draw picks the endpoints from the alignment before
 * handing over to the base Draw. Activation builds a new line property window for this object, and
 * location changes are passed on only when the current property window belongs to this object.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;

using Mellatec.Routines;

namespace DigiPrint3
{
    public class clsGoLine : clsGoBase
    {
        // Class private variables
        private const string MODULE_NAME = "clsGoLine";
        /// <summary>
        /// Saved as a single ARGB integer, so the alpha channel is kept across save and load.
        /// </summary>
        protected System.Drawing.Color _clrLine;
        /// <summary>
        /// Not a pen width directly: Draw multiplies it by 5/25.4 and the graphics page scale.
        /// </summary>
        protected float _ftWeight;
        protected LineAlign _eLineAlign;

        // Class properties        
        public System.Drawing.Color LineColor
        {
            get { return _clrLine; }
            set { _clrLine = value; }
        }

        public float LineWeight
        {
            get { return _ftWeight; }
            set { _ftWeight = value; }
        }

        public LineAlign LineAlign
        {
            get { return _eLineAlign; }
            set { _eLineAlign = value; }
        }

        // Class public methods
        public override string ToString()
        {
            return "clsGoLine: " + base.ToString();
        }

        /// <summary>
        /// Sets neither the rotation flag nor the minimum size; Clone uses it and then fills the
        /// base state through CopyTo.
        /// </summary>
        public clsGoLine() : base()
        {
            oLog.Log("clsGoLine::" + MethodBase.GetCurrentMethod().Name + "()");
        }

        public clsGoLine(float x, float y, float width, float height, System.Drawing.Color clrLine, float ftWeight, LineAlign eLineAlign)
            : base(x, y, width, height)
        {
            oLog.Log("clsGoLine::" + MethodBase.GetCurrentMethod().Name + "()");
            _clrLine = clrLine;
            _ftWeight = ftWeight;
            _eLineAlign = eLineAlign;
            // Only line objects built with this constructor get rotation switched off and a 5 by 5
            // minimum size.
            base._bAllowRotate = false;
            base.MinimumSize = new SizeF(5, 5);
        }

        public override clsGoBase Clone()
        {
            oLog.Log("clsGoLine::" + MethodBase.GetCurrentMethod().Name + "()");
            clsGoLine goLine = new clsGoLine();
            // CopyTo fills the shared base state first, and the three line fields are copied by
            // hand after it.
            this.CopyTo(goLine);
            goLine._clrLine = this._clrLine;
            goLine._ftWeight = this._ftWeight;
            goLine._eLineAlign = this._eLineAlign;
            return goLine;
        }

        public override void Draw(System.Drawing.Graphics gr, System.Drawing.RectangleF rcClip, bool bIsPrinting,
            float ftStartX, float ftStartY, float ftCFactorX, float ftCFactorY, int nScrollX, int nScrollY)
        {
            // Non-printing lines are left out only on output to the printer, so they still show on
            // screen.
            if (bIsPrinting == true && base._bIsNonPrinting == true)
                return;

            if (base._bSkipDraw == true)
                return;

            // The clip test uses the whole bounding box offset by the start point, not just the
            // line's two endpoints.
            if (IsOutsideClipArea(rcClip, ftStartX + _ftX, ftStartY + _ftY,
                _ftWidth, _ftHeight, ftCFactorX, ftCFactorY, nScrollX, nScrollY) == true)
                return;

            float ftX1 = ftStartX + _ftX;
            float ftY1 = ftStartY + _ftY;
            float ftW = _ftWidth;
            float ftH = _ftHeight;

            // Example: weight 2 with PageScale 1 gives a pen width of 2 * 5 / 25.4, about 0.39.
            System.Drawing.Pen drLine = new Pen(_clrLine, _ftWeight * 5f / 25.4f * gr.PageScale);

            // Example with start (0,0), x=10, y=20, w=30, h=40: ObliqueUp runs from (10,60) to
            // (40,20), and ObliqueDown runs from (10,20) to (40,60). Any other value draws no
            // line, but base.Draw still runs.
            switch (_eLineAlign)
            {
                case LineAlign.Left:
                    gr.DrawLine(drLine, ftX1, ftY1, ftX1, ftY1 + ftH);
                    break;
                case LineAlign.Top:
                    gr.DrawLine(drLine, ftX1, ftY1, ftX1 + ftW, ftY1);
                    break;
                case LineAlign.Right:
                    gr.DrawLine(drLine, ftX1 + ftW, ftY1, ftX1 + ftW, ftY1 + ftH);
                    break;
                case LineAlign.Bottom:
                    gr.DrawLine(drLine, ftX1, ftY1 + ftH, ftX1 + ftW, ftY1 + ftH);
                    break;
                case LineAlign.ObliqueUp:
                    gr.DrawLine(drLine, ftX1, ftY1 + ftH, ftX1 + ftW, ftY1);
                    break;
                case LineAlign.ObliqueDown:
                    gr.DrawLine(drLine, ftX1, ftY1, ftX1 + ftW, ftY1 + ftH);
                    break;
            }
            // The base Draw runs after the line, so anything it paints lands on top of it.
            drLine.Dispose();
            base.Draw(gr, rcClip, bIsPrinting, ftStartX, ftStartY, ftCFactorX, ftCFactorY, nScrollX, nScrollY);
        }  // End of Draw()

        public override void OnActivated()
        {
            oLog.Log("clsGoLine::" + MethodBase.GetCurrentMethod().Name + "()");
            uctPropWndLine uctPropLine = new uctPropWndLine();
            uctPropLine.SetGraphicObject(this);
            // The window is tied to this object before it is installed as the current property
            // window, and only after that does it get its own OnActivated call.
            clsSysMgr._frmBase._uctProperty.SetCurrentProperty(uctPropLine, this);
            uctPropLine.OnActivated();
        } // End of OnActivated()

        public override void OnPropertiesChanged()
        {
            oLog.Log("clsGoLine::" + MethodBase.GetCurrentMethod().Name + "()");
            base.OnPropertiesChanged();
        } // End of OnPropertiesChanged()

        public override void OnLocationUpdated()
        {
            oLog.Log("clsGoLine::" + MethodBase.GetCurrentMethod().Name + "()");
            // Other objects' property windows are left alone when this line moves.
            if (clsSysMgr._frmBase._uctProperty.GetCurrentPropertyWindow().BelongGraphicObject == this)
                clsSysMgr._frmBase._uctProperty.GetCurrentPropertyWindow().GraphicObjectLocationUpdated();
        } // End of OnLocationUpdated()

        public override void SaveToXml(XmlWriter xwr, bool bIsTemplateMode)
        {
            oLog.Log("clsGoLine::" + MethodBase.GetCurrentMethod().Name + "()");
            // Base attributes are written inside this element first, followed by the three line
            // attributes under the names LoadFromXml reads.
            xwr.WriteStartElement(MODULE_NAME);
            base.SaveToXml(xwr, bIsTemplateMode);
            xwr.WriteAttributeString("LineColor", _clrLine.ToArgb().ToString());
            xwr.WriteAttributeString("LineWeight", _ftWeight.ToString());
            xwr.WriteAttributeString("LineAlign", _eLineAlign.ToString());
            xwr.WriteEndElement();
        }  // End of SaveToXml()

        public override void LoadFromXml(XmlReader xrd)
        {
            oLog.Log("clsGoLine::" + MethodBase.GetCurrentMethod().Name + "()");
            base.LoadFromXml(xrd);
            // A missing attribute makes Convert return 0, which gives a transparent colour, and a
            // weight of 0 in the next line.
            _clrLine = Color.FromArgb(Convert.ToInt32(xrd.GetAttribute("LineColor")));
            _ftWeight = Convert.ToSingle(xrd.GetAttribute("LineWeight"));
            string cAlign = xrd.GetAttribute("LineAlign");
            // A value matching no member leaves the current alignment unchanged.
            if (cAlign == LineAlign.Left.ToString())
                _eLineAlign = LineAlign.Left;
            else if (cAlign == LineAlign.Top.ToString())
                _eLineAlign = LineAlign.Top;
            else if (cAlign == LineAlign.Right.ToString())
                _eLineAlign = LineAlign.Right;
            else if (cAlign == LineAlign.Bottom.ToString())
                _eLineAlign = LineAlign.Bottom;
            else if (cAlign == LineAlign.ObliqueUp.ToString())
                _eLineAlign = LineAlign.ObliqueUp;
            else if (cAlign == LineAlign.ObliqueDown.ToString())
                _eLineAlign = LineAlign.ObliqueDown;
        } // End of LoadFromXml()
    } // End of Class declaration
} // End of Namespace declaration
