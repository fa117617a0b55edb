/*
 * Represents a one-dimensional barcode item on a print layout. Its content is a fixed string, a
 * print-time counter or a column of the current data row, chosen by _nContentType.
 * CreateBarcodeImage renders the content through a BarcodeProfessional control into a cached
 * image, and Draw paints that image rotated about the item's centre. In design mode the counter
 * and bound cases show placeholder text instead. BeforePrint resets the counter and
 * OnPrintAdvanced steps it. Settings persist as XML attributes, and LoadFromXml rebuilds the
 * control and image, so the control must exist before CreateBarcodeImage runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Xml;
using System.Data;
using Mellatec.Routines;
using Neodynamic.WinControls.BarcodeProfessional;

namespace DigiPrint3
{
    /// <summary>
    /// 代表印表項目: 一維條碼
    /// </summary>
    public class clsGoBarcode : clsGoBase
    {
        // 這個名稱必須和 xml 標籤的名稱完全一樣(區分大小寫)
        private const string MODULE_NAME = "clsGoBarcode";

        /// <summary>
        /// 內容: 條碼的內容 (編碼的值)
        /// </summary>
        private string _sTextContent;
        /// <summary>
        /// 內容: 0.絕對值 1.計數器 2.關聯
        /// </summary>
        private int _nContentType;
        /// <summary>
        /// 內容: 代表計數器的位數
        /// </summary>
        private int _nCounterDigits;
        /// <summary>
        /// 內容: 代表計數器的起始值
        /// </summary>
        private int _nCounterStart;
        /// <summary>
        /// 內容: 代表計數器的累進數
        /// </summary>
        private int _nCounterInc;
        /// <summary>
        /// 內容: 關聯欄位
        /// </summary>
        private string _sBoundField;
        /// <summary>
        /// 條碼型態
        /// </summary>
        private Symbology _eSymbology;
        /// <summary>
        /// 是否顯示條碼內容文字
        /// </summary>
        private bool _bShowText;
        /// <summary>
        /// 是否顯示 checksum
        /// </summary>
        private bool _bShowChecksum;
        /// <summary>
        /// 計數器: 只有印表有用到
        /// </summary>
        protected int _nCounterPrtg;

        /// <summary>
        /// 條碼控制項
        /// </summary>
        private BarcodeProfessional _ctlBarcode = null;
        /// <summary>
        /// 條碼影像
        /// </summary>
        private Image _imgBarcode = null;
        /// <summary>
        /// 條碼是否有效
        /// </summary>
        private bool _bIsBarcodeValid;

        #region properties

        public string TextContent
        {
            get { return _sTextContent; }
            set { _sTextContent = value; }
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
        public int CounterStart
        {
            get { return _nCounterStart; }
            set { _nCounterStart = value; }
        }
        public int CounterIncrement
        {
            get { return _nCounterInc; }
            set { _nCounterInc = value; }
        }
        public string BoundField
        {
            get { return _sBoundField; }
            set { _sBoundField = value; }
        }
        public Symbology Symbology
        {
            get { return _eSymbology; }
            set { _eSymbology = value; }
        }
        /// <summary>
        /// Read-only; only CreateBarcodeImage sets it. When the content is empty it keeps its
        /// previous value, because that method returns early.
        /// </summary>
        public bool IsBarcodeValid
        {
            get { return _bIsBarcodeValid; }
        }
        public bool ShowText
        {
            get { return _bShowText; }
            set { _bShowText = value; }
        }
        public bool ShowChecksum
        {
            get { return _bShowChecksum; }
            set { _bShowChecksum = value; }
        }

        #endregion

        #region 實作虛擬方法

        public override string ToString()
        {
            return "clsGoBarcode: " + _sTextContent;
        }
        #endregion

        /// <summary>
        /// Leaves _ctlBarcode null, because the field is private and initialised to null, so a
        /// control must be assigned before CreateBarcodeImage is called; Clone does this.
        /// </summary>
        public clsGoBarcode() : base()
        {
            oLog.Log("clsGoBarcode::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
        }

        public clsGoBarcode(float x, float y, float width, float height, string Content) : base( x, y, width, height)
        {
            oLog.Log("clsGoBarcode::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            _sTextContent = "123456789012";
            _sTextContent = Content;
            _bAllowRotate = false;
            _eSymbology = Symbology.Code128;
            _bShowText = true;
            _bShowChecksum = false;
            _nRotateAngle = 0;
            _bAllowRotate = true;
            // The barcode control is created with CreateControl before use. DisplayCode and
            // DisplayChecksum set here are overwritten on every CreateBarcodeImage call from
            // _bShowText and _bShowChecksum.
            this.MinimumSize = new SizeF(40, 15);

            _ctlBarcode = new BarcodeProfessional();
            _ctlBarcode.CreateControl();
            _ctlBarcode.DisplayCode = false;
            _ctlBarcode.DisplayChecksum = false;
            _ctlBarcode.Anchor = AnchorStyles.None;
        }
        /// <summary>
        /// Base state is copied first, then this item's settings. The copy gets its own new control
        /// rather than sharing the source's. The cached image and _nCounterPrtg are not copied: the
        /// image stays null until CreateBarcodeImage runs, and the counter is reset by BeforePrint.
        /// </summary>
        public override clsGoBase Clone()
        {
            oLog.Log("clsGoBarcode::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            clsGoBarcode goNewObject = new clsGoBarcode();

            base.CopyTo(goNewObject);

            goNewObject._sTextContent = this._sTextContent;
            goNewObject._nContentType = this._nContentType;
            goNewObject._nCounterDigits = this._nCounterDigits;
            goNewObject._nCounterStart = this._nCounterStart;
            goNewObject._nCounterInc = this._nCounterInc;
            goNewObject._sBoundField = this._sBoundField;
            goNewObject._ctlBarcode = new BarcodeProfessional ();
            goNewObject._bShowText = this._bShowText;
            goNewObject._bShowChecksum = this._bShowChecksum;
            goNewObject._eSymbology = this._eSymbology;
            goNewObject.OnPropertiesChanged();

            return goNewObject;

        }
        #region Draw 相關功能

        // 繪製文字物件
        public override void Draw(Graphics gr, RectangleF rcClip, bool bIsPrinting, float ftStartX, float ftStartY, float ftCFactorX, float ftCFactorY, int nScrollX, int nScrollY)
        {
            // Items flagged as non-printing are skipped only while printing; _bSkipDraw skips them
            // in every mode.
            if ((bIsPrinting && _bIsNonPrinting) || _bSkipDraw)
            {
                return;
            }

            // The clip test runs before any font, format or matrix is created, so items off-screen
            // allocate nothing.
            if (this.IsOutsideClipArea(rcClip,
                ftStartX + (_ftX),
                ftStartY + (_ftY),
                _ftWidth,
                _ftHeight,
                ftCFactorX,
                ftCFactorY,
                nScrollX,
                nScrollY)) return;

            FontStyle myStyle = FontStyle.Regular;
            RectangleF rcObject = new RectangleF(ftStartX + (_ftX),
                ftStartY + (_ftY),
                _ftWidth,
                _ftHeight);

            // The size is 12 points times gr.PageScale, so a PageScale of 2 gives a 24-point font.
            Font gdiFont = new Font(
                "Arial Bold",
                12 * gr.PageScale,
                myStyle,
                GraphicsUnit.Point
                );
            StringFormat sfFormat = new StringFormat();
            sfFormat.Alignment = StringAlignment.Center;
            // The saved transform is restored before base.Draw, so the rotation does not carry
            // over to later items and base drawing happens in unrotated space.
            Matrix oldMatrix = gr.Transform;
            // 本物件的起始位置
            float ftStartXp = ftStartX + (_ftX);
            // 本物件的起始位置
            float ftStartYp = ftStartY + (_ftY);

            float ftWidthp = _ftWidth;
            float ftHeightp = _ftHeight;
            // Only the current transform's offset is kept. Rotation is added on top, so a 90°
            // angle on a 40×15 box at (10,20) turns about (30,27.5).
            Matrix tempMatrix = new Matrix();
            // Rotation is applied on top of the current offset and turns around the centre of
            // the object's rectangle.
            tempMatrix.Translate(oldMatrix.OffsetX, oldMatrix.OffsetY);
            tempMatrix.RotateAt(this.RotateAngle, new PointF(ftStartXp + ftWidthp / 2, ftStartYp + ftHeightp / 2));
            gr.Transform = tempMatrix;

            // Fixed content only draws the cached image and does not regenerate it, so
            // CreateBarcodeImage must already have run (OnActivated, LoadFromXml).
            if (this._nContentType == (int)Constants.ContentType.Fix) //代表此條碼的內容是固定值的內容
            {
                if (_imgBarcode != null)
                {
                    // The drawing box is replaced by the size oUtility.CalAspectRatioSingle
                    // computes from the image's pixel size, and the image is placed at the item's
                    // top-left corner.
                    oUtility.CalAspectRatioSingle(_imgBarcode.Width, _imgBarcode.Height
                                                , ftWidthp, ftHeightp, out ftWidthp, out ftHeightp, true);
                    gr.DrawImage(_imgBarcode, (float)ftStartXp, ftStartYp, ftWidthp, ftHeightp);
                }
            }

            else if (this._nContentType == (int)Constants.ContentType.Counter) //代表此條碼的內容是計數器值
            {
                // Design mode shows resource string S0048. Printing shows the live counter as
                // plain decimal text through "{0}", with no padding, so 7 prints as "7".
                string sCounter = null;
                if (bIsPrinting == false)
                {
                    sCounter = clsSysMgr._cResMgr.GetProgramString("S0048");
                }
                else
                {
                    int nCounter = _nCounterPrtg;
                    sCounter = string.Format("{0}"
                                                , nCounter);
                }


                Brush gdiBrush = new SolidBrush(Color.Black);
                // No StringFormat is passed here, so this text is left-aligned, unlike the centred
                // bound-field placeholder.
                gr.DrawString(sCounter, gdiFont, gdiBrush, rcObject);
                gdiBrush.Dispose();
            }

            else if (this._nContentType == (int)Constants.ContentType.BoundField) // 代表此條碼關聯到 datatable 的欄位
            {
                // Each printed draw reads the column named BoundField from the workspace's current
                // row and writes it into _sTextContent. That field therefore holds the last
                // printed value afterwards and is what SaveToXml would write.
                if (bIsPrinting == true)
                {
                    DataRow drpRow = _cPrtDpWorkspace.CurrentDataRow;
                    _sTextContent = drpRow[this.BoundField].ToString();

                    // If the row value is empty, the image is cleared so nothing from the
                    // previous row is drawn.
                    if (string.IsNullOrEmpty(_sTextContent) && _imgBarcode != null)
                    {
                        _imgBarcode.Dispose();
                        _imgBarcode = null;
                    }
                    // On empty content this call returns at once, so _imgBarcode stays null,
                    // nothing is drawn, and _bIsBarcodeValid keeps its earlier value.
                    this.CreateBarcodeImage();

                    if (_imgBarcode != null)
                    {
                        oUtility.CalAspectRatioSingle(_imgBarcode.Width, _imgBarcode.Height
                                                    , ftWidthp, ftHeightp, out ftWidthp, out ftHeightp, true);
                        gr.DrawImage(_imgBarcode, (float)ftStartXp, ftStartYp, ftWidthp, ftHeightp);
                    }
                }
                else if (bIsPrinting == false)
                {
                    Brush gdiBrush = new SolidBrush(Color.Black);
                    // The placeholder is the field name in brackets, so BoundField "SN" shows
                    // "[SN]", centred horizontally in the box.
                    string sContent = string.Format("[{0}]", this.BoundField);
                    gr.DrawString(sContent, gdiFont, gdiBrush, rcObject, sfFormat);
                    gdiBrush.Dispose();
                }
            }
            sfFormat.Dispose();
            gdiFont.Dispose();
            gr.Transform = oldMatrix;
            base.Draw(gr, rcClip, bIsPrinting, ftStartX, ftStartY, ftCFactorX, ftCFactorY, nScrollX, nScrollY);
        }

        /// <summary>
        /// 根據條碼的內容,產生條碼影像
        /// </summary>
        public void CreateBarcodeImage()
        {
            // Empty or null content leaves both the cached image and the validity flag untouched.
            if (string.IsNullOrEmpty(_sTextContent))
            {
                return; 
            }
            // Code drives the encoding. Text is set and then cleared to "" before rendering.
            // Display options and symbology are reapplied on every call, so property edits take
            // effect the next time this runs.
            _ctlBarcode.Code = _sTextContent;
            _ctlBarcode.Text = _sTextContent;
            _ctlBarcode.DisplayCode = _bShowText;
            _ctlBarcode.DisplayChecksum = _bShowChecksum;
            _ctlBarcode.Symbology = _eSymbology;
            _ctlBarcode.Text = "";

            // The old image is disposed before replacement. Both branches below reassign the
            // field, so the disposed image is never drawn.
            if (_imgBarcode != null)
            {
                _imgBarcode.Dispose();
            }
            // An invalid code for the chosen symbology gets a warning bitmap instead of a barcode,
            // and the flag records the outcome.
            if (_ctlBarcode.IsCodeValid == false)
            {
                _imgBarcode = CreateInvalidBcImage();
                _bIsBarcodeValid = false;
            }
            else
            {
                _bIsBarcodeValid = true;
                _ctlBarcode.MaxiCodeMode = MaxiCodeModes.Mode4;
                // The image is requested at 600 dpi, and this class owns it until the next call
                // disposes it.
                _imgBarcode = _ctlBarcode.GetBarcodeImage(600f);   // 600 dpi(列印的密度)
            }
        }
        /// <summary>
        /// Builds a 300×50 bitmap with resource string S0049 drawn in dark red 32-point Arial Bold
        /// from the origin. The caller owns the returned bitmap.
        /// </summary>
        private Bitmap CreateInvalidBcImage()
        {
            Bitmap bmp = new Bitmap(300, 50);

            Graphics gr = Graphics.FromImage(bmp);

            Font gdiFont = new System.Drawing.Font("Arial Bold", 32);

            SolidBrush gdiBrush = new SolidBrush(Color.DarkRed);
            gr.DrawString(clsSysMgr._cResMgr.GetProgramString("S0049"), gdiFont, gdiBrush, 0, 0);

            gr.Flush();

            gr.Dispose();
            return bmp;
        }
        #endregion

        #region Event相關函數

        /// <summary>
        /// Only logs and defers to the base class. It does not rebuild the barcode image.
        /// </summary>
        public override void OnPropertiesChanged()
        {
            oLog.Log("clsGoBarcode::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            base.OnPropertiesChanged();
        }
        /// <summary>
        /// The image is rebuilt before the property window is bound, so the window sees current
        /// IsBarcodeValid and image state. The window is then installed in the property panel and
        /// activated, in that order.
        /// </summary>
        public override void OnActivated()
        {
            oLog.Log("clsGoBarcode::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            uctPropWndBarcode uctPropWnd = new uctPropWndBarcode();
            this.CreateBarcodeImage();
            uctPropWnd.SetGraphicObject(this);

            clsSysMgr._frmBase._uctProperty.SetCurrentProperty(uctPropWnd, this);
            uctPropWnd.OnActivated();

        }
        /// <summary>
        /// Only the property window currently bound to this item is told of the move; others are
        /// ignored.
        /// </summary>
        public override void OnLocationUpdated()
        {
            oLog.Log("clsGoBarcode::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            if (clsSysMgr._frmBase._uctProperty.GetCurrentPropertyWindow().BelongGraphicObject == this)
            {
                clsSysMgr._frmBase._uctProperty.GetCurrentPropertyWindow().GraphicObjectLocationUpdated();
            }
        }
        #endregion

        //----GoObject Print Notification Function
        /// <summary>
        /// 列印之前的處理
        /// </summary>
        public override void BeforePrint()
        {
            oLog.Log("clsGoBarcode::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            // Each print run restarts the counter at CounterStart, so a start of 100 with an
            // increment of 5 gives 100, 105, 110 on successive advances.
            base.BeforePrint();
            // 計數器
            _nCounterPrtg = _nCounterStart;
        }
        /// <summary>
        /// 列印之後的處理
        /// </summary>
        public override void OnPrintAdvanced(bool bHasPrinted)
        {
            oLog.Log("clsGoBarcode::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            // The counter steps when the item actually printed, or when the page's
            // PrintAdvanceObstinate flag forces an advance regardless.
            base.OnPrintAdvanced(bHasPrinted);
            // 如果列印動作已完成，則計數器累進
            if (AssoicatePrinttDpWorkspace.AssoicatePrintDpPage.PrintAdvanceObstinate ||
                bHasPrinted)
            {
                _nCounterPrtg += _nCounterInc;
            }
        }

        #region 讀取/儲存XML

        /// <summary>
        /// Base attributes are written inside this element before the item's own. Booleans are
        /// written as "True" or "False" and the symbology by enum name, which are the forms
        /// LoadFromXml compares against. The print counter and image are not saved.
        /// </summary>
        public override void SaveToXml(XmlWriter xwr, bool bIsTemplateMode)
        {
            oLog.Log("clsGoBarcode::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            // 這個名稱必須和xml標籤的名稱完全一樣(區分大小寫)
            xwr.WriteStartElement(MODULE_NAME);

            // 先寫入 clsGoBase
            base.SaveToXml(xwr, bIsTemplateMode);

            // 再寫入自己的
            xwr.WriteAttributeString("TextContent", _sTextContent);
            xwr.WriteAttributeString("ContentType", _nContentType.ToString());
            xwr.WriteAttributeString("CounterDigits", _nCounterDigits.ToString());
            xwr.WriteAttributeString("CounterStart", _nCounterStart.ToString());
            xwr.WriteAttributeString("CounterInc", _nCounterInc.ToString());
            xwr.WriteAttributeString("BoundField", _sBoundField);
            xwr.WriteAttributeString("Symbology", _eSymbology.ToString());
            xwr.WriteAttributeString("ShowText", _bShowText.ToString());
            xwr.WriteAttributeString("ShowChecksum", _bShowChecksum.ToString());

            xwr.WriteEndElement();

        }

        // xrd: XmlReader
        public override void LoadFromXml(XmlReader xrd)
        {
            oLog.Log("clsGoBarcode::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            // 先載入父類別
            base.LoadFromXml(xrd);

            // GetAttribute returns null for a missing attribute. Convert.ToInt32(null) yields 0,
            // so missing numbers load as 0 and missing booleans as false.
            _sTextContent = xrd.GetAttribute("TextContent");
            _nContentType = Convert.ToInt32(xrd.GetAttribute("ContentType"));
            _nCounterDigits = Convert.ToInt32(xrd.GetAttribute("CounterDigits"));
            _nCounterStart = Convert.ToInt32(xrd.GetAttribute("CounterStart"));
            _nCounterInc = Convert.ToInt32(xrd.GetAttribute("CounterInc"));
            _sBoundField = xrd.GetAttribute("BoundField");
            _eSymbology = ParseSymology(xrd.GetAttribute("Symbology"));
            // The exact, case-sensitive match to "True" mirrors bool.ToString output from
            // SaveToXml.
            _bShowText = xrd.GetAttribute("ShowText") == "True" ;
            _bShowChecksum = xrd.GetAttribute("ShowChecksum") == "True" ;
            // A fresh control replaces any existing one. The image is then built at once, so a
            // fixed-content item can draw straight after loading.
            _ctlBarcode = new BarcodeProfessional();
            _ctlBarcode.CreateControl();
            _ctlBarcode.DisplayCode = false;
            _ctlBarcode.DisplayChecksum = false;
            _ctlBarcode.Anchor = AnchorStyles.None;

            this.CreateBarcodeImage();
        }
        /// <summary>
        /// Looks up the enum by exact, case-sensitive name. A null or unknown name falls back to
        /// Code128 instead of failing.
        /// </summary>
        private Symbology ParseSymology(string sSymbology)
        {
            foreach (Symbology E in Enum.GetValues(typeof(Symbology)))
            {
                if (E.ToString () == sSymbology  )
                {
                    return E;
                }
            }

            return Symbology.Code128;
        }
        #endregion

    }
}
