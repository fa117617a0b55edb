using Mellatec.Routines;

namespace DigiPrint3
{
    public enum FormMode { Add, Modify };
    public enum WkspMode { Template, Editing }

    public interface IMemento<T>
    {
        IMemento<T> Restore(T target);
    }

    public enum HandleHitPos { None, LeftTop, RightTop, LeftBottom, RightBottom, CenterTop, CenterBottom, LeftMiddle, RightMiddle, Body };

    enum GraphicObject { None, Text, Barcode, Arctext, Line, Box, Ellipse, Image, Background };

    // Line types
    public enum LineAlign { Left=1, Top, Right, Bottom, ObliqueUp, ObliqueDown };
    public enum DatabaseMode { None, LocalAddrRec, ExcelCAP, OnlineEOP };
    public enum OverlayType { Ellipse, Rectangle };

    public enum BoundaryType
    {
        /// <summary>
        /// Unknown is 0, so a default-initialised BoundaryType reads as Unknown.
        /// </summary>
        Unknown = 0, Ellipse, Rectangle, Heart
    }

}
