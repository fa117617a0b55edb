/*
 * Draws a text string letter by letter around a circle or half circle, with an optional offset
 * shadow, as one kind of graphic object on a page, and saves and loads its settings as XML
 * attributes. The full constructor sets the defaults and then sizes the object from the text
 * length through ChangeTextContent. Draw gets its text from ComputeTextContent, which returns
 * either the fixed text or, when printing, a counter built from the workspace print counter.
 * Clone, SaveToXml and LoadFromXml each handle all eighteen fields, so any new field has to be
 * added to all three. OnActivated places a property window bound to this object in the main form's
 * property panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;

using Mellatec.Routines;

namespace DigiPrint3
{
    /// <summary>
    /// Clockwise places the first letter at the left of the circle and moves up over the top.
    /// AntiClockwise starts at the same point and moves down under the bottom.
    /// </summary>
    public enum ArcTextDirection
    {
        Clockwise, AntiClockwise
    }

    /// <summary>
    /// Draw turns Circle into a spread of two pi radians and a 360 degree turn of the letters, and
    /// SemiCircle into one pi radian and a 180 degree turn.
    /// </summary>
    public enum ArcTextStyle
    {
        Circle, SemiCircle
    }

    public class clsGoArctext : clsGoBase
    {
        private const string MODULE_NAME = "clsGoArctext";
        /// <summary>
        /// This is the text shown when ContentType is 0. Setting it through ChangeTextContent also
        /// resizes the object, but the property setter does not.
        /// </summary>
        private string _sTextContent;
        private int _nFontSize;
        private Color _clrText;
        private bool _bIsFontBold;
        private bool _bIsFontItalic;
        private bool _bIsFontUnderline;
        private bool _bIsFontStrikeout;
        private bool _bIsFontShadow;
        private Color _clrShadow;
        private float _ftShadowX;
        private float _ftShadowY;
        /// <summary>
        /// A value of 0 means static text. ComputeTextContent treats any other value as a counter.
        /// </summary>
        private int _nContentType;
        /// <summary>
        /// This is the number of decimal places passed to the "N" format when the counter is
        /// printed.
        /// </summary>
        private int _nCounterDigits;
        /// <summary>
        /// The printed counter is _dCounterStart plus the workspace print counter times
        /// _dCounterInc.
        /// </summary>
        private double _dCounterStart;
        private double _dCounterInc;
        private string _sFontFace;
        private ArcTextDirection _eDirection;
        private ArcTextStyle _eStyle;

        public string TextContent
        {
            get { return _sTextContent; }
            set { _sTextContent = value; }
        }
        public int FontSize
        {
            get { return _nFontSize; }
            set { _nFontSize = value; }
        }
        public Color TextColor
        {
            get { return _clrText; }
            set { _clrText = value; }
        }
        public int ContentType
        {
            get { return _nContentType; }
            set { _nContentType = value; }
        }
        public int CounterDigits
        {
            get { return _nCounterDigits; }
            set { _nCounterDigits = value; }
        }
        public double CounterStart
        {
            get { return _dCounterStart; }
            set { _dCounterStart = value; }
        }
        public double CounterIncrement
        {
            get { return _dCounterInc; }
            set { _dCounterInc = value; }
        }
        public string FontFace
        {
            get { return _sFontFace; }
            set { _sFontFace = value; }
        }
        public bool IsFontBold
        {
            get { return _bIsFontBold; }
            set { _bIsFontBold = value; }
        }
        public bool IsFontItalic
        {
            get { return _bIsFontItalic; }
            set { _bIsFontItalic = value; }
        }
        public bool IsFontUnderline
        {
            get { return _bIsFontUnderline; }
            set { _bIsFontUnderline = value; }
        }
        public bool IsFontStrikeout
        {
            get { return _bIsFontStrikeout; }
            set { _bIsFontStrikeout = value; }
        }
        public bool IsFontShadow
        {
            get { return _bIsFontShadow; }
            set { _bIsFontShadow = value; }
        }
        public Color ShadowColor
        {
            get { return _clrShadow; }
            set { _clrShadow = value; }
        }
        public float ShadowX
        {
            get { return _ftShadowX; }
            set { _ftShadowX = value; }
        }
        public float ShadowY
        {
            get { return _ftShadowY; }
            set { _ftShadowY = value; }
        }
        public ArcTextDirection Direction
        {
            get { return _eDirection; }
            set { _eDirection = value; }
        }
        public ArcTextStyle Style
        {
            get { return _eStyle; }
            set { _eStyle = value; }
        }

        public override string ToString()
        {
            return "clsGoArctext: " + _sTextContent;
        }

        /// <summary>
        /// This constructor sets no defaults. Clone uses it and then overwrites every field itself.
        /// </summary>
        public clsGoArctext()
        {
            oLog.Log("clsGoArctext::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");
        }

        /// <summary>
        /// Content must not be null, because ChangeTextContent reads its Length to size the object.
        /// </summary>
        public clsGoArctext(float x, float y, float width, float height, string Content, Color clrText)
            : base(x, y, width, height)
        {
            oLog.Log("clsGoArctext::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");

            _nFontSize = 24;
            _clrText = clrText;
            _sFontFace = "Times New Roman";
            _clrShadow = System.Drawing.Color.Gray;
            _ftShadowX = 0.5f;
            _ftShadowY = 0.5f;
            _bIsFontBold = true;
            _bIsFontShadow = true;
            _dCounterStart = 1;
            _dCounterInc = 1;
            this._bAllowRotate = false;
            // This call comes last so that the size is derived from the given content after the
            // defaults are in place.
            this.ChangeTextContent(Content);
        }

        public override clsGoBase Clone()
        {
            oLog.Log("clsGoArctext::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");

            clsGoArctext nClone = new clsGoArctext();
            this.CopyTo(nClone);
            nClone._sTextContent = _sTextContent;
            nClone._nFontSize = _nFontSize;
            nClone._clrText = _clrText;
            nClone._bIsFontBold = _bIsFontBold;
            nClone._bIsFontItalic = _bIsFontItalic;
            nClone._bIsFontUnderline = _bIsFontUnderline;
            nClone._bIsFontStrikeout = _bIsFontStrikeout;
            nClone._bIsFontShadow = _bIsFontShadow;
            nClone._clrShadow = _clrShadow;
            nClone._ftShadowX = _ftShadowX;
            nClone._ftShadowY = _ftShadowY;
            nClone._nContentType = _nContentType;
            nClone._nCounterDigits = _nCounterDigits;
            nClone._dCounterStart = _dCounterStart;
            nClone._dCounterInc = _dCounterInc;
            nClone._sFontFace = _sFontFace;
            nClone._eDirection = _eDirection;
            nClone._eStyle = _eStyle;
            return nClone;
        }

        /// <summary>
        /// The object becomes a square whose side is proportional to the character count, with a
        /// minimum of half that side. For example, 10 characters give 54.2 by 54.2 with a minimum
        /// of 27.1 by 27.1.
        /// </summary>
        public void ChangeTextContent(string sTextContent)
        {
            oLog.Log("clsGoArctext::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");

            _sTextContent = sTextContent;
            this.Width = this.Height = _sTextContent.Length * 5.42f;
            this.MinimumSize = new SizeF(Width / 2, Height / 2);
        }

        private float PointsToPageUnits(Graphics gr, Font font)
        {
            float ftPixToPageScale;

            if (gr.PageUnit == GraphicsUnit.Display)
                ftPixToPageScale = 100 * font.SizeInPoints / 72;
            else
                ftPixToPageScale = gr.DpiX * font.SizeInPoints / 72;

            return ftPixToPageScale;
        }

        private float GetAscent(Graphics gr, Font font)
        {
            return font.GetHeight(gr) * font.FontFamily.GetCellAscent(font.Style)
                / font.FontFamily.GetLineSpacing(font.Style);
        }
        private float GetDescent(Graphics gr, Font font)
        {
            return font.GetHeight(gr) * font.FontFamily.GetCellDescent(font.Style)
                / font.FontFamily.GetLineSpacing(font.Style);
        }

        public override void Draw(Graphics gr, RectangleF rcClip, bool bIsPrt,
            float ftStartX, float ftStartY, float ftCFactorX, float ftCFactorY, int nScrollX, int nScrollY)
        {
            // The && binds tighter than ||, so a set _bSkipDraw returns in every mode, while
            // _bIsNonPrinting only suppresses drawing when printing.
            if (bIsPrt && this._bIsNonPrinting || this._bSkipDraw)
                return;

            // Skipping objects outside the clip rectangle avoids building fonts and transforms for
            // letters that would not be visible.
            if (IsOutsideClipArea(rcClip,
                ftStartX + _ftX,
                ftStartY + _ftY,
                _ftWidth, _ftHeight, ftCFactorX, ftCFactorY, nScrollX, nScrollY))
                return;
            
            FontStyle cFlags = FontStyle.Regular;
            if (_bIsFontBold)
                cFlags |= FontStyle.Bold;
            if (_bIsFontItalic)
                cFlags |= FontStyle.Italic;
            if (_bIsFontStrikeout)
                cFlags |= FontStyle.Strikeout;
            if (_bIsFontUnderline)
                cFlags |= FontStyle.Underline;
            // The point size is scaled by the page scale. For example, 24 at PageScale 1 gives a
            // 24 point font, and at 2 it gives 48.
            Font nFont = new Font(_sFontFace, _nFontSize * gr.PageScale, cFlags, GraphicsUnit.Point);
                        
            SolidBrush hTextBrush = new SolidBrush(this._clrText);

            StringFormat nStrFormat = new StringFormat();

            // In print mode a counter object shows its computed number here. On screen it shows a
            // placeholder program string instead.
            String sText = ComputeTextContent(bIsPrt);
            SizeF szNeeded = gr.MeasureString(sText, nFont);
            float ftWidth = szNeeded.Width;
            float ftHeight = szNeeded.Height;

            // If the text is empty, every letter loop below runs zero times, so the divisions by
            // nChars inside them are never reached.
            int nChars = sText.Length;
            // The radius is half the smaller side, so the circle of centre (x + r, y + r) fits the
            // object's box.
            float ftCapSize = (_ftWidth < _ftHeight) ? _ftWidth : _ftHeight;
            ftCapSize = ftCapSize / 2;

            // This stays 0, so the start-angle term added to each letter's angle is always zero.
            float ftStartAngle = 0;

            float ftRealX = ftStartX + _ftX;
            float ftRealY = ftStartY + _ftY;

            // nMulti scales the angle step in radians and nSweep the rotation step in degrees.
            // With N letters, letter i sits at nMulti*pi*i/N.
            int nMulti = 0, nSweep = 0;
            if (this._eStyle == ArcTextStyle.SemiCircle)
            {
                nMulti = 1; nSweep = 180;
            }
            else if (this._eStyle == ArcTextStyle.Circle)
            {
                nMulti = 2; nSweep = 360;
            }

            // The shadow pass runs before the text pass, so the real letters paint over their
            // shadows.
            if (this._bIsFontShadow)
            {
                SolidBrush brTemp = new SolidBrush(this._clrShadow);

                if (this._eDirection == ArcTextDirection.Clockwise) //Clockwise
                {
                    // Example for a semicircle of 4 letters with r = 50: the angles are 0, 45, 90
                    // and 135 degrees, giving offsets (0,50), (14.6,14.6), (50,0) and (85.4,14.6),
                    // plus the shadow shift. The last letter stops one step short of 180 degrees
                    // because i ends at N-1.
                    for (int i = 0; i < nChars; i++)
                    {
                        // Saving and restoring the state around each letter keeps the translate
                        // and rotate of one letter from adding up on the next.
                        GraphicsState rgsOriginal = gr.Save();

                        gr.TranslateTransform(this._ftShadowX + ftRealX + (float)(ftCapSize *
                            (1 - Math.Cos(nMulti * Math.PI / nChars * i
                            + (float)ftStartAngle / 180 * Math.PI))),
                            this._ftShadowY + ftRealY + (float)(ftCapSize *
                            (1 - Math.Sin(nMulti * Math.PI / nChars * i
                            + (float)ftStartAngle / 180 * Math.PI))));

                        // At i = 0 the letter is turned -90 degrees to stand along the left edge,
                        // and each following letter turns nSweep/N degrees more, less the object's
                        // rotate angle.
                        gr.RotateTransform(-90 - this._nRotateAngle + (float)nSweep / nChars * i);
                        gr.DrawString(sText[i].ToString(), nFont, brTemp, 0, 0);

                        gr.ResetTransform();

                        gr.Restore(rgsOriginal);
                    }
                }
                else// Anti Clockwise
                {
                    // Using 1 + sin instead of 1 - sin mirrors the path below the centre line, and
                    // the rotation step is subtracted so the letters follow that lower path.
                    for (int i = 0; i < nChars; i++)
                    {
                        GraphicsState rgsOriginal = gr.Save();
                        gr.TranslateTransform(this._ftShadowX + ftRealX + (float)(ftCapSize * (1 - Math.Cos(nMulti * Math.PI / nChars * i + (float)ftStartAngle / 180 * Math.PI))),
                            this._ftShadowY + ftRealY + (float)(ftCapSize * (1 + Math.Sin(nMulti * Math.PI / nChars * i + (float)ftStartAngle / 180 * Math.PI))));

                        gr.RotateTransform(-90 - this._nRotateAngle - (float)nSweep / nChars * i);
                        gr.DrawString(sText[i].ToString(), nFont, brTemp, 0, 0);

                        gr.ResetTransform();

                        gr.Restore(rgsOriginal);
                    }
                }

                brTemp.Dispose();
            }


            // The main pass repeats the shadow geometry without the shadow offset. For a full
            // circle of 4 letters with r = 50, the offsets are (0,50), (50,0), (100,50) and
            // (50,100), turned -90, 0, 90 and 180 degrees.
            if (this._eDirection == ArcTextDirection.Clockwise) //Clockwise
            {
                for (int i = 0; i < nChars; i++)
                {
                    GraphicsState rgsOriginal = gr.Save();

                    gr.TranslateTransform(
                        ftRealX + (float)(ftCapSize * (1 - Math.Cos(nMulti * Math.PI / nChars * i + (float)ftStartAngle / 180 * Math.PI))),
                        ftRealY + (float)(ftCapSize * (1 - Math.Sin(nMulti * Math.PI / nChars * i + (float)ftStartAngle / 180 * Math.PI))));

                    gr.RotateTransform(-90 - this._nRotateAngle + (float)nSweep / nChars * i);
                    gr.DrawString(sText[i].ToString(), nFont, hTextBrush, 0, 0);

                    gr.ResetTransform();
                    gr.Restore(rgsOriginal);
                }
            }
            else
            {
                for (int i = 0; i < nChars; i++)
                {
                    GraphicsState rgsOriginal = gr.Save();

                    gr.TranslateTransform(
                        ftRealX + (float)(ftCapSize * (float)(1 - Math.Cos(nMulti * Math.PI / nChars * i + (float)ftStartAngle / 180 * Math.PI))),
                        ftRealY + (float)(ftCapSize * (float)(1 + Math.Sin(nMulti * Math.PI / nChars * i + (float)ftStartAngle / 180 * Math.PI))));

                    gr.RotateTransform(-90 - this._nRotateAngle - (float)nSweep / nChars * i);
                    gr.DrawString(sText[i].ToString(), nFont, hTextBrush, 0, 0);

                    gr.ResetTransform();
                    gr.Restore(rgsOriginal);
                }
            }

            // The font, brush and format are created on every Draw call, so they are released here
            // each time.
            nFont.Dispose();
            hTextBrush.Dispose();
            nStrFormat.Dispose();

            // The base drawing runs after the letters, so anything it paints lies on top of them.
            base.Draw(gr, rcClip, bIsPrt, ftStartX, ftStartY, ftCFactorX, ftCFactorY, nScrollX, nScrollY);
        }

        /// <summary>
        /// When printing, the counter is formatted with group separators and _nCounterDigits
        /// decimal places. For example, start 1, increment 1 and print counter 4 give "5" with 0
        /// digits and "5.00" with 2 digits.
        /// </summary>
        public string ComputeTextContent(bool bIsPrintMode)
        {
            oLog.Log("clsGoArctext::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");
            
            if (this._nContentType == 0) // static
            {
                return this._sTextContent;
            }
            else// Counting
            {
                // On screen the counter value is not computed, and a program string from the
                // resource manager is returned instead.
                if (bIsPrintMode == false)
                    return clsSysMgr._cResMgr.GetProgramString("S0021");

                // For example, start 100, increment 5 and print counter 3 give 115.
                double dCounter = _dCounterStart + _cPrtDpWorkspace.AssoicatePrintDpPage.CurWorkspacePrintCounter * this._dCounterInc;
                return string.Format("{0:N" + _nCounterDigits + "}", dCounter);
            }
        }

        /// <summary>
        /// A new property window is built on each activation, bound to this object, installed in
        /// the main form's property panel and then activated.
        /// </summary>
        public override void OnActivated()
        {
            oLog.Log("clsGoArctext::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");

            uctPropWndArctext ucArctext = new uctPropWndArctext();
            ucArctext.SetGraphicObject(this);
            clsSysMgr._frmBase._uctProperty.SetCurrentProperty(ucArctext, this);
            ucArctext.OnActivated();
        }

        public override void OnPropertiesChanged()
        {
            oLog.Log("clsGoArctext::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");

            base.OnPropertiesChanged();
        }

        /// <summary>
        /// The property window is only told about the move when it is the window currently bound to
        /// this object.
        /// </summary>
        public override void OnLocationUpdated()
        {
            oLog.Log("clsGoArctext::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");
            if (clsSysMgr._frmBase._uctProperty.GetCurrentPropertyWindow().BelongGraphicObject == this)
                clsSysMgr._frmBase._uctProperty.GetCurrentPropertyWindow().GraphicObjectLocationUpdated();
        }

        /// <summary>
        /// The element is named after the class, and the base attributes are written before this
        /// class's own. Colours are stored as ARGB integers, flags as "True" or "False", and the
        /// enums by their names.
        /// </summary>
        public override void SaveToXml(XmlWriter xwr, bool bIsTemplateMode)
        {
            oLog.Log("clsGoArctext::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");

            xwr.WriteStartElement(MODULE_NAME);
            base.SaveToXml(xwr, bIsTemplateMode);
            xwr.WriteAttributeString("TextContent", _sTextContent);
            xwr.WriteAttributeString("FontSize", _nFontSize.ToString());
            xwr.WriteAttributeString("TextColor", _clrText.ToArgb().ToString());
            xwr.WriteAttributeString("IsFontBold", _bIsFontBold.ToString());
            xwr.WriteAttributeString("IsFontItalic", _bIsFontItalic.ToString());
            xwr.WriteAttributeString("IsFontUnderline", _bIsFontUnderline.ToString());
            xwr.WriteAttributeString("IsFontStrikeout", _bIsFontStrikeout.ToString());
            xwr.WriteAttributeString("IsFontShadow", _bIsFontShadow.ToString());

            xwr.WriteAttributeString("ShadowColor", _clrShadow.ToArgb().ToString());
            xwr.WriteAttributeString("ShadowX", _ftShadowX.ToString());
            xwr.WriteAttributeString("ShadowY", _ftShadowY.ToString());

            xwr.WriteAttributeString("ContentType", _nContentType.ToString());
            xwr.WriteAttributeString("CounterDigits", _nCounterDigits.ToString());
            xwr.WriteAttributeString("CounterStart", _dCounterStart.ToString());
            xwr.WriteAttributeString("CounterInc", _dCounterInc.ToString());
            xwr.WriteAttributeString("FontFace", _sFontFace);
            xwr.WriteAttributeString("TextDirection", _eDirection.ToString());
            xwr.WriteAttributeString("Style", _eStyle.ToString());

            xwr.WriteEndElement();
        }
        public override void LoadFromXml(XmlReader xrd)
        {
            oLog.Log("clsGoArctext::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");

            // LoadFromXml sets _sTextContent directly rather than through ChangeTextContent, so
            // width, height and minimum size are not recomputed here.
            base.LoadFromXml(xrd);
            _sTextContent = xrd.GetAttribute("TextContent");
            // Convert.ToInt32 of a missing (null) attribute yields 0, so an absent number loads as
            // zero rather than failing.
            _nFontSize = Convert.ToInt32(xrd.GetAttribute("FontSize"));
            _clrText = System.Drawing.Color.FromArgb(Convert.ToInt32(xrd.GetAttribute("TextColor")));
            // Only the exact text "True" sets a flag. A missing attribute or any other spelling
            // loads as false.
            _bIsFontBold = (xrd.GetAttribute("IsFontBold") == "True") ? true : false;
            _bIsFontItalic = (xrd.GetAttribute("IsFontItalic") == "True") ? true : false;
            _bIsFontUnderline = (xrd.GetAttribute("IsFontUnderline") == "True") ? true : false;
            _bIsFontStrikeout = (xrd.GetAttribute("IsFontStrikeout") == "True") ? true : false;
            _bIsFontShadow = (xrd.GetAttribute("IsFontShadow") == "True") ? true : false;

            _clrShadow = System.Drawing.Color.FromArgb(Convert.ToInt32(xrd.GetAttribute("ShadowColor")));
            _ftShadowX = Convert.ToSingle(xrd.GetAttribute("ShadowX"));
            _ftShadowY = Convert.ToSingle(xrd.GetAttribute("ShadowY"));

            _nContentType = Convert.ToInt32(xrd.GetAttribute("ContentType"));
            _nCounterDigits = Convert.ToInt32(xrd.GetAttribute("CounterDigits"));
            _dCounterStart = Convert.ToDouble(xrd.GetAttribute("CounterStart"));
            _dCounterInc = Convert.ToDouble(xrd.GetAttribute("CounterInc"));
            _sFontFace = xrd.GetAttribute("FontFace");
            // Any value other than "Clockwise", including a missing attribute, loads as
            // AntiClockwise. In the same way, anything other than "Circle" loads as SemiCircle.
            _eDirection = (xrd.GetAttribute("TextDirection") == "Clockwise") ? ArcTextDirection.Clockwise : ArcTextDirection.AntiClockwise;
            _eStyle = (xrd.GetAttribute("Style") == "Circle") ? ArcTextStyle.Circle : ArcTextStyle.SemiCircle;
        }

    }
}
