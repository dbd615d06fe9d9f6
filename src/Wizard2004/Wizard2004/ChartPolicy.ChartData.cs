using System;
using System.Drawing;
using System.Collections;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;


namespace Wizard2004
{
	public abstract partial class ChartPolicy : IFitTestParameters, IChartPolicyBase, IChartPolicy, IDisposable, IChartLayout, System.Runtime.Serialization.ISerializable, ICloneable
	{
        public string DefaultAsianFontName
        {
            get
            {
                // Only the first entry of a "localized;ansi" pair is handed out.
                String twoSided = null ;
                if( !( String.IsNullOrEmpty(defaultAsianFontName) ) )
                {
                    twoSided = defaultAsianFontName.Split( ';' )[0] ;
                }
                else
                {
                    // With no font stored, the name comes from the settings in force.
                    twoSided = Settings.Current.FarEastOutputFontName.Split( ';' )[0] ; 
                }
                return twoSided;
            }
            set
            {
                if( ( value != null ) && ( value != "" ) && ( value != DefaultAsianFontName ) )
                {
                    // A value that is not already a two-part "localized;ansi" pair is rebuilt into
                    // one. The pair collapses to one name when both forms match or the localized
                    // name is empty.
                    if( value.Split( ';' ).Length != 2)
                    {
                        String localized = Localization.GetLocalizedFontName(value) ;
                        String ansi = Localization.GetAnsiFontName(value) ;
                        if( localized == ansi )
                        {
                            defaultAsianFontName = ansi ;
                        }
                        else
                        {
                            this.defaultAsianFontName = String.IsNullOrEmpty(localized) ? ansi : String.Format( "{0};{1}", localized, ansi );
                        }
                    }
                    else
                    {
                        defaultAsianFontName = value ;
                    }
                    // Labels are refreshed and given the new family only when the value actually
                    // changed.
                    if( this.LabelManager != null )
                    {
                        this.LabelManager.RefreshAllLabelsCollection() ;
                        this.LabelManager.SetDefaultAsianFontFamily( DefaultAsianFontName ) ;
                    }
                }
                // An empty value clears the field and makes the getter fall back to Settings.
                if( String.IsNullOrEmpty( value ) )
                    defaultAsianFontName = value ;
            }
        }

		public void SelectAllVisibleLabels()
		{
			// The deselect comes first so that hidden labels left selected from earlier do not
			// stay selected.
			DeselectAll();

			foreach( IWizLabel la in Wizard2004.LabelManager.Labels )
			{
				if( la.Visible == true )
					la.Selected = true;
			}

            // Listeners are told once, after the whole selection is built.
            Session.RaiseLabelSelectionChanged(this);
        }

		protected virtual ChartData CreateDataArrayFromExistingChart()
		{
			return new ChartData();
		}

		public void SetChartData()
		{
			chartDataArray = CreateDataArrayFromExistingChart();
		}

		public void SetChartData( object[,] data )
		{
			if( data == null )
			{
				// A null array is passed through with zero extents.
				SetChartData( data, 0, 0 );
			}
			else
			{
				SetChartData( data, data.GetLength( 0 ), data.GetLength( 1 ) );
			}
		}

		public void SetChartData( object[,] data, int maxRow, int maxColumn )
		{
			chartDataArray = new ChartData( data, maxRow, maxColumn );
		}

		protected static string GetStringFromData( object o, object format )
		{
			string result;

			try
			{
				if( o == null )
				{
					result = "";
				}
				else if( o is string )
				{
					result = (string) o;
				}
				else if( o is DateTime )
				{
					string formatStr;
					string formatPattern;
					CultureInfo culture;
					int mPos; 
					int dPos;
					formatStr = format as string;
					// Without a string number format the date falls back to DateTime.ToString()
					// under the current thread culture.
					if(formatStr==null) 
					{
						result = o.ToString();
					}
					else
					{
						mPos = formatStr.IndexOf( "M" );
						dPos = formatStr.IndexOf( "d" );
						bool needsBuild=formatStr.StartsWith("@");
						// A format that starts or ends with a backslash is treated as wrapped
						// text: the part before "M" and after "d" is cut away further down.
						bool needsCulture=!formatStr.StartsWith("\\") && !formatStr.EndsWith("\\");
						if(!needsBuild && formatStr.StartsWith("(Asian"))
						{
							// For "(Asian" formats the culture id is read as hex from after the
							// marker (index 6) up to the first "d". This assumes a "d" exists past
							// the marker; otherwise Substring throws and the catch returns "".
							culture=new CultureInfo(Convert.ToInt32("0x"+
								formatStr.Substring(6,dPos-6),16));
						}
						else
						{
							// When the format names no culture, the session's original culture is
							// preferred, and the thread culture is used only if that is null.
							culture=Session.OriginalCulture;
							if(culture==null)
								culture=Thread.CurrentThread.CurrentCulture;
						}
						// A leading "@" ignores the stored pattern and uses the culture's long
						// date pattern instead.
						if(needsBuild)
							formatPattern=culture.DateTimeFormat.LongDatePattern;
						else if(needsCulture)
							formatPattern=formatStr;
						else
						{
							formatPattern=formatStr;
							// The cut is done in order: keep the text before the first "M", then
							// keep only what follows the first "d". The "d" index was measured on
							// the full string, so the second cut depends on the first leaving
							// enough characters.
							if(mPos>=0)
								formatPattern=formatPattern.Substring(0,mPos);
							if(dPos>=0)
								formatPattern=formatPattern.Substring(dPos+1);
						}
						// These marker swaps run on every path, including the long date pattern
						// from the culture.
						formatPattern=formatPattern.Replace("#OLD1#","#NEW1#");
						formatPattern=formatPattern.Replace("#OLD2#","#NEW2#");
						Shell.Logger.LogVerbose("Dates", "Fix EA date "+formatStr+" to "+formatPattern+" gives "+((DateTime)o).ToString(formatPattern,culture));
						result = ((DateTime)o).ToString( formatPattern, culture );
					}
				}
				else
				{
					result = System.Convert.ToString( o );
				}
			}
			catch( Exception e )
			{
				Shell.Logger.LogError( "Unable to extract string from data", e );
				result = "";
			}
			
			return result;
		}

		/// <summary>
		///	Property to get and set the chart data.
		/// </summary>

		public ChartData ChartDataArray
		{
			get{return chartDataArray;}
			set{chartDataArray = value;}
		}

		
		public static void GetMaxRowColumnIndex( ICollection iCellData, 
												 out long lastRow, 
												 out long lastCol )
		{
			//	Look for the extents of the data.

			lastRow = int.MinValue;
			lastCol = int.MinValue;
            IEnumerator enumer = null;

            try
            {
                enumer = iCellData.GetEnumerator();

			    while( enumer.MoveNext() )
			    {
				    ICellData icd = (ICellData) enumer.Current;

				    if( icd.RowIndex > lastRow )
					    lastRow = icd.RowIndex;
				    if( icd.ColumnIndex > lastCol )
					    lastCol = icd.ColumnIndex;
			    }
            }
            finally
            {
                // Non-generic IEnumerator is not IDisposable itself, so the enumerator is disposed
                // only when its concrete type supports it.
                if (enumer is IDisposable)
                    ((IDisposable) enumer).Dispose();
            }

			//	If there's no data, then set the last values to zero.

			if( lastRow < 0 )
				lastRow = 0;
			if( lastCol < 0 )
				lastCol = 0;
		}
		
		public static void GetMaxRowColumnIndex( ICollection iCellData1,
												 ICollection iCellData2,
												 out long lastRow,
												 out long lastCol )
		{
			lastRow = int.MinValue;
			lastCol = int.MinValue;
			long lr;			// last row
			long lc;			// last column

			// The single-collection overload never returns int.MinValue because it clamps to 0, so
			// the MinValue checks here only guard the seed. Example: extents (3,5) and (7,2)
			// combine to (7,5), and two empty sets combine to (0,0).
			GetMaxRowColumnIndex( iCellData1, out lr, out lc );

			if( lr != int.MinValue && lr > lastRow )
				lastRow = lr;
			if( lc != int.MinValue && lc > lastCol )
				lastCol = lc;

			GetMaxRowColumnIndex( iCellData2, out lr, out lc );

			if( lr != int.MinValue && lr > lastRow )
				lastRow = lr;
			if( lc != int.MinValue && lc > lastCol )
				lastCol = lc;
		}

		public static void GetMaxRowColumnIndex( ICollection iCellData1,
												 ICollection iCellData2, 
												 ICollection iCellData3,
												 out long lastRow,
												 out long lastCol )
		{
			long lr;			// last row
			long lc;			// last column

			lastRow = int.MinValue;
			lastCol = int.MinValue;
			GetMaxRowColumnIndex( iCellData1, out lr, out lc );

			if( lr != int.MinValue && lr > lastRow )
				lastRow = lr;
			if( lc != int.MinValue && lc > lastCol )
				lastCol = lc;

			GetMaxRowColumnIndex( iCellData2, out lr, out lc );

			if( lr != int.MinValue && lr > lastRow )
				lastRow = lr;
			if( lc != int.MinValue && lc > lastCol )
				lastCol = lc;

			GetMaxRowColumnIndex( iCellData3, out lr, out lc );

			if( lr != int.MinValue && lr > lastRow )
				lastRow = lr;
			if( lc != int.MinValue && lc > lastCol )
				lastCol = lc;
		}

        public virtual void UpdateSeriesLabelsText()
        {
        }

        public void SetLabelDisplay()
        {
            this.UpdateLabelDisplay(true);
        }

        protected virtual void SetDefaultLabelDisplay()
		{
		}

		public virtual void SetChartStyle( FormatChartStyleEnum style )
		{
			this.ChartStyle = style;
		}

		/// <summary>
		///	Property to get and set the name of the palette this chart format uses.
		/// </summary>

		public string PaletteName
		{
            get { return paletteName; }
            set { paletteName = value; }
		}

		/// <summary>
		///	Name for this kind of chart.  A short title.
		/// </summary>

		public string Name
		{
			get{return WizardResourceManager.ChartName(this.ChartType);}
		}

		/// <summary>
		///	Description for this kind of chart.  One two three sentances describing 
		///	the chart format.
		/// </summary>

		public string Description
		{
			get{return WizardResourceManager.ChartDescription(this.ChartType);}
		}

		public bool InPreview
		{
            get { return inPreview; }
            set { inPreview = value; }
		}

        /// <summary>
        /// This policy will suspend executing any minor events.  Useful for long term updates.
        /// </summary>

        public bool SuspendEvents
        {
            get { return suspendEvents; }
            set { suspendEvents = value; }
        }

        /// <summary>
        /// Refreshes the chart labels by fittesting them, and setting the 
        /// MaximumFontPoint property.
        /// </summary>
        
        public void RefreshChartLabels()
        {
            labelManager.RefreshAllLabelsCollection();
            this.MaximumFontPoint = labelManager.FitTestLabels();
        }
        

		/// <summary>
		///	Converts the display options to conform to one of two scenarios.
		///
		///	There are three basic methods to display labels and data values for a chart.
		///
		///	1.  Display the labels and/or data labels outside, adjacent to their
		///		associated element (point, bar, pie slice, etc.)
		///	2.	Display the labels and/or data labels inside, in the center of
		///		their associated element (point, bar, pie slice, etc.)
		///	3.  Display the labels and/or data labels as a legend.
        /// </summary>

		public virtual void SetLabelDisplay( short converterDisplayConst )
		{
			// Values that match no case leave labelDisplayFormat unchanged, and the previous mode
			// is converted again.
			switch( (LabelDisplayFormatEnum) converterDisplayConst )
			{
                case LabelDisplayFormatEnum.ShowAll:
                    labelDisplayFormat = LabelDisplayFormatEnum.ShowAll;
					break;

                case LabelDisplayFormatEnum.HideAll:
                    labelDisplayFormat = LabelDisplayFormatEnum.HideAll;
					break;

                case LabelDisplayFormatEnum.ShowFirstBarOnly:
                    labelDisplayFormat = LabelDisplayFormatEnum.ShowFirstBarOnly;
					break;

                case LabelDisplayFormatEnum.ShowLastBarOnly:
                    labelDisplayFormat = LabelDisplayFormatEnum.ShowLastBarOnly;
					break;

                case LabelDisplayFormatEnum.ShowLabelsOutside:
                    labelDisplayFormat = LabelDisplayFormatEnum.ShowLabelsOutside;
					break;

                case LabelDisplayFormatEnum.ShowLabelsOutsideAndLegends:
                    labelDisplayFormat = LabelDisplayFormatEnum.ShowLabelsOutsideAndLegends;
					break;

                case LabelDisplayFormatEnum.ShowAsLegends:
                    labelDisplayFormat = LabelDisplayFormatEnum.ShowAsLegends;
					break;

                case LabelDisplayFormatEnum.ShowLabelsAndLegends:
                    labelDisplayFormat = LabelDisplayFormatEnum.ShowLabelsAndLegends;
					break;
			}

			ConvertLabelDisplay( labelDisplayFormat );
		}

        /// <summary>
        /// Checks to see that the data in the spreadsheet is valid for this chart policy.
        /// </summary>
        /// <returns></returns>
        public virtual bool ValidateSpreadSheetData(out String message)
        {
            message = "";
            return true;
        }

        public virtual bool ValidateChartConversion(out String message)
        {
            return ValidateSpreadSheetData(out message);
        }

        public virtual SpreadSheetValidator GetDataValidator()
        {
            return new SpreadSheetValidator();
        }


		/// <summary>
		///	background transparency, zero is a fully opaque, value 1 is completely transparent.
		/// </summary>

		public double BackgroundTransparency
		{
			get { return backgroundTransparency; }
			set { backgroundTransparency = value; }
		}


		/// <summary>
		///	Renders an image of the policy, useful for showing thumbnails of the policy.
		/// </summary>

		/// <param name="g">Graphics context to draw into.</param>
		/// <param name="thumbnail">If set to true, then the default image and default font size is used.</param>
		public virtual void Draw(Graphics g, bool thumbnail )
		{
			// The wizard background is filled only when the transparency is exactly 0. Any other
			// value leaves the chart area unpainted here.
			if( backgroundTransparency == 0 )
			{
				using (Brush brush = new SolidBrush( Session.Presentation.WizardBackgroundColor.Color ))
				{
					WizDrawingUtilities.FillRectangle( g, brush, chartLayout.ChartRect );
				}
            }

            Brush brushBackground = null;
            // The group background is painted after, and on top of, the chart-area fill.
            if (UseBackgroundColor  && ChartBackgroundColor != null)
			{
                brushBackground = new SolidBrush(ChartBackgroundColor.Color);
                try
                {
                    WizDrawingUtilities.FillRectangle(g, brushBackground, chartLayout.ChartBorder);
                }
                finally
                {
                    if (brushBackground != null)
                        brushBackground.Dispose();
                }
            }
		}

        public void UpdateChartPolicy()
        {
            UpdateChartPolicy(true);
        }

		public void UpdateChartPolicy( bool readFromSpreadsheet )
		{
            // This re-entrancy guard stops an update that is triggered during an update from
            // recursing.
            if (inUpdateChartFunction)
                return;

            // The update step, either reading from the sheet or using the array already held, must
            // finish before RecalculateChart lays out positions.
            Session.CountFunctionUsage();
            inUpdateChartFunction = true;
			try
			{
				//	Get updated data and update the objects in this chart
				//	to reflect the newest settings.
                if (readFromSpreadsheet)
                {
                    DebugControl.performanceMonitor.StartWatch("Update Chart Objects From Spreadsheet");
                    this.UpdateChartObjectsFromSpreadSheet();
                    DebugControl.performanceMonitor.StopWatchAndLog("Update chart objects");
                }
                else
                {
                    DebugControl.performanceMonitor.StartWatch("Update chart from data array");
                    this.UpdateChartObjects();
                    DebugControl.performanceMonitor.StopWatchAndLog("Call to update chart objects");
                }
				
				//	Now get the chart layout and calculate positions for all of the chart elements.
				DebugControl.performanceMonitor.StartWatch("Recalculate chart");
				this.RecalculateChart();
				DebugControl.performanceMonitor.StopWatchAndLog("RecalculateChart");
			}
            catch (Exception e)
            {
                // Errors are shown to the user instead of being rethrown, and the guard is cleared
                // on both paths. Code after the try is not protected by a finally, so an exception
                // thrown from the message display would leave the guard set.
                inUpdateChartFunction = false;
                Shell.SysMessage.DisplayErrorMessage(e, null);
            }
            inUpdateChartFunction = false;
		}

		
		/// <summary>
		///	Updates the SpreadSheet to display the correct data after a chart
		///	style change.
		/// </summary>

		public void UpdateSpreadSheet()
		{
			if( Session.SpreadSheet != null )
			{
				ChartData cd;

				// The data is copied before ClearAll because clearing the sheet may change the
				// live array. The copy is then cloned again so the policy and the sheet update do
				// not share the saved instance.
				cd = (ChartData) this.chartDataArray.Clone();

				Session.SpreadSheet.ClearAll(false);
				this.chartDataArray = (ChartData) cd.Clone();
				Session.SpreadSheet.UpdateSpreadSheetFromArray(this.chartDataArray);
			}
		}
    }
}
