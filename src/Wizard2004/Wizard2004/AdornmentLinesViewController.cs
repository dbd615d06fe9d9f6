namespace Wizard2004
{
    using System;

    #region Using directives.
    using System.Drawing;


    #endregion

    /// <summary>
    /// Controller for the AdornmentLines view.  Handles the user's interface interactions in the AdornmentLines view.
    /// </summary>
    public class AdornmentLinesViewController : ViewControllerBase<AdornmentLinesPresentation, IAdornmentLinesView>
    {
        public AdornmentLinesViewController(AdornmentLinesPresentation presentation, IAdornmentLinesView view)
            : base(presentation, view)
        {
            View.DefaultsRestored += Restore_Defaults_Clicked;
            View.ColorChanged += Color_ValueChanged;
            View.ColorIsAutoChanged += ColorIsAuto_CheckedChanged;
            View.DashStyleChanged += DashStyle_ValueChanged;
            View.DashStyleIsAutoChanged += DashStyleIsAuto_CheckedChanged;
            View.LineWidthChanged += LineWidth_ValueChanged;
            View.LineWidthIsAutoChanged += LineWidthIsAuto_CheckedChanged;
            View.ArrowWidthChanged += ArrowWidth_ValueChanged;
            View.ArrowWidthIsAutoChanged += ArrowWidthIsAuto_CheckedChanged;
            View.StartSelectedIndexChanged += StartSelectedIndex_ValueChanged;
            View.EndSelectedIndexChanged += EndSelectedIndex_ValueChanged;
            View.TitleChanged += Title_ValueChanged;
            View.IncludeTitleInLabelChanged += IncludeTitleInLabel_CheckedChanged;
            View.IncludeValueInLabelChanged += IncludeValueInLabel_CheckedChanged;
            View.IncludeNumberInLabelChanged += IncludeNumberInLabel_CheckedChanged;
            View.IncludePercentInLabelChanged += IncludePercentInLabel_CheckedChanged;
            View.UseBarsAsYearsChanged += UseBarsAsYears_CheckedChanged;
            View.ShowAsCAGRChanged += ShowAsCAGR_CheckedChanged;
            View.AverageValueChanged += AverageValue_ValueChanged;
            View.AxisDimensionChanged += AxisDimension_ValueChanged;
            View.ValueNumberFormatChanged += ValueNumberFormat_Changed;
            View.PercentNumberFormatChanged += PercentNumberFormat_Changed;
        }


        /// <summary>
        /// Updates the controller when the view changes.
        /// </summary>
        protected override void OnViewValueChanged()
        {
            // The loadingView guard keeps view population from recalculating the chart or adding
            // undo entries, so only user edits produce them.
            if (!loadingView)
            {
                // Recalculation runs before the undo entry is added, so the recorded state
                // includes the recalculated chart.
                targetPresentation.ChartPolicy.RecalculateChart();
                // Every user-driven change adds its own Format_Chart entry, so each edit can be
                // undone separately.
                Session.UndoStack.Add(targetPresentation.ChartPolicy, UndoOperationEnum.Format_Chart, null);
            }
        }

        /// <summary>
        /// Updates the presentation when the defaults are restored.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event information.</param>
        private void Restore_Defaults_Clicked(object sender, EventArgs e)
        {
            // Every handler checks targetPresentation for null because view events can fire before
            // a presentation is attached; in that case the change is dropped.
            if (targetPresentation != null)
            {
                // Restoring defaults is handed to the presentation; any recalculation and undo
                // happen through OnViewValueChanged.
                targetPresentation.OnDefaultsRestored();
            }
        }

        /// <summary>
        /// Updates the presentation when the line color changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event information.</param>
        private void Color_ValueChanged(object sender, EventArgs e)
        {
            if (targetPresentation != null)
            {
                // Each handler reads the current value back from the View rather than from sender
                // or the event arguments, so the view is the single source of the value.
                targetPresentation.OnColorChanged(View.Color);
            }
        }
        /// <summary>
        /// Updates the presentation when the automatic line color option changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event information.</param>
        private void ColorIsAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (targetPresentation != null)
            {
                // The automatic option is passed on separately from the explicit colour, so both
                // are kept by the presentation.
                targetPresentation.OnColorIsAutoChanged(View.ColorIsAuto);
            }
        }
        /// <summary>
        /// Updates the presentation when the dash style changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event information.</param>
        private void DashStyle_ValueChanged(object sender, EventArgs e)
        {
            if (targetPresentation != null)
            {
                targetPresentation.OnDashStyleChanged(View.DashStyle);
            }
        }
        /// <summary>
        /// Updates the presentation when the automatic dash style option changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event information.</param>
        private void DashStyleIsAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (targetPresentation != null)
            {
                targetPresentation.OnDashStyleIsAutoChanged(View.DashStyleIsAuto);
            }
        }
        /// <summary>
        /// Updates the presentation when the line width changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event information.</param>
        private void LineWidth_ValueChanged(object sender, EventArgs e)
        {
            if (targetPresentation != null)
            {
                targetPresentation.OnLineWidthChanged(View.LineWidth);
            }
        }
        /// <summary>
        /// Updates the presentation when the automatic line width option changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event information.</param>
        private void LineWidthIsAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (targetPresentation != null)
            {
                targetPresentation.OnLineWidthIsAutoChanged(View.LineWidthIsAuto);
            }
        }
        /// <summary>
        /// Updates the presentation when the arrow width changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event information.</param>
        private void ArrowWidth_ValueChanged(object sender, EventArgs e)
        {
            if (targetPresentation != null)
            {
                targetPresentation.OnArrowWidthChanged(View.ArrowWidth);
            }
        }
        /// <summary>
        /// Updates the presentation when the automatic arrow width option changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event information.</param>
        private void ArrowWidthIsAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (targetPresentation != null)
            {
                targetPresentation.OnArrowWidthIsAutoChanged(View.ArrowWidthIsAuto);
            }
        }

        /// <summary>
        /// Updates the presentation when the start selected index changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event information.</param>
        private void StartSelectedIndex_ValueChanged(object sender, EventArgs e)
        {
            if (targetPresentation != null)
            {
                // The start and end indexes are forwarded one at a time; this handler does not
                // check the start against the end.
                targetPresentation.OnStartSelectedIndexChanged(View.StartSelectedIndex);
            }
        }

        /// <summary>
        /// Updates the presentation when the end selected index changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event information.</param>
        private void EndSelectedIndex_ValueChanged(object sender, EventArgs e)
        {
            if (targetPresentation != null)
            {
                targetPresentation.OnEndSelectedIndexChanged(View.EndSelectedIndex);
            }
        }

        /// <summary>
        /// Updates the presentation when the label text changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event information.</param>
        private void Title_ValueChanged(object sender, EventArgs e)
        {
            if (targetPresentation != null)
            {
                targetPresentation.OnTitleChanged(View.Title);
            }
        }

        /// <summary>
        /// Updates the presentation when the Include Title choice changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event information.</param>
        private void IncludeTitleInLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (targetPresentation != null)
            {
                targetPresentation.OnIncludeTitleInLabelChanged(View.IncludeTitleInLabel);
            }
        }

        /// <summary>
        /// Updates the presentation when the Include Value choice changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event information.</param>
        private void IncludeValueInLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (targetPresentation != null)
            {
                targetPresentation.OnIncludeValueInLabelChanged(View.IncludeValueInLabel);
            }
        }

        /// <summary>
        /// Updates the presentation when the Include Number choice changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event information.</param>
        private void IncludeNumberInLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (targetPresentation != null)
            {
                targetPresentation.OnIncludeNumberInLabelChanged(View.IncludeNumberInLabel);
            }
        }

        /// <summary>
        /// Updates the presentation when the Include Percent choice changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event information.</param>
        private void IncludePercentInLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (targetPresentation != null)
            {
                targetPresentation.OnIncludePercentInLabelChanged(View.IncludePercentInLabel);
            }
        }

        /// <summary>
        /// Updates the Presentation when the UseBarsAsYears option changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event information.</param>
        private void UseBarsAsYears_CheckedChanged(object sender, EventArgs e)
        {
            if (targetPresentation != null)
            {
                targetPresentation.OnUseBarsAsYearsChanged(View.UseBarsAsYears);
            }
        }

        /// <summary>
        /// Updates the Presentation when the Show As CAGR option changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event information.</param>
        private void ShowAsCAGR_CheckedChanged(object sender, EventArgs e)
        {
            if (targetPresentation != null)
            {
                targetPresentation.OnShowAsCAGRChanged(View.ShowAsCAGR);
            }
        }

        /// <summary>
        /// Updates the presentation when the average value of the adornment line changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event information.</param>
        private void AverageValue_ValueChanged(object sender, EventArgs e)
        {
            if (targetPresentation != null)
            {
                // The calculated flag and the value are passed together so the presentation can
                // tell whether the typed value applies.
                targetPresentation.OnAverageValueChanged(View.AverageValueIsCalculated, View.AverageValue);
            }
        }

        /// <summary>
        /// Updates the presentation when the axis to which the line is associated changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event information.</param>
        private void AxisDimension_ValueChanged(object sender, EventArgs e)
        {
            if (targetPresentation != null)
            {
                targetPresentation.OnAxisDimensionChanged(View.AxisDimension);
            }
        }

        /// <summary>
        /// Updates the presentation when the value number format changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event information.</param>
        private void ValueNumberFormat_Changed(object sender, EventArgs e)
        {
            if (targetPresentation != null)
            {
                // The value and percent formats go through separate calls, so changing one does
                // not touch the other.
                targetPresentation.OnValueNumberFormatChanged(View.ValueNumberFormat);
            }
        }

        /// <summary>
        /// Updates the presentation when the percent number format changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event information.</param>
        private void PercentNumberFormat_Changed(object sender, EventArgs e)
        {
            if (targetPresentation != null)
            {
                targetPresentation.OnPercentNumberFormatChanged(View.PercentNumberFormat);
            }
        }
    }
}
