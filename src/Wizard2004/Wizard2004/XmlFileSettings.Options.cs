/*
 * Reads page layout, output and diagnostic options for XmlFileSettings, mostly from the registry
 * through the Settings.WizardPath helpers and GetSetting. Most readers follow one pattern: open a
 * subkey under settingsKeyPath or under REGISTRY_PATH plus a suffix, fetch a named value with a
 * default, convert it to the wanted type, and fall back to a fixed value when the read or the
 * conversion throws. The readers differ in how failures surface: some log through LogSettingsError
 * or Shell.Logger, some show a dialog through Shell.SysMessage, and some swallow the error. They
 * share settingsKeyPath, messagePrefix and InstallationPath, which must be set before any reader
 * runs.
 */
namespace Wizard2004
{
	using System;
	using System.Diagnostics;
	using System.Drawing.Imaging;
	using System.Drawing.Printing;
	using System.IO;
	using System.Threading;

	using Microsoft.Win32;


	public partial class XmlFileSettings : Settings
	{
		#region Register the next group of settings

		#region Private Methods for Reading Settings from Registry

		/// <summary>
		/// Fills the twenty-four page rectangle properties, one GetSetting&lt;float&gt; call each,
		/// passing the subkey path, the value name and a hard-coded default. Full-page and
		/// half-page entries for one paper size share Top, Left and Height defaults and differ only
		/// in Width, for example Letter full 707 against half 335.5. Each value is read on its own,
		/// so changing one stored setting leaves its partner unchanged.
		/// </summary>
		private void ReadPageLayoutSettings()
		{
			// The layout subkey path is built once and each value's path is appended to it by
			// plain concatenation, so any separators must already be in the looked-up strings.
			string layoutKey = string.Concat(settingsKeyPath, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(180638));

			LetterFullPageTop = this.GetSetting<float>(string.Concat(layoutKey, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(180664)), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(180690), 110.5f);
			LetterFullPageLeft = this.GetSetting<float>(string.Concat(layoutKey, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(180700)), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(180726), 29.625f);
			LetterFullPageWidth = this.GetSetting<float>(string.Concat(layoutKey, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(180738)), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(180764), 707f);
			LetterFullPageHeight = this.GetSetting<float>(string.Concat(layoutKey, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(180778)), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(180804), 435.5f);
			LetterHalfPageTop = this.GetSetting<float>(string.Concat(layoutKey, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(180820)), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(180846), 110.5f);
			LetterHalfPageLeft = this.GetSetting<float>(string.Concat(layoutKey, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(180856)), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(180882), 29.625f);
			LetterHalfPageWidth = this.GetSetting<float>(string.Concat(layoutKey, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(180894)), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(180920), 335.5f);
			LetterHalfPageHeight = this.GetSetting<float>(string.Concat(layoutKey, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(180934)), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(180960), 435.5f);

			A4FullPageTop = this.GetSetting<float>(string.Concat(layoutKey, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(180976)), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(180994), 107.375f);
			A4FullPageLeft = this.GetSetting<float>(string.Concat(layoutKey, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181004)), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181022), 31.5f);
			A4FullPageWidth = this.GetSetting<float>(string.Concat(layoutKey, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181034)), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181052), 753.25f);
			A4FullPageHeight = this.GetSetting<float>(string.Concat(layoutKey, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181066)), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181084), 422.85f);
			A4HalfPageTop = this.GetSetting<float>(string.Concat(layoutKey, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181100)), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181118), 107.375f);
			A4HalfPageLeft = this.GetSetting<float>(string.Concat(layoutKey, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181128)), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181146), 31.5f);
			A4HalfPageWidth = this.GetSetting<float>(string.Concat(layoutKey, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181158)), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181176), 358.625f);
			A4HalfPageHeight = this.GetSetting<float>(string.Concat(layoutKey, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181190)), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181208), 422.85f);

			WidescreenFullPageTop = this.GetSetting<float>(string.Concat(layoutKey, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181224)), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181258), 143.65f);
			WidescreenFullPageLeft = this.GetSetting<float>(string.Concat(layoutKey, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181268)), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181302), 65.9f);
			WidescreenFullPageWidth = this.GetSetting<float>(string.Concat(layoutKey, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181314)), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181348), 828.2f);
			WidescreenFullPageHeight = this.GetSetting<float>(string.Concat(layoutKey, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181362)), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181396), 342.82504f);
			WidescreenHalfPageTop = this.GetSetting<float>(string.Concat(layoutKey, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181412)), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181446), 143.65f);
			WidescreenHalfPageLeft = this.GetSetting<float>(string.Concat(layoutKey, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181456)), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181490), 65.9f);
			WidescreenHalfPageWidth = this.GetSetting<float>(string.Concat(layoutKey, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181502)), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181536), 404.2f);
			WidescreenHalfPageHeight = this.GetSetting<float>(string.Concat(layoutKey, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181550)), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181584), 342.82504f);
		}

		/// <summary>
		/// Returns the docs folder under InstallationPath and prefers a subfolder named for the UI
		/// language when one exists. For a fr-FR UI culture the language is "fr": if that subfolder
		/// exists it is returned, otherwise the base docs folder is.
		/// </summary>
		public override string GetDocsPath()
		{
			string docsPath = Path.Combine(this.InstallationPath, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181600));
			string language = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
			if (Directory.Exists(Path.Combine(docsPath, language)))
			{
				docsPath = Path.Combine(docsPath, language);
			}
			return docsPath;
		}

		private string GetSubKeyRegistryPath()
		{
			// Plain string concatenation, so REGISTRY_PATH and the suffix must carry their own
			// separator.
			return Settings.WizardPath.REGISTRY_PATH + T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181612);
		}

		/// <summary>
		/// Reads a flag under settingsKeyPath through GetIsTrue, passing false as the default.
		/// </summary>
		private bool ReadBooleanOption1()
		{
			return GetIsTrue(settingsKeyPath, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181666), false);
		}

		/// <summary>
		/// Starts from binary and returns it unless the stored value parses as a SerializationMode
		/// name.
		/// </summary>
		private SerializationMode ReadSerializationMode()
		{
			SerializationMode mode = Wizard2004.SerializationMode.binary;
			try
			{
				RegistryKey key = Settings.WizardPath.WizardOpenSubKey(settingsKeyPath, false, false);
				// Trim and ToLower normalise the stored text before Enum.Parse, which is
				// case-sensitive, so the enum member names must match the lowercased text.
				string value = ((string)Settings.WizardPath.aKeyGetValue(key, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181684), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181714))).Trim().ToLower();
				// A parse failure is swallowed by the empty catch, so the mode stays binary and
				// the add-in check below is skipped.
				try
				{
					mode = (SerializationMode)Enum.Parse(typeof(SerializationMode), value);
					// In an add-in context a successfully parsed mode is replaced by xml, whatever
					// was stored.
					if (IsAddinContext)
					{
						mode = Wizard2004.SerializationMode.xml;
					}
				}
				catch
				{
				}
			}
			catch (UnauthorizedAccessException ex)
			{
				LogSettingsError(ex.Message);
			}
			catch (Exception ex)
			{
				LogSettingsError(ex.Message);
			}
			return mode;
		}

		/// <summary>
		/// Same pattern as ReadBooleanOption1 but for another value name, defaulting to false.
		/// </summary>
		private bool ReadBooleanOption2()
		{
			return GetIsTrue(settingsKeyPath, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181730), false);
		}

		/// <summary>
		/// Reads the chart style by name and, failing that, as an integer. When the stored text is
		/// neither a member name nor a number, the catch tries int.TryParse and falls back to 4, so
		/// "Bogus" yields (FormatChartStyleEnum)4.
		/// </summary>
		private FormatChartStyleEnum ReadFormatChartStyle()
		{
			FormatChartStyleEnum style;
			string value = T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181784);
			try
			{
				// This subkey path is a looked-up string of its own, not built from
				// settingsKeyPath.
				RegistryKey key = Settings.WizardPath.WizardOpenSubKey(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181808), false, false);
				value = (string)Settings.WizardPath.aKeyGetValue(key, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181918), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181956));
				style = (FormatChartStyleEnum)Enum.Parse(typeof(FormatChartStyleEnum), value);
			}
			catch
			{
				// If the registry read itself threw, value still holds its initial looked-up
				// string, and that string is what gets parsed as a number here.
				int number;
				if (!int.TryParse(value, out number))
				{
					number = 4;
				}
				// Casting an int to an enum does not check that the number is defined, so any
				// parsed integer becomes the result.
				style = (FormatChartStyleEnum)number;
			}
			return style;
		}

		/// <summary>
		/// Same structure as ReadFormatChartStyle, but for the pattern algorithm, with 1 as the
		/// numeric fallback.
		/// </summary>
		private PatternAlgorithmEnum ReadPatternAlgorithm()
		{
			PatternAlgorithmEnum algorithm;
			string value = T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(181980);
			try
			{
				RegistryKey key = Settings.WizardPath.WizardOpenSubKey(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182002), false, false);
				value = (string)Settings.WizardPath.aKeyGetValue(key, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182112), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182148));
				algorithm = (PatternAlgorithmEnum)Enum.Parse(typeof(PatternAlgorithmEnum), value);
			}
			catch
			{
				int number;
				if (!int.TryParse(value, out number))
				{
					number = 1;
				}
				algorithm = (PatternAlgorithmEnum)number;
			}
			return algorithm;
		}

		/// <summary>
		/// Reads the margins layout through GetSetting&lt;string&gt;, passing the initial looked-up
		/// string as the default. Any failure in the read or in Enum.Parse gives
		/// MarginsLayoutEnum.Normal.
		/// </summary>
		private MarginsLayoutEnum ReadMarginsLayout()
		{
			MarginsLayoutEnum layout;
			string value = T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182170);
			try
			{
				value = this.GetSetting<string>(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182186), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182310), value);
				layout = (MarginsLayoutEnum)Enum.Parse(typeof(MarginsLayoutEnum), value);
			}
			catch
			{
				layout = MarginsLayoutEnum.Normal;
			}
			return layout;
		}

		/// <summary>
		/// Joins InstallationPath with InstalledFileName(). Any exception from either, or from
		/// Path.Combine, turns into an empty string, so callers must handle an empty result.
		/// </summary>
		private string GetInstalledFilePath()
		{
			try
			{
				return Path.Combine(this.InstallationPath, InstalledFileName());
			}
			catch
			{
				return string.Empty;
			}
		}

		private TraceLevel ReadTraceLevel()
		{
			TraceLevel level = TraceLevel.Warning;
			try
			{
				// This key is REGISTRY_PATH plus a suffix, not settingsKeyPath, so the trace level is
				// stored apart from the other options.
				RegistryKey key = Settings.WizardPath.WizardOpenSubKey(Settings.WizardPath.REGISTRY_PATH + T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182340), false, false);
				// The default passed is "Warning", the name of the current level, so a missing
				// value parses back to Warning through Enum.TryParse below.
				string value = (string)Settings.WizardPath.aKeyGetValue(key, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182370), level.ToString());
				int number;
				// Numeric values are mapped by hand: 0 Off, 1 Error, 2 Info, 3 Verbose, and any
				// other number Warning. Stored "2" therefore gives Info.
				if (int.TryParse(value, out number))
				{
					switch (number)
					{
						case 0:
							level = TraceLevel.Off;
							break;
						case 1:
							level = TraceLevel.Error;
							break;
						case 2:
							level = TraceLevel.Info;
							break;
						case 3:
							level = TraceLevel.Verbose;
							break;
						default:
							level = TraceLevel.Warning;
							break;
					}
				}
				else if (!Enum.TryParse<TraceLevel>(value, true, out level))
				{
					// A failed Enum.TryParse leaves level at its zero value, Off, so this line
					// resets it to Warning.
					level = TraceLevel.Warning;
				}
				return level;
			}
			catch (UnauthorizedAccessException ex)
			{
				// The message format takes two arguments: messagePrefix and the exception text. The
				// caller still gets the default Warning level.
				string message = string.Format(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182390), messagePrefix, ex.Message);
				Shell.SysMessage.DisplayUserMessage(message, Resources.Error_Accessing_Registry);
				return level;
			}
			catch (Exception ex)
			{
				Shell.SysMessage.DisplayUserMessage(ex.Message, Resources.Error_Accessing_Registry);
				return level;
			}
		}

		/// <summary>
		/// Starts from EmfOnly and upgrades it when the lowercased stored text contains one of two
		/// looked-up substrings. The first test wins, so text matching both gives EmfPlusDual.
		/// </summary>
		private EmfType ReadEmfType()
		{
			EmfType emfType = EmfType.EmfOnly;
			try
			{
				RegistryKey key = Settings.WizardPath.WizardOpenSubKey(settingsKeyPath, false, false);
				// The default is "EmfOnly", the name of the default type, and it leaves the type
				// unchanged unless it happens to contain one of the substrings.
				string value = (string)Settings.WizardPath.aKeyGetValue(key, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182408), emfType.ToString());
				if (value.ToLower().IndexOf(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182438)) >= 0)
				{
					emfType = EmfType.EmfPlusDual;
				}
				else if (value.ToLower().IndexOf(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182450)) >= 0)
				{
					emfType = EmfType.EmfPlusOnly;
				}
				return emfType;
			}
			catch (UnauthorizedAccessException ex)
			{
				// Access errors are shown in a dialog, using messagePrefix and the exception text,
				// and the current emfType is still returned.
				string message = string.Format(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182462), messagePrefix, ex.Message);
				Shell.SysMessage.DisplayUserMessage(message, Resources.Error_Accessing_Registry);
				return emfType;
			}
			catch (Exception ex)
			{
				Shell.SysMessage.DisplayUserMessage(ex.Message, Resources.Error_Accessing_Registry);
				return emfType;
			}
		}

		/// <summary>
		/// Returns the stored string or, on any failure, the initial looked-up default. Access
		/// errors get a formatted dialog, and other errors show the raw exception message.
		/// </summary>
		private string ReadStringOption()
		{
			string value = T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182480);
			try
			{
				RegistryKey key = Settings.WizardPath.WizardOpenSubKey(settingsKeyPath, false, false);
				// The cast can yield null when the stored value is not a string, and null is
				// returned as is.
				value = (string)Settings.WizardPath.aKeyGetValue(key, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182490), value);
				return value;
			}
			catch (UnauthorizedAccessException ex)
			{
				string message = string.Format(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182520), messagePrefix, ex.Message);
				Shell.SysMessage.DisplayUserMessage(message, Resources.Error_Accessing_Registry);
				return value;
			}
			catch (Exception ex)
			{
				Shell.SysMessage.DisplayUserMessage(ex.Message, Resources.Error_Accessing_Registry);
				return value;
			}
		}

		/// <summary>
		/// Wraps GetIsTrue so that errors give false. Access errors are only logged, while any
		/// other error shows a dialog.
		/// </summary>
		private bool ReadBooleanOptionSafe()
		{
			try
			{
				return GetIsTrue(settingsKeyPath, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182538), false);
			}
			catch (UnauthorizedAccessException ex)
			{
				Shell.Logger.LogError(messagePrefix, ex.Message);
				return false;
			}
			catch (Exception ex)
			{
				Shell.SysMessage.DisplayUserMessage(ex.Message, Resources.Error_Accessing_Registry);
				return false;
			}
		}

		/// <summary>
		/// True when the lowercased stored text contains the looked-up substring. The default is an
		/// empty string when the value is absent, and any exception returns false after showing a
		/// dialog.
		/// </summary>
		private bool ReadValueMatchFlag()
		{
			try
			{
				RegistryKey key = Settings.WizardPath.WizardOpenSubKey(settingsKeyPath, false, false);
				return ((string)Settings.WizardPath.aKeyGetValue(key, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182568), "")).ToLower().IndexOf(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182598)) >= 0;
			}
			catch (UnauthorizedAccessException ex)
			{
				string message = string.Format(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182616), messagePrefix, ex.Message);
				Shell.SysMessage.DisplayUserMessage(message, Resources.Error_Accessing_Registry);
				return false;
			}
			catch (Exception ex)
			{
				Shell.SysMessage.DisplayUserMessage(ex.Message, Resources.Error_Accessing_Registry);
				return false;
			}
		}

		/// <summary>
		/// Maps a stored release number to an MGClientRelease edition, reading from REGISTRY_PATH
		/// plus a suffix rather than settingsKeyPath.
		/// </summary>
		private MGClientRelease ReadClientRelease()
		{
			string defaultValue = T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182634);
			int release;
			try
			{
				RegistryKey key = Settings.WizardPath.WizardOpenSubKey(Settings.WizardPath.REGISTRY_PATH + T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182640), false, false);
				// int.Parse throws on null, empty or non-numeric text, and on numbers that
				// overflow int, and every such case is caught as release 0.
				release = int.Parse((string)Settings.WizardPath.aKeyGetValue(key, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182670), defaultValue));
			}
			catch
			{
				release = 0;
			}

			// 0 and anything outside 1 to 10 map to Priravio, so every failure in the read above
			// ends up as that edition.
			switch (release)
			{
				case 1:
					return MGClientRelease.Cydafen;
				case 2:
					return MGClientRelease.FensaVik;
				case 3:
					return MGClientRelease.DorraVio;
				case 4:
					return MGClientRelease.Mirarex;
				case 5:
					return MGClientRelease.Ellelor;
				case 6:
					return MGClientRelease.CydafenCapital;
				case 7:
					return MGClientRelease.WelviRo;
				case 8:
					return MGClientRelease.Advent;
				case 9:
					return MGClientRelease.Evlavio;
				case 10:
					return MGClientRelease.CyviRo;
				default:
					return MGClientRelease.Priravio;
			}
		}

		/// <summary>
		/// Another GetIsTrue flag under settingsKeyPath, defaulting to false.
		/// </summary>
		private bool ReadBooleanOption3()
		{
			return GetIsTrue(settingsKeyPath, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182700), false);
		}

		private string ReadLocalizedOption()
		{
			string value;
			// The default comes from WizardResourceManager, so it follows the resource culture. It
			// is fetched outside the try, so an exception here reaches the caller.
			string defaultValue = WizardResourceManager.String(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182730));
			try
			{
				RegistryKey key = Settings.WizardPath.WizardOpenSubKey(settingsKeyPath, false, false);
				value = (string)Settings.WizardPath.aKeyGetValue(key, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(182766), defaultValue);
			}
			catch
			{
				// Any failure in opening the key or reading the value falls back to the localized
				// default.
				value = defaultValue;
			}
			return value;
		}

		#endregion

		#endregion
	}
}
