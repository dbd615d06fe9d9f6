/*
 * Declares what a chart text label must provide: its text and display string, font, color,
 * alignment and rotation, the rectangles that place it, status flags, drawing, in-place text
 * editing and fitting its font size into a space. Through IHSelectable a label also takes part in
 * selection. Many setters come with an overload or default argument that adds a bool such as
 * updateLabel or changeStatus. Font fitting works in whole int points, while FontSize is a float.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Wizard2004
{
    public partial interface IWizLabel : IHSelectable
    {
        /// <summary>
        /// Tell whether this object has changed since the its creation and should be serialized
        /// </summary>
        bool ShouldSerialize();

        IDisplayString CurrentDisplayString { get; }

        bool Bold { get; set; }

        bool Italic { get; set; }

        bool Underline { get; set; }

        bool Strikeout { get; set; }

        float FontSize { get; set; }

        /// <summary>
        /// Nullable, unlike FontSize, so callers must test HasValue before using it.
        /// </summary>
        float? SpecialFontSize { get; set; }

        /// <summary>
        /// Read-only here; font families change through SetFontFamily, SetCJKVFontFamily, the
        /// default-family setters or the DefaultFontWithAttributes methods.
        /// </summary>
        string FontFamily { get; }        
        string CJKVFontFamily { get; }

        WizColor Color { get; set; }

        bool Opaque { get; set; }

        bool WordWrap { get; set; }

        bool WordWrapManual { get; set; }

        bool NeedsAnnotationLine { get; }

        /// <summary>
        /// TextAlignment covers only None, Left, Center and Right, while
        /// System.Drawing.ContentAlignment also encodes a vertical position.
        /// </summary>
        TextAlignment LineAlignment { get; set; }
        ContentAlignment ContentAlignment { get; set; }
 
        bool IsAsianVerticalLabel { get; }

        bool IsAlignmentChanged { get; }

        bool IsLabelPartiallyEdited { get; }

        bool IsLabelPartiallyEdited2 { get; }
        
        int Rotation { get; }

        /// <summary>
        /// If true will contain many variables that need to be serialized for this label.
        /// </summary>
        bool Annotated { get; set; }

        string Description { get; }

        /// <summary>
        /// Property to set and get the text of the current label
        /// </summary>
        string Text { get; set; }

        string WrappedText { get; }

        void RemoveCarriageReturn(); // for accessibility

        void Draw(Graphics g);
        void DrawPreview(Graphics g, RectangleF rect);

        bool Visible { get; set; }
        bool IsLabelEmpty { get; }
        /// <summary>
        /// Each font-style change has a form with an updateLabel flag; the short form leaves that
        /// choice to the implementing class.
        /// </summary>
        void AddFontStyle(FontStyle style);
        void AddFontStyle(FontStyle style, bool updateLabel);
        void RemoveFontStyle(FontStyle style);
        void RemoveFontStyle(FontStyle style, bool updateLabel);
        void CopyLabelProperties(IWizLabel lbl);
        void SetAnnotated(bool value);
        void SetBold(bool value);
        void SetItalic(bool value);
        void SetUnderline(bool value);
        void SetStrikeout(bool value);
        void SetFontSize(float fontSize);
        void ResetFontSize(float fontSize);
        void SetFontFamily(string fontFamily);
        void SetDefaultFontFamily(string fontFamily);
        void SetDefaultCJKVFontFamily(string cjkvFontFamily);
        void SetCJKVFontFamily(string cjkvFontFamily);
        void SetDefaultFontAndAttributes(DefaultFontWithAttributes dfa);
        void ResetLabelFontAndAttributes(DefaultFontWithAttributes dfa);
        void SetColor(WizColor labelColor);
        void ResetColor();
        /// <summary>
        /// changeStatus defaults to true, so a caller that needs the text set without a status
        /// change must pass false.
        /// </summary>
        void SetText(string labelText, bool changeStatus = true);
        void SetTextAlignment(TextAlignment alignment);
        bool isRTL();
        LabelStatusEnum Status { get; }
        string StatusAsString { get; }
        bool IsHomeRectSelected { get; set; }
        bool IsPlaced { get; }
        bool IsResized { get; }
        bool IsFontStyleChanged { get; }
        bool IsColorChanged { get; set; }
        bool IsTextChanged { get; set; }
        bool IsRotated { get; }
        bool IsInOther { get; set; }
        bool IsSmartPlaced { get; set; }
        bool IsUserModified { get; }
        bool IsNonCJKVFamilyChanged { get; }
        bool IsCJKVFamilyChanged { get; }
        bool IsSelectable { get; }
        bool IsVisibilityLocked { get; set; }
        bool IsInGhostMoveMode { get; }
        bool IsAnnotatedInSegment { get; set; }
        bool IsManualLabel { get; }
        bool IsAutomaticLabel { get; }
        bool IsMovable { get; set; }
        void BeginUpdate();
        void EndUpdate();
        bool SerializedAsSmartPlace { get; set; }
        RectangleF GhostRect { get; }
        RectangleF HomeRect { get; set; }
        void RestrictDisplayRectWidth();
        void RestrictDisplayRectHeight();
        RectangleF LabelRect { get; }
        PointF Location { get; }
        SizeF Size { get; }
        float GetFirstLineHeight();
        /// <summary>
        /// Ghost moving is split across two calls: StartGhostMoveLabel takes the new location and
        /// EndGhostMoveLabel, with its cancel flag, ends the move; IsInGhostMoveMode and GhostRect
        /// describe the state between them.
        /// </summary>
        void StartGhostMoveLabel(PointF newLocation);
        void EndGhostMoveLabel(bool cancel);
        void IncreaseFontSize();
        void DecreaseFontSize();
        PointF MouseOffset { get; set; }
        bool Contains(PointF pt);
        /// <summary>
        /// Rotation needs fit-test parameters, as SetAsianVertical does; changeStatus defaults to
        /// true, as it does in SetText.
        /// </summary>
        void Rotate(int angle, IFitTestParameters fitTest, bool changeStatus = true);
        void SetAsianVertical(IFitTestParameters fitTest);
        /// <summary>
        /// One overload takes an explicit ContentAlignment; the other takes only the rectangle.
        /// </summary>
        void Recalculate(RectangleF rect, ContentAlignment alignment);
        void Recalculate(RectangleF rect);
        void Move(PointF newLocation);
        void Reposition(PointF newLocation);

        // need these method because util depends on fit test, fitTest depends on policy, thus fitTest depends on
        // text, but text is part of IWizLabel interface.

        void FitOrSmartPlace(int fontPointMax, int fontPointMin, int fontPointDecrement, int fontSpread, int fontPointSmartPlaceMin);
        /// <summary>
        /// Fitting takes whole point sizes as int, either a maximum, minimum and decrement for a
        /// range or a single point size, and each overload returns a bool.
        /// </summary>
        bool FitInRange(int fontPointMax, int fontPointMin, int fontPointDecrement);
        bool FitInRange(int fontPoint, bool updateLabel);
        bool FitInRange(int fontPoint);
        void SmartPlace(int fontPointMax, int fontPointMin);
        void AutoPlace();
        void Restore();
        void Reset();
        void MakeUnplaced();
        void MakePlaced();
        void RestoreKeepText();
        void Annotate(int MaxFontSize, int MinFontSize);
        float Elbow { get; set; }
        bool ShowAnnotationLine { get; set; }
        void DrawAnnotationLine(Graphics g);
        AnnotationAnchorTypeEnum AnnotationAnchorType { get; set; }
        /// <summary>
        /// Typed as object, so callers must cast it to the concrete owner type.
        /// </summary>
        object Parent { get; set; }
        LabelTypeEnum LabelType { get; set; }
        /// <summary>
        /// The five flags tell the implementation which aspects of the label the in-place edit
        /// changed.
        /// </summary>
        void FinishInPlaceEdit(IFitTestParameters fitTest, bool fontSizeChanged, bool colorChanged, bool fontStyleChanged,
            bool textChanged, bool fontFamilyChanged);

        /// <summary>
        /// The actual type of the object that is implementing IWizLabel
        /// </summary>
        Type Type { get; }

        /// <summary>
        /// Returns object rather than IWizLabel, so callers must cast the copy.
        /// </summary>
        object Clone();
        /// <summary>
        /// Gets the old and new chart sizes and the old and new maximum font sizes, giving the
        /// implementation both ends of the change.
        /// </summary>
        void AdjustToChartResize(SizeF oldsize, SizeF newSize, int oldMaxFontSize, int newMaxFontSize,
           bool ResizeFontProportionally);
        void AdjustLabelPosition(SizeF oldsize, SizeF newSize);

        /// <summary>
        /// Compares against a Guid, the same type as LabelID.
        /// </summary>
        bool MatchID(Guid id);

        // Read only properties
        Guid LabelID { get; }

        void SetDisplayString(IDisplayString displayString, bool updateTextChangedFlag);
        bool EditMode { get; set; }
        /// <summary>
        /// SelectionStart and SelectionLength are int positions, the same type that the GetPosition
        /// overloads return for a point or an up/down step.
        /// </summary>
        int SelectionStart { get; set; }
        int SelectionLength { get; set; }
        int GetPosition(PointF pt);
        int GetPosition(bool up);
        string getDisplayStringText();
    }
}
