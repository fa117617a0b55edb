/*
 * Places a picture file on the page as a rotatable graphic object, optionally drawn at the
 * picture's own aspect ratio inside its box. RefreshImageThumbnail builds a reduced thumbnail from
 * the file, and that thumbnail is what Draw shows on screen. BeforePrint loads a copy sized to the
 * object for printing and AfterPrint releases it, so Draw in print mode depends on BeforePrint
 * having run first. When the path is a temporary file, the object owns it: the finalizer deletes
 * it and Clone copies it to a new temp path. SaveToXml embeds the file bytes, and LoadFromXml
 * writes them back to a temp file when the saved path no longer exists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml;

using Mellatec.Routines;

namespace DigiPrint3
{
    public class clsGoImage : clsGoBase
    {
        private const string MODULE_NAME = "clsGoImage";
        protected string _sImagePathName;
        protected bool _bKeepAspect;

        /// <summary>
        /// When true, this object owns the file at _sImagePathName and deletes it when finalized.
        /// </summary>
        protected bool _bIsTempFile;

        /// <summary>
        /// _imgThumb is the screen image, while _imgPrint is only set between BeforePrint and
        /// AfterPrint.
        /// </summary>
        protected Image _imgThumb;
        protected Image _imgPrint;

        /// <summary>
        /// This single processor instance is shared by all image objects and does the resampling
        /// for both thumbnails and print images.
        /// </summary>
        protected static RALNEZO.Drawing.Imaging.ImageProcess.ImageProcessing _cRalnezoToolsIP
            = new RALNEZO.Drawing.Imaging.ImageProcess.ImageProcessing();

        public string ImagePathName
        {
            get { return _sImagePathName; }
            set { _sImagePathName = value; }
        }

        public Image ThumbnailImage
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
            return "clsGoImage: Filename='" + _sImagePathName + "'";
        }

        public clsGoImage()
        {
            oLog.Log("clsGoImage::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");
        }

        /// <summary>
        /// RefreshImageThumbnail throws if sImgPname does not exist, so construction fails for a
        /// missing file.
        /// </summary>
        public clsGoImage(float x, float y, float width, float height, string sImgPname, bool bKeepAspect, bool bIsTempFile)
            : base(x, y, width, height)
        {
            oLog.Log("clsGoImage::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");

            _sImagePathName = sImgPname;
            _bKeepAspect = bKeepAspect;
            _bIsTempFile = bIsTempFile;

            this._bAllowRotate = true;

            this.MinimumSize = new SizeF(10, 10);

            RefreshImageThumbnail();
        }

        /// <summary>
        /// The finalizer deletes the temporary file, which is why Clone gives each temp-file copy a
        /// file of its own.
        /// </summary>
        ~clsGoImage()
        {
            if (_bIsTempFile)
                oUtility.SafeDeleteFile(_sImagePathName);
        }

        public override clsGoBase Clone()
        {
            oLog.Log("clsGoImage::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");

            clsGoImage cp = new clsGoImage();
            this.CopyTo(cp);
            cp._sImagePathName = _sImagePathName;
            if (_bIsTempFile)
            {
                // Copying the file to a new temp path means that finalizing either object cannot
                // remove the other's picture.
                cp._sImagePathName = Path.GetTempFileName() + ".jpg";
                File.Copy(_sImagePathName, cp._sImagePathName);
            }
            // The clone shares the same Image instances as the original; a temp file is copied so
            // each object owns its own file.
            cp._imgThumb = _imgThumb;
            cp._imgPrint = _imgPrint;
            cp._bKeepAspect = _bKeepAspect;
            cp._bIsTempFile = _bIsTempFile;

            return cp;
        }

        /// <summary>
        /// The full image is loaded, resized to the size that oUtility.CalAspectRatio returns for a
        /// 500 by 500 box, and then the full image is discarded.
        /// </summary>
        public void RefreshImageThumbnail()
        {
            oLog.Log("clsGoImage::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");

            // The message text is a program string with the path inserted into it.
            if ( !System.IO.File.Exists(_sImagePathName) )
                throw new ApplicationException(
                    string.Format(clsSysMgr._cResMgr.GetProgramString("S0022"), _sImagePathName) );

            _imgThumb = System.Drawing.Image.FromFile(_sImagePathName);

            System.Drawing.Size nsz
                = oUtility.CalAspectRatio(_imgThumb.Width, _imgThumb.Height, 500, 500, true);
            Image imgFull = _imgThumb;
            _imgThumb = _cRalnezoToolsIP.Size(_imgThumb, nsz.Width, nsz.Height,
                RALNEZO.Drawing.Imaging.ImageProcess.ImageProcessing.SizeFlags.Resample,
                null);
            // The full-size image is disposed only when Size returned a different object, because
            // disposing a returned input would break the thumbnail. Image.FromFile keeps the file
            // open until its image is disposed.
            if (imgFull != _imgThumb)
                imgFull.Dispose();
        }

        public override void Draw(Graphics gr, RectangleF rcClip, bool bIsPrinting,
            float ftStartX, float ftStartY, float ftCFactorX, float ftCFactorY, int nScrollX, int nScrollY)
        {
            if (bIsPrinting && this._bIsNonPrinting || this._bSkipDraw)
                return;

            if (IsOutsideClipArea(rcClip,
                ftStartX + _ftX,
                ftStartY + _ftY,
                _ftWidth, _ftHeight, ftCFactorX, ftCFactorY, nScrollX, nScrollY))
                return;

            System.Drawing.Drawing2D.Matrix fOriginalMatrix = gr.Transform;

            float ftRealX = ftStartX + _ftX;
            float ftRealY = ftStartY + _ftY;
            float ftWidth = _ftWidth;
            float ftHeight = _ftHeight;

            // A copy of the image is drawn and then disposed, so the stored thumbnail or print
            // image is left untouched.
            Image imgDraw = null;
            if (bIsPrinting)
                imgDraw = (Image)_imgPrint.Clone();
            else
                imgDraw = (Image)_imgThumb.Clone();

            float ftDrawWidth = ftWidth, ftDrawHeight = ftHeight;
            // With KeepAspect off, the image is stretched to the full box. With it on, the drawn
            // size comes from oUtility.CalAspectRatioSingle for the box.
            if (_bKeepAspect)
                oUtility.CalAspectRatioSingle(
                    imgDraw.Width, imgDraw.Height, ftWidth, ftHeight,
                    out ftDrawWidth, out ftDrawHeight, true);

            // The new matrix keeps only the translation of the current transform and rotates about
            // the centre of the object's box.
            Matrix mt = new Matrix();
            mt.Translate(fOriginalMatrix.OffsetX, fOriginalMatrix.OffsetY);
            mt.RotateAt(this.RotateAngle, new PointF(ftRealX + ftWidth / 2, ftRealY + ftHeight / 2));
            gr.Transform = mt;
            // The drawn image is centred in the box. For example, a 100 by 50 box with a 50 by 50
            // drawn size starts 25 units in from the left.
            gr.DrawImage(imgDraw, ftRealX + (ftWidth - ftDrawWidth) / 2,
                ftRealY + (ftHeight - ftDrawHeight) / 2,
                ftDrawWidth, ftDrawHeight);
            imgDraw.Dispose();
            // The saved transform is put back so that later objects are not drawn rotated.
            gr.Transform = fOriginalMatrix;

            base.Draw(gr, rcClip, bIsPrinting, ftStartX, ftStartY, ftCFactorX, ftCFactorY, nScrollX, nScrollY);
        }

        public override void OnActivated()
        {
            oLog.Log("clsGoImage::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");

            uctPropWndImage ucImage = new uctPropWndImage();
            ucImage.SetGraphicObject(this);
            clsSysMgr._frmBase._uctProperty.SetCurrentProperty(ucImage, this);
            ucImage.OnActivated();
        }

        public override void OnPropertiesChanged()
        {
            oLog.Log("clsGoImage::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");

            base.OnPropertiesChanged();
        }

        public override void OnLocationUpdated()
        {
            oLog.Log("clsGoImage::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");
            if (clsSysMgr._frmBase._uctProperty.GetCurrentPropertyWindow().BelongGraphicObject == this)
                clsSysMgr._frmBase._uctProperty.GetCurrentPropertyWindow().GraphicObjectLocationUpdated();
        }

        /// <summary>
        /// The print size is the drawn size divided by 25.4 and multiplied by 300, truncated to
        /// whole pixels. For example, 50 by 30 becomes 590 by 354.
        /// </summary>
        public override void BeforePrint()
        {
            oLog.Log("clsGoImage::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");

            _imgPrint = System.Drawing.Image.FromFile(_sImagePathName);

            //calculate image appropriate size
            float ftDrawWidth = _ftWidth, ftDrawHeight = _ftHeight;
            if (_bKeepAspect)
                oUtility.CalAspectRatioSingle(
                    (float)_imgPrint.Width, (float)_imgPrint.Height,
                    _ftWidth, _ftHeight, out ftDrawWidth, out ftDrawHeight, true);
            int nFinalWidth = (int)(ftDrawWidth / 25.4f * 300);
            int nFinalHeight = (int)(ftDrawHeight / 25.4f * 300);
            Image imgFull = _imgPrint;
            _imgPrint = _cRalnezoToolsIP.Size(_imgPrint, nFinalWidth, nFinalHeight,
                RALNEZO.Drawing.Imaging.ImageProcess.ImageProcessing.SizeFlags.Resample, null);
            if (imgFull != _imgPrint)
                imgFull.Dispose();
        }

        /// <summary>
        /// This must follow BeforePrint, because it disposes _imgPrint without a null check.
        /// </summary>
        public override void AfterPrint()
        {
            oLog.Log("clsGoImage::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");

            _imgPrint.Dispose();
            _imgPrint = null;
        }

        public override void SaveToXml(System.Xml.XmlWriter xwr, bool bIsTemplateMode)
        {
            oLog.Log("clsGoImage::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");

            xwr.WriteStartElement(MODULE_NAME);
            base.SaveToXml(xwr, bIsTemplateMode);
            xwr.WriteAttributeString("ImagePathName", _sImagePathName);
            xwr.WriteAttributeString("IsKeepAspect", _bKeepAspect.ToString());
            xwr.WriteAttributeString("IsTempFile", _bIsTempFile.ToString());
            // The file's bytes are written into the element, so a saved document can rebuild the
            // picture where the path is missing.
            oUtility.WriteXmlBinaryFile(_sImagePathName, "ImageFileBinary", xwr);
            xwr.WriteEndElement();
        }
        public override void LoadFromXml(System.Xml.XmlReader xrd)
        {
            oLog.Log("clsGoImage::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");

            base.LoadFromXml(xrd);
            _sImagePathName = xrd.GetAttribute("ImagePathName");
            _bKeepAspect = (xrd.GetAttribute("IsKeepAspect") == "True") ? true : false;
            _bIsTempFile = (xrd.GetAttribute("IsTempFile") == "True") ? true : false;
            // When the saved path is gone, the embedded bytes are written to a new temp file that
            // this object then owns. Otherwise the reader is advanced four nodes without
            // extracting them.
            if (!File.Exists(_sImagePathName))
            {
                _bIsTempFile = true;
                _sImagePathName = Path.GetTempFileName() + ".jpg";
                oUtility.ReadXmlBinaryFile("ImageFileBinary", xrd, _sImagePathName);
            }
            else
            {
                xrd.Read();
                xrd.Read();
                xrd.Read();
                xrd.Read();
            }

            // The thumbnail is rebuilt from whichever file was chosen above.
            RefreshImageThumbnail();
        }
    }
}
