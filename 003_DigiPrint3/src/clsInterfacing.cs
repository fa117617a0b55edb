/*
 * Enums and integer code classes shared across the program, covering form and workspace modes,
 * handle hit positions, graphic object kinds, line alignment, database modes and boundary shapes.
 * The content-type codes are used by barcode and arc text objects.
 */
using Mellatec.Routines;

namespace DigiPrint3
{
    public enum FormMode { Add, Modify, Unknown };
    public enum WkspMode { Template, Editing }

    public interface IMemento<T>
    {
        IMemento<T> Restore(T target);
    }

    public enum HandleHitPos { None, LeftTop, RightTop, LeftBottom, RightBottom, CenterTop, CenterBottom, LeftMiddle, RightMiddle, Body };

    enum GraphicObject { None, Text, Barcode, Arctext, Line, Box, Ellipse, Image, Background, Select };

    // Line types
    public enum LineAlign { Left=1, Top, Right, Bottom, ObliqueUp, ObliqueDown };
    public enum DatabaseMode { None, LocalAddrRec, ExcelCAP, OnlineEOP };
    public enum OverlayType { Ellipse, Rectangle };

    // Content types of a barcode (clsGoBarcode.ContentType) and of an arc text
    // (clsGoArctext.ContentType).
    public static class BarCtType
    {
        public const int BC_STATIC = 0;
        public const int BC_COUNTER = 1;
        public const int BC_DATABOUND = 2;
    }

    public static class Constants
    {
        /// <summary>
        /// The enum members take their values from BarCtType, so casts between the enum and the
        /// integer codes line up.
        /// </summary>
        public enum ContentType { Fix = BarCtType.BC_STATIC, Counter = BarCtType.BC_COUNTER, BoundField = BarCtType.BC_DATABOUND }
    }

    public static class ArctextContentType
    {
        /// <summary>
        /// These values match ComputeTextContent, where 0 gives the static text and any other value
        /// a counter.
        /// </summary>
        public const int StaticText = 0;
        public const int DynamicText = 1;
    }

    public enum BoundaryType
    {
        Unknown = 0, Ellipse, Rectangle, Heart
    }

}
