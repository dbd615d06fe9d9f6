using System;
using System.Runtime.Serialization;
using System.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Text;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
	#region WizLabel
	public abstract partial class WizLabel : IHSelectable, IWizLabel, ISelectable, ICloneable, ISerializable
	{
		#region Utility functions
		/// <summary>
		/// Builds a text run from one XML node. The label's current font family and size are the
		/// defaults for absent attributes. Styles are only OR-ed onto the passed style and never
		/// cleared.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
			private TextRun TextRunFromXml(XPathNavigator navigator, FontStyle fontStyle)
		{
			string fontFamily = FontFamily;

			float emSize = FontSize;

			ChartFactory.XMLAttributesReader r = new ChartFactory.XMLAttributesReader(navigator);

			// Get name of font
			fontFamily = r.Get(XMLStrings.FONTFAMILY, fontFamily);
			// The name is localized after reading, so both a stored name and the default pass
			// through it.
			fontFamily = Localization.GetLocalizedFontName(fontFamily);

			// Get size of font
			emSize = r.Get<float>(XMLStrings.SIZE, emSize);

			// Set bold if necessary
			if (r.ValueIsTrue(XMLStrings.BOLD))
				fontStyle |= FontStyle.Bold;

			// Set italic if necessary
			if (r.ValueIsTrue(XMLStrings.ITALIC))
				fontStyle |= FontStyle.Italic;

			// Set underline if necessary
			if (r.ValueIsTrue(XMLStrings.UNDERLINE))
				fontStyle |= FontStyle.Underline;

			// Set strikeout if necessary
			if (r.ValueIsTrue(XMLStrings.STRIKEOUT))
				fontStyle |= FontStyle.Strikeout;

			string displayText = "";
			int spaceCount = 0;
			// A BLANK attribute takes precedence over TEXT. Its value is a count of spaces, so 3
			// gives a text of three blanks. TEXT is read only when BLANK is absent.
			if (r.Get<int>(XMLStrings.BLANK, ref spaceCount))
			{
				StringBuilder sb = new StringBuilder(spaceCount);
				sb.Append(' ', spaceCount);
				displayText = sb.ToString();
			}
			else
			{
				displayText = r.Get(XMLStrings.TEXT, displayText);
			}

			// Empty text, including a BLANK count of 0, yields null rather than a run, so callers
			// must handle a missing run.
			if (displayText == "")
				return null;

			return new TextRun(displayText, Color, fontFamily, emSize, fontStyle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
			private void WriteColorAttribute(XmlWriter wr, WizColor color)
		{
			string attrName = XMLStrings.DISPLAYORDER;

			// A non-negative display order is written on its own. The ARGB, name and intensity
			// attributes are then omitted.
			if (color.DisplayOrderUI >= 0)
			{
				wr.WriteAttributeString(attrName, XmlConvert.ToString(color.DisplayOrderUI));
				return;
			}

			wr.WriteAttributeString(XMLStrings.COLORARGB, color.UIColor.ToArgb().ToString(CultureInfo.InvariantCulture));

			// Name and intensity are written only for the DontColor and Empty indexes.
			if ((color.Index == (int)PredefinedColorIndex.DontColor) || (color.Index == (int)PredefinedColorIndex.Empty))
			{
				if (color.Name.StartsWith(XMLStrings.NONDATADREAM))
					color.Name = XMLStrings.ORIGINALNAME;

				wr.WriteAttributeString(XMLStrings.COLORNAME, color.NameWithExtension);
				wr.WriteAttributeString(XMLStrings.COLORINDEX, color.Intensity.ToString());
			}
		}

		/// <summary>
		/// Any failure to read a colour falls back to the given default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
			private WizColor GetWizColor(XPathNavigator node, WizColor defaultValue)
		{
			WizColor result = GetWizColor(node);
			if (result != null)
				return result;
			else
				return defaultValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
			private WizColor GetWizColor(XPathNavigator navigator)
		{
			string colorDisplayOrderAttributeName = XMLStrings.COLORDISPLAYORDER;

			// Work around new attribute name while still allowing old attribute name
			string charColorStr = navigator.GetAttribute(colorDisplayOrderAttributeName, string.Empty);
			if (charColorStr == string.Empty)
				charColorStr = navigator.GetAttribute(XMLStrings.DISPLAYORDER, string.Empty);
			// The display order attribute takes precedence over every other colour attribute.
			if (charColorStr != string.Empty)
			{
				// .wifin (pre-7.0.1) loadng with display order attribute, and this chart already has user modified color palettes loaded
				// This chart will already be assigned new display order, so this label can use that
				return WizColor.WizardColors.GetByDisplayOrderUI(XmlConvert.ToInt32(charColorStr));
			}

			charColorStr = navigator.GetAttribute(XMLStrings.COLORARGB, string.Empty);

			if (charColorStr == string.Empty)
			{
				// if display order attribute is missing, and ARGB value is missing
				// we must return null
				return null;
			}

			int argb;
			try
			{
				// The value is parsed as a signed decimal integer. A value that is not a valid
				// integer makes the method return null.
				argb = Int32.Parse(charColorStr, NumberStyles.Integer, CultureInfo.InvariantCulture);
			}
			catch
			{
				return null;
			}

			WizColor resultColor;

			// if its a custom color, we MUST have the intensity value.
			string indexString = navigator.GetAttribute(XMLStrings.COLORINDEX, string.Empty);
			// When the intensity is present, the colour is built from it without touching the
			// palette. When it is absent, the colour is added to the palette below.
			if (indexString != string.Empty)
			{
				try
				{
					// An intensity that is not a member of the enum makes the method return null.
					ColorIntensityEnum colorIntensity = (ColorIntensityEnum)Enum.Parse(typeof(ColorIntensityEnum), indexString);
					string colorName = navigator.GetAttribute(XMLStrings.COLORNAME, string.Empty);

					resultColor = new WizColor(colorName, colorIntensity, argb);
					if (colorName == XMLStrings.MYCUSTOMCOLOR) // color palette is stored with this chart
					{
						// Fix the name, set it to current locale
						resultColor.Name = WizColor.GetCustomColorName(resultColor);
					}
				}
				catch
				{
					return null;
				}
			}
			else
			{
				resultColor = new WizColor(argb);
				// The new colour gets a display order equal to the current palette length, so it
				// sorts after every existing entry. It is then added and palette listeners are
				// notified.
				resultColor.DisplayOrderUI = WizColor.WizardColors.SortedItemList.Length;
				WizColor.WizardColors.Add(resultColor);
				Session.OnColorPaletteChanged();
			}

			return resultColor;
		}

        #endregion Utility functions

		#region Constructor
		[MethodImpl(MethodImplOptions.NoInlining)]
		static WizLabel()
		{
			// These static defaults are set once, when the type is first used.
			DefaultLabelSize = new SizeF(3000f, 1400f);
			DefaultFontSize = 10;
			MaximumFontSize = 96;
			MinimumFontSize = 2;
			DefaultFontStyle = FontStyle.Regular;

			//Font common styles.
			//I would prefer to internationalize these, but we cannot due to back ward compatibility
			FONTIS = string.Format("{0} is ", Resources.Font_is);
			POINTS = string.Format("points {0} ", Resources.points);
			BOLD = string.Format("{0} ", Resources.bold1);
			ITALIC = Resources.Italic + " ";
			UNDERLINE = string.Format("{0} ", Resources.Underline);
			STRIKEOUT = string.Format("{0} ", Resources.Strikeout);
			HORIZONTAL = string.Format("{0}.", Resources.Horizontal);
			VERTICAL = Resources.Vertical + ".";
			SLANTED = string.Format("{0}.", Resources.Slanted);
			ASIANVERTICAL = string.Format("{0}.", Resources.Asian_Vertical);
			USERMODIFIED = string.Format("{0}.", Resources.User_Modified);
			TEXTCHANGED = string.Format("{0}.", Resources.Text_Changed);
			SEGMENTVALUEIS = string.Format("{0}", Resources.Segment_Value_is);

			// Build maps that convert enums into strings that can be appended to parent XML elements

			// Convert LabelStatusEnums into Strings for XML save
			statusAsString = new Func<Dictionary<LabelStatusEnum, string>>(() => { 
				Dictionary<LabelStatusEnum, string> dict = new Dictionary<LabelStatusEnum, string>();

				dict.Add(LabelStatusEnum.Placed, Resources.Placed);
				dict.Add(LabelStatusEnum.Unplaced, Resources.Unplaced);
				dict.Add(LabelStatusEnum.Resized, Resources.Resized);
				dict.Add(LabelStatusEnum.Edited, Resources.Edited);
				dict.Add(LabelStatusEnum.Moved, Resources.Moved);
				dict.Add(LabelStatusEnum.In_Other, Resources.In_Other);
				dict.Add(LabelStatusEnum.SmartPlaced, Resources.SmartPlaced);
				dict.Add(LabelStatusEnum.Annotated, Resources.Annotated);
				dict.Add(LabelStatusEnum.Hidden, Resources.Hidden);

				return dict;
			}).Invoke();
		}

		#endregion Constructor
	}
	#endregion WizLabel
}
