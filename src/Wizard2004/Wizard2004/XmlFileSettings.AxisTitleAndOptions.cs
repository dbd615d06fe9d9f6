/*
 * Reads and writes chart settings, part registry and part XML. The VerticalAxisTitleOrientation
 * setter writes axis-title values into two registry subkeys under Root, then reloads the cached
 * AxisTitlePreferences. The restore methods copy registry values into AreaStyle and
 * MetafileGraphics. GetChartOptions reads number formatting from the XML document into
 * NumberFormat unless registry settings are in use.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Xml.Linq;

using Microsoft.Win32;

namespace Wizard2004
{
	/// <summary>
	/// Contains properties stored in an XML settings file.
	/// </summary>
	public partial class XmlFileSettings : Settings
	{
		#region Public properties

		#region ISettings Members

		/// <summary>
		/// Base key that the orientation setter opens its axis-title subkeys under, joined with
		/// settingsKeyPath.
		/// </summary>
		protected RegistryKey Root =>
				WizardPath.Root;

		public override OrientationEnum VerticalAxisTitleOrientation
		{
			get
			{
				return AxisTitlePreferences[DimensionEnum.Y].Orientation;
			}
			set
			{

				// Writes happen only when the value changes.
				if (VerticalAxisTitleOrientation != value)
				{
					// Handle Vertical Orientation Setting (the axis-title keys of the application's key)
					RegistryKey xyAxisKey = Root.OpenSubKey(settingsKeyPath + @"\Wizard Chart AxisTitles X/Y", true);
					RegistryKey x2yAxisKey = Root.OpenSubKey(settingsKeyPath + @"\Wizard Chart AxisTitles X'/Y", true);
					SetAxisTitle(xyAxisKey, x2yAxisKey, value);

					// Re-reads the settings so the getter returns the orientation just written
					// rather than a stale cached value.
					AxisTitlePreferences = GetAxisTitleSettings();
				}
			}
		}

		/// <summary>
		/// Maps one orientation onto both axis keys. Vertical writes Center (XY) or Far (X2Y)
		/// alignment with "Vertical". TopTickLabel writes Near with "Stacked". Any other value
		/// writes Near with "Horizontal".
		/// </summary>
		public static void SetAxisTitle(RegistryKey y, RegistryKey y2, OrientationEnum orientation)
		{
			if (orientation == OrientationEnum.Vertical)
			{
				y.SetValue("XY Axis Title Alignment", "Center", RegistryValueKind.String);
				y.SetValue("XY Orientation", "Vertical", RegistryValueKind.String);
			}
			else
			{
				y.SetValue("XY Axis Title Alignment", "Near", RegistryValueKind.String);
				y.SetValue("XY Orientation", orientation == OrientationEnum.TopTickLabel ? "Stacked" : "Horizontal", RegistryValueKind.String);
			}

			// Display type and placement are written the same for every orientation.
			y.SetValue("XY Axis Title Display Type", "Right of ticks", RegistryValueKind.String);
			y.SetValue("XY Axis Title Placement", "Minimum", RegistryValueKind.String);

			if (orientation == OrientationEnum.Vertical)
			{
				y2.SetValue("X2Y Axis Title Alignment", "Far", RegistryValueKind.String);
				y2.SetValue("X2Y Orientation", "Vertical", RegistryValueKind.String);
			}
			else
			{
				y2.SetValue("X2Y Axis Title Alignment", "Near", RegistryValueKind.String);
				y2.SetValue("X2Y Orientation", orientation == OrientationEnum.TopTickLabel ? "Stacked" : "Horizontal", RegistryValueKind.String);
			}

			y2.SetValue("X2Y Axis Title Display Type", "Right of ticks", RegistryValueKind.String);
			y2.SetValue("X2Y Axis Title Placement", "Minimum", RegistryValueKind.String);
		}


		#endregion


		#endregion

		#region Private methods

		private void RestoreMixedLanguageSettings()
		{
			RegistryKey workingregistrysubkey = null;

			try
			{
				// The key may come back null, in which case the value read stays at the default of
				// 0.
				workingregistrysubkey = Settings.WizardPath.WizardOpenSubKey(settingsKeyPath, false, false);

				// Default mixed language column alignment is 0
				AreaStyle.AllLabelsTransparent = 0;
				int returnrow = 0;

				// The default passed to GetValue is the 0 just assigned, so a missing value yields
				// 0. Conversion uses the invariant culture.
				if (workingregistrysubkey != null)
					returnrow = Convert.ToInt32(workingregistrysubkey.GetValue("Transparent All Labels",
						AreaStyle.AllLabelsTransparent), System.Globalization.CultureInfo.InvariantCulture);

				// A negative stored value throws before the assignment, so AllLabelsTransparent
				// keeps 0. The finally block still closes the key, and the exception reaches the
				// caller.
				if (returnrow < 0)
					throw new Exception("registry key " + settingsKeyPath);

				AreaStyle.AllLabelsTransparent = returnrow;
			}
			finally
			{
				if (workingregistrysubkey != null)
					workingregistrysubkey.Close();
			}
		}

		private void RestoreGraphicsSource()
		{
			RegistryKey workingregistrysubkey = null;
			object returnvalue = null;
			DebugControl.performanceMonitor.StartWatch("RestoreGraphicsSource");

			try
			{
				workingregistrysubkey = Settings.WizardPath.WizardOpenSubKey(settingsKeyPath, false, false);
				if (workingregistrysubkey != null)
					returnvalue = workingregistrysubkey.GetValue("Graphics Source", null);
			}
			finally
			{
				if (workingregistrysubkey != null)
					workingregistrysubkey.Close();
			}

			// A missing key or a missing value both leave GraphicsSource null. Any other value is
			// stored as its ToString text.
			if (returnvalue != null)
				MetafileGraphics.GraphicsSource = returnvalue.ToString();
			else
			{
				MetafileGraphics.GraphicsSource = null;
			}
		}

		protected override int GetMixedLanguageTextAlignment()
		{
			// Reads the same value name as RestoreMixedLanguageSettings, with 0 as the default.
			return GetSetting(settingsKeyPath, "Transparent All Labels", 0);
		}

		private void GetChartOptions()
		{
			try
			{
				if (SettingsXDocumentRoot != null)
				{
					// When registry settings apply, the XML options are skipped and NumberFormat
					// is left unchanged.
					if (UseRegistrySettings())
						return;

					// Only the first ChartOptions element anywhere in the document is used.
					// Missing attributes come through as null.
					var Options = (from el in SettingsXDocumentRoot.Descendants("ChartOptions")
								   select new
								   {
									   DecimalSeparator = el.Attribute("DecimalSeparator"),
									   ThousandSeparator = el.Attribute("ThousandSeparator"),
									   NegativeNumberFormat = el.Attribute("NegativeNumberFormat"),
								   }
							   ).FirstOrDefault();

					if (Options != null)
					{
						// An empty decimal separator is ignored, but a present thousand separator
						// is passed on even when empty.
						if (Options.DecimalSeparator != null && Options.DecimalSeparator.Value.Length > 0)
							NumberFormat.SetRegistryDecimalSeparator(Options.DecimalSeparator.Value);
						if (Options.ThousandSeparator != null)
							NumberFormat.SetRegistryThousandSeparator(Options.ThousandSeparator.Value);
						if (Options.NegativeNumberFormat != null)
						{
							// Matching is exact and case-sensitive. For example, "dash after"
							// matches no case and falls to the default, DashBefore.
							switch (Options.NegativeNumberFormat.Value)
							{
								case "Parentheses":
								case "(x)":
									NumberFormat.NegativeNumberFormat = NegativeNumberFormatStyleEnum.Parentheses;
									break;
								case "Dash Before":
									NumberFormat.NegativeNumberFormat = NegativeNumberFormatStyleEnum.DashBefore;
									break;
								case "Dash Before with space":
									NumberFormat.NegativeNumberFormat = NegativeNumberFormatStyleEnum.DashBeforeWithSpace;
									break;
								case "Dash After":
									NumberFormat.NegativeNumberFormat = NegativeNumberFormatStyleEnum.DashAfter;
									break;
								case "Dash After with space":
									NumberFormat.NegativeNumberFormat = NegativeNumberFormatStyleEnum.DashAfterWithSpace;
									break;
								default:
									NumberFormat.NegativeNumberFormat = NegativeNumberFormatStyleEnum.DashBefore;
									break;
							}
						}
					}
				}
			}
			catch(Exception err)
			{
				// Errors are logged and swallowed. Any option already applied before the failure
				// stays applied.
				Shell.Logger.LogError("Error getting chart options", err);
			}
		}
		#endregion
	}
}
