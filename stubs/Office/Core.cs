// Stand-in for the Office core interop types (Microsoft.Office.Core): ribbon interfaces, COM add-ins, command bars, theme fonts, shape effect formats and the Mso enums the code names (the PowerPoint add-in's embedded copy declares the rest).
using System.Collections;

namespace Microsoft.Office.Core {
    public enum MsoTriState { msoTrue = -1, msoFalse = 0, msoCTrue = 1, msoTriStateToggle = -3, msoTriStateMixed = -2 }
    public enum MsoAutoShapeType { msoShapeMixed = -2, msoShapeRectangle = 1, msoShapeOval = 9, msoShapeChevron = 52 }
    public enum MsoShapeType {
        msoShapeTypeMixed = -2, msoAutoShape = 1, msoEmbeddedOLEObject = 7, msoFreeform = 5, msoGroup = 6, msoLine = 9,
        msoPicture = 13, msoPlaceholder = 14, msoTextBox = 17, msoTable = 19
    }
    public enum MsoZOrderCmd { msoBringToFront = 0, msoSendToBack = 1, msoBringForward = 2, msoSendBackward = 3 }
    public enum MsoBlackWhiteMode { msoBlackWhiteMixed = -2, msoBlackWhiteAutomatic = 1, msoBlackWhiteBlackTextAndLine = 8 }
    public enum MsoTextOrientation { msoTextOrientationMixed = -2, msoTextOrientationHorizontal = 1 }
    public enum MsoArrowheadLength { msoArrowheadLengthMixed = -2, msoArrowheadShort = 1, msoArrowheadLengthMedium = 2, msoArrowheadLong = 3 }
    public enum MsoArrowheadStyle { msoArrowheadStyleMixed = -2, msoArrowheadNone = 1, msoArrowheadTriangle = 2 }
    public enum MsoArrowheadWidth { msoArrowheadWidthMixed = -2, msoArrowheadNarrow = 1, msoArrowheadWidthMedium = 2, msoArrowheadWide = 3 }
    public enum MsoLineDashStyle {
        msoLineDashStyleMixed = -2, msoLineSolid = 1, msoLineSquareDot = 2, msoLineRoundDot = 3, msoLineDash = 4, msoLineDashDot = 5,
        msoLineDashDotDot = 6, msoLineLongDash = 7, msoLineLongDashDot = 8, msoLineSysDash = 10, msoLineSysDot = 11, msoLineSysDashDot = 12
    }
    public enum MsoPatternType {
        msoPatternMixed = -2, msoPattern5Percent = 1, msoPattern90Percent = 11, msoPatternDarkHorizontal = 13, msoPatternDarkVertical = 14,
        msoPatternDownwardDiagonal = 15, msoPatternUpwardDiagonal = 16, msoPatternLightDownwardDiagonal = 21, msoPatternLightVertical = 23,
        msoPatternWideDownwardDiagonal = 25, msoPatternWideUpwardDiagonal = 27, msoPatternDashedUpwardDiagonal = 28,
        msoPatternDashedDownwardDiagonal = 29, msoPatternDashedVertical = 31, msoPatternDashedHorizontal = 32, msoPatternDottedGrid = 45,
        msoPatternDottedDiamond = 46, msoPatternHorizontal = 49, msoPatternVertical = 50, msoPatternCross = 51, msoPatternDiagonalCross = 54
    }
    public enum MsoAppLanguageID { msoLanguageIDInstall = 1, msoLanguageIDUI = 2, msoLanguageIDHelp = 3 }
    public enum MsoReflectionType { msoReflectionTypeMixed = -2, msoReflectionTypeNone = 0 }
    public enum MsoSoftEdgeType { msoSoftEdgeTypeMixed = -2, msoSoftEdgeTypeNone = 0 }
    public enum MsoTextureAlignment { msoTextureAlignmentMixed = -2, msoTextureTopLeft = 0, msoTextureBottom = 7 }
    public enum MsoThemeColorIndex { msoThemeColorMixed = -2, msoNotThemeColor = 0, msoThemeColorAccent1 = 5 }
    public enum MsoVerticalAnchor { msoVerticalAnchorMixed = -2, msoAnchorTop = 1, msoAnchorMiddle = 3, msoAnchorBottom = 4 }

    /// <summary>The ribbon calls back into the add-in with this: the control's id and tag from the ribbon XML.</summary>
    public interface IRibbonControl {
        string Id { get; }
        object Context { get; }
        string Tag { get; }
    }
    public interface IRibbonUI {
        void Invalidate();
        void InvalidateControl(string ControlID);
    }
    public interface IRibbonExtensibility {
        string GetCustomUI(string RibbonID);
    }

    public interface COMAddIn {
        string Description { get; set; }
        string ProgId { get; }
        object Object { get; set; }
        bool Connect { get; set; }
    }
    public interface COMAddIns : IEnumerable {
        int Count { get; }
        COMAddIn Item(ref object Index);
    }

    public interface CommandBar {
        int Left { get; set; }
        int Top { get; set; }
        int Width { get; set; }
        int Height { get; set; }
    }
    public interface CommandBars : IEnumerable {
        CommandBar this[object Index] { get; }
    }

    public interface LanguageSettings {
        int this[MsoAppLanguageID Id] { get; }
        int get_LanguageID(MsoAppLanguageID Id);
    }

    public interface ThemeFont {
        string Name { get; set; }
    }
    public interface ThemeFonts {
        ThemeFont Item(MsoFontLanguageIndex Index);
    }
    public interface ThemeFontScheme {
        ThemeFonts MajorFont { get; }
        ThemeFonts MinorFont { get; }
    }
    public interface OfficeTheme {
        ThemeFontScheme ThemeFontScheme { get; }
    }

    public interface GlowFormat {
        float Radius { get; set; }
    }
    public interface ReflectionFormat {
        MsoReflectionType Type { get; set; }
    }
    public interface SoftEdgeFormat {
        MsoSoftEdgeType Type { get; set; }
    }
}
