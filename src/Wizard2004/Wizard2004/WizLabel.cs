/*
 * Base class for chart labels that wraps an inner Label object holding the text segments, fonts,
 * colour, alignment and rotation; most properties here read or write through that object. Boolean
 * flags record what the user has changed on the label. Those flags are written by GetObjectData
 * and read back by the serialization constructor, and ToString uses them to report whether the
 * label was modified. Changes to alignment and annotation update the status through SetStatus
 * before Session.RaiseLabelsChanged notifies listeners. Placement itself (Move, AutoPlace, Rotate,
 * Asian vertical) is left to subclasses, and the FontSize setter relies on it to re-place a
 * resized label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Text;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Wizard2004
{
    [Serializable]
    public abstract partial class WizLabel : IHSelectable, IWizLabel, ISelectable, ICloneable, ISerializable
    {
        /// <summary>
        /// Shared by every label; the static fields here are not set anywhere in this class.
        /// </summary>
        public static SizeF DefaultLabelSize;

        public static float DefaultFontSize;

        /// <summary>
        /// Upper bound checked by the FontSize setter; a larger value is ignored, not clamped.
        /// </summary>
        public static float MaximumFontSize;

        /// <summary>
        /// Lower bound checked by the FontSize setter; a smaller value is ignored, not clamped.
        /// </summary>
        public static float MinimumFontSize;

        public static FontStyle DefaultFontStyle;

        /// <summary>
        /// Resource texts are looked up once, when the type is first initialized, and are shared by
        /// all labels; ToString concatenates them into the description.
        /// </summary>
        private static string FONTIS = WizardResourceManager.String("MS_FONT_IS");

        private static string POINTS = WizardResourceManager.String("MS_POINTS");

        private static string BOLD = WizardResourceManager.String("MS_BOLD");

        private static string ITALIC = WizardResourceManager.String("MS_ITALIC");

        private static string UNDERLINE = WizardResourceManager.String("MS_UNDERLINE");

        private static string STRIKEOUT = WizardResourceManager.String("MS_STRIKEOUT");

        private static string HORIZONTAL = WizardResourceManager.String("MS_HORIZONTAL");

        private static string VERTICAL = WizardResourceManager.String("MS_VERTICAL");

        private static string SLANTED = WizardResourceManager.String("MS_SLANTED");

        private static string ASIANVERTICAL = WizardResourceManager.String("MS_ASIANVERTICAL");

        private static string USERMODIFIED = WizardResourceManager.String("MS_USERMODIFIED");

        private static string TEXTCHANGED = WizardResourceManager.String("MS_TEXTCHANGED");

        private static string SEGMENTVALUEIS = WizardResourceManager.String("WRD_SEGMENTVALUEIS");
        #region Variables
        /// <summary>
        /// The inner label that every font, text, colour, alignment and rotation member delegates
        /// to; each of them dereferences it directly.
        /// </summary>
        protected Label label;
        /// <summary>
        /// Placement flags; placed and smartPlaced are both written by SetAnnotated, and all of
        /// these flags are kept by serialization.
        /// </summary>
        protected bool placed;
        protected bool resized;
        protected bool inOther;
        protected bool smartPlaced;
        protected bool annotated;
        protected bool colorChanged;

        /// <summary>
        /// The *Changed flags mark user edits; ToString treats any of them as a user modification.
        /// </summary>
        protected bool fontStyleChanged;
        /// <summary>
        /// if true, the string was edited
        /// </summary>
        protected bool textChanged;
        protected bool alignmentChanged;
        protected bool contentAlignmentChanged;
        protected bool rotated;
        protected bool cjkvFamilyChanged;
        protected bool nonCJKVFamilyChanged;
        protected bool isHomeRectSelected;
        protected bool isVisibilityLocked;
        protected bool annotatedInSegment;
        protected TextAlignment lineAlignment;
        protected ContentAlignment labelAlignment;
        protected bool wordWrap;
        protected bool serializedAsSmartPlace;
        protected LabelTypeEnum labelType;
        /// <summary>
        /// Labels start out automatic; the deserialization constructor does not restore status, so
        /// a label read back also starts with this value.
        /// </summary>
        protected LabelStatusEnum status = LabelStatusEnum.Automatic;
        protected AnnotationAnchorTypeEnum annotationAnchorType;
        /// <summary>
        /// the relative size of the elbow (does not have to be between 0 and 1)
        /// </summary>
        protected float elbow;
        /// <summary>
        /// Defaults to showing the annotation line; deserialization overwrites it with the stored
        /// value.
        /// </summary>
        protected bool showAnnotationLine = true;
        private bool inGhostMoveMode = false;        
        /// <summary>
        /// Caption, Ordinate, DataItem, etc
        /// </summary>
        protected string type;

        protected PointF mouseOffset;
        /// <summary>
        /// Pie label: PieData
        /// </summary>
        protected object parent;
        /// <summary>
        /// the screen location of the current label in the original scale
        /// (not zoomed in or zoomed out)
        /// </summary>
        protected RectangleF rect = new RectangleF();
        protected RectangleF displayHomeRect;
        /// <summary>
        /// The color of the text.
        /// </summary>
        protected WizColor color;

        /// <summary>
        /// For the MoveLabel we need to remember two routes. 
        /// 1) The route of everything around the label. 2) The route of the label.
        /// In the move label mode the engine gets from 1) the location where the mouse is now.
        /// With this info it calculates the location of the stack (the union of all the paths).
        /// After this operation the engine puts the helprect of the stack on this var (it's darwn in green
        /// If the GhostRect is on a good location (ExclusionZone) and the MoveLabel tool is let loose
        /// the official state of the label is changed.
        /// </summary>
        private RectangleF ghostRect;
        /// <summary>
        /// Copied from DefaultFontSize when the label is built, so changing DefaultFontSize later
        /// does not affect labels that already exist.
        /// </summary>
        protected float maxFontSize = WizLabel.DefaultFontSize;       
        private bool initialized;
        private Guid labelID;

        /// <summary>
        /// the string is not as inputed by the user.
        /// </summary>
        protected string _text;
        
        private bool wordWrapManual;

        /// <summary>
        /// Static, so a single map is shared by all labels.
        /// </summary>
        private static Dictionary<LabelStatusEnum, string> statusAsString;

        private float? specialFontSize;

        private bool isFlagged;
        #endregion

        #region Serialize & deserialize
        /// <summary>
        /// Used by subclasses that build a label in code instead of reading it from a stream.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected WizLabel()
        {
        }

        /// <summary>
        /// A label read back: its user-change flags, placement state, type and annotation
        /// settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected WizLabel(SerializationInfo info, StreamingContext content)
        {
            // Each key must match the key GetObjectData writes for the same field; if either side
            // changes, stored labels no longer load. Fields that are not read here keep their
            // initializer values.
            placed = info.GetBoolean(ObfuscatedString.Get(242628));
            resized = info.GetBoolean(ObfuscatedString.Get(242644));
            fontStyleChanged = info.GetBoolean(ObfuscatedString.Get(242662));

            colorChanged = info.GetBoolean(ObfuscatedString.Get(242698));
            textChanged = info.GetBoolean(ObfuscatedString.Get(242726));

            rotated = info.GetBoolean(ObfuscatedString.Get(242752));
            inOther = info.GetBoolean(ObfuscatedString.Get(242770));
            smartPlaced = info.GetBoolean(ObfuscatedString.Get(242788));
            annotated = info.GetBoolean(ObfuscatedString.Get(242814));
            // Enums are read with GetValue and a cast because SerializationInfo has no typed
            // getter for them.
            labelType = (LabelTypeEnum)info.GetValue(ObfuscatedString.Get(242836), typeof(LabelTypeEnum));
            elbow = info.GetSingle(ObfuscatedString.Get(242858));
            showAnnotationLine = info.GetBoolean(ObfuscatedString.Get(242872));
            annotationAnchorType = (AnnotationAnchorTypeEnum)info.GetValue(ObfuscatedString.Get(242912), typeof(AnnotationAnchorTypeEnum));
            nonCJKVFamilyChanged = info.GetBoolean(ObfuscatedString.Get(242956));
            cjkvFamilyChanged = info.GetBoolean(ObfuscatedString.Get(243000));
            alignmentChanged = info.GetBoolean(ObfuscatedString.Get(243038));
        }

        /// <summary>
        /// Writes the user-change flags, placement state, label type and annotation settings in the
        /// same order the serialization constructor reads them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            try
            {
                // A constant 3 is stored under its own key ahead of the flags; the constructor
                // above starts reading from the next key.
                info.AddValue(ObfuscatedString.Get(242594), 3);

                info.AddValue(ObfuscatedString.Get(242628), placed);
                info.AddValue(ObfuscatedString.Get(242644), resized);
                info.AddValue(ObfuscatedString.Get(242662), fontStyleChanged);

                info.AddValue(ObfuscatedString.Get(242698), colorChanged);
                info.AddValue(ObfuscatedString.Get(242726), textChanged);

                info.AddValue(ObfuscatedString.Get(242752), rotated);
                info.AddValue(ObfuscatedString.Get(242770), inOther);
                info.AddValue(ObfuscatedString.Get(242788), smartPlaced);
                info.AddValue(ObfuscatedString.Get(242814), annotated);
                info.AddValue(ObfuscatedString.Get(242836), labelType);
                info.AddValue(ObfuscatedString.Get(242858), elbow);
                info.AddValue(ObfuscatedString.Get(242872), showAnnotationLine);
                info.AddValue(ObfuscatedString.Get(242912), annotationAnchorType);
                info.AddValue(ObfuscatedString.Get(242956), nonCJKVFamilyChanged);
                info.AddValue(ObfuscatedString.Get(243000), cjkvFamilyChanged);
                info.AddValue(ObfuscatedString.Get(243038), alignmentChanged);
            }
            catch (SerializationException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Compares this label with another field by field through EqLogger and returns the
        /// logger's combined result, not a value computed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool EqualsTo(object obj)
        {
            // The using block opens a logging scope for this type; each Log call records one named
            // comparison inside it.
            using (new EqLogger(typeof(WizLabel)))
            {
                WizLabel right = obj as WizLabel;

                EqLogger.Log(ObfuscatedString.Get(243074), status, right.status);
                EqLogger.Log(ObfuscatedString.Get(243090), labelType, right.labelType);

                // Elbow, annotation line and anchor type are compared only when this label is
                // annotated, because they have no effect otherwise.
                if (status == LabelStatusEnum.Annotated)
                {
                    EqLogger.Log(ObfuscatedString.Get(243112), elbow, right.elbow);
                    EqLogger.Log(ObfuscatedString.Get(243126), showAnnotationLine, right.showAnnotationLine);
                    EqLogger.Log(ObfuscatedString.Get(243166), annotationAnchorType, right.annotationAnchorType);
                }

                EqLogger.Log(ObfuscatedString.Get(243210), cjkvFamilyChanged, right.cjkvFamilyChanged);
                EqLogger.Log(ObfuscatedString.Get(243248), alignmentChanged, right.alignmentChanged);

                // Flags such as colorChanged or textChanged are not compared, so labels that
                // differ only in those flags still compare as equal here.
                return EqLogger.LastResult;
            }
        }

        #endregion

        #region Properties

        public IDisplayString CurrentDisplayString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.label.currentDisplayString;
            }
        }

        /// <summary>
        /// Gets or sets all bold.
        /// </summary>
        /// <value><c>true</c> if [all bold]; otherwise, <c>false</c>.</value>
        public bool Bold
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reports true only when every segment of the inner label is bold.
                return this.label.AllBold;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Setting adds or removes the style on the inner label as a whole, so a label that
                // is bold in only some segments becomes uniformly bold or uniformly not bold.
                if (value)
                {
                    label.AddFontAttributes(GetGraphics(), FontStyle.Bold);
                }
                else
                {
                    label.RemoveFontAttributes(GetGraphics(), FontStyle.Bold);
                }
            }
        }

        /// <summary>
        /// In cluster edit mode this property is true only if the label is Italic in all segments. If it was Italic in one segment and not in another the property returns false.
        /// </summary>
        /// <value><c>true</c> if italic; otherwise, <c>false</c>.</value>
        public bool Italic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.label.AllItalic;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (!value)
                {
                    label.RemoveFontAttributes(GetGraphics(), FontStyle.Italic);
                }
                else
                {
                    this.label.AddFontAttributes(GetGraphics(), FontStyle.Italic);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the font of the label is underlined.
        /// </summary>
        /// <value><c>true</c> if underline; otherwise, <c>false</c>.</value>
        public bool Underline
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.label.AllUnderline;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value)
                {
                    this.label.AddFontAttributes(GetGraphics(), FontStyle.Underline);
                }
                else
                {
                    label.RemoveFontAttributes(GetGraphics(), FontStyle.Underline);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the font of the label has strikeout 
        /// </summary>
        /// <value><c>true</c> if strikeout; otherwise, <c>false</c>.</value>
        public bool Strikeout
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.label.AllStrikeout;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value)
                {
                    label.AddFontAttributes(GetGraphics(), FontStyle.Strikeout);
                }
                else
                {
                    label.RemoveFontAttributes(GetGraphics(), FontStyle.Strikeout);
                }
            }
        }
        /// <summary>
        /// Gets or sets the font size of the label.
        /// When in cluster edit mode each font can have a different size.
        /// </summary>
        /// <value>The font size.</value>
        public float FontSize
        {
            // Returns the inner label's point size; ToString checks it for NaN before printing it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.label.FontSizePoints;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Out-of-range values return with no change and no error. For example, if
                // MinimumFontSize were 6, setting 5 would leave the old size in place.
                if (value < WizLabel.MinimumFontSize)
                {
                    return;
                }

                if (value > WizLabel.MaximumFontSize)
                {
                    return;
                }

                // The font is changed before the visibility check, so a hidden label still takes
                // the new size and is only placed again later.
                label.SetFontAttributes((Graphics)GetGraphics(), value);

                if (!Visible)
                {
                    return;
                }

                // Automatic labels are placed again from scratch; any other label is only fitted
                // into range at its current position.
                if (IsAutomaticLabel)
                {
                    AutoPlace();
                    return;
                }

                // The cast truncates: 10.5 points is passed to FitInRange as 10.
                this.FitInRange((int)value);
            }
        }

        /// <summary>
        /// Font family for Non SCC/Korean chars, null if has different values in MC
        /// </summary>
        public string FontFamily
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return label.NonCJKVFamily;
            }
        }

        /// <summary>
        /// Font family for SCC/Korean chars, null if has different values in MC
        /// </summary>
        public string CJKVFontFamily
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return label.CJKVFamily;
            }
        }

        /// <summary>
        /// Gets or sets the color of the label.
        /// </summary>
        /// <value>The color.</value>
        public virtual WizColor Color
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.color;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Only a different instance triggers an update; assigning the same object again
                // does nothing.
                if (!object.ReferenceEquals(this.color, value))
                {
                    this.color = value;
                    // A null colour is stored but not passed to the inner label, which keeps its
                    // previous colour.
                    if (this.color != null)
                    {
                        this.label.SetColor(value);
                    }
                }
            }
        }

        /// <summary>
        /// When true the text of the label will be surrounded by a white rectangle
        /// </summary>
        /// <value><c>true</c> if opaque; otherwise, <c>false</c>.</value>
        public bool Opaque
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.label.Opaque;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.label.Opaque = value;
            }
        }

        public bool WordWrap
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.wordWrap;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A Y-axis title can never wrap; any value assigned to it is stored as false.
                if (this.labelType == LabelTypeEnum.Y_Axis_Title_Label)
                {
                    wordWrap = false;
                }
                else
                {
                    wordWrap = value;
                }
            }
        }

        public bool WordWrapManual
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.wordWrapManual;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.wordWrapManual = value;
            }
        }

        /// <summary>
        /// Setting this property changes the inner alignment only; unlike SetTextAlignment, it
        /// neither marks alignmentChanged nor raises LabelsChanged.
        /// </summary>
        public TextAlignment LineAlignment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.label.TextAlignment;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                label.TextAlignment = value;
            }
        }

        /// <summary>
        /// Applies an alignment as a user edit: it sets the flag, recomputes the status, then
        /// notifies the session.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTextAlignment(TextAlignment alignment)
        {
            label.TextAlignment = alignment;
            this.alignmentChanged = true;
            // SetStatus runs before the event so that listeners already see the updated status.
            SetStatus();
            Session.RaiseLabelsChanged(this);
        }

        public ContentAlignment ContentAlignment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.labelAlignment;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The flag is set even when the new value equals the current one.
                this.contentAlignmentChanged = true;
                this.labelAlignment = value;
                // A centered automatic label is re-aligned at once against its current rectangle;
                // other labels only store the value.
                if (this.IsCenteredAutomaticLabel)
                {
                    this.CenteredAutomaticLabel.ResetAlignment(GetGraphics(), this.rect, value);
                }
            }
        }

        public int Rotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.label.Rotation;
            }
        }
        public bool Annotated
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.annotated;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetAnnotated(value);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAnnotated(bool value)
        {
            // Only true is accepted; passing false throws ArgumentException, so an annotation
            // cannot be removed through this path.
            if (!value)
            {
                throw new ArgumentException(ObfuscatedString.Get(243284));
            }

            // Annotating makes the label placed and no longer smart-placed; SetStatus then derives
            // the status from these flags.
            this.annotated = true;
            this.smartPlaced = false;
            this.placed = true;
            this.SetStatus();

            Session.RaiseLabelsChanged(this);
        }

        public string Description
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The resource key is the enum member's name, so renaming a LabelTypeEnum member
                // also changes the resource it looks up.
                return WizardResourceManager.String(this.labelType.ToString());
            }
        }

        /// <summary>
        /// Describes the label: caption, font size, font styles, orientation and whether the user modified it.
        /// </summary>
        /// <returns>the description of the label</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            StringBuilder desc = new StringBuilder();
            bool defaultBold = false;
            bool defaultItalic = false;
            bool defaultUnderline = false;
            bool defaultStrikeout = false;

            // The description is built as the caption, a separator, the font size, the styles
            // shared by all segments, the orientation and finally the modification marker.
            desc.Append(this.Caption());
            desc.Append(ObfuscatedString.Get(243348));
            desc.Append(WizLabel.FONTIS);
            // Float Equals treats NaN as equal to NaN, so this test skips the size when FontSize
            // is NaN, which a direct == comparison would not do.
            if (!this.FontSize.Equals(float.NaN))
            {
                desc.Append(this.FontSize.ToString());
                desc.Append(WizLabel.POINTS);
            }

            // A style is listed only if every segment has it; mixed styling prints nothing for
            // that style.
            if (this.label.AllBold)
            {
                desc.Append(WizLabel.BOLD);
            }

            if (this.label.AllItalic)
            {
                desc.Append(WizLabel.ITALIC);
            }

            if (this.label.AllUnderline)
            {
                desc.Append(WizLabel.UNDERLINE);
            }

            if (this.label.AllStrikeout)
            {
                desc.Append(WizLabel.STRIKEOUT);
            }

            // This case has be checked first, because in this case label.Rotation == 0 (differentiate cases instead of inheritance)
            if (this.IsAsianVerticalLabel)
            {
                desc.Append(WizLabel.ASIANVERTICAL);
            }
            else if (this.Rotation == 0)
            {
                // Only the angles 0, -90 and -45 are named; any other rotation adds no orientation
                // text.
                desc.Append(WizLabel.HORIZONTAL);
            }
            else if (this.Rotation == -90)
            {
                desc.Append(WizLabel.VERTICAL);
            }
            else if (this.Rotation == -45)
            {
                desc.Append(WizLabel.SLANTED);
            }

            if (desc.Length > 0)
            {
                desc.Append(ObfuscatedString.Get(243356));
            }

            // Without an ILabelParent the default styles stay false, so any style applied to the
            // whole label counts as a user change.
            if (this.parent is ILabelParent pLabel)
            {
                pLabel.GetLabelDefaultFontAttributes(out defaultBold, out defaultItalic, out defaultUnderline, out defaultStrikeout);
            }

            /* Modifier for all text changes (including caption label) */
            if (this.textChanged)
            {
                // Edited text is reported on its own and returns early, so the user-modified check
                // below is skipped.
                desc.Append(TEXTCHANGED);
                return desc.ToString();
            }

            // The label counts as modified if any shared style differs from the parent default, it
            // was moved, or any change flag is set. Example: the parent's default is bold and the
            // label is not bold throughout, so AllBold false differs from true and USERMODIFIED is
            // appended.
            if (this.label.AllBold != defaultBold
                || this.label.AllItalic != defaultItalic
                || this.label.AllStrikeout != defaultStrikeout
                || this.label.AllUnderline != defaultUnderline
                || this.status == LabelStatusEnum.Moved
                || this.fontStyleChanged
                || this.colorChanged
                || this.rotated
                || this.resized
                || this.nonCJKVFamilyChanged
                || this.cjkvFamilyChanged
                || this.alignmentChanged)
            {
                desc.Append(WizLabel.USERMODIFIED);
            }

            return desc.ToString();
        }

        /// <summary>
        /// This property return the actual text of the label.
        /// </summary>
        public string WrappedText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                try
                {
                    // If the inner label throws while producing its text, the getter returns an
                    // empty string.
                    return this.label.CurrentText;
                }
                catch (Exception)
                {
                    return ""; /* <-- added for 237137 */
                }
            }
        }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        public string Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                try
                {
                    return this.label.Text;
                }
                catch (Exception)
                {
                    return ""; /* <-- added for 237137 */
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The raw value is stored even when the inner label is left unchanged below.
                this._text=  value;

                // Text the user has already edited is not overwritten by a value set in code.
                if (!IsTextChanged)
                {
                    // The style is rebuilt from the all-segments properties, so partial styling is
                    // lost. For example, a label bold in only one segment reports Bold as false
                    // and gets its new text in regular weight.
                    FontStyle style = (this.Bold ? FontStyle.Bold : FontStyle.Regular) | (this.Italic ? FontStyle.Italic : FontStyle.Regular) | (this.Underline ? FontStyle.Underline : FontStyle.Regular) | (this.Strikeout ? FontStyle.Strikeout : FontStyle.Regular);
                    this.initialized = true;

                    // The new text keeps the inner label's current font families, size and colour.
                    this.label.SetText(GetGraphics(), value, this.label.NonCJKVFamily, this.label.CJKVFamily, this.FontSize, style, this.color);
                }

                // Marked as initialized whether or not the inner text was replaced.
                this.initialized = true;
            }
        }
        #endregion
        /// <summary>
        /// Moves the label to a new location; the makeManual argument decides whether the move
        /// counts as a manual placement.
        /// </summary>
        public abstract void Move(PointF newLocation, bool makeManual);
        /// <summary>
        /// Places the label automatically; the FontSize setter calls it for automatic labels after
        /// a size change.
        /// </summary>
        public abstract void AutoPlace();
        /// <summary>
        /// By default, rotating also updates the label's status; passing false for changeStatus
        /// skips that.
        /// </summary>
        public abstract void Rotate(int angle, IFitTestParameters fitTest, bool changeStatus = true);
        public abstract void SetAsianVertical(IFitTestParameters fitTest);
        protected abstract void ConvertToAutoLabel();

        #region ICloneable Members
        /// <summary>
        /// Each subclass supplies its own copy.
        /// </summary>
        public abstract object Clone();
        #endregion
    }
}
