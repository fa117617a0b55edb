/*
 * Helpers shared by the programs: number-text checks, aspect-ratio sizing, file and folder chores,
 * base64 file transfer through XML, a heart outline, CSV splitting and an FTP upload. Each method
 * stands alone and keeps no state between calls. The two XML methods mirror each other, so a file
 * written by WriteXmlBinaryFile can be read back by ReadXmlBinaryFile.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace Mellatec.Routines
{
    public static class oUtility
    {
        // The checks parse with the same styles and culture as Convert.ToSingle/ToDouble/ToInt32,
        // so a text that passes here converts there without an exception.
        public static bool IsValidFloat(string sValue)
        {
            float ft;
            // AllowThousands lets group separators through, so with a culture such as en-US
            // "1,234.5" is accepted.
            return float.TryParse(sValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out ft);
        }

        public static bool IsValidDouble(string sValue)
        {
            double db;
            return double.TryParse(sValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out db);
        }

        public static bool IsValidInteger(string sValue)
        {
            int n;
            // NumberStyles.Integer takes no decimal point or group separators, so "1.0" and
            // "1,000" fail, and so does a value outside the int range.
            return int.TryParse(sValue, NumberStyles.Integer, CultureInfo.CurrentCulture, out n);
        }

        /// <summary>
        /// The size with the source's aspect ratio that fits inside the destination box
        /// (bCalSmaller) or covers it (!bCalSmaller).
        /// </summary>
        public static Size CalAspectRatio(int nSrcWid, int nSrcHeg, int nDstWid, int nDstHeg, bool bCalSmaller)
        {
            float ftRstWid, ftRstHeg;
            CalAspectRatioSingle(nSrcWid, nSrcHeg, nDstWid, nDstHeg, out ftRstWid, out ftRstHeg, bCalSmaller);
            // The (int) casts drop fractions: a result of 133.9 becomes 133.
            return new Size((int)ftRstWid, (int)ftRstHeg);
        }

        public static void CalAspectRatioSingle(float ftSrcWid, float ftSrcHeg, float ftDstWid, float ftDstHeg,
            out float ftRstWid, out float ftRstHeg, bool bCalSmaller)
        {
            // Width over height, as a double; a 400x200 source gives a ratio of 2.
            double dbRatio = (double)ftSrcWid / (double)ftSrcHeg;

            // Fitting: take the full destination width, and fall back to the full height only when
            // the height would overflow. With a 400x200 source into 100x100, the width is 100 and
            // the height 50, which fits, so the result is 100x50.
            if (bCalSmaller)
            {
                ftRstWid = ftDstWid;
                ftRstHeg = (float)(ftDstWid / dbRatio);
                if (ftRstHeg > ftDstHeg)
                {
                    ftRstHeg = ftDstHeg;
                    ftRstWid = (float)(ftDstHeg * dbRatio);
                }
            }
            else
            {
                ftRstHeg = ftDstHeg;
                ftRstWid = (float)(ftDstHeg * dbRatio);
                if (ftRstWid < ftDstWid)
                {
                    ftRstWid = ftDstWid;
                    ftRstHeg = (float)(ftDstWid / dbRatio);
                }
            }
        }

        public static void CreateNonExistFolder(string sPath)
        {
            // Directory.CreateDirectory also makes any missing parent folders.
            if (!Directory.Exists(sPath))
                Directory.CreateDirectory(sPath);
        }

        public static void SafeDeleteFile(string sPname)
        {
            // Any failure, such as a file held open elsewhere, is swallowed, so the caller cannot
            // tell whether the file is gone.
            try
            {
                if (File.Exists(sPname))
                    File.Delete(sPname);
            }
            catch (Exception) { }
        }

        public static string ParseFileNameOnly(string sPname)
        {
            if (sPname == null) return null;
            // With no separator, LastIndexOfAny gives -1 and the whole string is returned.
            // "C:\a\b.txt" and "a/b.txt" both give "b.txt", and a path ending in a separator gives
            // "".
            return sPname.Substring(sPname.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
        }

        /// <summary>
        /// Writes the file's bytes as the base64 content of element sElemName.
        /// </summary>
        public static void WriteXmlBinaryFile(string sPname, string sElemName, XmlWriter xwr)
        {
            // The whole file is read into memory before anything is written.
            byte[] aryBytes = File.ReadAllBytes(sPname);
            xwr.WriteStartElement(sElemName);
            xwr.WriteBase64(aryBytes, 0, aryBytes.Length);
            xwr.WriteEndElement();
        }

        /// <summary>
        /// The reader stands on the element that holds sElemName. The element's content is saved
        /// to sPname, and the reader is left on the node after its end tag.
        /// </summary>
        public static void ReadXmlBinaryFile(string sElemName, XmlReader xrd, string sPname)
        {
            // This moves from the holding element onto its first child, which must be the named
            // element.
            xrd.Read();
            if (xrd.Name != sElemName)
                throw new XmlException(sElemName + " expected, found " + xrd.Name);

            // FileMode.Create truncates an existing file, so an empty element still leaves an
            // empty file at sPname.
            using (FileStream fs = new FileStream(sPname, FileMode.Create, FileAccess.Write))
            {
                if (xrd.IsEmptyElement)
                {
                    // An empty element has no content to read, so this step alone moves the reader
                    // past it.
                    xrd.Read();
                    return;
                }
                byte[] aryBuf = new byte[4096];
                int nRead;
                // Each call decodes up to one buffer of bytes. When it returns 0, the content is
                // used up and the reader has moved past the end tag.
                while ((nRead = xrd.ReadElementContentAsBase64(aryBuf, 0, aryBuf.Length)) > 0)
                    fs.Write(aryBuf, 0, nRead);
            }
        }

        public static void DrawHeartBoundary(Graphics gr, Pen pen, float x, float y, float w, float h)
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                // The notch between the lobes is at 30% of the height and the tip is at the
                // bottom. The four curves run notch, left lobe, tip, right lobe and back to the
                // notch, which closes the outline.
                PointF ptTop = new PointF(x + w / 2, y + h * 0.3f);
                PointF ptBottom = new PointF(x + w / 2, y + h);
                path.AddBezier(ptTop, new PointF(x + w / 2, y), new PointF(x, y),
                    new PointF(x, y + h * 0.3f));
                path.AddBezier(new PointF(x, y + h * 0.3f), new PointF(x, y + h * 0.6f),
                    new PointF(x + w / 2, y + h * 0.75f), ptBottom);
                path.AddBezier(ptBottom, new PointF(x + w / 2, y + h * 0.75f),
                    new PointF(x + w, y + h * 0.6f), new PointF(x + w, y + h * 0.3f));
                path.AddBezier(new PointF(x + w, y + h * 0.3f), new PointF(x + w, y),
                    new PointF(x + w / 2, y), ptTop);
                gr.DrawPath(pen, path);
            }
        }

        /// <summary>
        /// Fields of one CSV line. A field in double quotes may hold the separator, and two
        /// double quotes inside it stand for one.
        /// </summary>
        public static List<string> SplitCsvString(string sLine, char chSep)
        {
            List<string> lstFields = new List<string>();
            StringBuilder sb = new StringBuilder();
            bool bInQuote = false;

            // Quote characters are never copied except as a doubled pair inside quotes.
            // `a,"b,c",d` gives a, b,c and d, and `"x""y"` gives x"y.
            for (int i = 0; i < sLine.Length; i++)
            {
                char ch = sLine[i];
                if (bInQuote)
                {
                    if (ch != '"')
                        sb.Append(ch);
                    else if (i + 1 < sLine.Length && sLine[i + 1] == '"')
                        sb.Append(sLine[++i]);
                    else
                        bInQuote = false;
                }
                else if (ch == '"')
                    bInQuote = true;
                else if (ch == chSep)
                {
                    lstFields.Add(sb.ToString());
                    sb.Length = 0;
                }
                else
                    sb.Append(ch);
            }
            // The last field is added after the loop, so an empty line gives one empty field and a
            // trailing separator gives a trailing empty field.
            lstFields.Add(sb.ToString());
            return lstFields;
        }

        public static void QuickSendFtpFile(string sServer, string sUser, string sPassword,
            string sLocalPname, string sRemoteDir, string sRemoteFilename)
        {
            // Trim('/') strips slashes at either end of the folder, so "/out/" and "out" give the
            // same address.
            FtpWebRequest req = (FtpWebRequest)WebRequest.Create(
                "ftp://" + sServer + "/" + sRemoteDir.Trim('/') + "/" + sRemoteFilename);
            req.Method = WebRequestMethods.Ftp.UploadFile;
            req.Credentials = new NetworkCredential(sUser, sPassword);

            // The whole file is read first, so ContentLength can be set to its exact length before
            // the upload starts.
            byte[] aryBytes = File.ReadAllBytes(sLocalPname);
            req.ContentLength = aryBytes.Length;
            using (Stream st = req.GetRequestStream())
            {
                st.Write(aryBytes, 0, aryBytes.Length);
            }
            // The upload only completes when the response is fetched. A failure shows up here as
            // an exception, and the response itself is not used.
            using (FtpWebResponse resp = (FtpWebResponse)req.GetResponse()) { }
        }

        // The coupon scheme of the registration check is the maker's own and is not known here:
        // this refuses every code.
        public static bool DecryptCouponCode7(string sCode, int nKey, out int nValue)
        {
            nValue = 0;
            return false;
        }
    }
}
