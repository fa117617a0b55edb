/*
 * Describes one paper sheet by name, size and four margins, all kept in millimetres, and converts
 * it to a printing PaperSize or to and from an XML element. The unit constructor converts inches
 * to millimetres on entry so the other methods can assume millimetres, and SaveToXml writes the
 * element name and attributes that LoadFromXml expects.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Xml;
using System.Reflection;

using Mellatec.Routines;

namespace DigiPrint3
{
    public class clsDpPaper
    {
        public const string MODULE_NAME = "clsDpPaper";

        /// <summary>
        /// The parameterless constructor leaves the name null and all six values zero until the
        /// properties or LoadFromXml set them.
        /// </summary>
        private string _sPaperName;
        private float _ftWidth;
        private float _ftHeight;
        private float _ftMarginLeft;
        private float _ftMarginTop;
        private float _ftMarginRight;
        private float _ftMarginBottom;

        public string PaperName
        {
            get { return _sPaperName; }
            set { _sPaperName = value; }
        }

        public float Width
        {
            get { return _ftWidth; }
            set { _ftWidth = value; }
        }

        public float Height
        {
            get { return _ftHeight; }
            set { _ftHeight = value; }
        }

        public float MarginLeft
        {
            get { return _ftMarginLeft; }
            set { _ftMarginLeft = value; }
        }

        public float MarginTop
        {
            get { return _ftMarginTop; }
            set { _ftMarginTop = value; }
        }

        public float MarginRight
        {
            get { return _ftMarginRight; }
            set { _ftMarginRight = value; }
        }

        public float MarginBottom
        {
            get { return _ftMarginBottom; }
            set { _ftMarginBottom = value; }
        }

        public override string ToString()
        {
            return _sPaperName;
        }

        public clsDpPaper()
        {
            oLog.Log(MODULE_NAME+"::" + MethodBase.GetCurrentMethod().Name + "()");
        }

        public clsDpPaper(string sPaperName, float ftWidth, float ftHeight, float ftMarginLeft, float ftMarginTop, float ftMarginRight, float ftMarginBottom)
        {
            oLog.Log(MODULE_NAME+"::" + MethodBase.GetCurrentMethod().Name + "()");
            _sPaperName = sPaperName;
            _ftWidth = ftWidth;
            _ftHeight = ftHeight;
            _ftMarginLeft = ftMarginLeft;
            _ftMarginTop = ftMarginTop;
            _ftMarginRight = ftMarginRight;
            _ftMarginBottom = ftMarginBottom;
        }

        /// <summary>
        /// The factor is 1 for Millimeter and 25.4 for Inch, so 8.5 x 11 inches becomes 215.9 x
        /// 279.4 mm; any other unit throws with the S0018 text, and margins are always zero here.
        /// </summary>
        public clsDpPaper(string sPaperName, GraphicsUnit cGunit, float ftWidth, float ftHeight)
        {
            oLog.Log(MODULE_NAME+"::" + MethodBase.GetCurrentMethod().Name + "()");
            _sPaperName = sPaperName;
            _ftMarginLeft = _ftMarginTop = _ftMarginRight = _ftMarginBottom = 0.0F;

            float w = 0.0F;
            switch(cGunit)
            {
                case GraphicsUnit.Millimeter:
                    w = 1.0F;
                    break;
                case GraphicsUnit.Inch:
                    w = 25.4F;
                    break;
                case GraphicsUnit.Document:
                default:
                    throw new ApplicationException(
                            string.Format(
                                clsSysMgr._cResMgr.GetProgramString("S0018"), 
                                cGunit
                            )
                    );
            }

            _ftWidth = ftWidth*w;
            _ftHeight = ftHeight*w;
        }

        public PaperSize ToPaperSize()
        {
            oLog.Log(MODULE_NAME+"::" + MethodBase.GetCurrentMethod().Name + "()");
            // PaperSize counts hundredths of an inch, and mm / 2.54 x 10 equals mm x 100 / 25.4:
            // A4 at 210 x 297 mm gives 826.77 and 1169.29, which the casts truncate to 826 and
            // 1169. Margins are not passed on.
            float w = (_ftWidth / 2.54F)*10.0F;
            float h = (_ftHeight / 2.54F)*10.0F;

            return new PaperSize(_sPaperName, (int)w, (int)h);
        }

        public void SaveToXml(XmlWriter xwr)
        {
            oLog.Log(MODULE_NAME + "::" + MethodBase.GetCurrentMethod().Name + "()");

            xwr.WriteStartElement(MODULE_NAME);
            xwr.WriteAttributeString("PaperName", _sPaperName);
            // Written as a fixed value because the fields always hold millimetres; LoadFromXml
            // does not read it.
            xwr.WriteAttributeString("Unit", "mm");
            // Numbers are formatted in the current culture, and LoadFromXml parses in the current
            // culture too, so the decimal separator follows the culture active when writing.
            xwr.WriteAttributeString("Width", _ftWidth.ToString());
            xwr.WriteAttributeString("Height", _ftHeight.ToString());
            xwr.WriteAttributeString("MarginLeft", _ftMarginLeft.ToString());
            xwr.WriteAttributeString("MarginTop", _ftMarginTop.ToString());
            xwr.WriteAttributeString("MarginRight", _ftMarginRight.ToString());
            xwr.WriteAttributeString("MarginBottom", _ftMarginBottom.ToString());
            xwr.WriteEndElement();
        }

        public void LoadFromXml(XmlReader xrd)
        {
            oLog.Log(MODULE_NAME + "::" + MethodBase.GetCurrentMethod().Name + "()");

            // Read advances exactly one node, which must be the clsDpPaper element, so the reader
            // has to sit just before it; otherwise S0019 is thrown before any field changes.
            xrd.Read();
            if(xrd.Name != MODULE_NAME)
            {
                throw new ApplicationException(clsSysMgr._cResMgr.GetProgramString("S0019"));
            }
            _sPaperName = xrd.GetAttribute("PaperName");
            // A missing attribute gives null, which Convert.ToSingle turns into 0, while
            // non-numeric text throws FormatException.
            _ftWidth = Convert.ToSingle(xrd.GetAttribute("Width"));
            _ftHeight = Convert.ToSingle(xrd.GetAttribute("Height"));
            _ftMarginLeft = Convert.ToSingle(xrd.GetAttribute("MarginLeft"));
            _ftMarginTop = Convert.ToSingle(xrd.GetAttribute("MarginTop"));
            _ftMarginRight = Convert.ToSingle(xrd.GetAttribute("MarginRight"));
            _ftMarginBottom = Convert.ToSingle(xrd.GetAttribute("MarginBottom"));
        }
    }
}
