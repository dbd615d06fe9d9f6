/*
 * Holds the settings of the presentation a chart is placed in: office, presentation type, paper
 * size, background color and intensity, language, dates and output fonts. It also derives chart
 * frame sizes, reference bubble sizes and a drawing scale factor from them. The public constructor
 * normalizes the type, merges the office, then calls InitPresentation, which takes paper size,
 * background and frame size and reads the sizing values from Settings.Current. The serialization
 * constructor restores only the persisted fields, so MergePresentation must run before sizing
 * members are used; it reconciles the stored type with the target presentation's type, possibly
 * asking the user. InitPresentation and AdjustChartScaleFactor also write static state on
 * ObjectSelectionGraphics and WizDrawingUtilities, which other code shares.
 */
using System;
using System.Runtime.Serialization;
using System.Drawing;
using Microsoft.Win32;
using Word = Microsoft.Office.Interop.Word;

namespace Wizard2004
{
	/// <summary>
	/// Encapsulates the settings of an Office presentation
	/// </summary>
	[Serializable]
	public class Presentation : ISerializable
	{
		#region Data Members

		// The office root
		private string office;

		// The PresentationType currently supported.
		private string presentationType;

		// The specified PresentationType currently supported.
		private string specPresentationType;

		// The PaperSizeType currently supported.
		private string paperSize;

		// The background color of the presentation.
		private int backgroundRGB;

		// The background intensityof the presentation
		private ColorIntensityEnum backgroundIntensity;


		// The width to height ratio of the presentation
		private float aspectRatio;

		/// <summary>
		/// Frame size passed to InitPresentation; ReferenceBubbleSize scales from its height. It is
		/// not serialized, so it stays empty until InitPresentation runs.
		/// </summary>
		private SizeF chartSize;

		private Word.WdLanguageID	languageID;
		/// <summary>
		/// langID and ppLangID are only held through their properties; neither is serialized,
		/// unlike languageID.
		/// </summary>
		private long							langID;
		private long 							ppLangID;

		// The full name of the presentation
		private string fullName;

		// The date the presentation was created.
		private DateTime dateCreated;

		// The date the presentation was last modified.
		private DateTime dateModified;

		// Contains the specified outputFontName from any WIZ file
		// This is only used to hold the outputFontName to be applied to
		// any applied templates
		//
		private string outputFontName;
		private string farEastOutputFontName;
		/// <summary>
		/// Set only by InitPresentation: either WizColor.BWConvBackground or a color built from the
		/// stored intensity and RGB.
		/// </summary>
		private WizColor wizardBackgroundColor;
		// Contains the max height in PowerPoint points.
		private float maxHeight;
		/// <summary>
		/// smallsquize is the ratio of original height to maxHeight above which
		/// GetDefaultContainerHeight uses the full maxHeight; minHeight is its lower clamp.
		/// </summary>
		private float smallsquize;
		private float minHeight;
		/// <summary>
		/// Copied from Settings.Current by InitPresentation; when false, GetDefaultContainerHeight
		/// always returns maxHeight.
		/// </summary>
		private bool isSizeCalculated;

		/// <summary>
		/// Bubble sizes at full chart height; ReferenceBubbleSize and CalculateReferenceBubbleSize
		/// scale them by height / MAX_CHART_HEIGHT.
		/// </summary>
		public const double REFERENCE_BUBBLE_LARGE = 2540;
		public const double REFERENCE_BUBBLE_SMALL = 1270;
		private const double DBL_CHART_LEFT_OUTER_PCT = 0;
		private const double DBL_CHART_TOP_OUTER_PCT = .1;
		private const double DBL_CHART_BOTTOM_OUTER_PCT = .06;
		private const double DBL_CHART_RIGHT_OUTER_PCT = 0;
		private const double DBL_CHART_LEFT_INNER_PCT = .25;
		private const double DBL_CHART_TOP_INNER_PCT = .2;
		private const double DBL_CHART_RIGHT_INNER_PCT = .12;
		private const double DBL_CHART_BOTTOM_INNER_PCT = .19;

		/// <summary>
		/// Presentation type codes, compared in upper case; the DESC_ strings are what
		/// GetPresentationDisplayName shows for each code.
		/// </summary>
		public const string PT_ACROSSTHETABLE = "ACROSSTHETABLE";
		public const string PT_MANAGEMENT = "MANAGEMENT";
		public const string PT_BOARD = "BOARD";
		public const string PT_BOARDWHITE = "BOARDWHITE";
		public const string DESC_ACROSSTHETABLE = "CALVORIX Detailed";
		public const string DESC_MANAGEMENT = "Management";
		public const string DESC_BOARD = "CALVORIX Blue";
		public const string DESC_BOARDWHITE = "CALVORIX Red";
		
		private const string PS_LETTER = "LETTER";
		private const string PS_A4 = "A4";

		private const string INTENSITY_LIGHT = "LIGHT";
		private const string INTENSITY_DARK = "DARK";

		/// <summary>
		/// Object ids and measurement ids used as keys by
		/// GetDefaultContainerMeasurementsExceptForHeight.
		/// </summary>
		private const int OBJ_TITLETWO = 1;
		private const int OBJ_NOTES = 2;
		private const int OBJ_ONEGRAPH = 3;
		private const int OBJ_ONEGRAPHLEFT = 4;
		private const int OBJ_ONEGRAPHRIGHT = 5;
		private const int OBJ_SLIDE = 6;

		private const int INFO_LEFT = 1;
		private const int INFO_TOP = 2;
		private const int INFO_WIDTH = 3;
		private const int INFO_HEIGHT = 4;

		/// <summary>
		/// Full-size chart frame; height ratios against MAX_CHART_HEIGHT drive bubble sizes and the
		/// scale factor.
		/// </summary>
		public const float MAX_CHART_HEIGHT = 16034;
		public const float MAX_CHART_WIDTH = 29154;

		private const string DefaultPresType = PT_BOARDWHITE;

		private string js;

		#endregion Data Members

		/// <summary>
		/// The presentation a chart is in: its office, type, paper size, background and the size
		/// of the chart's frame.
		/// </summary>
		public Presentation(string office, string presentationType, string paperSize, int backgroundRGB, string backgroundIntensity, float width, float height)
		{
			// office and paperSize start as empty strings so that MergeOffice's == "" test can
			// apply the default office and InitPresentation's Trim() on the stored paper size does
			// not meet null.
			this.office = "";
			this.paperSize = "";
			// Must run before anything reads presentationType; it also fixes specPresentationType,
			// which GetChartStyle later compares against.
			SetValidPresentationType(presentationType);
			MergeOffice(office);
			InitPresentation(paperSize, backgroundRGB, backgroundIntensity, width, height);
			// Both dates get the same instant; GetObjectData later stamps a new modified date on
			// each save.
			dateCreated = dateModified = DateTime.Now;
		}

		/// <summary>
		/// The presentation read back with a chart: its office, type, paper, background, language,
		/// dates and output fonts (MergePresentation then fits it to the presentation the chart is
		/// opened in).
		/// </summary>
		protected Presentation(SerializationInfo info, StreamingContext content)
		{
			// Reads the keys GetObjectData writes, so the two methods must change together.
			// specPresentationType, chartSize, maxHeight, wizardBackgroundColor and the sizing
			// flags are not restored here; MergePresentation fills them in.
			aspectRatio = info.GetSingle(SerializationKeys.AspectRatio);
			office = info.GetString(SerializationKeys.Office);
			presentationType = info.GetString(SerializationKeys.PresType);
			paperSize = info.GetString(SerializationKeys.PaperSize);
			backgroundRGB = info.GetInt32(SerializationKeys.BackgroundRGB);
			backgroundIntensity = (ColorIntensityEnum)info.GetValue(SerializationKeys.BackgroundIntensity, typeof(ColorIntensityEnum));
			languageID = (Word.WdLanguageID)info.GetValue(SerializationKeys.LanguageID, typeof(Word.WdLanguageID));
			dateCreated = info.GetDateTime(SerializationKeys.DateCreated);
			dateModified = info.GetDateTime(SerializationKeys.DateModified);
			farEastOutputFontName = info.GetString(SerializationKeys.FarEastOutputFontName);
			outputFontName = info.GetString(SerializationKeys.OutputFontName);
		}

		#region Serialization

		public void GetObjectData(SerializationInfo info, StreamingContext content)
		{
			// The version number is written here but is not read back by the serialization
			// constructor.
			info.AddValue(SerializationKeys.Version, 4);
			info.AddValue(SerializationKeys.AspectRatio, aspectRatio);
			info.AddValue(SerializationKeys.Office, office);
			info.AddValue(SerializationKeys.PresType, presentationType);
			info.AddValue(SerializationKeys.PaperSize, paperSize);
			info.AddValue(SerializationKeys.BackgroundRGB, backgroundRGB);
			info.AddValue(SerializationKeys.BackgroundIntensity, backgroundIntensity);
			info.AddValue(SerializationKeys.LanguageID, languageID);
			info.AddValue(SerializationKeys.DateCreated, DateCreated);
			// The current time is saved, not dateModified, so every serialization records itself
			// as the latest modification.
			info.AddValue(SerializationKeys.DateModified, DateTime.Now);

			info.AddValue(SerializationKeys.FarEastOutputFontName, farEastOutputFontName);
			info.AddValue(SerializationKeys.OutputFontName, outputFontName);
		}

		#endregion serialization
        #region Diagnostics
        /// <summary>
        /// Compares the persisted fields of two presentations through EqLogger and returns its
        /// LastResult, read after the using block has ended. dateModified is not compared, so two
        /// saves of the same presentation can still match.
        /// </summary>
        public bool EqualsTo(object obj)
        {
            using (new EqLogger(typeof(Presentation)))
            {
                // The argument is cast with as and its fields are read directly, so it must be a
                // non-null Presentation.
                Presentation o = obj as Presentation;

                EqLogger.Log("aspectRatio", aspectRatio, o.aspectRatio);
                EqLogger.Log("office", office, o.office);
                EqLogger.Log("presentationType", presentationType, o.presentationType);
                EqLogger.Log("paperSize", paperSize, o.paperSize);
                EqLogger.Log("backgroundRGB", backgroundRGB, o.backgroundRGB);
                EqLogger.Log("backgroundIntensity", backgroundIntensity, o.backgroundIntensity);
                EqLogger.Log("languageID", languageID, o.languageID);
                EqLogger.Log("dateCreated", dateCreated, o.dateCreated);
                EqLogger.Log("farEastOutputFontName", farEastOutputFontName, o.farEastOutputFontName);
                EqLogger.Log("outputFontName", outputFontName, o.outputFontName);
            }
            return EqLogger.LastResult;
        }
        #endregion


		#region Properties
		public DateTime DateCreated
		{
			get
			{
				return dateCreated;
			}
			set
			{
				dateCreated = value;
			}
		}

		public DateTime DateModified
		{
			get
			{
				return dateModified;
			}
			set
			{
				dateModified = value;
			}
		}

		public Word.WdLanguageID LanguageID
		{
			get { return languageID; }
			set { languageID = value; }
		}

		public long LangID
		{
			get
			{
				return langID;
			}
			set
			{
				langID = value;
			}
		}

		public long PPLangID
		{
			get
			{
				return ppLangID;
			}
			set
			{
				ppLangID = value;
			}
		}

		public string FullName
		{
			get
			{
				return fullName;
			}
			set
			{
				fullName = value;
			}
		}
		#endregion Properties

		#region private
		private void InitPresentation(string paperSize, int backgroundRGB, string backgroundIntensity, float width, float height)
		{
			// Static flag shared with selection drawing; only a case-insensitive "DARK" sets it,
			// so a blank or unknown intensity counts as light.
			ObjectSelectionGraphics.DarkBackground = (string.Compare(backgroundIntensity, INTENSITY_DARK, true) == 0);

			// A blank paperSize keeps the stored value, and falls back to LETTER only if that is
			// blank too; so a merge with no paper size leaves an earlier choice in place.
			if ( paperSize.Trim().CompareTo("" ) == 0 )
			{
				if ( this.paperSize.Trim().CompareTo("" ) == 0 )
					this.paperSize = PS_LETTER;
			}
			else
			{
				this.paperSize = paperSize;
			}

			// With a blank intensity the RGB argument is ignored and backgroundRGB keeps its
			// previous value, while the color becomes the fixed BWConvBackground.
			if ( backgroundIntensity.Trim().CompareTo("" ) == 0 )
			{
				this.backgroundIntensity = ColorIntensityEnum.Light;
				this.wizardBackgroundColor = WizColor.BWConvBackground;
			}
			else
			{
				this.backgroundRGB = backgroundRGB;
				// GetBackgroundIntensity maps only "DARK" to Dark; "LIGHT" and any other text give
				// Light.
				this.backgroundIntensity = Presentation.GetBackgroundIntensity(backgroundIntensity);
				this.wizardBackgroundColor = new WizColor("BackgroundColor", this.backgroundIntensity, this.backgroundRGB);
			}

			// Get the aspect ratio from the presentation.
			aspectRatio = (float)(width / height);

			// Initialize components for sizing.
			isSizeCalculated = Settings.Current.IsSizeCalculated;

			// Get max size from settings
			//
			maxHeight = Settings.Current.MaxChartSize;

			// Store the original chart size.
			chartSize = new SizeF(width, height);
		}

		/// <summary>
		/// Upper-cases the text and compares it to "DARK"; for example "dark" gives Dark and
		/// "Medium" gives Light. A null argument throws on ToUpper.
		/// </summary>
		public static ColorIntensityEnum GetBackgroundIntensity ( string intensity )
		{
			string intensityUpper = intensity.ToUpper();

			if ( intensityUpper == INTENSITY_DARK )
				return ColorIntensityEnum.Dark;
			else
				return ColorIntensityEnum.Light;
		}

		/// <summary>
		/// An empty newOffice keeps the current office; if the office is then still empty, the
		/// settings default is used. A non-empty argument always replaces the stored office.
		/// </summary>
		public void MergeOffice(string newOffice)
		{
			if(newOffice != "")
			{
				office = newOffice;
			}

			// if no office is set, use the settings default
			if(office == "")
				office = Settings.Current.DefaultOffice;
		}

		/// <summary>
		/// Fits a deserialized presentation to the one the chart is opened in: re-validates the
		/// stored type (which also resets specPresentationType), reconciles it with
		/// newPresentation, merges the office, then recomputes background and sizes.
		/// InitPresentation receives the stored paperSize, so newPaperSize does not change it here.
		/// </summary>
		public void MergePresentation(string newOffice, string newPresentation, string newPaperSize, int backgroundRGB, string backgroundIntensity, float width, float height)
		{
			SetValidPresentationType(presentationType);
			UpdatePresentationType(newPresentation);

			MergeOffice(newOffice);
			InitPresentation(paperSize, backgroundRGB, backgroundIntensity, width, height);
		}

		private void SetValidPresentationType(string type)
		{
            // Only BOARD and BOARDWHITE, in any case, are kept, stored in upper case; every other
            // value, including empty, becomes Settings.Current.DefaultPresentation. The argument
            // must not be null.
            if (type.ToUpper() != PT_BOARD && type.ToUpper() != PT_BOARDWHITE)
            {
                presentationType = Settings.Current.DefaultPresentation;
            }
			else
			{
				presentationType = type.ToUpper();
			}

			specPresentationType = presentationType;
		}

		/// <summary>
		/// Chooses between the stored type and pptPresType, the type of the target presentation.
		/// Example traces: stored BOARD with target MANAGEMENT keeps BOARD; stored MANAGEMENT with
		/// target BOARD takes BOARD; stored MANAGEMENT with target ACROSSTHETABLE gives BOARDWHITE;
		/// stored BOARD with target BOARDWHITE takes the target in silent mode, or else only if the
		/// user answers Yes.
		/// </summary>
		private void UpdatePresentationType(string pptPresType)
		{
			#region DIFFERENT CONDITIONS
			// Neither file specifies a type
			if (pptPresType.Trim().CompareTo("") == 0 && presentationType.Trim().CompareTo("") == 0)
			{
				// With neither type given, the result is BOARDWHITE.
				presentationType = PT_BOARDWHITE;
				return;
			}

			// A board type in the Wizard file is kept against an older PowerPoint type
			if (pptPresType.Trim().CompareTo("") == 0 ||
				pptPresType.ToUpper() == PT_ACROSSTHETABLE ||
				pptPresType.ToUpper() == PT_MANAGEMENT)
			{
				if (presentationType.ToUpper() == PT_BOARD || presentationType.ToUpper() == PT_BOARDWHITE)
					return;
			}

			if (presentationType.ToUpper() == PT_ACROSSTHETABLE || presentationType.ToUpper() == PT_MANAGEMENT)
			{
				if (pptPresType.ToUpper() == PT_BOARD || pptPresType.ToUpper() == PT_BOARDWHITE)
				{
					presentationType = pptPresType.ToUpper();
					return;
				}
			}

			// Both types are older kinds, so neither is kept and BOARDWHITE is used.
			if ( (presentationType.ToUpper() == PT_ACROSSTHETABLE || presentationType.ToUpper() == PT_MANAGEMENT) && 
				 (pptPresType.ToUpper() == PT_ACROSSTHETABLE || pptPresType.ToUpper() == PT_MANAGEMENT) ) 
			{
				presentationType = PT_BOARDWHITE;
				return;
			}

			//PowerPoint file has specified different PPT Type than Wizard File
			if (presentationType.Trim().CompareTo("") == 0)
			{
				// An empty stored type takes the target type, except that an older target type is
				// replaced by BOARDWHITE.
				if ( pptPresType.ToUpper() == PT_ACROSSTHETABLE ||
					pptPresType.ToUpper() == PT_MANAGEMENT )
					presentationType = PT_BOARDWHITE;
				else
					presentationType = pptPresType.ToUpper();
				return;
			}

			// The comparison ignores case, so types that match in upper case leave
			// presentationType unchanged and no prompt is shown.
			if (presentationType.ToUpper() != pptPresType.ToUpper())
			{
				//Verify if data should be overriden or not
				if (Shell.SysMessage.SilentMode)
				{
					// In silent mode an empty target type never overwrites the stored type.
					if (pptPresType.Trim().CompareTo("") != 0)
						presentationType = pptPresType.ToUpper();
					return;
				}
				else
				{
					string msg_str = WizardResourceManager.String("MSG_CONFIRM_OVERRIDE_PPTTYPEWITH");


					// The prompt shows display names rather than codes; an empty or unknown code
					// is shown with the BOARDWHITE description.
					msg_str = msg_str.Replace("{0}", GetPresentationDisplayName(presentationType));
					msg_str = msg_str.Replace("{1}", GetPresentationDisplayName(pptPresType));
					MGDialogResult dlg_rt = Shell.SysMessage.DisplayUserMessage
						(msg_str, MGMessageBoxButtons.YesNo, MGMessageBoxIcon.Question);

					// Any answer other than Yes leaves the stored type in place.
					if (dlg_rt == MGDialogResult.Yes)
					{
						presentationType = pptPresType.ToUpper();
						return;
					}
				}
			}
			#endregion
		}

		/// <summary>
		/// Matches codes exactly and case-sensitively; any code other than ACROSSTHETABLE,
		/// MANAGEMENT or BOARD, including BOARDWHITE and empty, gets DESC_BOARDWHITE.
		/// </summary>
		private static string GetPresentationDisplayName( string presType )
		{
			if ( presType == PT_ACROSSTHETABLE )
				return DESC_ACROSSTHETABLE;
			else if ( presType == PT_MANAGEMENT )
				return DESC_MANAGEMENT;
			else if ( presType == PT_BOARD )
				return DESC_BOARD;

			return DESC_BOARDWHITE;
		}
		public string DisplayName
		{
			get
			{
				return GetPresentationDisplayName(presentationType);
			}
		}

		/// <summary>
		/// Returns the given style unchanged unless the type was changed after validation
		/// (presentationType differs from specPresentationType) and is now BOARD. In that case a
		/// BlackAndWhite style becomes MultiColor; for example, a stored BOARDWHITE chart merged
		/// into a BOARD presentation loses its black and white style.
		/// </summary>
		public FormatChartStyleEnum GetChartStyle(FormatChartStyleEnum currentChartStyle)
		{
			FormatChartStyleEnum rt = currentChartStyle;

			if ( presentationType != specPresentationType )
			{
				if ( presentationType == PT_BOARD && currentChartStyle == FormatChartStyleEnum.BlackAndWhite ) 
					rt = FormatChartStyleEnum.MultiColor;
			}

			return rt;
		}

		/// <summary>
		/// Picks the large reference for wide frames (aspect ratio above 1) and the small one
		/// otherwise, scaled by frame height. Example: height 8017 is half of 16034, so a wide
		/// frame gives 2540 * 0.5 = 1270.
		/// </summary>
		public double ReferenceBubbleSize
		{
			get
			{
				if ( aspectRatio > 1 )
				{
					return REFERENCE_BUBBLE_LARGE * ( chartSize.Height / MAX_CHART_HEIGHT);
				}
				else
				{
					return REFERENCE_BUBBLE_SMALL * ( chartSize.Height / MAX_CHART_HEIGHT);
				}
			}
		}
		/// <summary>
		/// Same rule as ReferenceBubbleSize but scaled by the given height instead of the stored
		/// frame height; the stored aspectRatio still selects large or small.
		/// </summary>
		public double CalculateReferenceBubbleSize(float chartPolicyHeight)
		{
			if ( aspectRatio > 1 )
			{
				return REFERENCE_BUBBLE_LARGE * ( chartPolicyHeight / MAX_CHART_HEIGHT);
			}
			else
			{
				return REFERENCE_BUBBLE_SMALL * ( chartPolicyHeight / MAX_CHART_HEIGHT);
			}
		}

		/// <summary>
		/// Writes the shared static WizDrawingUtilities.CHART_SCALE_FACTOR, capped at 3 and stepped
		/// down to 2 or 1.5. Examples: height 5000 gives 3.2, stored as 3; 7000 gives about 2.29,
		/// stored as 2; 10000 gives about 1.6, stored as 1.5; 12000 stores about 1.34 as is.
		/// Heights of zero or less leave the factor untouched.
		/// </summary>
		public void AdjustChartScaleFactor(float height)
		{
			// Scale factor from the ratio of the maximum height to the given height
			//
			if(height > 0)
			{
				float percent = MAX_CHART_HEIGHT / height;

				if ( percent > 3 )
					WizDrawingUtilities.CHART_SCALE_FACTOR = 3;
				else if ( percent > 2 )
					WizDrawingUtilities.CHART_SCALE_FACTOR = 2;
				else if ( percent > 1.5 )
					WizDrawingUtilities.CHART_SCALE_FACTOR = 1.5f;
				else
					WizDrawingUtilities.CHART_SCALE_FACTOR = percent;
			}
		}

		/// <summary>
		/// Either returns the shape's size unchanged or takes a height from
		/// GetDefaultContainerHeight and scales the width to keep the shape's ratio. Example: a 200
		/// x 100 shape with container height 400 gives 800 x 400. A zero height uses ratio 1.
		/// </summary>
		public SizeF CalculateChartSize(float width, float height)
		{
			float currentAspectRatio = 1;
			if(height > 0)
			{
				currentAspectRatio = (float)width / (float)height;
			}

			if ( Settings.Current.ChartSizeSameAsShape == true)
			{
				return new SizeF(width, height);
			}
			else
			{
				return new SizeF(currentAspectRatio * GetDefaultContainerHeight(height), GetDefaultContainerHeight(height));
			}
		}

		/// <summary>
		/// Fits the largest size with the given ratio inside maxSize, truncating the computed side
		/// to int. Example: maxSize 1000 x 500 with ratio 2.5 gives 500 * 2.5 = 1250 &gt; 1000, so
		/// 1000 x 400; ratio 1 gives 500 x 500. A ratio of exactly zero throws.
		/// </summary>
		public static Size CalculateChartSize(Size maxSize, float aspectRatio)
		{
			Size calculatedSize;

			if(aspectRatio == 0)
			{
				throw (new ArgumentOutOfRangeException("aspectRatio", Resources.Aspect_Ratio_must_be_greater_t));
			}
			else
			{
				calculatedSize = new Size(0, 0);


				// Render offscreen picture in full size
				//
				if ( maxSize.Height * aspectRatio > maxSize.Width )
				{
					calculatedSize.Width = maxSize.Width;
					calculatedSize.Height = (int)(maxSize.Width / aspectRatio);
				}
				else
				{
					calculatedSize.Width = (int)(maxSize.Height * aspectRatio);
					calculatedSize.Height = maxSize.Height;
				}
			}
			return calculatedSize;
		}

		/// <summary>
		/// Depends on InitPresentation having loaded maxHeight and isSizeCalculated from settings.
		/// When sizing is calculated, a height that is a large enough share of maxHeight snaps up
		/// to maxHeight; otherwise the original height is kept, then raised to minHeight if lower.
		/// </summary>
		private float GetDefaultContainerHeight(float originalHeight)
		{
			float height;
			if ( isSizeCalculated == false )
			{
				height = maxHeight;
				return height;
			}

			// if the original height percent of max height is > smallsquize
			// then the container takes the max height
			//
			if ( originalHeight / maxHeight > smallsquize)
			{
				height = maxHeight;
			}
			else
			{
				height = originalHeight;
			}

			if (height < minHeight)
			{
				height = minHeight;
			}

			return height;
		}

		/// <summary>
		/// Table lookup of a chart container's left, top or width for LETTER or A4 paper, keyed by
		/// object id and presentation type. BOARD and BOARDWHITE share one set of values and every
		/// other type uses the second set; matching is exact and case-sensitive. Any other paper
		/// size, object id or measurement id, height included, returns 0.
		/// </summary>
		private float GetDefaultContainerMeasurementsExceptForHeight(int vnObjectID, int vnInfoId)
		{
			switch ( paperSize )
			{
				case PS_LETTER:
				{
					switch ( vnObjectID )
					{
						case OBJ_ONEGRAPH:
						{
							switch ( presentationType )
							{
								case PT_BOARD:
								case PT_BOARDWHITE:
								{
									switch ( vnInfoId )
									{
										case INFO_LEFT:
											return 675f;
										case INFO_TOP:
											return 1890;
										case INFO_WIDTH:
											return 14625;
										default:
											return 0;
									}
								}
								default:
								{
									switch ( vnInfoId )
									{
										case INFO_LEFT:
											return 827.5f;
										case INFO_TOP:
											return 1960;
										case INFO_WIDTH:
											return 13887.5f;
										default:
											return 0;
									}
								}
							}
						}
						case OBJ_ONEGRAPHLEFT:
						{
							switch ( presentationType )
							{
								case PT_BOARD:
								case PT_BOARDWHITE:
								{
									switch ( vnInfoId )
									{
										case INFO_LEFT:
											return 675f;
										case INFO_TOP:
											return 1890;
										case INFO_WIDTH:
											return 6952.5f;
										default:
											return 0;
									}
								}
								default:
								{
									switch ( vnInfoId )
									{
										case INFO_LEFT:
											return 827.5f;
										case INFO_TOP:
											return 1960;
										case INFO_WIDTH:
											return 6584;
										default:
											return 0;
									}
								}
							}
						}
						case OBJ_ONEGRAPHRIGHT:
						{
							switch ( presentationType )
							{
								case PT_BOARD:
								case PT_BOARDWHITE:
								{
									switch ( vnInfoId )
									{
										case INFO_LEFT:
											return 8347.5f;
										case INFO_TOP:
											return 1890;
										case INFO_WIDTH:
											return 6952.5f;
										default:
											return 0;
									}
								}
								default:
								{
									switch ( vnInfoId )
									{
										case INFO_LEFT:
											return 8131.5f;
										case INFO_TOP:
											return 1960;
										case INFO_WIDTH:
											return 6584;
										default:
											return 0;
									}
								}
							}
						}
						default:
							return 0;
					}
				}
				case PS_A4:
				{
					switch ( vnObjectID )
					{
						case OBJ_ONEGRAPH:
						{
							switch ( presentationType )
							{
								case PT_BOARD:
								case PT_BOARDWHITE:
								{
									switch ( vnInfoId )
									{
										case INFO_LEFT:
											return 675f;
										case INFO_TOP:
											return 1890;
										case INFO_WIDTH:
											return 14625;
										default:
											return 0;
									}
								}
								default:
								{
									switch ( vnInfoId )
									{
										case INFO_LEFT:
											return 1325f;
										case INFO_TOP:
											return 2080;
										case INFO_WIDTH:
											return 15060;
										default:
											return 0;
									}
								}
							}
						}
						case OBJ_ONEGRAPHLEFT:
						{
							switch ( presentationType )
							{
								case PT_BOARD:
								case PT_BOARDWHITE:
								{
									switch ( vnInfoId )
									{
										case INFO_LEFT:
											return 675f;
										case INFO_TOP:
											return 1890;
										case INFO_WIDTH:
											return 6952.5f;
										default:
											return 0;
									}
								}
								default:
								{
									switch ( vnInfoId )
									{
										case INFO_LEFT:
											return 1325f;
										case INFO_TOP:
											return 2080;
										case INFO_WIDTH:
											return 7150;
										default:
											return 0;
									}
								}
							}
						}
						case OBJ_ONEGRAPHRIGHT:
						{
							switch ( presentationType )
							{
								case PT_BOARD:
								case PT_BOARDWHITE:
								{
									switch ( vnInfoId )
									{
										case INFO_LEFT:
											return 8347.5f;
										case INFO_TOP:
											return 1890;
										case INFO_WIDTH:
											return 6952.5f;
										default:
											return 0;
									}
								}
								default:
								{
									switch ( vnInfoId )
									{
										case INFO_LEFT:
											return 9235f;
										case INFO_TOP:
											return 2080;
										case INFO_WIDTH:
											return 7150;
										default:
											return 0;
									}
								}
							}
						}
						default:
							return 0;
					}
				}
			}
			return 0;
		}
		#endregion

		#region public

		public string Office
		{
			get
			{
				return office;
			}
			set
			{
				office = value;
			}
		}

		public string PresentationType
		{
			get
			{
				return presentationType;
			}
			set
			{
				presentationType = value;
			}
		}
	
		/// <summary>
		/// Read-only; it changes only through InitPresentation, where a blank value keeps the
		/// current paper size.
		/// </summary>
		public string PaperSize
		{
			get
			{
				return paperSize;
			}
		}

		/// <summary>
		/// Set by SetValidPresentationType to the validated type; GetChartStyle treats a difference
		/// from PresentationType as a type change made by a merge.
		/// </summary>
		public string SpecPresentationType
		{
			get
			{
				return specPresentationType;
			}
			set
			{
				specPresentationType = value;
			}
		}

		/// <summary>
		/// Null after deserialization until MergePresentation runs InitPresentation.
		/// </summary>
		public WizColor WizardBackgroundColor
		{
			get
			{
				return wizardBackgroundColor;
			}
		}
		/// <summary>
		/// Serialized with the presentation so that the font can be applied to templates applied
		/// later.
		/// </summary>
		public string OutputFontName
		{
			get
			{
				return outputFontName;
			}
			set
			{
				outputFontName = value;
			}
		}

		public string FarEastOutputFontName
		{
			get
			{
				return farEastOutputFontName;
			}
			set
			{
				farEastOutputFontName = value;
			}
		}

		public string Template
		{
			get
			{
				return js;
			}
			set
			{
				js = value;
			}
		}
		#endregion
	}
}
