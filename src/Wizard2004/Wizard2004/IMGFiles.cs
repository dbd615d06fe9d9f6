namespace Wizard2004
{
	/// <summary>
	/// File and folder locations used by the application.
	/// </summary>
	public interface IMGFiles
	{
		/// <summary>   Gets the application folder. </summary>
		string ApplicationFolder { get; }

		/// <summary>   Gets the user files folder. </summary>
		string UserFilesFolder { get; }

		/// <summary>   Gets the application palettes folder. </summary>
		string ApplicationPalettesFolder { get; }

		/// <summary>   Gets the application palettes list file. </summary>
		string ApplicationPalettesListFile { get; }

		/// <summary>   Gets the user palettes folder. </summary>
		string UserPalettesFolder { get; }

		/// <summary>   Gets the user palettes list file. </summary>
		string UserPalettesListFile { get; }

		/// <summary>   Gets the sample charts folder. </summary>
		string SampleChartsFolder { get; }

		/// <summary>   Gets the sample charts description file. </summary>
		string SampleChartsDescriptionFile { get; }

		/// <summary>   Gets the user settings file. </summary>
		string UserSettingsFile { get; }

		/// <summary>   Gets the log file. </summary>
		string LogFile { get; }

		/// <summary>   Gets the FENTEDOR settings file. </summary>
		string MGSettingsFile { get; }

		/// <summary>   Gets the user FENTEDOR settings file. </summary>
		string UserMGSettingsFile { get; }

		/// <summary>   Gets the client settings file. </summary>
		string ClientSettingsFile { get; }

		/// <summary>   Gets the custom settings file. </summary>
		string CustomSettingsFile { get; }

		/// <summary>   Gets the gantt dictionary file. </summary>
		string GanttDictionaryFile { get; }

		/// <summary>   Gets the license security folder. </summary>
		string LicenseSecurityFolder { get; }

		/// <summary>   Gets the configuration security folder. </summary>
		string ConfigSecurityFolder { get; }


		/// <summary>
		/// Layout file names, with separate names for M6 and its Excel variant.
		/// </summary>
		string LayoutFileName { get; }
		string LayoutFileNameM6 { get; }
		string LayoutExcelFileNameM6 { get; }
	}

}
