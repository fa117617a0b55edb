/*
 * Exercises the shared routine classes through xUnit: the oLog file on normal and abnormal
 * termination, CSV splitting, aspect-ratio fitting, embedding a binary file in XML, INI access
 * through oWin32Api, and the numeric text checks. Each test works on its own temporary file or
 * directory, named with a fresh Guid or made by Path.GetTempFileName, so tests share nothing on
 * disk. The numeric theory uses Convert as the reference, so the checks must accept exactly what
 * Convert parses under the current culture.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;
using Mellatec.Routines;
using Xunit;

namespace DigiPrint3.Tests
{
    public class RoutinesTests
    {
        [Fact]
        public void LogIsWrittenThenRemovedOrKeptByTerminateAction()
        {
            string sLog = Path.Combine(Path.GetTempPath(), "oLogTest_" + Guid.NewGuid() + ".log");
            oLog.Init(sLog, "LogTest", "1.0");
            oLog.Log("hello log");
            // NoAction must leave the log file in place, because the next line reads it back to
            // find the logged text.
            oLog.TerminateAbnormal(oLog.TerminateAction.NoAction);
            Assert.Contains("hello log", File.ReadAllText(sLog));

            // Init is run again on the same path; the plain Terminate that follows must delete the
            // log file.
            oLog.Init(sLog, "LogTest", "1.0");
            oLog.Terminate();
            Assert.False(File.Exists(sLog));
        }

        [Fact]
        public void CsvFieldsKeepQuotedSeparatorsAndQuotes()
        {
            // Worked input: a,"b,c","say ""hi""", gives four fields: the comma inside quotes is
            // kept, doubled quotes collapse to one, and the trailing comma yields an empty last
            // field.
            Assert.Equal(new[] { "a", "b,c", "say \"hi\"", "" },
                oUtility.SplitCsvString("a,\"b,c\",\"say \"\"hi\"\"\",", ','));
            // Only the given separator splits, so the semicolon stays inside the first field.
            Assert.Equal(new[] { "x;y", "z" }, oUtility.SplitCsvString("x;y,z", ','));
        }

        [Fact]
        public void AspectFitsInsideOrCoversTheBox()
        {
            // 1000x500 into a 500x500 box: fitting scales by min(0.5, 1) = 0.5 to get 500x250,
            // while covering scales by max(0.5, 1) = 1 and keeps 1000x500.
            Assert.Equal(new Size(500, 250), oUtility.CalAspectRatio(1000, 500, 500, 500, true));
            Assert.Equal(new Size(1000, 500), oUtility.CalAspectRatio(1000, 500, 500, 500, false));
            float w, h;
            // 10x40 into 20x20: fitting scales by min(2, 0.5) = 0.5 to give 5x20, covering scales
            // by 2 to give 20x80; floats are compared to three decimal places.
            oUtility.CalAspectRatioSingle(10f, 40f, 20f, 20f, out w, out h, true);
            Assert.Equal(5f, w, 3); Assert.Equal(20f, h, 3);
            oUtility.CalAspectRatioSingle(10f, 40f, 20f, 20f, out w, out h, false);
            Assert.Equal(20f, w, 3); Assert.Equal(80f, h, 3);
        }

        [Fact]
        public void BinaryXmlRoundTripGivesTheSameBytesAndLeavesReaderAtEndOfOwner()
        {
            string sSrc = Path.GetTempFileName(), sDst = Path.GetTempFileName();
            byte[] aryBytes = new byte[10000];
            // A fixed seed makes the 10000 bytes the same on every run.
            new Random(7).NextBytes(aryBytes);
            File.WriteAllBytes(sSrc, aryBytes);

            StringWriter sw = new StringWriter();
            using (XmlWriter xwr = XmlWriter.Create(sw, new XmlWriterSettings { Indent = true }))
            {
                xwr.WriteStartElement("List");
                xwr.WriteStartElement("clsGoImage");
                oUtility.WriteXmlBinaryFile(sSrc, "ImageFileBinary", xwr);
                xwr.WriteEndElement();
                // A sibling after clsGoImage lets the asserts show the reader stopped at the
                // owner's end and read no further.
                xwr.WriteElementString("Next", "");
                xwr.WriteEndElement();
            }
            // IgnoreWhitespace stops the indentation from showing up as whitespace nodes between
            // elements.
            XmlReader xrd = XmlReader.Create(new StringReader(sw.ToString()), new XmlReaderSettings { IgnoreWhitespace = true });
            // The reader must sit on the owner's start element; the asserts then require
            // ReadXmlBinaryFile to consume the ImageFileBinary child and leave the reader on
            // clsGoImage's end element.
            xrd.ReadToFollowing("clsGoImage");
            oUtility.ReadXmlBinaryFile("ImageFileBinary", xrd, sDst);
            Assert.Equal(XmlNodeType.EndElement, xrd.NodeType);
            Assert.Equal("clsGoImage", xrd.Name);
            Assert.Equal(aryBytes, File.ReadAllBytes(sDst));
        }

        [Fact]
        public void IniValuesAreWrittenAndReadBackWithTheWindowsRules()
        {
            string sDir = Path.Combine(Path.GetTempPath(), "IniTest_" + Guid.NewGuid());
            Directory.CreateDirectory(sDir);
            string sIni = sDir + "\\Profile.ini";   // built as clsSetting builds it
            System.Text.StringBuilder sb = new System.Text.StringBuilder(64);

            // A missing key copies the default and returns its length, 3 for "def".
            Assert.Equal(3, oWin32Api.GetPrivateProfileString("DigiPrint3", "Missing", "def", sb, 64, sIni));
            Assert.Equal("def", sb.ToString());

            Assert.NotEqual(0, oWin32Api.WritePrivateProfileString("DigiPrint3", "CustCode", "ABC123", sIni));
            Assert.NotEqual(0, oWin32Api.WritePrivateProfileString("DigiPrint3", "PrintMarginLeft", "-7", sIni));
            // Section and key names match regardless of case; the return value is the 6 characters
            // copied.
            Assert.Equal(6, oWin32Api.GetPrivateProfileString("digiprint3", "CUSTCODE", "", sb, 64, sIni));
            Assert.Equal("ABC123", sb.ToString());
            Assert.Equal(-7, oWin32Api.GetPrivateProfileInt("DigiPrint3", "PrintMarginLeft", 5, sIni));
            Assert.Equal(5, oWin32Api.GetPrivateProfileInt("DigiPrint3", "NoSuchKey", 5, sIni));

            // A buffer of 4 holds 3 characters plus the terminator, so the value is cut to "ABC"
            // and 3 is returned.
            Assert.Equal(3, oWin32Api.GetPrivateProfileString("DigiPrint3", "CustCode", "", sb, 4, sIni));
            Assert.Equal("ABC", sb.ToString());

            // A null value deletes the key; the next asserts show that only that key goes and the
            // other key in the section stays.
            oWin32Api.WritePrivateProfileString("DigiPrint3", "CustCode", null, sIni);
            Assert.Equal(0, oWin32Api.GetPrivateProfileString("DigiPrint3", "CustCode", "", sb, 64, sIni));
            Assert.Equal(-7, oWin32Api.GetPrivateProfileInt("DigiPrint3", "PrintMarginLeft", 5, sIni));
        }

        /// <summary>
        /// Cases cover a decimal, a sign, surrounding spaces, a group separator, an exponent,
        /// letters, an empty string and two decimal points; "1e3" converts to a double but not to
        /// an Int32.
        /// </summary>
        [Theory]
        [InlineData("12.5")]
        [InlineData("-3")]
        [InlineData(" 7 ")]
        [InlineData("1,000")]
        [InlineData("1e3")]
        [InlineData("abc")]
        [InlineData("")]
        [InlineData("2.5.1")]
        public void NumericChecksAgreeWithConvert(string sText)
        {
            Assert.Equal(Converts(() => Convert.ToSingle(sText)), oUtility.IsValidFloat(sText));
            Assert.Equal(Converts(() => Convert.ToDouble(sText)), oUtility.IsValidDouble(sText));
            Assert.Equal(Converts(() => Convert.ToInt32(sText)), oUtility.IsValidInteger(sText));
        }

        private static bool Converts(Action a)
        {
            // Only format and overflow failures count as not converting; any other exception
            // propagates and fails the test.
            try { a(); return true; } catch (FormatException) { return false; } catch (OverflowException) { return false; }
        }
    }
}
