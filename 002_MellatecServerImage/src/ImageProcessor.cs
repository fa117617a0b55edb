/*
 * Wraps a native JPEG library and GDI+ to resize, rotate, adjust brightness, compose with border
 * and mask files, shadow and date-stamp images. Wrappers that return bytes get a global memory
 * handle from the native call, size a managed array with GlobalSize, copy through GlobalLock, then
 * free the handle. Pixel routines lock a bitmap as 24-bit RGB with LockBitmap, address PixelData
 * through PixelAt using the row width it reports, and finish with UnlockBitmap. The date overlay
 * gets its date from GetImageDateTaken and writes its result through SaveImageToJpeg.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

using RALNEZO.Drawing.Imaging.ImageProcess;

namespace Mellatec.Server.Image
{
    /// <summary>
    /// Holds no instance state, since the constructor and Dispose are empty; only GetPixelSize and
    /// MakeGreyUnsafeFaster need an instance, and every other member is static.
    /// </summary>
    public class ImageProcessor
    {
        #region Unmanged Win32 API

        /// <summary>
        /// The wrappers below treat a false return as failure and read the actual sizes and the
        /// memory handle from the pointer arguments only after a true return.
        /// </summary>
        [DllImport("AtecIjl4Dotnet2.dll")]
        private static extern unsafe bool CppReadJpgWithSizeToBuffer(string sJpgPname,
       Int32 nReqWidth, Int32 nReqHeight, Int32* nActWidth, Int32* nActHeight, UInt32* pMemHandle);
        [DllImport("AtecIjl4Dotnet2.dll")]

        private static extern unsafe bool CppReadJpgThumbToBuffer(string sJpgPname,
        Int32 nReqWidth, Int32 nReqHeight, Int32* nActWidth, Int32* nActHeight, UInt32* pMemHandle);

        [DllImport("AtecIjl4Dotnet2.dll")]
        private static extern unsafe bool CppReadJpgWithSizeToJpgBuf(string sJpgPname,
        Int32 nReqWidth, Int32 nReqHeight, Int32* nActWidth, Int32* nActHeight, UInt32* pMemHandle, Int32 nJpegQuality);

        /// <summary>
        /// Writes straight to pRstFileName; its buffer twin below returns the JPEG through a memory
        /// handle instead, taking the same Int16 view size and float position and scale.
        /// </summary>
        [DllImport("AtecIjl4Dotnet2.dll")]
        private static extern bool CppRenderUserBorderToFile(string pUsrFileName,
        string pBdrFileName, string pMaskFileName, string pRstFileName,
        Int16 nViewWidth, Int16 nViewHeight,
        float ftX, float ftY, float ftScale, Int32 nJpegQuality);

        [DllImport("AtecIjl4Dotnet2.dll")]
        private static extern unsafe bool CppRenderUserBorderToJpgBuf(string pUsrFileName,
        string pBdrFileName, string pMaskFileName, UInt32* pMemHandle,
        Int16 nViewWidth, Int16 nViewHeight,
        float ftX, float ftY, float ftScale, Int32 nJpegQuality);

        [DllImport("AtecIjl4Dotnet2.dll")]
        private static extern bool CppRenderUserBorderAutoPosToFile(string pUsrFileName, string pBdrFileName, string pMaskFileName, string pRstFileName,
                     Int32 nViewWidth, Int32 nViewHeight, Int32 nJpegQuality);

        [DllImport("AtecIjl4Dotnet2.dll")]
        private static extern unsafe bool CppRenderUserBorderAutoPosToJpgBuf(string pUsrFileName,
                string pBdrFileName, string pMaskFileName, UInt32* pMemHandle,
                Int32 nViewWidth, Int32 nViewHeight, Int32 nJpegQuality);

        [DllImport("AtecIjl4Dotnet2.dll")]
        private static extern unsafe bool CppChangeImageBrightnessToJpgBuf(string pUsrFileName, Int32 nBright, Int32 nContrast,
                            Int32 nViewWidth, Int32 nViewHeight, UInt32* pMemHandle, Int32 nJpegQuality);

        [DllImport("AtecIjl4Dotnet2.dll")]
        private static extern bool CppChangeImageBrightnessToFile(string pUsrFileName, Int32 nBright, Int32 nContrast,
                            Int32 nViewWidth, Int32 nViewHeight, string pRstFileName, Int32 nJpegQuality);


        [DllImport("AtecIjl4Dotnet2.dll")]
        private static extern unsafe bool CppRotateImageToJpgBuf(string pSrcJpgPname, Int32 nDegree, Int32 nViewWidth, Int32 nViewHeight, UInt32* pMemHandle, Int32 nJpegQuality);

        [DllImport("AtecIjl4Dotnet2.dll")]
        private static extern bool CppRotateImageToFile(string pSrcJpgPname, Int32 nDegree, Int32 nViewWidth, Int32 nViewHeight, string pDstJpgPname, Int32 nJpegQuality);


        /// <summary>
        /// The buffer wrappers use GlobalSize, GlobalLock and GlobalFree on the handle returned by
        /// the native calls; handles travel as 32-bit unsigned values here.
        /// </summary>
        [DllImport("Kernel32.dll")]
        private static extern UInt32 GlobalSize(UInt32 hMem);

        [DllImport("Kernel32.dll")]
        private unsafe static extern byte* GlobalLock(UInt32 hMem);

        [DllImport("kernel32.dll")]
        private static extern bool GlobalFree(UInt32 hMem);

        [DllImport("kernel32.dll")]
        private unsafe static extern void CopyMemory(byte* pDst, byte* pSrc, UInt32 nLen);
        #endregion

        #region Methods
        public ImageProcessor()
        {
        }

        public void Dispose()
        {
        }




        /// <summary>
        /// Scales a source size to a target box keeping its aspect ratio. With bCalSmaller true the
        /// result fits inside the box; otherwise it covers the box and may overrun one side. For a
        /// 400x300 source and a 200x200 box, fitting gives 200x150, and covering gives 266x200
        /// because 200 * 1.333 truncates to 266.
        /// </summary>
        private static System.Drawing.Size CalAspectRatio(int nSrcWid, int nSrcHeg, int nDstWid, int nDstHeg, bool bCalSmaller)
        {
            int nRstWid, nRstHeg;
            double ftRatio = (double)nSrcWid / (double)nSrcHeg;

            if (bCalSmaller == true)
            {
                nRstWid = nDstWid;
                nRstHeg = (int)(nDstWid / ftRatio);
                if (nRstHeg > nDstHeg)
                {
                    nRstHeg = nDstHeg;
                    nRstWid = (int)(nDstHeg * ftRatio);
                }
            }
            else
            {
                nRstHeg = nDstHeg;
                nRstWid = (int)(nDstHeg * ftRatio);
                // Height-first sizing left the width short of the box, so width is pinned to the
                // box and height grows to match.
                if (nRstWid < nDstWid)
                {
                    nRstWid = nDstWid;
                    nRstHeg = (int)(nDstWid / ftRatio);
                }
            }
            System.Drawing.Size size = new System.Drawing.Size(nRstWid, nRstHeg);
            return size;
        }


        public Point GetPixelSize(Bitmap bitmap)
        {
            GraphicsUnit unit = GraphicsUnit.Pixel;
            RectangleF boundsF = bitmap.GetBounds(ref unit);

            return new Point((int)boundsF.Width, (int)boundsF.Height);
        }

        /// <summary>
        /// Turns the bitmap grey in place by giving each pixel the plain mean of its three
        /// channels, so (200, 100, 30) becomes 110 in each channel.
        /// </summary>
        public void MakeGreyUnsafeFaster(Bitmap bitmap)
        {
            Point pixelSize = GetPixelSize(bitmap);
            int width = 0;
            BitmapData bitmapData = LockBitmap(bitmap, ref width);

            unsafe
            {
                byte* pBase = (byte*)bitmapData.Scan0.ToPointer();

                for (int y = 0; y < pixelSize.Y; y++)
                {
                    // Each row restarts from PixelAt at column zero because rows are width bytes
                    // apart, which can include padding past the last pixel.
                    PixelData* pPixel = PixelAt(pBase, width, 0, y);
                    for (int x = 0; x < pixelSize.X; x++)
                    {
                        // The byte channels add as ints, so a sum of up to 765 can't wrap before
                        // the division truncates it.
                        byte gray = (byte)((pPixel->red + pPixel->green + pPixel->blue) / 3);

                        pPixel->red = gray;
                        pPixel->green = gray;
                        pPixel->blue = gray;

                        pPixel++;
                    }
                }
            }
            // Must follow every LockBitmap so the pixel data goes back to the bitmap and it is
            // usable again.
            UnlockBitmap(bitmap, bitmapData);
        }


        /// <summary>
        /// Locks the whole bitmap for reading and writing as 24-bit RGB and reports through width
        /// the byte length of one row, which PixelAt needs to step between rows.
        /// </summary>
        public static unsafe BitmapData LockBitmap(Bitmap bitmap, ref int width)
        {
            GraphicsUnit unit = GraphicsUnit.Pixel;

            RectangleF boundsF = bitmap.GetBounds(ref unit);

            Rectangle bounds = new Rectangle((int)boundsF.X, (int)boundsF.Y, (int)boundsF.Width, (int)boundsF.Height);
            // Three bytes per pixel from PixelData, rounded up below to a multiple of four; a
            // 101-pixel row gives 303 bytes, which becomes 4 * (75 + 1) = 304.
            width = ((int)boundsF.Width * sizeof(PixelData));


            // 4 byte 를 맞춘다.
            if (width % 4 != 0)
            {
                width = 4 * (width / 4 + 1);
            }

            // Asking for Format24bppRgb makes GDI+ present each pixel as three bytes in the blue,
            // green, red order of PixelData, whatever the bitmap's own format.
            BitmapData bitmapData = bitmap.LockBits(bounds, ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

            return bitmapData;
        }

        /// <summary>
        /// Offset is y rows of width bytes plus x pixels of three bytes; with width 304, pixel (2,
        /// 1) sits 304 + 6 = 310 bytes from pBase. No bounds are checked, so x and y must lie
        /// inside the locked area.
        /// </summary>
        public static unsafe PixelData* PixelAt(byte* pBase, int width, int x, int y)
        {
            return (PixelData*)(pBase + y * width + x * sizeof(PixelData));
        }

        public static void UnlockBitmap(Bitmap bitmap, BitmapData bmdat)
        {
            bitmap.UnlockBits(bmdat);
        }

        #region jpg render
        /// <summary>
        /// Passes the view size, the position ftX, ftY and the scale ftScale straight to the native
        /// renderer and returns its result; the output goes to sRstFileName.
        /// </summary>
        public static bool RenderUserBorder(string sUsrFileName, string sBdrFileName, string sMaskFileName, string sRstFileName,
            Int16 nViewWidth, Int16 nViewHeight, float ftX, float ftY, float ftScale, Int32 nJpegQuality)
        {
            return CppRenderUserBorderToFile(sUsrFileName, sBdrFileName, sMaskFileName, sRstFileName,
                           nViewWidth, nViewHeight, ftX, ftY, ftScale, nJpegQuality);
        }

        /// <summary>
        /// Same render as the file overload, but the JPEG comes back in pRstJpgBuf; on failure
        /// false is returned and the caller's array is left as it was.
        /// </summary>
        public static unsafe bool RenderUserBorder(string sUsrFileName, string sBdrFileName, string sMaskFileName, ref Byte[] pRstJpgBuf,
                       Int16 nViewWidth, Int16 nViewHeight, float ftX, float ftY, float ftScale, Int32 nJpegQuality)
        {
            UInt32 memh = 0;
            if (CppRenderUserBorderToJpgBuf(sUsrFileName, sBdrFileName, sMaskFileName, &memh, nViewWidth, nViewHeight, ftX, ftY, ftScale, nJpegQuality) == false)
            {
                return false;
            }

            UInt32 nLen = GlobalSize(memh);
            pRstJpgBuf = new byte[nLen];

            unsafe
            {
                byte* pImgJpgBuf = GlobalLock(memh);
                // Copies the locked bytes into managed memory before GlobalFree releases the
                // handle; reading pImgJpgBuf after that call would touch freed memory.
                System.Runtime.InteropServices.Marshal.Copy((IntPtr)pImgJpgBuf, pRstJpgBuf, 0, (int)nLen);
            }
            GlobalFree(memh);
            return true;
        }

        /// <summary>
        /// Unlike RenderUserBorder it passes no position or scale, only the view size and JPEG
        /// quality; the Int16 sizes widen to the native Int32 parameters.
        /// </summary>
        public static bool RenderUserBorderAutoPos(string sUsrFileName, string sBdrFileName, string sMaskFileName, string sRstFileName,
            Int16 nViewWidth, Int16 nViewHeight, int nJpegQuality)
        {
            return CppRenderUserBorderAutoPosToFile(sUsrFileName, sBdrFileName, sMaskFileName, sRstFileName,
                           nViewWidth, nViewHeight, nJpegQuality);
        }

        public static unsafe bool RenderUserBorderAutoPos(string sUsrFileName, string sBdrFileName, string sMaskFileName, ref Byte[] pRstJpgBuf,
              Int16 nViewWidth, Int16 nViewHeight, int nJpegQuality)
        {
            UInt32 memh;
            if (CppRenderUserBorderAutoPosToJpgBuf(sUsrFileName, sBdrFileName, sMaskFileName, &memh, nViewWidth, nViewHeight, nJpegQuality) == false)
            {
                return false;
            }

            UInt32 nLen = GlobalSize(memh);
            pRstJpgBuf = new byte[nLen];

            unsafe
            {
                byte* pImgJpgBuf = GlobalLock(memh);
                System.Runtime.InteropServices.Marshal.Copy((IntPtr)pImgJpgBuf, pRstJpgBuf, 0, (int)nLen);
            }
            GlobalFree(memh);
            return true;
        }

        /// <summary>
        /// Sends brightness and contrast values with the view size to the native code and returns
        /// the resulting JPEG in pRstJpgBuf, copied out of the global handle before it is freed.
        /// </summary>
        public static unsafe bool ChangeImageBright(string sUsrFileName, Int32 nBright, Int32 nContrast,
            Int32 nViewWidth, Int32 nViewHeight, ref Byte[] pRstJpgBuf, Int32 nJpegQuality)
        {
            UInt32 memh;
            if (CppChangeImageBrightnessToJpgBuf(sUsrFileName, nBright, nContrast, nViewWidth, nViewHeight, &memh, nJpegQuality) == false)
            {
                return false;
            }

            UInt32 nLen = GlobalSize(memh);
            pRstJpgBuf = new byte[nLen];

            unsafe
            {
                byte* pImgJpgBuf = GlobalLock(memh);
                System.Runtime.InteropServices.Marshal.Copy((IntPtr)pImgJpgBuf, pRstJpgBuf, 0, (int)nLen);
            }
            GlobalFree(memh);
            return (true);
        }

        public static bool ChangeImageBright(string sUsrFileName, Int32 nBright, Int32 nContrast,
                            Int32 nViewWidth, Int32 nViewHeight, string sRstFileName, Int32 nJpegQuality)
        {
            if (CppChangeImageBrightnessToFile(sUsrFileName, nBright, nContrast, nViewWidth, nViewHeight, sRstFileName, nJpegQuality) == false)
            {
                return false;
            }
            return (true);
        }

        /*
         * Name: RotateImage
         * Desc: Rotate and Resize an Image 
         * nDegree : 90 - Rotate 90 degree clock wise
         *         : 180 - Rotate 180 degree clock wise
         *         : 270 - Rotate 270 degree clock wise
         */
        public static unsafe bool RotateImage(string sJpgPname, Int32 nDegree, Int32 nViewWidth, Int32 nViewHeight,
                                                  ref Byte[] pRstJpgBuf, Int32 nJpegQuality)
        {
            UInt32 memh;
            if (CppRotateImageToJpgBuf(sJpgPname, nDegree, nViewWidth, nViewHeight, &memh, nJpegQuality) == false)
            {
                return false;
            }

            UInt32 nLen = GlobalSize(memh);
            pRstJpgBuf = new byte[nLen];

            unsafe
            {
                byte* pImgJpgBuf = GlobalLock(memh);
                System.Runtime.InteropServices.Marshal.Copy((IntPtr)pImgJpgBuf, pRstJpgBuf, 0, (int)nLen);
            }
            GlobalFree(memh);
            return (true);
        }

        /*
       * Name: RotateImage
       * Desc: Rotate and Resize an Image 
       * nDegree : 90 - Rotate 90 degree clock wise
       *         : 180 - Rotate 180 degree clock wise
       *         : 270 - Rotate 270 degree clock wise
       */
        public static bool RotateImage(string sSrcJpgPname, Int32 nDegree, Int32 nViewWidth, Int32 nViewHeight,
                                                  string sDstJpgPname, Int32 nJpegQuality)
        {
            return CppRotateImageToFile(sSrcJpgPname, nDegree, nViewWidth, nViewHeight, sDstJpgPname, nJpegQuality);
        }

        /// <summary>
        /// Requests nViewWidth by nViewHeight from the native reader and reports the width and
        /// height it actually produced through nRstActWidth and nRstActHeight, along with the JPEG
        /// bytes; on failure none of the ref outputs change.
        /// </summary>
        public static bool ReadJpgWithSizeToJpgBuf(string sJpgPname, Int32 nViewWidth, Int32 nViewHeight,
                                                                ref Int32 nRstActWidth,
                                                                ref Int32 nRstActHeight,
                                                                ref Byte[] pRstJpgBuf, Int32 nJpegQuality)
        {
            unsafe
            {
                UInt32 memh;
                Int32 act_w, act_h;
                if (CppReadJpgWithSizeToJpgBuf(sJpgPname, nViewWidth, nViewHeight, &act_w, &act_h, &memh, nJpegQuality) == false)
                {
                    return false;
                }

                nRstActWidth = act_w;
                nRstActHeight = act_h;
                UInt32 nLen = GlobalSize(memh);
                pRstJpgBuf = new byte[nLen];

                byte* pImgJpgBuf = GlobalLock(memh);
                System.Runtime.InteropServices.Marshal.Copy((IntPtr)pImgJpgBuf, pRstJpgBuf, 0, (int)nLen);
                GlobalFree(memh);
            }
            return (true);
        }
        #endregion

        /*
         * sMimeType
            image/bmp       (*.bmp)
            image/gif       (*.gif)
            image/x-icon    (*.ico)
            image/jpeg      (*.jpeg,*.jpg)
            image/png       (*.png)
            image/tiff      (*.tif,*.tiff)
         */

        public static System.Drawing.Image ResizeImage(System.Drawing.Image img, int nWidth, int nHeight)
        {
            // A new ImageProcessing instance does each resize with its default size flags and a
            // null final argument.
            ImageProcessing imageProcessor = new ImageProcessing();
            return imageProcessor.Size(img, nWidth, nHeight, ImageProcessing.SizeFlags.Default, null);
        }

        /// <summary>
        /// Draws a stepped drop shadow below and right of rect. Each of the nShadow passes darkens
        /// the row just under the rectangle and the column just right of it, then moves the
        /// rectangle one pixel down and right. The rectangle grown by nShadow pixels must stay
        /// inside the bitmap, because PixelAt does no bounds checking.
        /// </summary>
        public static unsafe void MakeImageShadow(Bitmap img, System.Drawing.Rectangle rect, Int32 nShadow)
        {
            // Each pass subtracts nStartShadow from every channel, clamped at zero, so the first
            // pass takes off 250 and turns most pixels black.
            Int32 nStartShadow = 250, nRed, nGreen, nBlue, nIdx;
            Int32 nOrgX = rect.Left, nOrgY = rect.Top, nMaxX = rect.Right, nMaxY = rect.Bottom;
            Int32 nColorReduce = 70;

            int wid = 0; ;
            BitmapData bmp_data = LockBitmap(img, ref wid);

            byte* pBase = (byte*)bmp_data.Scan0.ToPointer();
            PixelData* pPixel;

            for (Int32 s = 0; s < nShadow; s++)
            {
                // Rectangle.Bottom is one past the last row, so y = nMaxY is the first row under
                // the rectangle; pPixel then steps right one pixel at a time.
                pPixel = PixelAt(pBase, wid, nOrgX, nMaxY);
                for (nIdx = nOrgX; nIdx < nMaxX; nIdx++)
                {
                    nRed = pPixel->red;
                    nGreen = pPixel->green;
                    nBlue = pPixel->blue;
                    if ((nRed = (nRed - nStartShadow)) < 0) nRed = 0;
                    if ((nGreen = (nGreen - nStartShadow)) < 0) nGreen = 0;
                    if ((nBlue = (nBlue - nStartShadow)) < 0) nBlue = 0;
                    pPixel->red = (byte)nRed;
                    pPixel->green = (byte)nGreen;
                    pPixel->blue = (byte)nBlue;
                    pPixel++;
                }
                // The column runs to nMaxY inclusive, so the corner pixel below and right of the
                // rectangle is darkened here as well.
                for (nIdx = nOrgY; nIdx <= nMaxY; nIdx++)
                {
                    pPixel = PixelAt(pBase, wid, nMaxX, nIdx);
                    nRed = pPixel->red;
                    nGreen = pPixel->green;
                    nBlue = pPixel->blue;
                    if ((nRed = (nRed - nStartShadow)) < 0) nRed = 0;
                    if ((nGreen = (nGreen - nStartShadow)) < 0) nGreen = 0;
                    if ((nBlue = (nBlue - nStartShadow)) < 0) nBlue = 0;
                    pPixel->red = (byte)nRed;
                    pPixel->green = (byte)nGreen;
                    pPixel->blue = (byte)nBlue;
                }
                nOrgX++;
                nOrgY++;
                nMaxX++;
                nMaxY++;
                // The subtraction fades by 70 per pass: 250, 180, 110, 40, then 0 from the fifth
                // pass on. A channel of 200 ends up 0, 20, 90 or 160 on the first four passes and
                // is untouched after.
                nStartShadow -= nColorReduce;
                if (nStartShadow < 0)
                {
                    nStartShadow = 0;
                }
            }
            UnlockBitmap(img, bmp_data);
            return;
        }

        /// <summary>
        /// Scans the installed GDI+ encoders for an exact, case-sensitive MIME type match and
        /// returns null when there is none.
        /// </summary>
        public static ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

        /// <summary>
        /// Encodes img as JPEG with the single Quality parameter set to nJpegQuality;
        /// FileMode.Create replaces any existing file at sDstImgPname.
        /// </summary>
        public static void SaveImageToJpeg(System.Drawing.Image img, string sDstImgPname, int nJpegQuality)
        {
            // Setting encoding
            ImageCodecInfo ici = GetEncoderInfo("image/jpeg");
            Encoder objEncoder = Encoder.Quality;

            EncoderParameters ep = new EncoderParameters(1);

            EncoderParameter efp = new EncoderParameter(objEncoder, (long)nJpegQuality);
            ep.Param[0] = efp;

            System.IO.FileStream istm = new System.IO.FileStream(sDstImgPname, System.IO.FileMode.Create, System.IO.FileAccess.Write);
            img.Save(istm, ici, ep);
            istm.Close();
        }

        // find out image date
        public static DateTime GetImageDateTaken(string sImgPname, System.Drawing.Image img)
        {
            JSG.PhotoPropertiesLibrary.PhotoProperties pp = new JSG.PhotoPropertiesLibrary.PhotoProperties();
            pp.Initialize();

            pp.Analyze(img);

            string sImgDate = null;
            JSG.PhotoPropertiesLibrary.PhotoTagDatum tgd = null;
            // Tag 0x9003 is tried first and tag 306 second; only when both are absent does the
            // file's creation time stand in, formatted in the same colon-separated shape so one
            // parser covers all three sources.
            tgd = pp.GetTagDatum(0x9003);
            char[] cSeps = { ':', ' ' };

            if (tgd != null)
            {
                sImgDate = tgd.Value;
            }
            else
            {
                tgd = pp.GetTagDatum(306);
                if (tgd != null)
                {
                    sImgDate = tgd.Value;
                }
                else
                {
                    // DateTaken 정보가 없을경우 file이 생긴 날짜 출력.
                    sImgDate = System.IO.File.GetCreationTime(@sImgPname).ToString("yyyy:MM:dd HH:mm:ss");
                }
            }
            // Splitting on colons and spaces turns a yyyy:MM:dd HH:mm:ss value into six numeric
            // tokens for year, month, day, hour, minute and second.
            string[] sToken = sImgDate.Split(cSeps);
            // A value with fewer than six tokens throws IndexOutOfRangeException, and a
            // non-numeric token throws FormatException from int.Parse; nothing here catches
            // either.
            DateTime dtIm = new DateTime(int.Parse(sToken[0]), int.Parse(sToken[1]), int.Parse(sToken[2]),
                           int.Parse(sToken[3]), int.Parse(sToken[4]), int.Parse(sToken[5]));

            pp = null;

            return dtIm;
        }

        /*
         nType
            1:Yyyy-Mm-Dd 출력
            그외 : Yyyy-Mm-Dd Hh:Min 출력
         */
        public static void OverlayDateOnImage(int nType, DateTime dtImage, Bitmap img, string sDstImgPname, int nJpegQuality)
        {
            // Draws the date on the given bitmap and saves it as JPEG; nType 1 gives the date
            // alone, any other value adds hours and minutes. Setting 200 dpi first fixes how the
            // point-sized font below converts to pixels.
            img.SetResolution(200.0f, 200.0f);
            Graphics g = Graphics.FromImage(img);

            int nMax = Math.Max(img.Width, img.Height);
            // Font size is the longer side over 80, so a 4000x3000 image gets 50; an image under
            // 80 pixels on both sides gets 0, which the Font constructor rejects with an
            // ArgumentException.
            int nFontSize = nMax / 80;
            Font drawFont = new Font("Arial", nFontSize);
            // Outline offset is width over 700, so 4000 pixels wide gives 5; under 700 wide it is
            // 0 and the black copies sit exactly under the white text.
            int nShadow = img.Width / 700;

            SolidBrush drawBrush = new SolidBrush(Color.White);
            SolidBrush shadowBrush = new SolidBrush(Color.Black);

            string sDateLine = "";
            int nLocX = 0;
            int nLocY = 0;
            if (nType == 1)
            {
                // Landscape images put the text three quarters across and nine tenths down, (3000,
                // 2700) for 4000x3000; square and portrait images use three fifths across and
                // twelve thirteenths down.
                if (img.Width > img.Height)
                {
                    nLocX = img.Width * 3 / 4;
                    nLocY = img.Height * 9 / 10;
                }
                else
                {
                    nLocX = img.Width * 3 / 5;
                    nLocY = img.Height * 12 / 13;
                }
                sDateLine = dtImage.ToString("yyyy-M-d");
            }
            else
            {
                // With the time added, the text starts two thirds across for landscape and halfway
                // across for square and portrait images; heights match the date-only case.
                if (img.Width > img.Height)
                {
                    nLocX = img.Width * 2 / 3;
                    nLocY = img.Height * 9 / 10;
                }
                else
                {
                    nLocX = img.Width / 2;
                    nLocY = img.Height * 12 / 13;
                }
                sDateLine = dtImage.ToString("yyyy-M-d HH:mm");
            }
            // Four black copies shifted left, right, up and down by nShadow, then the white text
            // on top, give the white line a black outline.
            g.DrawString(sDateLine, drawFont, shadowBrush, nLocX - nShadow, nLocY);
            g.DrawString(sDateLine, drawFont, shadowBrush, nLocX + nShadow, nLocY);
            g.DrawString(sDateLine, drawFont, shadowBrush, nLocX, nLocY - nShadow);
            g.DrawString(sDateLine, drawFont, shadowBrush, nLocX, nLocY + nShadow);
            g.DrawString(sDateLine, drawFont, drawBrush, nLocX, nLocY);
            g.Dispose();

            SaveImageToJpeg(img, sDstImgPname, nJpegQuality);
            // The caller's bitmap is disposed here, so it must not be used after this method
            // returns.
            img.Dispose();

            return;
        } // end of OverlayDateOnImage

        /*
         nType
            1:Yyyy-Mm-Dd 출력
            그외 : Yyyy-Mm-Dd Hh:Min 출력
         */
        public static void OverlayDateOnImage(int nType, string sSrcImgPname, string sDstImgPname, int nJpegQuality)
        {
            // Image.FromFile keeps the source file locked until the bitmap is disposed, so
            // sDstImgPname has to be a different path from sSrcImgPname.
            Bitmap img = (Bitmap)System.Drawing.Image.FromFile(sSrcImgPname);

            DateTime dtImage = GetImageDateTaken(sSrcImgPname, img);

            img.SetResolution(200.0f, 200.0f);
            Graphics g = Graphics.FromImage(img);

            int nMax = Math.Max(img.Width, img.Height);
            int nFontSize = nMax / 80;
            Font drawFont = new Font("Arial", nFontSize);
            int nShadow = img.Width / 700;

            SolidBrush drawBrush = new SolidBrush(Color.White);
            SolidBrush shadowBrush = new SolidBrush(Color.Black);

            string sDateLine = "";
            int nLocX = 0;
            int nLocY = 0;
            if (nType == 1)
            {
                if (img.Width > img.Height)
                {
                    nLocX = img.Width * 3 / 4;
                    nLocY = img.Height * 9 / 10;
                }
                else
                {
                    nLocX = img.Width * 3 / 5;
                    nLocY = img.Height * 12 / 13;
                }
                sDateLine = dtImage.ToString("yyyy-M-d");
            }
            else
            {
                if (img.Width > img.Height)
                {
                    nLocX = img.Width * 2 / 3;
                    nLocY = img.Height * 9 / 10;
                }
                else
                {
                    nLocX = img.Width / 2;
                    nLocY = img.Height * 12 / 13;
                }
                sDateLine = dtImage.ToString("yyyy-M-d HH:mm");
            }
            g.DrawString(sDateLine, drawFont, shadowBrush, nLocX - nShadow, nLocY);
            g.DrawString(sDateLine, drawFont, shadowBrush, nLocX + nShadow, nLocY);
            g.DrawString(sDateLine, drawFont, shadowBrush, nLocX, nLocY - nShadow);
            g.DrawString(sDateLine, drawFont, shadowBrush, nLocX, nLocY + nShadow);
            g.DrawString(sDateLine, drawFont, drawBrush, nLocX, nLocY);
            g.Dispose();

            SaveImageToJpeg(img, sDstImgPname, nJpegQuality);

            img.Dispose();

            return;
        } // end of OverlayDateOnImage

        #endregion Methods

    }

}
