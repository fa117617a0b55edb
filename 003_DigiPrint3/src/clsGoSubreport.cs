/*
 * Stands for a sub-report file placed on the layout and keeps only the file name. It draws a gray
 * box, rotated by RotateAngle about its centre, with "Sub-report:" and the name inside, then
 * restores the transform before the base drawing. Selecting it opens the sub-report property
 * window, and moving it refreshes that window only when the window shows this object. The file
 * name travels through Clone and XML along with the base state.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;

namespace DigiPrint3
{
    public class clsGoSubreport : clsGoBase
    {
        private const String MODULE_NAME = "clsGoSubreport";

        protected string _sSubrepFilename = null;
        public string SubReportFilename
        {
            get { return _sSubrepFilename; }
            set { _sSubrepFilename = value; }
        }

        public override string ToString()
        {
            return "clsGoSubreport: " + base.ToString();
        }

        // Constructor
        public clsGoSubreport()
        {
            Mellatec.Routines.oLog.Log("clsGoSubreport::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
        }

        public clsGoSubreport(float x, float y, float width, float height, string sSubrepFilename)
            : base(x, y, width, height)
        {
            Mellatec.Routines.oLog.Log("clsGoSubreport::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            _sSubrepFilename = sSubrepFilename;
            // Only this constructor sets the minimum size of 10 by 10; the parameterless one
            // leaves it to CopyTo or loading.
            MinimumSize = new SizeF(10, 10);
        }

        public override clsGoBase Clone()
        {
            Mellatec.Routines.oLog.Log("clsGoSubreport::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            clsGoSubreport cRtn = new clsGoSubreport();
            CopyTo(cRtn);
            cRtn._sSubrepFilename = this._sSubrepFilename;

            return cRtn;
        }

        public override void Draw(Graphics gr, RectangleF rcClip, bool bIsPrinting, float ftStartX, float ftStartY, float ftCFactorX, float ftCFactorY, int nScrollX, int nScrollY)
		{
            if ((bIsPrinting && _bIsNonPrinting) || _bSkipDraw) return;

            // if it is actually not in the visible region, return
			if (IsOutsideClipArea(rcClip, ftStartX + _ftX, ftStartY + _ftY, _ftWidth, _ftHeight, ftCFactorX, ftCFactorY, nScrollX, nScrollY)) return;

            // Graphics.Transform returns a copy, so this keeps the unrotated state, and the matrix
            // below must be set back into gr to take effect.
            Matrix mOriginal = gr.Transform;

            // calculate where to paint at
            float ftLeft = ftStartX + _ftX;
            float ftTop = ftStartY + _ftY;
            float ftWidth = _ftWidth;
            float ftHeight = _ftHeight;

            // calculate and set transformation
            Matrix matrix = gr.Transform;
            // Rotation is about the box centre: at start 0,0 with x 10, y 20, width 100 and height
            // 50, it turns about (60, 45).
            matrix.RotateAt(RotateAngle, new PointF(ftLeft + ftWidth / 2, ftTop + ftHeight / 2));
            gr.Transform = matrix;

            //Draw rectangle to represent subreport boundary
            Pen penRect = new Pen(Color.Gray, 5f / 25.4f * gr.PageScale);
            // Border width is 5 / 25.4 times PageScale, about 0.2 at scale 1.
            gr.DrawRectangle(penRect, ftLeft, ftTop, ftWidth, ftHeight);
            penRect.Dispose();

            //Show subreport filename
            string sFilename = _sSubrepFilename;
            // A null or empty name shows a placeholder on screen only; the stored name stays as it
            // was.
            if (string.IsNullOrEmpty(sFilename)) sFilename = "[not specified]";
            // Font size follows PageScale: 12 points at scale 1 and 24 at scale 2.
            Font fText = new Font("Arial", 12f * gr.PageScale, FontStyle.Regular, GraphicsUnit.Point);
            Brush brText = new SolidBrush(System.Drawing.Color.Black);
            StringFormat fmt = new StringFormat();
            RectangleF rf = new RectangleF(ftLeft, ftTop, ftWidth, ftHeight);
            fmt.Alignment = StringAlignment.Near;
            // The text is laid out inside the box, left-aligned, and turns with it.
            gr.DrawString(String.Format("Sub-report: {0}", sFilename), fText, brText, rf, fmt);

			// Put back before base.Draw so that the base drawing does not inherit this rotation.
			gr.Transform = mOriginal;   // Restore

			// draw the SHAPE
			base.Draw(gr, rcClip, bIsPrinting, ftStartX, ftStartY, ftCFactorX, ftCFactorY, nScrollX, nScrollY);
        }

        public override void OnActivated()
        {
            Mellatec.Routines.oLog.Log("clsGoSubreport::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            uctPropWndSubreport ctlProp = new uctPropWndSubreport();
            ctlProp.SetGraphicObject(this);
            clsSysMgr._frmBase._uctProperty.SetCurrentProperty(ctlProp, this);
            ctlProp.OnActivated();
        }

        public override void OnPropertiesChanged()
        {
            Mellatec.Routines.oLog.Log("clsGoSubreport::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            base.OnPropertiesChanged();
        }

        public override void OnLocationUpdated()
        {
            Mellatec.Routines.oLog.Log("clsGoSubreport::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            // Forwards only when the property window on show belongs to this object, so moving a
            // different object leaves the window alone.
            if (clsSysMgr._frmBase._uctProperty.GetCurrentPropertyWindow().BelongGraphicObject == this) 
                clsSysMgr._frmBase._uctProperty.GetCurrentPropertyWindow().GraphicObjectLocationUpdated();
        }

        public override void SaveToXml(XmlWriter xwr, bool bIsTemplateMode)
        {
            Mellatec.Routines.oLog.Log("clsGoSubreport::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            xwr.WriteStartElement(MODULE_NAME);

            base.SaveToXml(xwr, bIsTemplateMode);

            // Added after the base attributes, inside the same element.
            xwr.WriteAttributeString("SubreportFileName", _sSubrepFilename);

            xwr.WriteEndElement();
        }

        public override void LoadFromXml(XmlReader xrd)
        {
            Mellatec.Routines.oLog.Log("clsGoSubreport::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            base.LoadFromXml(xrd);

            // A missing attribute gives null, which Draw shows as the placeholder.
            this._sSubrepFilename = xrd.GetAttribute("SubreportFileName");
        }
    }
}
