/*
 * Applies a theme to the global chart settings. Unless only colors are requested, its font names
 * go into Settings.Current, and into the chart policy where the user has not chosen a custom font.
 * The shared WizColor.WizardColors palette is then rebuilt from the theme, each color's BW
 * sub-references are relinked to palette entries, and the draw-order color lists for shapes,
 * markers and lines are replaced. The helpers turn theme maps of key to color name into
 * SortedLists of palette colors. The palette must be rebuilt first, because every later GetByName
 * lookup resolves against it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Security.Cryptography;
using System.Xml.XPath;

using Wizard2004;

using SYROREL.Charts;
using SYROREL.Charts.Gantt;

namespace ChartFactory {
public partial class ChartXmlConverter {

	/// <summary>priradi fonty, barvy palety a poradi barev do nastaveni</summary>
	private void LoadWorkers(xTheme theme, IChartPolicy cp, bool colorsOnly) {
		WizColor wColor;

		// When colorsOnly is true, fonts are left untouched and only the palette, draw orders and
		// special colors change.
		if (!colorsOnly) {
			if (theme.FontName != null) {
				Settings.Current.OutputFontName = theme.FontName;
				// Save default font name
				if (cp != null) {
					// A font the user set by hand on the policy is kept, so only the policy's
					// default font follows the theme.
					if (!cp.FontIsCustom) {
						cp.DefaultFontName = theme.FontName;
					}
				}
			}

			if (theme.FarEastFontName != null) {
				Settings.Current.FarEastOutputFontName = theme.FarEastFontName;
				// Save default font name
				if (cp != null) {
					if (!cp.AsianFontIsCustom) {
						cp.DefaultAsianFontName = theme.FarEastFontName;
					}
				}
			}
		}

		// wizard colors:
		WizColor.WizardColors = new WizardColors(theme.Palette.Count);
		// Each theme color is converted by an explicit cast, and any that converts to null is left
		// out of the new palette.
		foreach (xColor xc in theme.Palette.Values) {
			WizColor wizc = (WizColor)xc;
			if (wizc != null) {
				WizColor.WizardColors.Add(wizc);
			}
		}

		// sub-colors:
		ResourcesHelper.UpdateColorChartStyle();
		// Sub-references may point to objects that are not in the new palette, so each is replaced
		// by the palette (or pattern/line registry) entry with the same name.
		WizColor[] sc = WizColor.WizardColors.SortedItemList;
		for (int i = 0; i < sc.Length; ++i) {
			WizColor curColor = sc[i];
			if (curColor.SubBackgroundColorBW != null) {
			 	curColor.SubBackgroundColorBW = WizColor.WizardColors.GetByName(curColor.SubBackgroundColorBW.Name);
			}
			if (curColor.SubForegroundColorBW != null) {
			 	curColor.SubForegroundColorBW = WizColor.WizardColors.GetByName(curColor.SubForegroundColorBW.Name);
			}
			if (curColor.SubPatternBW != null) {
			 	curColor.SubPatternBW = PatternStyle.WizardPatterns.GetByName(curColor.SubPatternBW.Name);
			}
			if (curColor.SubLineColorBW != null) {
			 	curColor.SubLineColorBW = WizColor.WizardColors.GetByName(curColor.SubLineColorBW.Name);
			}
			if (curColor.SubLineStyleBW != null) {
			 	curColor.SubLineStyleBW = LineStyle.WizardLines.GetByName(curColor.SubLineStyleBW.Name);
			}
		}

		// BW lists are applied only when non-empty, so an empty BW map keeps the current order.
		// Color lists need only be non-null, so an empty map clears that order.
		if (theme.BarsAndBubbles.BW != null && theme.BarsAndBubbles.BW.Count > 0) {
			((ShapesRegistryDrawOrder)Settings.Current.ShapesRegistryDrawOrders[Wizard2004.RegistryDrawOrderEnum.ShapeBW]).Colors = dic2sl(theme.BarsAndBubbles.BW);
		}
		if (theme.BarsAndBubbles.Color != null) {
			((ShapesRegistryDrawOrder)Settings.Current.ShapesRegistryDrawOrders[Wizard2004.RegistryDrawOrderEnum.ShapeColor]).Colors = dic2sl(theme.BarsAndBubbles.Color);
		}
		if (theme.DataSetMarkers.BW != null && theme.DataSetMarkers.BW.Count > 0) {
			((MarkersRegistryDrawOrder)Settings.Current.MarkersRegistryDrawOrders[Wizard2004.RegistryDrawOrderEnum.MarkerBW]).Colors = dic2sl(theme.DataSetMarkers.BW);
		}
		if (theme.DataSetMarkers.Color != null) {
			((MarkersRegistryDrawOrder)Settings.Current.MarkersRegistryDrawOrders[Wizard2004.RegistryDrawOrderEnum.MarkerColor]).Colors = dic2sl(theme.DataSetMarkers.Color);
		}

		if (theme.LinesStyleOn.BW != null && theme.LinesStyleOn.BW.Count > 0) {
			((LinesRegistryDrawOrder)Settings.Current.LinesRegistryDrawOrders[Wizard2004.RegistryDrawOrderEnum.LinesBW_StyleOn]).Colors = dic2sl(theme.LinesStyleOn.BW);
		}

		if (theme.LinesStyleOff.BW != null && theme.LinesStyleOff.BW.Count > 0) {
			((LinesRegistryDrawOrder)Settings.Current.LinesRegistryDrawOrders[Wizard2004.RegistryDrawOrderEnum.LinesBW_StyleOff]).Colors = dic2sl(theme.LinesStyleOff.BW);
		}
		
		if (theme.LinesStyleOn.Color != null) {
			((LinesRegistryDrawOrder)Settings.Current.LinesRegistryDrawOrders[Wizard2004.RegistryDrawOrderEnum.LinesColor_StyleOn]).Colors = dic2sl(theme.LinesStyleOn.Color);
		}
		if (theme.LinesStyleOff.Color != null) {
			((LinesRegistryDrawOrder)Settings.Current.LinesRegistryDrawOrders[Wizard2004.RegistryDrawOrderEnum.LinesColor_StyleOff]).Colors = dic2sl(theme.LinesStyleOff.Color);
		}

		// For lines, the no-shading setting is a single color name, which is wrapped as a
		// one-entry list.
		if (theme.LinesStyleOn.NoShading != null) {
			((LinesRegistryDrawOrder)Settings.Current.LinesRegistryDrawOrders[Wizard2004.RegistryDrawOrderEnum.LinesNoShading_StyleOn]).Colors = name2sl(theme.LinesStyleOn.NoShading);
		}
		if (theme.LinesStyleOff.NoShading != null) {
			((LinesRegistryDrawOrder)Settings.Current.LinesRegistryDrawOrders[Wizard2004.RegistryDrawOrderEnum.LinesNoShading_StyleOff]).Colors = name2sl(theme.LinesStyleOff.NoShading);
		}

		// If the name is not in the new palette, NoShadingColor keeps its previous value.
		wColor = WizColor.WizardColors.GetByName(theme.BarsAndBubbles.NoShading);
		if (wColor != null) {
			WizColor.NoShadingColor = wColor;
		}

		wColor = WizColor.WizardColors.GetByName(theme.BarsAndBubbles.BubblesNoShading);
		if (wColor != null) {
			WizColor.BubblesNoShadingColor = wColor;
		}

		// This runs after the palette and the bar no-shading colors are set, so the border colors
		// are derived from the new theme.
		if (cp != null && cp is GanttChartPolicy) {
			(cp as GanttChartPolicy).UpdateBorderColors();
		}

		wColor = WizColor.WizardColors.GetByName(theme.DataSetMarkers.NoShading);
		if (wColor != null) {
			WizColor.DataSetsNoShadingColor = wColor;
		} else {
			// Data sets without their own no-shading color fall back to the bar no-shading color,
			// which may come from an earlier theme.
			WizColor.DataSetsNoShadingColor = WizColor.NoShadingColor;
		}

		CopyToChartLines(Settings.Current.ChartAppearance.ChartLines, theme);

		wColor = WizColor.WizardColors.GetByName(theme.BubblesScattersBackgroundColor);
		if (wColor != null) {
			WizColor.BubblesScattersChartBackgroundColor = wColor;
		} else {
			// If the theme names no valid background, a light gray of RGB 221,221,221 is used.
			WizColor.BubblesScattersChartBackgroundColor = new WizColor("Light Gray", ColorIntensityEnum.Light, 221, 221, 221);
		}
	}

	/// <summary>vrati jmeno prvni barvy v seznamu</summary>
	private string SetNoShading(SortedList sl) {
		// SortedList orders entries by key, so this returns the name of the color with the
		// smallest key, or null for a missing, empty or null first entry.
		if (sl == null || sl.Count == 0) {
			return null;
		}
		WizColor first = (WizColor)sl.GetByIndex(0);
		if (first == null) {
			return null;
		}
		return first.Name;
	}

	/// <summary>najde barvu podle jmena, jinak podle nahradniho jmena, jinak nejsvetlejsi nebo nejtmavsi</summary>
	private WizColor getColorOrDefault(string name, string alternativeName = "", bool lightest = true) {
		// Lookup order: name, then alternativeName, then the lightest or darkest palette color.
		// For example, name "Teal" not found and no alternative gives GetLightest(), or null when
		// the palette is empty.
		WizColor color = WizColor.WizardColors.GetByName(name);
		if (color != null) {
			return color;
		}
		color = WizColor.WizardColors.GetByName(alternativeName);
		if (color != null) {
			return color;
		}
		if (WizColor.WizardColors.Count <= 0) {
			return null;
		}
		if (!lightest) {
			return WizColor.WizardColors.GetDarkest();
		}
		return WizColor.WizardColors.GetLightest();
	}

	/// <summary>
	/// This is the reverse of dic2sl: it turns key-to-color entries back into key-to-name entries.
	/// </summary>
	private Dictionary<string, string> InitToString(SortedList sl) {
		Dictionary<string, string> dic = new Dictionary<string, string>(sl.Count);
		foreach (string key in sl.Keys) {
			dic[key] = ((WizColor)sl[key]).Name;
		}
		return dic;
	}

	/// <summary>
	/// Names not found in the current palette are dropped, so the result can have fewer entries
	/// than the map.
	/// </summary>
	private SortedList dic2sl(Dictionary<string, string> dic) {
		SortedList sl = new SortedList(dic.Count);
		foreach (string key in dic.Keys) {
			WizColor color = WizColor.WizardColors.GetByName(dic[key]);
			if (color != null) {
				sl[key] = color;
			}
		}
		return sl;
	}

	private SortedList name2sl(string name) {
		WizColor color = WizColor.WizardColors.GetByName(name);
		SortedList sl = new SortedList(1);
		// The lookup result is stored even when it is null, so the list always has exactly one
		// entry.
		sl["NoShading"] = color;
		return sl;
	}
}
}
