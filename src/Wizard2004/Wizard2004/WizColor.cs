/*
 * Represents one chart colour that is either a palette entry, identified by its display position,
 * or a custom colour carried by its own ARGB value, together with lazily defaulted black-and-white
 * substitutes (background, foreground, line colour, line style, line width and pattern). ToXML and
 * GetObjectData write only the display position for palette entries, and CreateFromXML resolves
 * that position back through the palette held in Settings.Current. Many static properties read and
 * write shared colours on Settings.Current.ChartAppearance, so they need current settings to
 * exist. Equality is by name, or by ARGB when either side is named "Custom Color", while ordering
 * is by display position.
 */
namespace Wizard2004 {
using System;
using System.Xml.Schema;
using System.Xml;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Security.Permissions;
using System.Globalization;
using System.Drawing;
using System.Text;
using System.Xml.XPath;
using System.Diagnostics;
using System.Runtime.CompilerServices;

	/// <summary>
	/// Summary description for Color.
	/// </summary>
	[DebuggerDisplay("{name} {displayOrderUI} {groupID}-{isHighlightColor} {Red},{Green},{Blue} {intensity}")]
	[Serializable()] 
	public partial class WizColor :IPaletteItem, System.Runtime.Serialization.ISerializable, System.ICloneable, System.IComparable {
		/// <summary>
		/// Negative sentinels for colorPaletteIndex; ToXML treats any non-negative index as a
		/// palette entry and only these two values as custom colours that also carry a name and
		/// intensity.
		/// </summary>
		public const int CUSTOM_SYSTEM_COLOR = -1;
		public const int CUSTOM_USER_COLOR = -2;
		/// <summary>
		/// Palette slot, or one of the two negative custom sentinels; Reset, GetObjectData and
		/// EqualsTo single out CUSTOM_USER_COLOR.
		/// </summary>
		int colorPaletteIndex;
		string name;
		ColorIntensityEnum intensity;
		System.Drawing.Color color;
		/// <summary>
		/// Position in the palette list; CompareTo sorts by it, and FillBWSUB picks substitutes
		/// from it modulo 20.
		/// </summary>
		int displayOrderUI;		//used to index into a palette User Interface
		/// <summary>
		/// The black-and-white substitute fields start as null or 0, and the Sub...BW getters fill
		/// them with defaults on first read.
		/// </summary>
		WizColor subBackgroundColorBW;
		WizColor subForegroundColorBW;
		WizColor subLineColorBW;
		LineStyle subLineStyleBW;
		int subLineWidthBW;
		PatternStyle subPatternBW;
        bool isHighlightColor=false;
        int groupID = 1;

	    /// <summary>
	    /// A palette entry is written as a single displayOrderUI attribute and returns early;
	    /// anything else writes argb as uppercase hex, e.g. opaque red gives "FFFF0000". Name and
	    /// intensity are added only for the two custom sentinels, so CreateFromXML can rebuild them
	    /// without the palette.
	    /// </summary>
	    public void ToXML(XmlWriter xmlWriter) {
	        string attribName = "displayOrderUI";
	        if (Index >= 0) {
	            xmlWriter.WriteAttributeString(attribName, XmlConvert.ToString(DisplayOrderUI));
	            return;
	        }
	        xmlWriter.WriteAttributeString("argb", Color.ToArgb().ToString("X"));
	        if (Index == WizColor.CUSTOM_USER_COLOR || Index == WizColor.CUSTOM_SYSTEM_COLOR) {
	            // Any name that starts with the custom-colour resource text is cut back to that
	            // text, which also changes this instance's Name as a side effect of writing.
	            if (Name.StartsWith(Wizard2004.Resources.Text.CustomWizColor)) {
	                Name = Wizard2004.Resources.Text.CustomWizColor;
	            }
	            xmlWriter.WriteAttributeString("name", Name);
	            xmlWriter.WriteAttributeString("intensity", Intensity.ToString());
	        }
	    }

	    /// <summary>
	    /// Reads what ToXML writes, checked in order: a displayOrderUI attribute returns the
	    /// palette entry at that position; a missing argb returns null. An argb that does not parse
	    /// as hex, e.g. more than eight digits, returns null. With an intensity attribute a named
	    /// custom colour is built; without one a new colour is appended to the palette.
	    /// </summary>
	    public static WizColor CreateFromXML(XPathNavigator navigator) {
			string attribName = "displayOrderUI";

	        string s1 = navigator.GetAttribute(attribName, String.Empty);
	        if (s1 != String.Empty)
	            return WizardColors.GetByDisplayOrderUI(XmlConvert.ToInt32(s1));
	        s1 = navigator.GetAttribute("argb", String.Empty);
	        if (s1 == String.Empty)
	            return null;
	        WizColor c = null;
	        int argb;
	        try {
	            // AllowHexSpecifier reads "FFFF0000" as the signed int -65536, which is the same
	            // value Color.ToArgb wrote.
	            argb = Int32.Parse(s1, NumberStyles.AllowHexSpecifier);
	        } catch {
	            return null;
	        }
	        s1 = navigator.GetAttribute("intensity", String.Empty);
	        if (s1 != String.Empty) {
	            try {
	                // An intensity that is not a member name of ColorIntensityEnum throws inside
	                // the try and the method returns null instead of a partial colour.
	                ColorIntensityEnum i = (ColorIntensityEnum) Enum.Parse(typeof(ColorIntensityEnum), s1);
	                string name = navigator.GetAttribute("name", String.Empty);
	                c = new WizColor(name, i, argb);
	                // A colour saved under the literal name "Custom Color" gets a generated name
	                // built from its ARGB and intensity, so two such colours are told apart by
	                // name.
	                if (name == "Custom Color") {
	                    c.Name = GetCustomColorName(c);
	                }
	            } catch {
	                return null;
	            }
	        } else {
	            c = new WizColor(argb);
	            // The new colour takes the current list length as its position before it is added,
	            // so a palette of 12 entries gives it position 12, the next free slot; the
	            // palette-changed notification follows the add.
	            c.DisplayOrderUI = WizardColors.SortedItemList.Length;
	            WizardColors.Add(c);
	            Session.OnColorPaletteChanged();
	        }
	        return c;
	    }

		/// <summary>
		/// Retrive list of Wizard colors from settings
		/// </summary>
		public static WizardColors WizardColors {
			// Returns null when there are no current settings; the setter and most other static
			// colour properties below have no such check and need Settings.Current to be set.
			get {
				if (Settings.Current == null) return null;
				return Settings.Current.ChartAppearance.WizardColors;
			}
			set {
				Settings.Current.ChartAppearance.WizardColors =  value;
			}
		}
		public static WizColor NoShadingColor {
			get {
				return Settings.Current.ChartAppearance.NoShadingColor;
			}
			set {
				Settings.Current.ChartAppearance.NoShadingColor = value;
			}
		}

		public static WizColor BubblesNoShadingColor {
			get {
				return Settings.Current.ChartAppearance.BubblesNoShadingColor;
			}
			set {
				Settings.Current.ChartAppearance.BubblesNoShadingColor =  value;
			}
		}

		public static WizColor GanttHeaderBackground {
			get {
				return Settings.Current.ChartAppearance.Gantt.Header.BackColor;
			}
			set {
				Settings.Current.ChartAppearance.Gantt.Header.BackColor =  value;
			}
		}
		/// <summary>
		/// Shares its storage with GanttTimeShading below: both read and write
		/// PeriodZebra.BackColor, so setting one changes the other.
		/// </summary>
		public static WizColor GanttTimePeriodHightlight {
			get {
				return Settings.Current.ChartAppearance.Gantt.PeriodZebra.BackColor;
			}
			set {
				Settings.Current.ChartAppearance.Gantt.PeriodZebra.BackColor =  value;
			}
		}

		public static WizColor GanttTaskShading {
			get {
				return Settings.Current.ChartAppearance.Gantt.TaskZebra.BackColor;
			}
			set {
				Settings.Current.ChartAppearance.Gantt.TaskZebra.BackColor =  value;
			}
		}

		public static WizColor GanttTimeShading {
			get {
				return Settings.Current.ChartAppearance.Gantt.PeriodZebra.BackColor;
			}
			set {
				Settings.Current.ChartAppearance.Gantt.PeriodZebra.BackColor =  value;
			}
		}

		public static WizColor GanttBorderAndLinesColor {
			get {
				return Settings.Current.ChartAppearance.GanttBorderAndLinesColor;
			}
			set {
				Settings.Current.ChartAppearance.GanttBorderAndLinesColor =  value;
			}
		}

		public static WizColor WizLightColor {
			get {
				return Settings.Current.ChartAppearance.WizLightColor;
			}
			set {
				Settings.Current.ChartAppearance.WizLightColor =  value;
			}
		}

		public static WizColor WizDarkColor {
			get {
				return Settings.Current.ChartAppearance.WizDarkColor;
			}
			set {
				Settings.Current.ChartAppearance.WizDarkColor =  value;
			}
		}

		public static WizColor FieldColor {
			get {
                // Without settings a new black colour is built on every read, so changes made to
                // the returned object are not kept.
                if (Settings.Current == null)
                    return new WizColor("Black", ColorIntensityEnum.Dark, 0, 0, 0);
				return Settings.Current.ChartAppearance.FieldColor;
			}
			set {
				Settings.Current.ChartAppearance.FieldColor =  value;
			}
		}

		public static WizColor FieldBackgroundColor {
			get {
                // Without settings a new white colour is built on every read, as with FieldColor.
                if (Settings.Current == null)
                    return new WizColor("White", ColorIntensityEnum.Light, 255, 255, 255);
				return Settings.Current.ChartAppearance.FieldBackgroundColor;
			}
			set {
				Settings.Current.ChartAppearance.FieldBackgroundColor =  value;
			}
		}

		public static WizColor BWConvBackground {
			get {
				return Settings.Current.ChartAppearance.BWConvBackground;
			}
			set {
				Settings.Current.ChartAppearance.BWConvBackground = value;
			}
		}
		public static WizColor WizardEditBoxBackgroundColor {
			get {
				return Settings.Current.ChartAppearance.WizardEditBoxBackgroundColor;
			}
			set {
				Settings.Current.ChartAppearance.WizardEditBoxBackgroundColor =  value;
			}
		}

		public static WizColor SegmentBorderColor {
			get {
				return Settings.Current.ChartAppearance.ChartLines.SegmentBorder.Color;
			}
			set {
				Settings.Current.ChartAppearance.ChartLines.SegmentBorder.Color =  value;
			}
		}		

		public static WizColor ChartBorderColor {
			get {
				return Settings.Current.ChartAppearance.ChartLines.ChartBorder.Color;
			}
			set {
				Settings.Current.ChartAppearance.ChartLines.ChartBorder.Color =  value;
			}
		}	
		
		public static WizColor SelectedObjectColor {
			get {
				return Settings.Current.ChartAppearance.SelectedObjectColor;
			}
			set {
				Settings.Current.ChartAppearance.SelectedObjectColor = value;
			}
		}
		public static WizColor BubblesScattersChartBackgroundColor {
			get {
				return Settings.Current.ChartAppearance.BubbleScatterChartBackgroundColor;
			}
			set {
				Settings.Current.ChartAppearance.BubbleScatterChartBackgroundColor =  value;
			}
		}
		public static WizColor DataSetsNoShadingColor {
			get {
				return Settings.Current.ChartAppearance.DataSetsNoShadingColor;
			}
			set {
				Settings.Current.ChartAppearance.DataSetsNoShadingColor =  value;
			}
		}

		public static WizColor Transparent{
			get {
				return Settings.Current.ChartAppearance.Transparent;
			}
			set {
				Settings.Current.ChartAppearance.Transparent =  value;
			}
		}

		public static WizColor DefaultPatternColor {
			get {
				// Builds a fresh instance on every read, so callers may change the result without
				// affecting later reads.
				return new WizColor("Slate", ColorIntensityEnum.Dark, Color.SlateGray.R, Color.SlateGray.G, Color.SlateGray.B);
			}
		}

        /// <summary>
        /// A null argument becomes Color.Transparent, whose brightness is 1.0, so the intensity is
        /// Light; Transparent is not an empty colour, so GetIntensity does not throw.
        /// </summary>
        public WizColor(Color? color) {
            colorPaletteIndex = WizColor.CUSTOM_USER_COLOR;
            this.color = color.HasValue?color.Value:System.Drawing.Color.Transparent;
            intensity = WizColor.GetIntensity(this.color);
            name = "Custom Color";
            subBackgroundColorBW = null;
            subForegroundColorBW = null;
            subLineColorBW = null;
            subLineStyleBW = null;
            subLineWidthBW = 0;
            subPatternBW = null;
        }
		
        /// <summary>
        /// The colour is rebuilt from red, green and blue only, so the copy is always fully opaque
        /// and loses any alpha. The substitute colour, style and pattern objects are shared by
        /// reference, not copied.
        /// </summary>
        public void CopyFrom(WizColor wc) {
            name=wc.Name;
            intensity=wc.Intensity;
            color=Color.FromArgb(wc.Red, wc.Green, wc.Blue);
            colorPaletteIndex=wc.colorPaletteIndex;
            displayOrderUI=wc.displayOrderUI;
            subBackgroundColorBW=wc.subBackgroundColorBW;
            subForegroundColorBW=wc.subForegroundColorBW;
            subLineColorBW=wc.subLineColorBW;
            subLineWidthBW=wc.subLineWidthBW;
            subLineStyleBW=wc.subLineStyleBW;
            subPatternBW=wc.subPatternBW;
            isHighlightColor=wc.isHighlightColor;
            groupID = wc.groupID;
        }

		public Object Clone() {
			// Delegates to a constructor that takes an existing instance; the substitute fields it
			// copies are not shown here.
			WizColor wc = new WizColor(this);
			return wc;
		}

		#region ISerializable Members
		public virtual void GetObjectData(SerializationInfo info, StreamingContext content)
		{
			
			try
			{			
				// Only the display position and a custom flag are always written; the Color value
				// itself is added only for CUSTOM_USER_COLOR, so other colours depend on their
				// palette position.
				info.AddValue("SPversion", 1);
				info.AddValue("displayOrderUI", displayOrderUI);
				bool customClr = colorPaletteIndex == WizColor.CUSTOM_USER_COLOR;
				info.AddValue("customColor", customClr);
				if (customClr) {
					info.AddValue("color", color);
				}
			}
			catch(SerializationException e){
				throw e;			
			}			
		}		

		#endregion

		public bool EqualsTo(object ob) {
		    // Each comparison is recorded through EqLogger inside the using scope, and the
		    // combined outcome is read from EqLogger.LastResult after the scope is disposed. The
		    // argument must be a WizColor, because the cast result is used without a null check.
		    using (new EqLogger(typeof (WizColor))) {
		        var obj = ob as WizColor;
		        EqLogger.Log(Wizard2004.Resources.Text.AFEqLogDisplayOrderUI, displayOrderUI, obj.DisplayOrderUI);
		        bool userColor = colorPaletteIndex == CUSTOM_USER_COLOR;
		        bool otherUserColor = obj.colorPaletteIndex == CUSTOM_USER_COLOR;
		        EqLogger.Log(Wizard2004.Resources.Text.ALEqLogcolorPalette, userColor, otherUserColor);
		        // The colour value is compared only when this side is a user custom colour;
		        // palette colours are judged by position and custom flag alone.
		        if (userColor) {
		            EqLogger.Log(Wizard2004.Resources.Text.AFEqLogColor, color, obj.color);
		        }
		    }
		    return EqLogger.LastResult;
		}

		public static string GetCustomColorName(WizColor color) {
			// The ARGB value and the numeric value of the intensity are passed to the resource
			// format string as its two arguments.
			return string.Format(Wizard2004.Resources.Text.WizardUserColorFormat, color.Color.ToArgb(), (int)color.Intensity);
		}		
		/// <summary>
		/// A dark background gets light field text on a dark field background; any other intensity
		/// gets dark text on a light background.
		/// </summary>
		public static void SetFieldColor(WizColor backgroundColor) {
			if (backgroundColor.intensity == ColorIntensityEnum.Dark) {
				FieldColor = WizLightColor;
				FieldBackgroundColor = WizDarkColor;
				return;
			}
			FieldBackgroundColor = WizLightColor;
			FieldColor = WizDarkColor;
		}

		public WizColor GetContrastColor() {
			// Uses HSL brightness, (max+min)/2 of the channels: pure blue (0,0,255) gives exactly
			// 0.5, which is not below 0.5, so it gets the dark contrast colour, matching
			// GetIntensity's Light for the same colour.
			if (color.GetBrightness() < .5) {
				return WizLightColor;
			}
			return WizDarkColor;
		}

		#region Object Overrides
		public override string ToString() {
			// Brightness and saturation come from System.Drawing.Color; intensity and saturation
			// are appended with no separator between them.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append(name).Append(" ");
			sb.Append(this.Red.ToString()).Append(",");
			sb.Append(this.Green.ToString()).Append(",");
			sb.Append(this.Blue.ToString()).Append(" ");
			sb.Append(color.GetBrightness()).Append(" ");
			sb.Append(intensity.ToString());
			sb.Append(color.GetSaturation());
			return sb.ToString();
		}

		public string GetColorString() {
			// Produces "R,G,B" with no spaces, e.g. "255,0,0" for red; alpha is left out.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append(this.Red.ToString()).Append(",");
			sb.Append(this.Green.ToString()).Append(",");
			sb.Append(this.Blue.ToString());
			return sb.ToString();
		}
		#endregion Object Overrides

		#region property accessors
		
		public int Index {
			get {
				return colorPaletteIndex;
			}
			set {
				colorPaletteIndex = value;
			}
		}

		/// <summary>
		/// The colour as the user interface shows it.
		/// </summary>
		public Color UIColor {
			get { return color; }
		}

		/// <summary>
		/// The colour's full name as stored.
		/// </summary>
		public string NameWithExtension {
			get { return name; }
		}

		///<summary>
		///Get's the Systems color of this color.
		///</summary>
		public Color Color {
			get {return color;}
			set {
				this.color = value;
			}
		}

		public bool IsHighlightColor {
			get {
				return isHighlightColor;
			}
			set {
				this.isHighlightColor=value;
			}
		}

		public int GroupID {
			get {
				return groupID;
			}
			set {
				this.groupID=value;
			}
		}

		public string Name {
			get {return name;}
			set {name = value;}
		}
		public int Red {
			get {return color.R;}
		}
		
		public int Green {
			get {return color.G;}
		}
		public int Blue {
			get {return color.B;}
		}		
		public ColorIntensityEnum Intensity {
			get { return intensity; }
			set { intensity = value; }
		}
		/// <summary>
		/// True only for a default (empty) System.Drawing.Color, the case GetIntensity and Create
		/// reject.
		/// </summary>
		public bool IsEmpty { get { return color.IsEmpty; } }

		public int DisplayOrderUI {
			get { return displayOrderUI; }
			set { displayOrderUI = value; }
		}
		public WizColor SubBackgroundColorBW {
			// The first read stores the current WizDarkColor object itself; later changes to
			// WizDarkColor do not reach a colour that has already been read.
			get { 
				if (subBackgroundColorBW == null) {
					subBackgroundColorBW = WizColor.WizDarkColor;
				}
				return subBackgroundColorBW; 
			}
			set { subBackgroundColorBW = value; }
		}

		public WizColor SubForegroundColorBW {
			get {
				if (subForegroundColorBW == null) {
					subForegroundColorBW = WizColor.WizDarkColor;
				}
				return subForegroundColorBW; 
			}
			set { subForegroundColorBW = value; }
		}

		public WizColor SubLineColorBW {
			get { 
				if (subLineColorBW == null) {
					subLineColorBW = WizColor.WizDarkColor;
				}
				return subLineColorBW; 
			}
			set { subLineColorBW = value; }
		}

		public LineStyle SubLineStyleBW {
			get { 
				// Falls back to LineStyle.DefaultLineStyle and keeps that reference, as the
				// substitute colour getters do.
				if (subLineStyleBW == null) {
					subLineStyleBW = LineStyle.DefaultLineStyle;
				}
				return subLineStyleBW;
			}
			set { subLineStyleBW = value; }
		}

		public int SubLineWidthBW {
			get {
				// Zero means unset, so storing 0 makes the next read return the default;
				// Convert.ToInt32 rounds 105.84 to 106.
				if (subLineWidthBW == 0) {
					subLineWidthBW = Convert.ToInt32(105.84f);
				}
				return subLineWidthBW;
			}
			set { subLineWidthBW = value; }
		}

		public PatternStyle SubPatternBW{
			get {
				if (subPatternBW == null) {
					// Falls back to the solid pattern from PatternStyle.WizardPatterns and keeps
					// it.
					subPatternBW = PatternStyle.WizardPatterns.GetSolidWizPattern();
				}
				return subPatternBW;
			}
			set { subPatternBW = value; }
		}
		
		#endregion property accessors
	
		#region Utility methods

		public bool CompareToSystemColor(System.Drawing.Color systemColor) {
			// Compares full ARGB including alpha, so a named system colour and an unnamed colour
			// with the same ARGB compare equal.
			return (color.ToArgb() == systemColor.ToArgb());
		}

		public override bool Equals(object obj) {
			// Two colours are equal by name unless either is named "Custom Color", in which case
			// their ARGB values decide; a non-WizColor or null gives false.
			WizColor wiz = obj as WizColor;
			if (wiz == null)
				return false;
			if (name != "Custom Color" && wiz.name != "Custom Color")
				return name == wiz.name;
			else
				return (color.ToArgb() == wiz.color.ToArgb());
		}

		public override int GetHashCode() {
			// Must stay consistent with Equals. Equals may match by name or by ARGB value, so
			// every instance shares one hash.
			return 0;
		}

		/// <summary>
		/// Set our color to be the same as our display order index item.
		/// </summary>
		public void Reset() {
			// Only CUSTOM_USER_COLOR instances are reset; palette and system custom colours return
			// unchanged. The palette entry at the same display position supplies name, intensity,
			// index, colour and substitutes, while displayOrderUI, isHighlightColor and groupID
			// stay as they were.
			if (colorPaletteIndex != CUSTOM_USER_COLOR) {
				return;
			}
			WizColor newColor = WizardColors.GetByDisplayOrderUI(displayOrderUI);
			name = newColor.name;
			intensity = newColor.intensity;
			colorPaletteIndex = newColor.colorPaletteIndex;
			color = newColor.color;
			subBackgroundColorBW = newColor.subBackgroundColorBW;
			subForegroundColorBW = newColor.subForegroundColorBW;
			subLineColorBW = newColor.subLineColorBW;
			subLineStyleBW = newColor.subLineStyleBW;
			subLineWidthBW = newColor.subLineWidthBW;
			subPatternBW = newColor.subPatternBW;
		}

		/// <summary>
		/// This method fills all of the subBW colors of this WizColor
		/// according to its position in the display order.
		/// </summary>
		public void FillBWSUB() {
			// The substitutes repeat every 20 positions, so display position 23 gets the same set
			// as position 3. A negative position leaves a negative remainder, no case matches, and
			// nothing is changed. The fields are used directly rather than through the defaulting
			// getters, so all four sub objects must already be set. The three sub colours, the
			// line style and the pattern are replaced by copies first, then only their Name values
			// are replaced.
			subBackgroundColorBW = (WizColor) subBackgroundColorBW.Clone();
			subForegroundColorBW = (WizColor) subForegroundColorBW.Clone();
			subLineColorBW = (WizColor) subLineColorBW.Clone();
			subLineStyleBW = (LineStyle) subLineStyleBW.Clone();
			subPatternBW = (PatternStyle) subPatternBW.Clone();
			// Positions 0 to 5 use the dark grey background name, 6 to 15 mostly white ones, 16 to
			// 19 coloured ones. Positions 9 to 13 get line width 1, all others 3; the width is
			// written straight to the field, so the getter's default for 0 no longer applies.
			switch (displayOrderUI % 20) {
				case 0:
					subBackgroundColorBW.Name = Wizard2004.Resources.Text.DarkGreyBW;
					subForegroundColorBW.Name = Wizard2004.Resources.Text.White;
					subLineColorBW.Name = Wizard2004.Resources.Text.White;
					subLineStyleBW.Name = Wizard2004.Resources.Text.Thin;
					subLineWidthBW = 3;
					subPatternBW.Name = Wizard2004.Resources.Text.Solid10GreyBW;
					break;
				case 1:
					subBackgroundColorBW.Name = Wizard2004.Resources.Text.DarkGreyBW;
					subForegroundColorBW.Name = Wizard2004.Resources.Text.White;
					subLineColorBW.Name = Wizard2004.Resources.Text.BlackBW;
					subLineStyleBW.Name = Wizard2004.Resources.Text.Solid;
					subLineWidthBW = 3;
					subPatternBW.Name = Wizard2004.Resources.Text.WhiteSolid;
					break;
				case 2:
					subBackgroundColorBW.Name = Wizard2004.Resources.Text.DarkGreyBW;
					subForegroundColorBW.Name = Wizard2004.Resources.Text.GreyBW;
					subLineColorBW.Name = Wizard2004.Resources.Text.DarkGreyBW;
					subLineStyleBW.Name = Wizard2004.Resources.Text.Solid;
					subLineWidthBW = 3;
					subPatternBW.Name = Wizard2004.Resources.Text.Solid75PPTGrey;
					break;
				case 3:
					subBackgroundColorBW.Name = Wizard2004.Resources.Text.DarkGreyBW;
					subForegroundColorBW.Name = Wizard2004.Resources.Text.White;
					subLineColorBW.Name = Wizard2004.Resources.Text.BlackBW;
					subLineStyleBW.Name = Wizard2004.Resources.Text.Solid;
					subLineWidthBW = 3;
					subPatternBW.Name = Wizard2004.Resources.Text.SolidPPTCyan;
					break;
				case 4:
					subBackgroundColorBW.Name = Wizard2004.Resources.Text.DarkGreyBW;
					subForegroundColorBW.Name = Wizard2004.Resources.Text.White;
					subLineColorBW.Name = Wizard2004.Resources.Text.BlackBW;
					subLineStyleBW.Name = Wizard2004.Resources.Text.Thin;
					subLineWidthBW = 3;
					subPatternBW.Name = Wizard2004.Resources.Text.LightDarkDiagCrossHatch;
					break;
				case 5:
					subBackgroundColorBW.Name = Wizard2004.Resources.Text.DarkGreyBW;
					subForegroundColorBW.Name = Wizard2004.Resources.Text.RoseBW;
					subLineColorBW.Name = Wizard2004.Resources.Text.DarkGreyBW;
					subLineStyleBW.Name = Wizard2004.Resources.Text.Solid;
					subLineWidthBW = 3;
					subPatternBW.Name = Wizard2004.Resources.Text.RosePPT;
					break;
				case 6:
					subBackgroundColorBW.Name = Wizard2004.Resources.Text.White;
					subForegroundColorBW.Name = Wizard2004.Resources.Text.WhiteBW;
					subLineColorBW.Name = Wizard2004.Resources.Text.DarkGreyBW;
					subLineStyleBW.Name = Wizard2004.Resources.Text.Solid;
					subLineWidthBW = 3;
					subPatternBW.Name = Wizard2004.Resources.Text.Solid10GreyBW;
					break;
				case 7:
					subBackgroundColorBW.Name = Wizard2004.Resources.Text.White;
					subForegroundColorBW.Name = Wizard2004.Resources.Text.RosePrepared;
					subLineColorBW.Name = Wizard2004.Resources.Text.Darkred;
					subLineStyleBW.Name = Wizard2004.Resources.Text.Solid;
					subLineWidthBW = 3;
					subPatternBW.Name = Wizard2004.Resources.Text.Solid50MaroonPPT;
					break;
				case 8:
					subBackgroundColorBW.Name = Wizard2004.Resources.Text.WhiteBW;
					subForegroundColorBW.Name = Wizard2004.Resources.Text.WhiteBW;
					subLineColorBW.Name = Wizard2004.Resources.Text.DarkGreyBW;
					subLineStyleBW.Name = Wizard2004.Resources.Text.Solid;
					subLineWidthBW = 3;
					subPatternBW.Name = Wizard2004.Resources.Text.Solid10GreyBW;
					break;
				case 9:
					subBackgroundColorBW.Name = Wizard2004.Resources.Text.WhiteBW;
					subForegroundColorBW.Name = Wizard2004.Resources.Text.BlackBW;
					subLineColorBW.Name = Wizard2004.Resources.Text.BlackBW;
					subLineStyleBW.Name = Wizard2004.Resources.Text.Solid;
					subLineWidthBW = 1;
					subPatternBW.Name = Wizard2004.Resources.Text.SolidWhiteBW;
					break;
				case 10:
					subBackgroundColorBW.Name = Wizard2004.Resources.Text.White;
					subForegroundColorBW.Name = Wizard2004.Resources.Text.WhiteBW;
					subLineColorBW.Name = Wizard2004.Resources.Text.White;
					subLineStyleBW.Name = Wizard2004.Resources.Text.Thin;
					subLineWidthBW = 1;
					subPatternBW.Name = Wizard2004.Resources.Text.SolidWhiteBW;
					break;
				case 11:
					subBackgroundColorBW.Name = Wizard2004.Resources.Text.White;
					subForegroundColorBW.Name = Wizard2004.Resources.Text.WhiteBW;
					subLineColorBW.Name = Wizard2004.Resources.Text.White;
					subLineStyleBW.Name = Wizard2004.Resources.Text.Thin;
					subLineWidthBW = 1;
					subPatternBW.Name = Wizard2004.Resources.Text.WhiteSolid;
					break;
				case 12:
					subBackgroundColorBW.Name = Wizard2004.Resources.Text.White;
					subForegroundColorBW.Name = Wizard2004.Resources.Text.BlackBW;
					subLineColorBW.Name = Wizard2004.Resources.Text.BlackBW;
					subLineStyleBW.Name = Wizard2004.Resources.Text.Solid;
					subLineWidthBW = 1;
					subPatternBW.Name = Wizard2004.Resources.Text.WhiteSolid;
					break;
				case 13:
					subBackgroundColorBW.Name = Wizard2004.Resources.Text.White;
					subForegroundColorBW.Name = Wizard2004.Resources.Text.White;
					subLineColorBW.Name = Wizard2004.Resources.Text.WhiteBW;
					subLineStyleBW.Name = Wizard2004.Resources.Text.Thin;
					subLineWidthBW = 1;
					subPatternBW.Name = Wizard2004.Resources.Text.SolidWhiteBW;
					break;
				case 14:
					subBackgroundColorBW.Name = Wizard2004.Resources.Text.White;
					subForegroundColorBW.Name = Wizard2004.Resources.Text.DarkGreyBW;
					subLineColorBW.Name = Wizard2004.Resources.Text.BlackBW;
					subLineStyleBW.Name = Wizard2004.Resources.Text.Solid;
					subLineWidthBW = 3;
					subPatternBW.Name = Wizard2004.Resources.Text.Solid50Grey;
					break;
				case 15:
					subBackgroundColorBW.Name = Wizard2004.Resources.Text.White;
					subForegroundColorBW.Name = Wizard2004.Resources.Text.RoseBW;
					subLineColorBW.Name = Wizard2004.Resources.Text.BlackBW;
					subLineStyleBW.Name = Wizard2004.Resources.Text.Solid;
					subLineWidthBW = 3;
					subPatternBW.Name = Wizard2004.Resources.Text.RosePPT;
					break;
				case 16:
					subBackgroundColorBW.Name = Wizard2004.Resources.Text.BabyBlueProgCurve;
					subForegroundColorBW.Name = Wizard2004.Resources.Text.White;
					subLineColorBW.Name = Wizard2004.Resources.Text.BabyBlueProgCurve;
					subLineStyleBW.Name = Wizard2004.Resources.Text.Solid;
					subLineWidthBW = 3;
					subPatternBW.Name = Wizard2004.Resources.Text.SolidLightGrey;
					break;
				case 17:
					subBackgroundColorBW.Name = Wizard2004.Resources.Text.BabyBlueProgCurve;
					subForegroundColorBW.Name = Wizard2004.Resources.Text.White;
					subLineColorBW.Name = Wizard2004.Resources.Text.BlackBW;
					subLineStyleBW.Name = Wizard2004.Resources.Text.Solid;
					subLineWidthBW = 3;
					subPatternBW.Name = Wizard2004.Resources.Text.Solid50Grey;
					break;
				case 18:
					subBackgroundColorBW.Name = Wizard2004.Resources.Text.BabyBlueProgCurve;
					subForegroundColorBW.Name = Wizard2004.Resources.Text.White;
					subLineColorBW.Name = Wizard2004.Resources.Text.BabyBlueProgCurve;
					subLineStyleBW.Name = Wizard2004.Resources.Text.Medium;
					subLineWidthBW = 3;
					subPatternBW.Name = Wizard2004.Resources.Text.SolidBabyBlueProgCurve;
					break;
				case 19:
					subBackgroundColorBW.Name = Wizard2004.Resources.Text.DustyRoseBW;
					subForegroundColorBW.Name = Wizard2004.Resources.Text.White;
					subLineColorBW.Name = Wizard2004.Resources.Text.DustyRoseBW;
					subLineStyleBW.Name = Wizard2004.Resources.Text.Solid;
					subLineWidthBW = 3;
					subPatternBW.Name = Wizard2004.Resources.Text.SolidRosePPT;
					break;
			}
		}
		
		#endregion Utility methods

        /// <summary>
        /// Orders by display position only; a null or non-WizColor argument compares as equal (0)
        /// rather than throwing.
        /// </summary>
        public int CompareTo(object obj) {
            if (obj is WizColor) {
                WizColor c = (WizColor) obj;
                return this.displayOrderUI.CompareTo(c.displayOrderUI);
            }
            return 0;
        }
        /// <summary>
        /// Return the intensity of a given color.
        /// </summary>
        /// <param name="systemColor"></param>
        /// <returns></returns>
        public static ColorIntensityEnum GetIntensity(System.Drawing.Color systemColor) {
            // An empty colour throws; otherwise brightness of 0.5 or more counts as Light, so mid
            // grey (128,128,128), about 0.502, is Light and (127,127,127), about 0.498, is Dark.
            if (systemColor.IsEmpty)
                throw new ArgumentNullException("systemColor", "The color is empty.");
            if (systemColor.GetBrightness() >= .5) {
                return ColorIntensityEnum.Light;
            }
            return ColorIntensityEnum.Dark;
        }

        /// <summary>
        /// Return the intensity of a given color.
        /// </summary>
        /// <param name="argb"></param>
        /// <returns></returns>
        public static ColorIntensityEnum GetIntensity(int argb) {
            // Color.FromArgb never yields an empty colour, so this overload does not throw; alpha
            // has no effect on brightness, so argb 0 (transparent black) is Dark.
            return GetIntensity(Color.FromArgb(argb));
        }
        /// <summary>
        /// Creates a new WizColor instance populated with the contents of the given systemColor.
        /// </summary>
        /// <param name="systemColor"></param>
        /// <returns></returns>
        public static WizColor Create(Color systemColor) {
            // The System.Drawing colour name becomes the WizColor name, so a known colour keeps
            // its name such as "Red", while an unnamed one gets the hex ARGB text that Color.Name
            // returns; only the red, green and blue channels are passed on.
            if (systemColor.IsEmpty)
                throw new ArgumentNullException("systemColor", "The color is empty.");
            return new WizColor(systemColor.Name, WizColor.GetIntensity(systemColor),
                                systemColor.R, systemColor.G, systemColor.B);
        }
    }
}
