/*
 * Defines two page items for a print layout, both derived from clsGoBase: a background picture and
 * a text box. Each keeps a screen form and a print form of its content. The background loads a
 * small thumbnail from its image file for the editor, and builds a 300 dpi copy only between
 * BeforePrint and AfterPrint. The text box shows placeholders on screen and computes counter and
 * data-bound values only while printing. Printing needs the order BeforePrint, then Draw with the
 * print flag set, then OnPrintAdvanced for text, then AfterPrint. Both save their settings as XML
 * attributes, and the background also embeds its image bytes so a layout can be reopened where the
 * stored path no longer exists.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Neodynamic.WinControls.BarcodeProfessional;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using System.Data.SqlServerCe;
using System.Data;
using System.Windows.Forms.VisualStyles;
using RALNEZO.Drawing.Imaging.ImageProcess;
using System.Reflection;
using Mellatec.Routines;
using System.Drawing.Drawing2D;

namespace DigiPrint3
{
    /// <summary>
    /// Background image object placed at the origin, with rotation turned off and the background
    /// flag set; the image file path is the source, and both Image fields are built from that file.
    /// </summary>
    public class clsGoBackground : clsGoBase
    {
        /// <summary>
        /// Also used as the XML element name written by SaveToXml.
        /// </summary>
        private const string MODULE_NAME = "clsGoBackground";

        //==========================
        //  static member variables
        //==========================
        protected static ImageProcessing _cRalnezoToolsIP = new ImageProcessing();

        //==========================
        //  instance members
        //==========================
        protected string _sImagePathName;
        /// <summary>
        /// Editor copy of the image, resampled against a 500 by 500 bound so screen drawing works
        /// on a small bitmap.
        /// </summary>
        protected System.Drawing.Image _imgThumb;
        /// <summary>
        /// Full-resolution print copy; it is set by BeforePrint and cleared by AfterPrint, so it is
        /// null outside a print cycle.
        /// </summary>
        protected System.Drawing.Image _imgPrint;
        protected bool _bKeepAspect;
        /// <summary>
        /// When true, the image file belongs to this object and the finalizer deletes it.
        /// </summary>
        protected bool _bIsTempFile;

        //==================================
        //  properties methods
        //==================================
        public string ImagePathName
        {
            get { return _sImagePathName; }
            set { _sImagePathName = value; }
        }
        public System.Drawing.Image ThumbnailImage
        {
            get { return _imgThumb; }
            set { _imgThumb = value; }
        }
        public bool KeepAspect
        {
            get { return _bKeepAspect; }
            set { _bKeepAspect = value; }
        }
        public bool IsTempFile
        {
            get { return _bIsTempFile; }
        }
        public override string ToString()
        {
            return "clsGoBackground: Filename='" + _sImagePathName + "'";
        }

        /// <summary>
        /// Parameterless constructor used by Clone, which then fills in every field itself.
        /// </summary>
        public clsGoBackground() : base()
        {
            oLog.Log("clsGoBackground::" + MethodBase.GetCurrentMethod().Name + "()");
        }
        /// <summary>
        /// The object sits at 0,0 with the given size; the thumbnail is built at once, so this
        /// constructor throws when the image file does not exist.
        /// </summary>
        public clsGoBackground(float ftWidth, float ftHeight, string sImgPname, bool bKeepAspect, bool bIsTempFile)
            : base(0, 0, ftWidth, ftHeight)
        {
            oLog.Log("clsGoBackground::" + MethodBase.GetCurrentMethod().Name + "()");
            _sImagePathName = sImgPname;

            _bKeepAspect = bKeepAspect;
            _bIsTempFile = bIsTempFile;
            _nRotateAngle = 0;
            _bIsBackground = true;
            _bAllowRotate = false;

            RefreshImageThumbnail();
        }

        /// <summary>
        /// The temp file is removed only when the garbage collector finalizes the object, so it can
        /// stay on disk for some time after the object is no longer used.
        /// </summary>
        ~clsGoBackground()
        {
            if (_bIsTempFile) oUtility.SafeDeleteFile(_sImagePathName);
        }

        public override clsGoBase Clone()
        {
            oLog.Log("clsGoBackground::" + MethodBase.GetCurrentMethod().Name + "()");
            clsGoBackground cClone = new clsGoBackground();
            CopyTo(cClone);
            // The clone gets the same temp flag and the same thumbnail and print Image instances,
            // but a temp file is copied to a path of its own.
            cClone._sImagePathName = _sImagePathName;
            // Copying the temp file gives each instance its own file, so one object's finalizer
            // deleting its file cannot remove the file the other still reads.
            if (_bIsTempFile)
            {
                cClone._sImagePathName = Path.GetTempFileName() + ".jpg";
                File.Copy(_sImagePathName, cClone._sImagePathName);
            }
            cClone._imgThumb = _imgThumb;
            cClone._imgPrint = _imgPrint;
            cClone._bKeepAspect = _bKeepAspect;
            cClone._bIsTempFile = _bIsTempFile;
            cClone._nRotateAngle = _nRotateAngle;

            return cClone;
        }

        /// <summary>
        /// Rebuilds the editor thumbnail from the current file path and throws an
        /// ApplicationException with a resource message when the file is missing.
        /// </summary>
        public void RefreshImageThumbnail()
        {
            oLog.Log("clsGoBackground::" + MethodBase.GetCurrentMethod().Name + "()");
            if (!File.Exists(_sImagePathName))
            {
                throw new ApplicationException(String.Format(clsSysMgr._cResMgr.GetProgramString("S0022"), _sImagePathName));
            }
            // Image.FromFile keeps the file open until the returned Image is disposed, so the
            // loaded original is disposed once a resampled copy exists.
            _imgThumb = System.Drawing.Image.FromFile(_sImagePathName);
            Image imgFile = _imgThumb;
            {
                // The target size comes from CalAspectRatio, given the image's pixel size and a
                // 500 by 500 bound.
                Size szClone = oUtility.CalAspectRatio(_imgThumb.Width, _imgThumb.Height, 500, 500, true);
                _imgThumb = _cRalnezoToolsIP.Size(_imgThumb, szClone.Width, szClone.Height, ImageProcessing.SizeFlags.Resample, null);
            }
            // If Size handed back the same instance, the original stays in use as the thumbnail
            // and must not be disposed.
            if (imgFile != _imgThumb) imgFile.Dispose();
        }

        /// <summary>
        /// Draws the image at ftStartX, ftStartY, clipped to the object's size; the print path
        /// needs _imgPrint from BeforePrint, and the screen path uses _imgThumb.
        /// </summary>
        public override void Draw(System.Drawing.Graphics gr,
            System.Drawing.RectangleF rcClip, bool bIsPrinting,
            float ftStartX, float ftStartY, float ftCFactorX, float ftCFactorY, int nScrollX, int nScrollY)
        {
            // Non-printing objects are skipped only while printing; objects flagged to skip are
            // never drawn.
            if (bIsPrinting && _bIsNonPrinting) return;
            if (_bSkipDraw) return;

            // -- deflate
            float ftLeft = ftStartX + 0f;
            float ftTop = ftStartY + 0f;
            float ftWidth = _ftWidth;
            float ftHeight = _ftHeight;

            // Drawing from a clone means RotateFlip below never alters the cached thumbnail or
            // print image; the clone is disposed at the end.
            Image img = null;
            if (bIsPrinting)
                img = (Image)_imgPrint.Clone();
            else
                img = (Image)_imgThumb.Clone();

            // Only right-angle rotations are applied; any other angle leaves the image as loaded.
            if (_nRotateAngle == 90)
                img.RotateFlip(RotateFlipType.Rotate90FlipNone);
            else if (_nRotateAngle == 180)
                img.RotateFlip(RotateFlipType.Rotate180FlipNone);
            else if (_nRotateAngle == 270)
                img.RotateFlip(RotateFlipType.Rotate270FlipNone);

            float ftWidth1 = ftWidth;
            float ftHeight1 = ftHeight;
            float ftWidth0 = img.Width;
            float ftHeight0 = img.Height;

            // With KeepAspect, the drawn size comes from CalAspectRatioSingle, given the image's
            // pixel size and the object's size; without it the image is stretched to the full
            // object size.
            if (_bKeepAspect)
            {
                oUtility.CalAspectRatioSingle((float)img.Width, (float)img.Height, ftWidth, ftHeight,
                    out ftWidth1, out ftHeight1, false);
                oUtility.CalAspectRatioSingle(ftWidth, ftHeight, (float)img.Width, (float)img.Height,
                    out ftWidth0, out ftHeight0, false);
            }


            // The matrix is the identity except for an alpha scale of 0.8, so the screen image is
            // drawn at 80 percent opacity; the print path below ignores these attributes and draws
            // fully opaque.
            float[][] cColorMatrixElements = { 
                   new float[] {1,  0,  0,  0, 0},
                   new float[] {0,  1,  0,  0, 0},
                   new float[] {0,  0,  1,  0, 0},
                   new float[] {0,  0,  0,  0.8f, 0}, 
                   new float[] {0, 0, 0, 0, 1}};
            ColorMatrix cColorMatrix = new System.Drawing.Imaging.ColorMatrix(cColorMatrixElements);
            ImageAttributes cImageAttributes = new ImageAttributes();
            cImageAttributes.SetColorMatrix(
               cColorMatrix,
               ColorMatrixFlag.Default,
               ColorAdjustType.Bitmap);

            // The object's rectangle becomes the clip, so anything drawn beyond the object's size
            // is cut off; the previous clip is restored afterwards.
            Region rgSaveClip = gr.Clip;
            gr.SetClip(new RectangleF(ftLeft, ftTop, ftWidth, ftHeight));

            if (bIsPrinting)
                gr.DrawImage(img, ftLeft, ftTop, ftWidth1, ftHeight1);
            else
            {
                // The screen path draws into an integer rectangle, so fractional sizes are
                // truncated, for example 99.7 becomes 99.
                gr.DrawImage(img, new Rectangle((int)ftLeft, (int)ftTop, (int)ftWidth1, (int)ftHeight1),
                    0, 0, img.Width, img.Height, GraphicsUnit.Pixel, cImageAttributes);
            }

            gr.Clip = rgSaveClip;
            rgSaveClip.Dispose();
            cImageAttributes.Dispose();
            img.Dispose();

        }

        /// <summary>
        /// Each activation creates a new background property panel bound to this object and
        /// installs it as the current panel.
        /// </summary>
        public override void OnActivated()
        {
            oLog.Log("clsGoBackground::" + MethodBase.GetCurrentMethod().Name + "()");
            uctPropWndBackground uctPropBackground = new uctPropWndBackground();
            uctPropBackground.SetGraphicObject(this);
            clsSysMgr._frmBase._uctProperty.SetCurrentProperty(uctPropBackground, this);
        }

        public override void OnPropertiesChanged()
        {
            oLog.Log("clsGoBackground::" + MethodBase.GetCurrentMethod().Name + "()");
            base.OnPropertiesChanged();
        }

        public override void OnLocationUpdated()
        {
            oLog.Log("clsGoBackground::" + MethodBase.GetCurrentMethod().Name + "()");

            // The move is forwarded only when the current property panel belongs to this object,
            // so another object's panel is left alone.
            if (clsSysMgr._frmBase._uctProperty.GetCurrentPropertyWindow().BelongGraphicObject == this)
                clsSysMgr._frmBase._uctProperty.GetCurrentPropertyWindow().GraphicObjectLocationUpdated();
        }

        /// <summary>
        /// Reloads the image file at full resolution and resamples it to 300 dpi for the object's
        /// physical size; a printing Draw depends on this having run.
        /// </summary>
        public override void BeforePrint()
        {
            oLog.Log("clsGoBackground::" + MethodBase.GetCurrentMethod().Name + "()");

            _imgPrint = System.Drawing.Image.FromFile(_sImagePathName);
            Image imgFile = _imgPrint;

            float ftWidth = _ftWidth;
            float ftHeight = _ftHeight;

            if (_bKeepAspect)
            {
                oUtility.CalAspectRatioSingle((float)_imgPrint.Width, (float)_imgPrint.Height, 
                    _ftWidth, _ftHeight,
                    out ftWidth, out ftHeight, true);
            }

            // The size is treated as millimetres: dividing by 25.4 gives inches and multiplying by
            // 300 gives pixels. For example, 100 mm becomes 100 / 25.4 * 300 = 1181.1, truncated
            // to 1181 pixels.
            int nWidth = (int)(ftWidth / 25.4f * 300f); // 300dpi      
            int nHeight = (int)(ftHeight / 25.4f * 300f);
            _imgPrint = _cRalnezoToolsIP.Size(_imgPrint, nWidth, nHeight, ImageProcessing.SizeFlags.Resample, null);
            // Disposing the file-backed original also releases the file; it is skipped when Size
            // returned the same instance.
            if (imgFile != _imgPrint) imgFile.Dispose();
        }

        /// <summary>
        /// Ends the print cycle; _imgPrint is null afterwards, so BeforePrint must run again before
        /// the next printing Draw.
        /// </summary>
        public override void AfterPrint()
        {
            oLog.Log("clsGoBackground::" + MethodBase.GetCurrentMethod().Name + "()");

            _imgPrint.Dispose(); _imgPrint = null;
        }

        /// <summary>
        /// Writes one element named after the class; the attributes go out before the embedded
        /// image bytes because XmlWriter accepts attributes only before element content.
        /// </summary>
        public override void SaveToXml(XmlWriter xwr, bool bIsTemplateMode)
        {
            oLog.Log("clsGoBackground::" + MethodBase.GetCurrentMethod().Name + "()");
            xwr.WriteStartElement(MODULE_NAME);
            base.SaveToXml(xwr, bIsTemplateMode);
            xwr.WriteAttributeString("ImagePathName", _sImagePathName);
            xwr.WriteAttributeString("IsKeepAspect", _bKeepAspect.ToString());
            xwr.WriteAttributeString("IsTempFile", _bIsTempFile.ToString());
            oUtility.WriteXmlBinaryFile(_sImagePathName, "ImageFileBinary", xwr);
            xwr.WriteEndElement();
        }

        /// <summary>
        /// Reads what SaveToXml wrote; "True" is the exact text bool.ToString produces, so any
        /// other or missing value reads as false.
        /// </summary>
        public override void LoadFromXml(XmlReader xrd)
        {
            oLog.Log("clsGoBackground::" + MethodBase.GetCurrentMethod().Name + "()");
            base.LoadFromXml(xrd);
            _sImagePathName = xrd.GetAttribute("ImagePathName");
            _bKeepAspect = xrd.GetAttribute("IsKeepAspect") == "True" ? true : false;
            _bIsTempFile = xrd.GetAttribute("IsTempFile") == "True" ? true : false;

            //if you run program under another directory, the template will be lost
            if (!System.IO.File.Exists(_sImagePathName))
            {
                // The embedded bytes are written to a new temp file, which this object then owns
                // and deletes in its finalizer.
                _bIsTempFile = true;
                _sImagePathName = Path.GetTempFileName() + ".jpg";
                oUtility.ReadXmlBinaryFile("ImageFileBinary", xrd, _sImagePathName);
            }
            else
            {
                // When the stored path exists, the embedded binary is not read back; the reader is
                // moved forward past it instead.
                xrd.Read(); // If the element is empty, we need to read on more
                xrd.Read(); xrd.Read(); xrd.Read(); // there are two links node
            }

            // Builds the thumbnail from whichever file is now current, and throws if that file is
            // missing.
            RefreshImageThumbnail();
        }
    }

    /// <summary>
    /// Text box whose shown string depends on ContentType: fixed text, a counter, a database field,
    /// an end-of-page field or a special field. Font, colour, alignment and an optional offset
    /// shadow control how it is drawn, and a running counter is kept across printed items.
    /// </summary>
    public class clsGoText : clsGoBase
    {
        /// <summary>
        /// Also used as the XML element name written by SaveToXml.
        /// </summary>
        private const string MODULE_NAME = "clsGoText";

        /// <summary>
        /// Values for ContentType; ComputeTextContent tests the same numbers, 0 to 4, as literals.
        /// </summary>
        public const int TEXT_CONTENT_TYPE_STATIC = 0;
        public const int TEXT_CONTENT_TYPE_COUNTER = 1;
        public const int TEXT_CONTENT_TYPE_DATABOUND = 2;
        public const int TEXT_CONTENT_TYPE_EOP_FIELD = 3;
        public const int TEXT_CONTENT_TYPE_SPECIAL = 4;

        //==========================
        //  instance members
        //==========================
        protected string _sTextContent;
        protected int _nFontSize;
        protected Color _clrText;
        protected HorizontalAlignment _cHorzAlign;
        protected VerticalAlignment _cVertAlign;
        /// <summary>
        /// Holds one of the TEXT_CONTENT_TYPE values.
        /// </summary>
        protected int _nContentType;
        /// <summary>
        /// Number of decimal places shown for the counter.
        /// </summary>
        protected int _nCounterDigits;
        protected double _dCounterStart;
        protected double _dCounterInc;
        protected string _sFontFace;
        protected bool _bIsFontBold;
        protected bool _bIsFontItalic;
        protected bool _bIsFontUnderline;
        protected bool _bIsFontStrikeout;
        protected bool _bIsFontShadow;
        protected Color _clrShadow;
        protected float _ftShadowX;
        protected float _ftShadowY;
        /// <summary>
        /// Field name that is looked up in the current data row while printing.
        /// </summary>
        protected string _sBoundField;
        /// <summary>
        /// Running counter value while printing; BeforePrint sets it from the start value and
        /// OnPrintAdvanced steps it.
        /// </summary>
        protected double _dCounterPrtg;
        

        //==================================
        //  properties methods
        //==================================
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
        public string BoundField
        {
            get { return _sBoundField; }
            set { _sBoundField = value; }
        }
        public System.Windows.Forms.HorizontalAlignment HorizontalAlignment
        {
            get { return _cHorzAlign; }
            set { _cHorzAlign = value; }
        }
        public System.Windows.Forms.VisualStyles.VerticalAlignment VerticalAlignment
        {
            get { return _cVertAlign; }
            set { _cVertAlign = value; }
        }

        public override string ToString()
        {
            return "clsGoText: " + _sTextContent;
        }

        /// <summary>
        /// Parameterless constructor used by Clone, which then copies every setting itself.
        /// </summary>
        public clsGoText()
            : base()
        {
            oLog.Log("clsGoText::" + MethodBase.GetCurrentMethod().Name + "()");
        }

        /// <summary>
        /// New text boxes start as 12 point black Arial, centred both ways, with a counter from 1
        /// in steps of 1 and no decimals. The shadow is gray and offset 0.3 each way but stays off
        /// until IsFontShadow is set, and rotation is allowed.
        /// </summary>
        public clsGoText(float x, float y, float width, float height, string Content)
            : base(x, y, width, height)
        {
            oLog.Log("clsGoText::" + MethodBase.GetCurrentMethod().Name + "()");

            _nFontSize = 12;
            _clrText = Color.Black;
            _cHorzAlign = HorizontalAlignment.Center;
            _cVertAlign = VerticalAlignment.Center;
            _sFontFace = "Arial";

            _sTextContent = Content;
            _clrShadow = Color.Gray;
            _ftShadowX = 0.3f;
            _ftShadowY = 0.3f;
            _nCounterDigits = 0;
            _dCounterStart = 1;
            _dCounterInc = 1;
            _bAllowRotate = true;
            MinimumSize = new SizeF(5, 5);
        }

        /// <summary>
        /// Same defaults as the other sized constructor, with the border colour and weight passed
        /// on to the base.
        /// </summary>
        public clsGoText(float x, float y, float width, float height, Color borderColor,
            float borderWeight, string Content)
            : base(x, y, width, height, borderColor, borderWeight)
        {
            oLog.Log("clsGoText::" + MethodBase.GetCurrentMethod().Name + "()");
            _nFontSize = 12;
            _clrText = Color.Black;
            _cHorzAlign = HorizontalAlignment.Center;
            _cVertAlign = VerticalAlignment.Center;
            _sFontFace = "Arial";

            _sTextContent = Content;
            _clrShadow = Color.Gray;
            _ftShadowX = 0.3f;
            _ftShadowY = 0.3f;
            _nCounterDigits = 0;
            _dCounterStart = 1;
            _dCounterInc = 1;
            _bAllowRotate = true;
        }

        #region Clones from the current object
        /// <summary>
        /// Copies every setting; the running print counter is not copied, and BeforePrint sets it
        /// from CounterStart for counter and bound content.
        /// </summary>
        public override clsGoBase Clone()
        {
            oLog.Log("clsGoText::" + MethodBase.GetCurrentMethod().Name + "()");
            clsGoText cClone = new clsGoText();
            CopyTo(cClone);

            cClone._sTextContent = _sTextContent;
            cClone._nFontSize = _nFontSize;
            cClone._clrText = _clrText;
            cClone._cHorzAlign = _cHorzAlign;
            cClone._cVertAlign = _cVertAlign;
            cClone._nContentType = _nContentType;
            cClone._nCounterDigits = _nCounterDigits;
            cClone._dCounterStart = _dCounterStart;
            cClone._dCounterInc = _dCounterInc;
            cClone._sFontFace = _sFontFace;
            cClone._bIsFontBold = _bIsFontBold;
            cClone._bIsFontItalic = _bIsFontItalic;
            cClone._bIsFontUnderline = _bIsFontUnderline;
            cClone._bIsFontStrikeout = _bIsFontStrikeout;
            cClone._bIsFontShadow = _bIsFontShadow;
            cClone._clrShadow = _clrShadow;
            cClone._ftShadowX = _ftShadowX;
            cClone._ftShadowY = _ftShadowY;
            cClone._sBoundField = _sBoundField;

            return cClone;
        }
        #endregion

        #region Do the real drawing
        /// <summary>
        /// do the drawing
        /// </summary>
        public override void Draw(Graphics gr,
            RectangleF rcClip, bool bIsPrinting,
            float ftStartX, float ftStartY, float ftCFactorX, float ftCFactorY, int nScrollX, int nScrollY)
        {
            if (bIsPrinting && _bIsNonPrinting) return;
            if (_bSkipDraw) return;

            // Skips all work when the object's rectangle lies outside the area being repainted.
            if (IsOutsideClipArea(rcClip,
                ftStartX + _ftX, ftStartY + _ftY, _ftWidth, _ftHeight,
                ftCFactorX, ftCFactorY, nScrollX, nScrollY)) return;

            FontStyle cFontStyle = FontStyle.Regular;
            if (_bIsFontBold) cFontStyle |= FontStyle.Bold;
            if (_bIsFontItalic) cFontStyle |= FontStyle.Italic;
            if (_bIsFontStrikeout) cFontStyle |= FontStyle.Strikeout;
            if (_bIsFontUnderline) cFontStyle |= FontStyle.Underline;

            RectangleF rcText = new RectangleF(ftStartX + _ftX, ftStartY + _ftY, _ftWidth, _ftHeight);
            Brush cBrush = new SolidBrush(TextColor);
            // The font size is scaled by the graphics page scale, for example 12 points at
            // PageScale 2 gives a 24 point font.
            Font cFont = new Font(_sFontFace, _nFontSize * gr.PageScale, cFontStyle, GraphicsUnit.Point);
            StringFormat cFmt = new StringFormat();
            cFmt.Alignment = StringAlignment.Near;

            // Graphics.Transform returns a copy, so cMatrix1 keeps the original transform for
            // restoring while cMatrix2 can be changed freely.
            Matrix cMatrix1 = gr.Transform;
            // The text is measured with near alignment inside the box, and the alignment offsets
            // below are then worked out by hand from the measured size.
            SizeF szDrawed = gr.MeasureString(ComputeTextContent(bIsPrinting), cFont,
                rcText.Size, cFmt);
            Matrix cMatrix2 = gr.Transform;

            float ftTemp1 = 0f;
            float ftTemp2 = 0f;
            // For example, a box width of 50 and a text width of 20 give an offset of 15 when
            // centred and 30 when right aligned; text wider than the box gives a negative offset.
            if (_cHorzAlign == HorizontalAlignment.Left)
                ftTemp1 = 0f;
            else if (_cHorzAlign == HorizontalAlignment.Center)
                ftTemp1 = (rcText.Width / 2f - szDrawed.Width / 2f);
            else if (_cHorzAlign == HorizontalAlignment.Right)
                ftTemp1 = (rcText.Width - szDrawed.Width);

            if (_cVertAlign == System.Windows.Forms.VisualStyles.VerticalAlignment.Top)
                ftTemp2 = 0f;
            else if (_cVertAlign == System.Windows.Forms.VisualStyles.VerticalAlignment.Center)
                ftTemp2 = (rcText.Height - szDrawed.Height) / 2f;
            else if (_cVertAlign == System.Windows.Forms.VisualStyles.VerticalAlignment.Bottom)
                ftTemp2 = rcText.Height - szDrawed.Height;

            // The alignment offset is appended, so it acts after the existing transform. RotateAt
            // uses the default prepend order, so the rotation acts first, about the centre of the
            // measured text placed at the box's top-left corner.
            cMatrix2.Translate(ftTemp1, ftTemp2, MatrixOrder.Append);
            cMatrix2.RotateAt((float)RotateAngle, new PointF(rcText.Left + szDrawed.Width / 2f, rcText.Top + szDrawed.Height / 2f));
            gr.Transform = cMatrix2;

            #region Draw shadow?
            // The shadow is drawn before the text so the main text covers it, shifted by ShadowX
            // and ShadowY in the same units as the box.
            if (_bIsFontShadow)
            {
                RectangleF rcTextShadow = RectangleF.FromLTRB(rcText.Left, rcText.Top, rcText.Right, rcText.Bottom);
                rcTextShadow.Offset(_ftShadowX, _ftShadowY);
                Brush cShadowBrush = new SolidBrush(_clrShadow);
                gr.DrawString(ComputeTextContent(bIsPrinting), cFont, cShadowBrush, rcTextShadow, cFmt);
                cShadowBrush.Dispose();
            }
            #endregion

            #region Draw text
            gr.DrawString(ComputeTextContent(bIsPrinting), cFont, cBrush, rcText, cFmt);
            #endregion
            cFont.Dispose();
            cBrush.Dispose();
            cFmt.Dispose();

            // Restores the transform saved before rotation, so later drawing, including base.Draw,
            // is neither rotated nor shifted.
            if (cMatrix1 != null) gr.Transform = cMatrix1;
            
            base.Draw(gr, rcClip, bIsPrinting,
                ftStartX, ftStartY, ftCFactorX, ftCFactorY, nScrollX, nScrollY);

        }

        /// <summary>
        /// Returns the string to draw. On screen, counter and bound content give placeholders, and
        /// real values appear only in print mode; an unknown content type returns null.
        /// </summary>
        public string ComputeTextContent(bool bIsPrintMode)
        {
            oLog.Log("clsGoText::" + MethodBase.GetCurrentMethod().Name + "()");
            if (_nContentType == 0)
            {
                #region Normal Text
                String str = _sTextContent;
                return str;
                #endregion
            }
            else if (_nContentType == 1)
            {
                #region Counter
                if (!bIsPrintMode)
                    return clsSysMgr._cResMgr.GetProgramString("S0048");
                else
                {
                    double dCounterValue = _dCounterPrtg;

                    // The counter is shown with CounterDigits decimals, for example value 3 with 2
                    // digits gives "3.00" and with 0 digits gives "3".
                    return String.Format("{0:F" + _nCounterDigits + "}", dCounterValue);
                }
                #endregion
            }
            else if (_nContentType == 2)
            {
                #region Bound Field
                // On screen the field name is shown in brackets, for example "[Name]".
                if (!bIsPrintMode)
                    return String.Format("[{0}]", _sBoundField);
                else
                {
                    // Print values come from the current row of the print workspace.
                    DataRow dr = _cPrtDpWorkspace.CurrentDataRow;

                    // In LocalAddrRec mode the field name is first mapped to a column name; when
                    // no mapping exists, control falls through to the final return of null.
                    if (clsSysMgr.DatabaseMode == DatabaseMode.LocalAddrRec)
                    {
                        String str = clsSysMgr.XlstBoundFieldColumnName(_sBoundField);
                        if (str != null)
                            return dr[str].ToString();
                    }
                    else
                    {
                        return dr[BoundField].ToString();
                    }
                }
                #endregion
            }
            else if (_nContentType == 3)
            {
                #region End of page
                return String.Format("[{0}]", _sEopFieldName);
                #endregion
            }
            else if (_nContentType == 4)
            {
                #region Speical Field
                return String.Format("*{0}*", _sSpeicalFieldString);
                #endregion
            }
            return null;
        }
        #endregion

        #region ui functions
        /// <summary>
        /// Builds a new text property panel for this object and installs it, then calls the panel's
        /// OnActivated once it is the current panel.
        /// </summary>
        public override void OnActivated()
        {
            oLog.Log("clsGoText::" + MethodBase.GetCurrentMethod().Name + "()");
            uctPropWndText uctPropText = new uctPropWndText();
            uctPropText.SetGraphicObject(this);
            clsSysMgr._frmBase._uctProperty.SetCurrentProperty(uctPropText, this);
            uctPropText.OnActivated();
        }

        public override void OnPropertiesChanged()
        {
            oLog.Log("clsGoText::" + MethodBase.GetCurrentMethod().Name + "()");
            base.OnPropertiesChanged();
        }

        public override void OnLocationUpdated()
        {
            oLog.Log("clsGoText::" + MethodBase.GetCurrentMethod().Name + "()");

            // Updates the property panel only when that panel is showing this object.
            if (clsSysMgr._frmBase._uctProperty.GetCurrentPropertyWindow().BelongGraphicObject == this)
                clsSysMgr._frmBase._uctProperty.GetCurrentPropertyWindow().GraphicObjectLocationUpdated();
        }
        #endregion

        #region save/load to xml
        /// <summary>
        /// Colours are saved as ARGB integers and alignments by enum name, and LoadFromXml matches
        /// both back.
        /// </summary>
        public override void SaveToXml(XmlWriter xwr, bool bIsTemplateMode)
        {
            oLog.Log("clsGoText::" + MethodBase.GetCurrentMethod().Name + "()");
            xwr.WriteStartElement(MODULE_NAME);
            base.SaveToXml(xwr, bIsTemplateMode);
            xwr.WriteAttributeString("TextContent", _sTextContent);
            xwr.WriteAttributeString("FontSize", _nFontSize.ToString());
            xwr.WriteAttributeString("TextColor", _clrText.ToArgb().ToString());
            xwr.WriteAttributeString("ContentType", _nContentType.ToString());
            xwr.WriteAttributeString("CounterDigits", _nCounterDigits.ToString());
            xwr.WriteAttributeString("CounterStart", _dCounterStart.ToString());
            xwr.WriteAttributeString("CounterInc", _dCounterInc.ToString());
            xwr.WriteAttributeString("FontFace", _sFontFace);
            xwr.WriteAttributeString("IsFontBold", _bIsFontBold.ToString());
            xwr.WriteAttributeString("IsFontItalic", _bIsFontItalic.ToString());
            xwr.WriteAttributeString("IsFontUnderline", _bIsFontUnderline.ToString());
            xwr.WriteAttributeString("IsFontStrikeout", _bIsFontStrikeout.ToString());
            xwr.WriteAttributeString("IsFontShadow", _bIsFontShadow.ToString());
            xwr.WriteAttributeString("ShadowColor", _clrShadow.ToArgb().ToString());
            xwr.WriteAttributeString("ShadowX", _ftShadowX.ToString());
            xwr.WriteAttributeString("ShadowY", _ftShadowY.ToString());
            xwr.WriteAttributeString("BoundField", _sBoundField);
            xwr.WriteAttributeString("HorzAlign", _cHorzAlign.ToString());
            xwr.WriteAttributeString("VertAlign", _cVertAlign.ToString());
            xwr.WriteEndElement();
        }

        /// <summary>
        /// Numbers are parsed with Convert, which uses the current culture, as ToString did when
        /// saving; a missing numeric attribute converts to 0.
        /// </summary>
        public override void LoadFromXml(XmlReader xrd)
        {
            oLog.Log("clsGoText::" + MethodBase.GetCurrentMethod().Name + "()");
            base.LoadFromXml(xrd);
            _sTextContent = xrd.GetAttribute("TextContent");
            _nFontSize = Convert.ToInt32(xrd.GetAttribute("FontSize"));
            _clrText = Color.FromArgb(Convert.ToInt32(xrd.GetAttribute("TextColor")));
            _nContentType = Convert.ToInt32(xrd.GetAttribute("ContentType"));
            _nCounterDigits = Convert.ToInt32(xrd.GetAttribute("CounterDigits"));
            _dCounterStart = Convert.ToDouble(xrd.GetAttribute("CounterStart"));
            _dCounterInc = Convert.ToDouble(xrd.GetAttribute("CounterInc"));
            _sFontFace = xrd.GetAttribute("FontFace");
            _bIsFontBold = xrd.GetAttribute("IsFontBold") == "True" ? true : false;
            _bIsFontItalic = xrd.GetAttribute("IsFontItalic") == "True" ? true : false;
            _bIsFontUnderline = xrd.GetAttribute("IsFontUnderline") == "True" ? true : false;
            _bIsFontStrikeout = xrd.GetAttribute("IsFontStrikeout") == "True" ? true : false;
            _bIsFontShadow = xrd.GetAttribute("IsFontShadow") == "True" ? true : false;
            _clrShadow = Color.FromArgb(Convert.ToInt32(xrd.GetAttribute("ShadowColor")));
            _ftShadowX = Convert.ToSingle(xrd.GetAttribute("ShadowX"));
            _ftShadowY = Convert.ToSingle(xrd.GetAttribute("ShadowY"));
            _sBoundField = xrd.GetAttribute("BoundField");
            string sHA = xrd.GetAttribute("HorzAlign");
            string sVA = xrd.GetAttribute("VertAlign");
            // An unrecognised or missing alignment name leaves the current value unchanged.
            if (sHA == HorizontalAlignment.Left.ToString())
                _cHorzAlign = HorizontalAlignment.Left;
            else if (sHA == HorizontalAlignment.Center.ToString())
                _cHorzAlign = HorizontalAlignment.Center;
            else if (sHA == HorizontalAlignment.Right.ToString())
                _cHorzAlign = HorizontalAlignment.Right;
            if (sVA == System.Windows.Forms.VisualStyles.VerticalAlignment.Top.ToString())
                _cVertAlign = System.Windows.Forms.VisualStyles.VerticalAlignment.Top;
            else if (sVA == System.Windows.Forms.VisualStyles.VerticalAlignment.Center.ToString())
                _cVertAlign = System.Windows.Forms.VisualStyles.VerticalAlignment.Center;
            else if (sVA == System.Windows.Forms.VisualStyles.VerticalAlignment.Bottom.ToString())
                _cVertAlign = System.Windows.Forms.VisualStyles.VerticalAlignment.Bottom;
        }

        #endregion


        #region events
        /// <summary>
        /// Resets the running counter to CounterStart at the start of each print run, for counter
        /// and bound content.
        /// </summary>
        public override void BeforePrint()
        {
            oLog.Log("clsGoText::" + MethodBase.GetCurrentMethod().Name + "()");
            base.BeforePrint();

            if (_nContentType == 1 || _nContentType == 2)
            {
                _dCounterPrtg = _dCounterStart;
            }
        }

        /// <summary>
        /// Adds CounterInc whenever bHasPrinted is true or the associated page has
        /// PrintAdvanceObstinate set, so start 1 and step 1 give 1, 2, 3 on successive advances.
        /// </summary>
        public override void OnPrintAdvanced(bool bHasPrinted)
        {
            oLog.Log("clsGoText::" + MethodBase.GetCurrentMethod().Name + "()");
            base.OnPrintAdvanced(bHasPrinted);

            if (
                AssoicatePrinttDpWorkspace.AssoicatePrintDpPage.PrintAdvanceObstinate ||
                bHasPrinted
                )
            {
                _dCounterPrtg += _dCounterInc;
            }
        }
        #endregion
    }
}
