/*
 * Command handlers for the CP class that change how series are drawn and how the selected chart
 * items are colored and patterned. The series commands cast chartPolicy to an optional interface
 * and do nothing when the cast fails. Otherwise they recalculate the chart and push an undo entry.
 * The styling commands pass the incoming UI value through ClearColor or SetPattern to get a color
 * or pattern, or null for automatic. SetStyleColor, SetStylePattern or SetStyleBorderColor then
 * write it into a shared selection style (selectedSegmentsStyle, selectedAreaSeriesStyle or
 * selectedBarStyle), which the policy applies to the selected items. On bubble charts, segment
 * commands are redirected to the series versions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing.Design;
using Wizard2004;

namespace Wizard2004
{
	/// <summary>
	/// class intended to contain Command Processor implementation
	/// giving the controll for the whole commands processing
	/// </summary>
	public partial class CP
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
		public void IncludeNetLineValues() 
		{
			// Policies that do not implement ISeriesAsNetLine ignore the command, and no undo
			// entry is pushed.
			ISeriesAsNetLine nlp = chartPolicy as ISeriesAsNetLine;
			if (nlp != null)
			{
				// The flag is flipped rather than set, so two calls restore the original state and
				// add two undo entries.
				nlp.IncludeNetLineValues = !nlp.IncludeNetLineValues;
				RecalculateAndPushIntoUndoStack(UndoOperationEnum.Format_Series);
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowAsNetLineOrBar(string commandName)	
		{
			ISeriesAsNetLine nlp = chartPolicy as ISeriesAsNetLine;	
			// Any command name other than SH_AS_BAR is treated as a request to show lines.
			bool showAsBar = commandName == SH_AS_BAR;
			
			if (nlp != null)
			{
				// One undo entry is pushed per selected series, so converting three series adds
				// three entries. With no selection, nothing is recorded.
				foreach (ISeries series in chartPolicy.SelectedSeries) 
				{
					if (showAsBar) 
					{
						nlp.ConvertToStackedBarSeries(series.RowIndex);
						RecalculateAndPushIntoUndoStack(UndoOperationEnum.Series_Show_As_Bar);
					} 
					else 
					{
						nlp.ConvertToNetLineSeries(series.RowIndex);
						RecalculateAndPushIntoUndoStack(UndoOperationEnum.Series_Show_As_Line);
					}
				}
			}
			else if (showAsBar) 
			{	
				// Without net-line support, only the bar request has a fallback. A line request
				// falls through and does nothing.
				ShowAs(false);
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PlotOn2YAxis()
		{
            ILinearY2Axis axis2y = chartPolicy as ILinearY2Axis;
            // Charts without a second Y axis ignore the command entirely.
            if (axis2y == null) return;

            foreach (ISeries series in chartPolicy.SelectedSeries)
            {
                // All selected series go to the same axis, chosen by the current checked state of
                // the SERIES_ON_Y2 window item.
                if (Shell.Window[SERIES_ON_Y2].Checked)
                {
                    axis2y.SetSeriesAxis(series.RowIndex, DimensionEnum.Y2);
                }
                else
                {
                    axis2y.SetSeriesAxis(series.RowIndex, DimensionEnum.Y);
                }
            }
            // This entry is pushed even when no series is selected, and its kind follows the same
            // checked state as the loop.
            RecalculateAndPushIntoUndoStack(Shell.Window[SERIES_ON_Y2].Checked?UndoOperationEnum.Series_2YAxis : UndoOperationEnum.Series_1YAxis );
        }

		#region CELLS STYLING COMMANDS

		/// <summary>
		/// Returns null for DONT_USE or MIXED, which callers turn into an automatic color. Null
		/// recalls the color stored in MRUColors under styleProperty. A WizColor is returned and
		/// also saved by name in MRUColors, with the window image updated. Any other value also
		/// gives null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private WizColor ClearColor(string styleProperty, object value)
		{
			WizColor newColor = null;
			if (DONT_USE.Equals(value) || MIXED.Equals(value))
				newColor = null;
			else if (value == null)
				newColor = Shell.Window.MRUColors.Get(styleProperty);
			else if (value is WizColor)
			{
				newColor = (WizColor) value;
				Shell.Window.MRUColors[styleProperty] = newColor.Name;
				Shell.Window.SetImageColor(styleProperty, newColor);
			}

            return newColor;
		}

		/// <summary>
		/// Works like ClearColor for patterns, but does not test MIXED. Any value that is not null,
		/// DONT_USE or a PatternStyle gives null, which becomes an automatic pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private PatternStyle SetPattern(string styleProperty, object value)
		{
			PatternStyle newPattern = null;
			if (DONT_USE.Equals(value))
			{
				newPattern = null;
			}
			else if (value == null)
			{
				newPattern = Shell.Window.MRUPatterns.Get(styleProperty);
			}
			else if (value is PatternStyle)
			{
				newPattern = (PatternStyle)value;
				Shell.Window.MRUPatterns[styleProperty] = newPattern.Name;
				Shell.Window.SetImagePattern(styleProperty, newPattern);
			}
			return newPattern;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetSegmentsBorderColor(string styleProperty, object value)
		{
			// Bubble charts style whole series, so the border color goes through the series path
			// instead of the segment path.
			if (chartPolicy is BubbleChartPolicy) 
			{
				SetSeriesBorderColor(styleProperty, value);
			    return;
			}

			// MIXED keeps the current border color and only marks the border as custom before it
			// is applied.
			if (MIXED.Equals(value))
			{
				((WizBorder) selectedSegmentsStyle.Border).IsCustom = true;
			}
			else
			{
				WizColor newColor = ClearColor(styleProperty, value);
				SetStyleBorderColor(selectedSegmentsStyle, newColor);
			}

            ((ICustomSegmentStyle) chartPolicy).ApplyStyleToSelectedSegments(CP.Controller.selectedSegmentsStyle, ApplyStyleOptions.UseBorderColor);
        }

        /// <summary>
        /// Applies border, border color and border style together, so the whole border of the area
        /// style reaches the selected series.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetAreaSeriesBorderColor(string styleProperty, object value)
		{
			WizColor newColor;

			if (MIXED.Equals(value))
			{
				selectedAreaSeriesStyle.Border.IsCustom = true;
			}
			else
			{
				newColor = ClearColor(styleProperty, value);
				SetStyleBorderColor(selectedAreaSeriesStyle, newColor);
			}
			((ICustomSeriesStyle) chartPolicy).ApplyStyleToSelectedSeries(
				CP.Controller.selectedAreaSeriesStyle, 
				ApplyStyleOptions.UseBorder | ApplyStyleOptions.UseBorderColor | ApplyStyleOptions.UseBorderStyle, false);
		}

		/// <summary>
		/// Sets the label font color on the policy and keeps a copy in the static
		/// SelectedLabelsColor. A null color is passed through to both. No recalculation or undo
		/// entry is made here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetLabelsColor(string styleProperty, object value)
		{
			WizColor color = ClearColor(styleProperty, value);
			chartPolicy.LabelManager.SetFontColor(color);
			Wizard2004.LabelManager.SelectedLabelsColor = color;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private void SetLegendColor(string styleProperty, object value)
		{
			WizColor newColor = ClearColor(styleProperty, value);
			
			((ILegend) chartPolicy).Legend.Color = newColor;
			// The chart is recalculated before the Legend_Font_Change entry is added to the undo
			// stack.
			chartPolicy.RecalculateChart();
			Session.UndoStack.Add(chartPolicy, UndoOperationEnum.Legend_Font_Change, null);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSegmentsColor(string styleProperty, object value)
		{
			if (chartPolicy is BubbleChartPolicy)	
			{
				SetSeriesColor(styleProperty, value);
			    return;
			}

			if (MIXED.Equals(value))
				selectedSegmentsStyle.IsColorCustom = true;
			else
			{
				WizColor newColor = ClearColor(styleProperty, value);
				SetStyleColor(selectedSegmentsStyle, newColor);
			}

            ((ICustomSegmentStyle)chartPolicy).ApplyStyleToSelectedSegments(selectedSegmentsStyle, ApplyStyleOptions.UseColor);
		}

		/// <summary>
		/// Also reached from SetSegmentsColor on bubble charts. It writes into
		/// selectedSegmentsStyle, the same object the segment commands use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetSeriesColor(string styleProperty, object value)
		{
			if (MIXED.Equals(value))
				selectedSegmentsStyle.Border.IsCustom = true;
			else
			{
				WizColor newColor = ClearColor(styleProperty, value);
				SetStyleColor(selectedSegmentsStyle, newColor);
			}
            ((ICustomSeriesStyle) chartPolicy).ApplyStyleToSelectedSeries(selectedSegmentsStyle, ApplyStyleOptions.UseColor, true);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSeriesBorderColor(string styleProperty, object value)
		{
			if(MIXED.Equals(value)) 
				selectedSegmentsStyle.Border.IsCustom = true;
			else
			{
				WizColor newColor = ClearColor(styleProperty, value);
				SetStyleBorderColor(selectedSegmentsStyle, newColor);
			}
            ((ICustomSeriesStyle)chartPolicy).ApplyStyleToSelectedSeries(selectedSegmentsStyle, ApplyStyleOptions.UseBorderColor, true);
        }

        /// <summary>
        /// Reached from SetSegmentsPattern on bubble charts. It writes into selectedSegmentsStyle
        /// and applies it per series.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSeriesPattern(string styleProperty, object value)
		{
			PatternStyle newPattern = this.SetPattern(styleProperty, value);
			SetStylePattern(selectedSegmentsStyle, newPattern);
			((ICustomSeriesStyle)chartPolicy).ApplyStyleToSelectedSeries(selectedSegmentsStyle, ApplyStyleOptions.UsePattern, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetAreaSeriesColor(string styleProperty, object value)
		{
			// MIXED keeps the current colors and only marks the area style's color as custom.
			if(MIXED.Equals(value)) 
				selectedAreaSeriesStyle.IsColorCustom = true;
			else
			{
				WizColor newColor = ClearColor(styleProperty, value);
				SetStyleColor(selectedAreaSeriesStyle, newColor);
			}
			((ICustomSeriesStyle) chartPolicy).ApplyStyleToSelectedSeries(Controller.selectedAreaSeriesStyle, ApplyStyleOptions.UseColor, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetBarsColor(string styleProperty, object value)
		{	
			if (MIXED.Equals(value))
				selectedBarStyle.IsColorCustom = true;
			else
			{
				WizColor newColor = ClearColor(styleProperty, value);
				SetStyleColor(selectedBarStyle, newColor);
			}

		    // The bar style is updated whatever the chart type. It is applied only when the policy
		    // is a BarChartPolicy.
		    BarChartPolicy policy = chartPolicy as BarChartPolicy;
		    if (policy != null)
		        policy.ApplyStyleToSelectedBars(selectedBarStyle, ApplyStyleOptions.UseColor);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetBarsPattern(string styleProperty, object value)
		{
			PatternStyle newPattern = SetPattern(styleProperty, value);
			SetStylePattern(selectedBarStyle, newPattern);
			BarChartPolicy policy = chartPolicy as BarChartPolicy;
			if (policy != null) 
				policy.ApplyStyleToSelectedBars(selectedBarStyle, ApplyStyleOptions.UsePattern);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSegmentsPattern(string styleProperty, object value)
		{
			if (chartPolicy is BubbleChartPolicy) 
			{
				SetSeriesPattern(styleProperty, value);
				return;
			}

			PatternStyle newPattern = SetPattern(styleProperty, value);
			SetStylePattern(selectedSegmentsStyle, newPattern);
			((ICustomSegmentStyle)chartPolicy).ApplyStyleToSelectedSegments(selectedSegmentsStyle, ApplyStyleOptions.UsePattern);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetAreaSeriesPattern(string styleProperty, object value)
		{
			PatternStyle newPattern = SetPattern(styleProperty, value);
			SetStylePattern(selectedAreaSeriesStyle, newPattern);
			((ICustomSeriesStyle)chartPolicy).ApplyStyleToSelectedSeries(selectedAreaSeriesStyle, ApplyStyleOptions.UsePattern, false);
		}

		/// <summary>
		/// Null, from DONT_USE, MIXED or an unknown value, switches the style to automatic color.
		/// Otherwise the color is set with the flag true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetStyleColor(AreaStyleMuliselect style, WizColor color)
		{
			if (color == null)
			{
                style.SetAutoColor();
				return;
			}
			else
			{
				style.SetColor(color, true);
			}

		}

		/// <summary>
		/// Same rule as SetStyleColor. A null pattern makes the style use its automatic pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetStylePattern(AreaStyleMuliselect style, PatternStyle pattern)
		{
			if (pattern == null)
			{
			    style.SetAutoPattern();
				return;
			}
			else
			{
				style.SetPattern(pattern, true);
			}
		}

		/// <summary>
		/// Null resets the border. Otherwise the border is marked custom before the color is
		/// assigned, so the color is used when the style is applied with UseBorderColor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetStyleBorderColor(AreaStyleMuliselect style, WizColor color)
		{
			if (color == null)
			{
				style.Border.Reset();
			}
			else
			{
				((WizBorder) style.Border).IsCustom = true;
				style.Border.Color = color;
			}
		}

		#endregion
	}
}
