/*
 * Part of the Settings class that holds line, marker and date-shading styling values, and looks up
 * bullets, time formats and fit-test parameters. The style properties can be set only from
 * Settings or derived types, through protected setters, and each has an Alt counterpart. The
 * lookup methods read collections kept elsewhere in the class. The reload and path methods do
 * nothing here, and derived types can override them.
 */
using System;
using System.Collections;
using System.Drawing.Drawing2D;
using NewGantt;

namespace Wizard2004
{
	public partial class Settings
	{
		public bool BracketAltIsUp
		{
			get
			{
				return bracketAltIsUp;
			}
			protected set
			{
				bracketAltIsUp = value;
			}
		}

		public float LineWidth
		{
			get
			{
				return _lineWidth;
			}
			protected set
			{
				_lineWidth = value;
			}
		}

		public float LineMarkerSize
		{
			get
			{
				return lineMarkerSize;
			}
			protected set
			{
				lineMarkerSize = value;
			}
		}

		public DashStyle LineDashStyle
		{
			get
			{
				return _lineDashStyle;
			}
			protected set
			{
				_lineDashStyle = value;
			}
		}

		public MarkerStyleEnum LineStartMarker
		{
			get
			{
				return _lineStartMarker;
			}
			protected set
			{
				_lineStartMarker = value;
			}
		}

		public MarkerStyleEnum LineEndMarker
		{
			get
			{
				return _lineEndMarker;
			}
			protected set
			{
				_lineEndMarker = value;
			}
		}

		public float LineAltWidth
		{
			get
			{
				return lineAltWidth;
			}
			protected set
			{
				lineAltWidth = value;
			}
		}

		public float LineAltMarkerSize
		{
			get
			{
				return lineAltMarkerSize;
			}
			protected set
			{
				lineAltMarkerSize = value;
			}
		}

		public DashStyle LineAltDashStyle
		{
			get
			{
				return lineAltDashStyle;
			}
			protected set
			{
				lineAltDashStyle = value;
			}
		}

		public MarkerStyleEnum LineAltStartMarker
		{
			get
			{
				return lineAltStartMarker;
			}
			protected set
			{
				lineAltStartMarker = value;
			}
		}

		public MarkerStyleEnum LineAltEndMarker
		{
			get
			{
				return lineAltEndMarker;
			}
			protected set
			{
				lineAltEndMarker = value;
			}
		}

		public BorderDashStyle DateshadingBorderStyle
		{
			get
			{
				return dateshadingBorderStyle;
			}
			protected set
			{
				dateshadingBorderStyle = value;
			}
		}

		public float DateshadingBorderWidth
		{
			get
			{
				return dateshadingBorderWidth;
			}
			protected set
			{
				dateshadingBorderWidth = value;
			}
		}

		public float DateshadingTransparency
		{
			get
			{
				return dateshadingTransparency;
			}
			protected set
			{
				dateshadingTransparency = value;
			}
		}

		public bool DateshadingShowOnFront
		{
			get
			{
				return dateshadingShowOnFront;
			}
			protected set
			{
				dateshadingShowOnFront = value;
			}
		}

		public BorderDashStyle DateshadingAltBorderStyle
		{
			get
			{
				return dateshadingAltBorderStyle;
			}
			protected set
			{
				dateshadingAltBorderStyle = value;
			}
		}

		public float DateshadingAltBorderWidth
		{
			get
			{
				return dateshadingAltBorderWidth;
			}
			protected set
			{
				dateshadingAltBorderWidth = value;
			}
		}

		public float DateshadingAltTransparency
		{
			get
			{
				return dateshadingAltTransparency;
			}
			protected set
			{
				dateshadingAltTransparency = value;
			}
		}

		public bool DateshadingAltShowOnFront
		{
			get
			{
				return dateshadingAltShowOnFront;
			}
			protected set
			{
				dateshadingAltShowOnFront = value;
			}
		}

		/// <summary>
		/// An index at or past the end of bullets yields default(Bullet) rather than throwing.
		/// </summary>
		public virtual Bullet GetBullet(int index)
		{
			if (index < bullets.Length)
			{
				return bullets[index];
			}
			return default(Bullet);
		}

		/// <summary>
		/// Any value other than RelativeDates gets the absolute list. The stored ArrayList itself
		/// is returned, so a caller who edits it changes the settings.
		/// </summary>
		public ArrayList GetTimeFormats(DatesFormatEnum formats)
		{
			if (formats == DatesFormatEnum.RelativeDates)
			{
				return relativeTimeFormats;
			}
			return absoluteTimeFormats;
		}

		/// <summary>
		/// Builds a new list and leaves formats untouched, keeping the input order. TimeHeading 0
		/// is treated as special here.
		/// </summary>
		public ArrayList GetValidLevel2TimeFormats(WizTimePeriodFormat level1Format, ArrayList formats)
		{
			ArrayList arrayList = new ArrayList();
			// A level-1 heading of 0 allows every non-zero heading. Example: headings {0,1,2} give
			// {1,2}.
			if (level1Format.TimeHeading == 0)
			{
				foreach (WizTimePeriodFormat wizTimePeriodFormat in formats)
				{
					if (wizTimePeriodFormat.TimeHeading != 0)
					{
						arrayList.Add(wizTimePeriodFormat);
					}
				}
				return arrayList;
			}
			// Otherwise heading 0 is always allowed, plus any heading finer than level 1. Example:
			// with level 1 at 2, headings {0,1,2,3} give {0,3}.
			foreach (WizTimePeriodFormat wizTimePeriodFormat in formats)
			{
				if (wizTimePeriodFormat.TimeHeading == 0)
				{
					arrayList.Add(wizTimePeriodFormat);
				}
				else if (wizTimePeriodFormat.TimeHeading > level1Format.TimeHeading)
				{
					arrayList.Add(wizTimePeriodFormat);
				}
			}
			return arrayList;
		}

		public WizTimePeriodFormat GetTimePeriodFormat(IDTimeHeadingEnum ID)
		{
			return (WizTimePeriodFormat)timeFormats[ID];
		}

		/// <summary>
		/// Lookup falls back in order: the exact chart type name, then its chart group name, then
		/// the "WorkTime" entry, then fresh default parameters.
		/// </summary>
		public FitTestParameters GetFitTestParameters(GeneralizedType ChartType)
		{
			string key = ChartType.ToString();
			string chartGroup = GetChartGroup(ChartType).ToString();
			if (fitTestParameters.ContainsKey(key))
			{
				// Because of the as cast, an entry stored under the key that is not a
				// FitTestParameters gives null, not the next fallback.
				return fitTestParameters[key] as FitTestParameters;
			}
			if (fitTestParameters.ContainsKey(chartGroup))
			{
				return fitTestParameters[chartGroup] as FitTestParameters;
			}
			if (fitTestParameters.ContainsKey("WorkTime"))
			{
				return fitTestParameters["WorkTime"] as FitTestParameters;
			}
			return new FitTestParameters();
		}

		/// <summary>
		/// Reads the Presentation-branch number format of each office and compares the two strings
		/// and the negative-number style.
		/// </summary>
		public bool AreOfficesCompatible(string presentationType, string office1, string office2)
		{
			string a = "";
			string b = "";
			string c = "";
			string d = "";
			// These defaults are overwritten by the ref reads before any comparison.
			NegativeNumberFormatStyleEnum style1 = NegativeNumberFormatStyleEnum.DashBefore;
			NegativeNumberFormatStyleEnum style2 = NegativeNumberFormatStyleEnum.DashBefore;
			try
			{
				GetOfficeNumberFormat(presentationType, office1, RegistryBranchEnum.Presentation, ref a, ref c, ref style1);
				GetOfficeNumberFormat(presentationType, office2, RegistryBranchEnum.Presentation, ref b, ref d, ref style2);
				// All three values must match. Any single difference makes the offices
				// incompatible.
				if (a != b)
				{
					return false;
				}
				if (c != d)
				{
					return false;
				}
				return style1 == style2;
			}
			catch (Exception)
			{
				// Any failure while reading either format counts as compatible, so a read error
				// never blocks the pair.
				return true;
			}
		}

		/// <summary>
		/// Base reload hooks have empty bodies, so calling them on a plain Settings changes
		/// nothing.
		/// </summary>
		public virtual void ReloadMachineDefaults(string office)
		{
		}

		public virtual void ReloadColorsAndFonts(bool reloadFont = true)
		{
		}

		public virtual void ReloadFonts()
		{
		}

		public virtual void ReloadAxisTitlePreferences()
		{
		}

		public virtual void ReloadNumberFormats()
		{
		}

		public virtual void ReloadMachineDefaults()
		{
		}

		/// <summary>
		/// The base type has no documents path and returns an empty string.
		/// </summary>
		public virtual string GetDocsPath()
		{
			return string.Empty;
		}
	}
}
