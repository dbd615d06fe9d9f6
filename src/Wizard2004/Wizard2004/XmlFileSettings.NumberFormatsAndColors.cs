/*
 * Reads number-format, currency, unit, color and pattern settings for the current presentation
 * from registry keys. Each loader gets its key path from GetItemFromCollection, using
 * presentationType or a presType argument together with chartRegion and chartOffice under the
 * Presentation branch. It opens that key read-only through Settings.WizardPath.WizardOpenSubKey
 * and walks the key's values or subkeys. LoadNumberFormatSettings writes directly into the shared
 * NumberFormat state, while the other loaders build and return collections. LoadColors and
 * LoadPatterns hand each subkey to LoadColor or LoadPattern, which return null for an invalid
 * entry so the caller skips it. Failures are logged rather than rethrown.
 */
using Microsoft.Win32;

namespace Wizard2004
{
	public partial class XmlFileSettings : Settings

	#region Private DBase methods
	{
		/// <summary>
		/// Applies the registry's decimal separator, thousand separator and negative-number style
		/// to NumberFormat. It returns early, leaving NumberFormat untouched, when the
		/// presence-check value is missing. It also returns early, after setting UseSystemSettings,
		/// when the compatibility flag is on or the key cannot be opened. Any exception is logged
		/// and swallowed, so callers never see a failure.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LoadNumberFormatSettings()
		{
			string[] subKeyNames;
			int i;
			string startCharacter;
			bool boolDecimalSeparator = false;
			bool boolThousandSeparator = false;
			bool boolNegFormatStyle = false;
			RegistryKey oKey;
			try
			{
				string path;
				object value;
				bool compatibleOffice2003NumberFormat = false;
				path = GetItemFromCollection(presentationType, chartRegion, chartOffice, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(186850), RegistryBranchEnum.Presentation);
				if (!RegistryValueExists(path, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(186864)))
				{
					return;
				}
				oKey = Settings.WizardPath.WizardOpenSubKey(path, false, false);
				// The compatibility flag is read only when chartOffice is empty. Otherwise it
				// stays false, so UseSystemSettings is switched off and the registry values below
				// are applied.
				if (chartOffice == "")
				{
					compatibleOffice2003NumberFormat = this.GetSetting<bool>(path, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(186882), false);
				}
				NumberFormat.UseSystemSettings = compatibleOffice2003NumberFormat;
				if (compatibleOffice2003NumberFormat || oKey == null)
				{
					return;
				}
				if (oKey.GetSubKeyNames() == null)
				{
					return;
				}
				// These are the key's value names. Each one is compared against the three known
				// names, and unrecognised names are ignored.
				subKeyNames = oKey.GetValueNames();
				for (i = 0; i <= subKeyNames.GetUpperBound(0); i++)
				{
					value = Settings.WizardPath.aKeyGetValue(oKey, subKeyNames[i], null);
					string valueName = subKeyNames[i];
					if (NamesMatch(valueName, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(186920)))
					{
						// Upper-casing before handing the text to NumberFormat makes the letter
						// case stored in the registry irrelevant.
						startCharacter = ((string)value).ToUpper();
						NumberFormat.SetRegistryDecimalSeparator(startCharacter);
						boolDecimalSeparator = true;
					}
					else if (valueName == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(186958))
					{
						startCharacter = ((string)value).ToUpper();
						NumberFormat.SetRegistryThousandSeparator(startCharacter);
						boolThousandSeparator = true;
					}
					else if (valueName == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(186998))
					{
						// The text is upper-cased and a fixed substring is removed before the
						// comparisons. Each style accepts two spellings, and unmatched text falls
						// through to DashBefore, so even an unrecognised value counts as found.
						startCharacter = ((string)value).ToUpper().Replace(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187046), "");
						boolNegFormatStyle = true;
						if (startCharacter == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187052)
							|| startCharacter == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187058))
						{
							NumberFormat.NegativeNumberFormat = NegativeNumberFormatStyleEnum.Parentheses;
						}
						else if (startCharacter == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187084)
							|| startCharacter == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187090))
						{
							NumberFormat.NegativeNumberFormat = NegativeNumberFormatStyleEnum.DashBefore;
						}
						else if (startCharacter == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187114)
							|| NamesMatch(startCharacter, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187120)))
						{
							NumberFormat.NegativeNumberFormat = NegativeNumberFormatStyleEnum.DashAfter;
						}
						else if (startCharacter == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187142)
							|| startCharacter == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187148))
						{
							NumberFormat.NegativeNumberFormat = NegativeNumberFormatStyleEnum.DashBeforeWithSpace;
						}
						else if (NamesMatch(startCharacter, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187190))
							|| startCharacter == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187196))
						{
							NumberFormat.NegativeNumberFormat = NegativeNumberFormatStyleEnum.DashAfterWithSpace;
						}
						else
						{
							NumberFormat.NegativeNumberFormat = NegativeNumberFormatStyleEnum.DashBefore;
						}
					}
				}
				// Non-short-circuit & over the three flags: an error naming the path is logged if
				// any value was absent, but the values that were found stay applied.
				if (!(boolDecimalSeparator & boolThousandSeparator & boolNegFormatStyle))
				{
					Shell.Logger.LogError(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187236), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187268) + path);
				}
			}
			catch (System.Exception ex)
			{
				// Failures land here, for example a value stored with a non-string type that makes
				// a (string) cast throw. Settings applied before the failure remain in
				// NumberFormat.
				Shell.Logger.LogError(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187336), ex);
			}
		}

		/// <summary>
		/// Builds a SortedList of NumberFormat.Currency keyed by subkey name, so entries come out
		/// ordered by those names. Each subkey supplies a name (default empty), an integer (default
		/// 0) passed as the second constructor argument, and a boolean (default true) passed first.
		/// The path is chosen from presType rather than presentationType.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private System.Collections.SortedList LoadCurrencies(string presType, string offId)
		{
			System.Collections.SortedList colors;
			RegistryKey colorsKey, color;
			int red;
			colors = new System.Collections.SortedList();
			string path = GetItemFromCollection(presType, chartRegion, chartOffice, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187368), RegistryBranchEnum.Presentation);
			colorsKey = Settings.WizardPath.WizardOpenSubKey(path, false, false);
			color = null;
			try
			{
				foreach (string currencyKeyName in colorsKey.GetSubKeyNames())
				{
					color = colorsKey.OpenSubKey(currencyKeyName, false);
					// A failing subkey is logged and skipped, so the remaining currencies still
					// load. An example is a value that Convert.ToInt32 or Convert.ToBoolean cannot
					// convert.
					try
					{
						string name = color.GetValue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187396), string.Empty).ToString();
						red = System.Convert.ToInt32(color.GetValue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187408), (object) 0));
						NumberFormat.Currency currency = new NumberFormat.Currency(
							System.Convert.ToBoolean(color.GetValue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187444), (object) true)),
							red,
							name);
						colors.Add(currencyKeyName, currency);
					}
					catch (System.Exception ex)
					{
						Shell.Logger.LogError(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187480), ex);
					}
				}
				return colors;
			}
			catch (System.Exception ex)
			{
				// Reached when the key itself could not be opened, because GetSubKeyNames on a
				// null key throws. The list is returned after logging, empty or holding whatever
				// was added before the failure.
				Shell.Logger.LogError(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187512), ex);
				return colors;
			}
			finally
			{
				if (colorsKey != null)
				{
					colorsKey.Close();
				}
				if (color != null)
				{
					color.Close();
				}
			}
		}

		/// <summary>
		/// Same scheme as LoadCurrencies, producing NumberFormat.Unit entries keyed and sorted by
		/// subkey name. Each entry is built from a factor (Convert.ToInt32, default 0), a precision
		/// read through ToInt (default 0) and a name (default empty).
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private System.Collections.SortedList LoadUnits(string presType, string offId)
		{
			System.Collections.SortedList bwFormats;
			string path;
			RegistryKey fmtsKey, fmt;
			NumberFormat.Unit bwFormat;
			bwFormats = new System.Collections.SortedList();
			path = GetItemFromCollection(presType, chartRegion, chartOffice, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187544), RegistryBranchEnum.Presentation);
			fmtsKey = Settings.WizardPath.WizardOpenSubKey(path, false, false);
			fmt = null;
			try
			{
				foreach (string unitKeyName in fmtsKey.GetSubKeyNames())
				{
					fmt = fmtsKey.OpenSubKey(unitKeyName, false);
					// A unit whose values fail to convert is logged and dropped. The outer catch
					// covers a units key that cannot be opened and returns the units collected so
					// far.
					try
					{
						string name = fmt.GetValue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187562), string.Empty).ToString();
						int factor = System.Convert.ToInt32(fmt.GetValue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187574), (object) 0));
						int precision = ToInt(fmt.GetValue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187624), (object) 0));
						bwFormat = new NumberFormat.Unit(factor, precision, name);
						bwFormats.Add(unitKeyName, bwFormat);
					}
					catch (System.Exception ex)
					{
						Shell.Logger.LogError(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187704), ex);
					}
				}
				return bwFormats;
			}
			catch (System.Exception ex)
			{
				Shell.Logger.LogError(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187736), ex);
				return bwFormats;
			}
			finally
			{
				if (fmtsKey != null)
				{
					fmtsKey.Close();
				}
				if (fmt != null)
				{
					fmt.Close();
				}
			}
		}

		/// <summary>
		/// Returns null when no colors path is configured or on any exception. Otherwise it returns
		/// a WizardColors holding each subkey that LoadColor accepted. A failed display-order check
		/// across the set only produces a warning, and the collection is still returned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private WizardColors LoadColors()
		{
			WizardColors colors, retColors;
			string[] subKeyNames;
			int i;
			WizColor wzrdColor;
			string sColorsRegPath = "";

			try
			{
				sColorsRegPath = GetItemFromCollection(
					presentationType,
					chartRegion,
					chartOffice,
					T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187768),
					RegistryBranchEnum.Presentation);
				if (sColorsRegPath == "")
				{
					retColors = null;
				}
				else
				{
					RegistryKey colorsKey = Settings.WizardPath.WizardOpenSubKey(sColorsRegPath, false, false);
					// Capacity is the raw subkey count, so colors rejected by LoadColor leave part
					// of it unused.
					colors = new WizardColors(colorsKey.SubKeyCount);
					subKeyNames = colorsKey.GetSubKeyNames();
					for (i = 0; i < subKeyNames.Length; i++)
					{
						string colorKeyName = subKeyNames[i];
						// The child path is the parent path and the subkey name joined directly,
						// with no separator added here.
						wzrdColor = LoadColor(sColorsRegPath + colorKeyName);
						if (wzrdColor != null)
						{
							colors.Add(wzrdColor);
						}
					}
					if (colors.ValidDisplayOrders() == false)
					{
						LogRegistryWarning(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187788), sColorsRegPath);
					}
					retColors = colors;
				}
			}
			catch (System.Exception ex)
			{
				LogRegistryException(ex, sColorsRegPath);
				retColors = null;
			}

			return retColors;
		}

		/// <summary>
		/// Reads one color definition and returns null after a warning in three cases: the name,
		/// intensity, RGB or display-order value is empty; any RGB component comes back as -1; or
		/// the display order is not a positive integer. The black-and-white substitutes (pattern,
		/// background, foreground, line color, line style) are stored only by name here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private WizColor LoadColor(string sColorRegPath)
		{
			WizColor wzrdColor;
			try
			{
				RegistryKey key = Settings.WizardPath.WizardOpenSubKey(sColorRegPath, false, false);
				string wcName, sIntensity, sRgb, sIsHlghtColor, sDispOrder,
					sBWPtrnNm, sBWBkgndNm, sBWFrgndNm, sBWLineColorNm, sBWLineStyleNm, sBWLineWidthNm;
				// Each (string) cast throws if the value is stored with a non-string registry
				// type, and the outer catch then logs and rejects the color.
				wcName = (string) key.GetValue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187876), "");
				sIntensity = (string) key.GetValue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187900), "");
				sRgb = (string) key.GetValue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187922), "");
				sIsHlghtColor = (string) key.GetValue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187932), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187958));
				sDispOrder = (string) key.GetValue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(187972), "");
				sBWPtrnNm = (string) key.GetValue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(188008), "");
				sBWBkgndNm = (string) key.GetValue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(188048), "");
				sBWFrgndNm = (string) key.GetValue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(188096), "");
				sBWLineColorNm = (string) key.GetValue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(188144), "");
				sBWLineStyleNm = (string) key.GetValue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(188180), "");
				sBWLineWidthNm = (string) key.GetValue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(188216), "");
				bool completeCandidate = GetIsTrue(sColorRegPath, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(188254), false);

				if (wcName == "" || sIntensity == "" || sRgb == "" || sDispOrder == "")
				{
					LogRegistryWarning(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(188280), sColorRegPath);
					return null;
				}

				wzrdColor = new WizColor();

				wzrdColor.Name = wcName;
				int red, green, blue;
				// ColorComponent is asked for parts 1, 2 and 3 of the RGB text, and -1 from any of
				// them marks the text unusable.
				red = ColorComponent(sRgb, 1);
				green = ColorComponent(sRgb, 2);
				blue = ColorComponent(sRgb, 3);
				if (red == -1 || green == -1 || blue == -1)
				{
					LogRegistryWarning(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(188318), sColorRegPath);
					return null;
				}
				wzrdColor.Color = System.Drawing.Color.FromArgb(red, green, blue);
				// Only an exact, case-sensitive match with the one recognised text gives Medium.
				// Every other non-empty intensity becomes Pale.
				wzrdColor.Intensity = (sIntensity==T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(188362)) ? ColorIntensityEnum.Medium : ColorIntensityEnum.Pale;
				wzrdColor.IsHighlightColor = sIsHlghtColor==T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(188374);

				// Highlight colors always land in group 1, even when flagged as complete
				// candidates. Only non-highlight complete candidates get group 2.
				int groupId = 1;
				if (wzrdColor.IsHighlightColor)
					groupId = 1;
				else if (completeCandidate)
					groupId = 2;
				else
					groupId = 1;
				wzrdColor.GroupID = groupId;

				try
				{
					// Example: "3" gives 3 and is kept, while "0" or "-2" are rejected by the
					// check below. "abc" makes Convert throw, and the catch logs a different
					// warning.
					wzrdColor.DisplayOrderUI = System.Convert.ToInt32(sDispOrder);
					if (wzrdColor.DisplayOrderUI <= 0)
					{
						LogRegistryWarning(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(188386), sColorRegPath);
						return null;
					}
				}
				catch (System.Exception)
				{
					LogRegistryWarning(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(188470), sColorRegPath);
					return null;
				}
				wzrdColor.SubPatternBW = new PatternStyle();
				wzrdColor.SubPatternBW.Name = sBWPtrnNm;
				wzrdColor.SubBackgroundColorBW = new WizColor();
				wzrdColor.SubBackgroundColorBW.Name = sBWBkgndNm;
				wzrdColor.SubForegroundColorBW = new WizColor();
				wzrdColor.SubForegroundColorBW.Name = sBWFrgndNm;
				wzrdColor.SubLineColorBW = new WizColor();
				wzrdColor.SubLineColorBW.Name = sBWLineColorNm;
				wzrdColor.SubLineStyleBW = new LineStyle();
				wzrdColor.SubLineStyleBW.Name = sBWLineStyleNm;

				try
				{
					double nLineWScale = 1.00;
					// The width text is a scale factor of lineWidthUnit, parsed with the current
					// culture's number format. With lineWidthUnit 20, "1.5" gives (int)30.0 = 30
					// and "0.33" gives 6 after truncation. Empty or unparsable text falls back to
					// one unit.
					if (double.TryParse(sBWLineWidthNm, out nLineWScale))
					{
						wzrdColor.SubLineWidthBW = (int) (nLineWScale*lineWidthUnit);
					}
					else
					{
						wzrdColor.SubLineWidthBW = lineWidthUnit;
					}
				}
				catch (System.Exception)
				{
					wzrdColor.SubLineWidthBW = lineWidthUnit;
				}

				return wzrdColor;
			}
			catch (System.Exception ex)
			{
				// Any other error, such as the key failing to open so that GetValue is called on
				// null, is logged with the path and the color is rejected.
				LogRegistryException(ex, sColorRegPath);
				wzrdColor = null;
			}
			return wzrdColor;
		}

		/// <summary>
		/// Builds one PatternStyle from a registry key. It returns null with a warning when the
		/// name, color index or display order is empty, when either number is not an integer, when
		/// SetBrushAndHatchStyle rejects the index, or when the display order is not positive. The
		/// inverse flag is read through GetIsTrue and defaults to false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private PatternStyle LoadPattern(string sPattern)
		{
			PatternStyle pattern;
			try
			{
				RegistryKey key = Settings.WizardPath.WizardOpenSubKey(sPattern, false, false);
				string patternName, sColorIndex, sDispOrder;
				patternName = (string) key.GetValue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(188554), "");
				sColorIndex = (string) key.GetValue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(188582), "");
				sDispOrder = (string) key.GetValue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(188622), "");

				if (patternName == "" || sColorIndex == "" || sDispOrder == "")
				{
					LogRegistryWarning(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(188658), sPattern);
					return null;
				}

				PatternStyle ptrn = new PatternStyle(patternName);
				ptrn.IsInverse = GetIsTrue(sPattern, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(188700), false);

				try
				{
					// A conversion failure and a refusal by SetBrushAndHatchStyle log different
					// warnings, but both reject the pattern.
					int colorIndex = System.Convert.ToInt32(sColorIndex);
					if (ptrn.SetBrushAndHatchStyle(colorIndex) == false)
					{
						LogRegistryWarning(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(188722), sPattern);
						return null;
					}
				}
				catch (System.Exception)
				{
					LogRegistryWarning(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(188770), sPattern);
					return null;
				}

				try
				{
					// Same rule as the color display order: the value must parse and be at least
					// 1.
					ptrn.DisplayOrderUI = System.Convert.ToInt32(sDispOrder);
					if (ptrn.DisplayOrderUI <= 0)
					{
						LogRegistryWarning(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(188824), sPattern);
						return null;
					}
				}
				catch (System.Exception)
				{
					LogRegistryWarning(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(188908), sPattern);
					return null;
				}

				pattern = ptrn;
			}
			catch (System.Exception ex)
			{
				LogRegistryException(ex, sPattern);
				pattern = null;
			}
			return pattern;
		}

		/// <summary>
		/// Mirrors LoadColors for patterns. It returns null for an empty path or on an exception,
		/// and otherwise returns each pattern that LoadPattern accepted.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private WizardPatterns LoadPatterns()
		{
			WizardPatterns patterns, retPatterns;
			string[] subKeyNames;
			int i;
			string sPtrnRegPath = "";
			try
			{
				sPtrnRegPath = GetItemFromCollection(
					presentationType, 
					chartRegion, 
					chartOffice, 
					T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(188962), 
					RegistryBranchEnum.Presentation);
				if (sPtrnRegPath == "")
				{
					return null;
				}
				RegistryKey patternsKey = Settings.WizardPath.WizardOpenSubKey(sPtrnRegPath, false, false);
				patterns = new WizardPatterns(patternsKey.SubKeyCount);
				subKeyNames = patternsKey.GetSubKeyNames();
				for (i = 0; i < subKeyNames.Length; i++)
				{
					string patternKeyName = subKeyNames[i];
					PatternStyle ptrn = LoadPattern(sPtrnRegPath + patternKeyName);
					if (ptrn != null)
					{
						patterns.Add(ptrn);
					}
				}

				// TrimToSize drops the capacity left unused by rejected patterns before
				// HasPatterns checks the set. A set that fails the check is still returned after
				// the warning.
				patterns.TrimToSize();
				if (HasPatterns(patterns) == false)
				{
					LogRegistryWarning(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(188986), sPtrnRegPath);
				}
				retPatterns = patterns;
			}
			catch (System.Exception ex)
			{
				LogRegistryException(ex, sPtrnRegPath);
				retPatterns = null;
			}
			return retPatterns;
		}
	}
	#endregion
}
