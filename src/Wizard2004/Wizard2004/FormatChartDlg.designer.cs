namespace Wizard2004
{
    using System;
    using System.Windows.Forms;

    public partial class FormatChartDlg : Form
    {
        public IChartPolicy Chart
        {
            get
            {
                return (IChartPolicy)((ICloneable)this.activeChart).Clone();
            }
        }

        private void ddlFonts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.loadingFonts)
            {
                return;
            }

            if(this.lshFonts.SelectedIndex != -1)
            {
                string fontname = lshFonts.Items[lshFonts.SelectedIndex].ToString();

                this.textBoxFontName.Text = fontname;

                int pos = fontname.IndexOf('?');

                if(pos == -1 && (IsFontAvailable(fontname) || fontname.StartsWith("@") ))
                {
                    this.textBoxTest.Font = Localization.GetControlFont(fontname);
                    this.textBoxTest.Visible = true;
                    this.lblFontTest.Visible = true;
                }
                else 
                {
                    string fontFamily = lshFontChoices.SelectedIndex != -1 ? lshFontChoices.Items[lshFontChoices.SelectedIndex].ToString() : "?";
                    pos = fontFamily.IndexOf('?');

                    if(pos == -1 && (IsFontAvailable(fontFamily) || fontFamily.StartsWith("@")) )
                    {
                        this.textBoxTest.Font = Localization.GetControlFont(fontFamily);
                        this.textBoxTest.Visible = true;
                        this.lblFontTest.Visible = true;
                    }
                    else
                    {
                        this.textBoxTest.Visible = false;
                        this.lblFontTest.Visible = false;
                    }
                }   
            }
        }

        private void lshFonts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.loadingFonts)
            {
                return;
            }

            int i = lshFontChoices.FindStringExact(textBoxFontSearch.Text);
            if (i != -1)
            {
                lshFontChoices.SelectedIndex = i;
            }
            else
            {
                this.lshFontChoices.TopIndex = this.lshFontChoices.FindString(textBoxFontSearch.Text);
                lshFontChoices.SelectedIndex = -1;
            }
        }

        private void lshFontChoices_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.loadingFonts)
            {
                return;
            }

            if(this.lshFontChoices.SelectedIndex != -1)
            {
                string fontname = lshFontChoices.Items[lshFontChoices.SelectedIndex].ToString();

                this.textBoxFontSearch.Text = fontname;

                int pos = fontname.IndexOf('?');

                if(pos == -1 && (IsFontAvailable(fontname) || fontname.StartsWith("@")))
                {
                    this.textBoxTest.Font = Localization.GetControlFont(fontname);
                    this.textBoxTest.Visible = true;
                    this.lblFontTest.Visible = true;
                }
                else 
                {
                    string fontFamily = lshFonts.SelectedIndex != -1 ? lshFonts.Items[lshFonts.SelectedIndex].ToString() : "?";
                    pos = fontFamily.IndexOf('?');

                    if(pos == -1 && (IsFontAvailable(fontFamily) || fontFamily.StartsWith("@")) )
                    {
                        this.textBoxTest.Font = Localization.GetControlFont(fontFamily);
                        this.textBoxTest.Visible = true;
                        this.lblFontTest.Visible = true;
                    }
                    else
                    {
                        this.textBoxTest.Visible = false;
                        this.lblFontTest.Visible = false;
                    }
                }
            }
        }

        private string GetSelectedFontFamily()
        {
            int index = lshFonts.SelectedIndex;

            string family;
            if(index == -1)
            {
                return null;
            }
            
            family = lshFonts.Items[index].ToString();

            int pos = family.IndexOf('?');

            string fontFamily;
            if(pos == -1 && IsFontAvailable(family)) 
            {
                fontFamily = Localization.GetAnsiFontName(family);
            }
            else
            {
                fontFamily = this.defaultFontName;
            }
            return fontFamily;
        }

        public string getSelectedAsianFontFamily()
        {
            int index = lshFontChoices.SelectedIndex;

            string family;
            if(index == -1)
            {
                return null;
            }

            family = lshFontChoices.Items[index].ToString();

            int pos = family.IndexOf('?');

            string fontFamily;
            if(pos == -1 && IsFontAvailable(family)) 
            {
                fontFamily = Localization.GetAnsiFontName(family);
            }
            else
            {
                fontFamily = this.defaultAsianFontName;
            }
            return fontFamily;
        }

        private void plotOKBtn_Click(object sender, EventArgs e)
        {
            IRegressionLines lines;

            if (this.activeChart is IGrandTotal)
            {
                var grandTotal = this.vBarTotals.GrandTotal;
            }

            if (this.activeChart is IBarTotals)
            {
                IBarTotals bar = this.activeChart as IBarTotals;
                bar = this.vBarTotals.BarTotals;
                ToolBarManager.SetToolEnabled(IntToolNames.VerBarTotalsCheck, true);
                ToolBarManager.SetToolChecked(IntToolNames.VerBarTotalsCheck, bar.IncludeBarTotals);
            }

            // Add new custom number format units and currencies
            NumberFormat.AddNewUnitsAndCurrencies(this.validator, this.formatHandler);

            if ((lines = this.activeChart as IRegressionLines) != null)
            {
                lines.IncludeSlope = this.chkIncludeSlope.Checked;
                lines.IncludeR2 = this.chkIncludeEquation.Checked;
                lines.IncludeIntercept = this.chkIncludeIntercept.Checked;
                lines.IncludeObjectCount = this.chkIncludeObjectCount.Checked;
                lines.RegressionNumberFormat = this.numberFormatCtrl.NumberFormat;
            }

            string setDefaultFont = GetSelectedFontFamily();

            //  If user selected a new font
            if (setDefaultFont != null && !setDefaultFont.Equals(this.defaultFontName))
            {
                this.activeChart.DefaultFontName = setDefaultFont;
            }

            string setAsianDefaultFont = getSelectedAsianFontFamily();

            //  If user selected a new font
            if (setAsianDefaultFont != null && !setAsianDefaultFont.Equals(this.defaultAsianFontName))
            {
                this.activeChart.DefaultAsianFontName = setAsianDefaultFont;
            }              

            if (this.activeChart is IGrowthLines)
            {
                IGrowthLines growthChart = this.activeChart as IGrowthLines;
                growthChart.RemoveGrowthLines(true, false);
            
                foreach (ListViewItem item in lstGrowthLines.Items)
                {
                    growthChart.GrowthLines.Add(item.Tag);
                }
            }
            
            this.activeChart.RecalculateChart();
        }

        public void SetDefaultTab(FormatChartTabs tab)
        {
            try
            {
                switch (tab)
                {
                    case FormatChartTabs.Axis:
                        this.ribbonTabControl.SelectedTab = axisTab;
                        break;
                    case FormatChartTabs.Bar:
                        this.ribbonTabControl.SelectedTab = tabPlotBar;
                        break;
                    case FormatChartTabs.BarComparison:
                        this.ribbonTabControl.SelectedTab = barComparisonTab;
                        break;
                    case FormatChartTabs.Calculation:
                        this.ribbonTabControl.SelectedTab = calcTab;
                        break;
                    case FormatChartTabs.GanttChart:
                        this.ribbonTabControl.SelectedTab = ganttChartTab;
                        break;
                    case FormatChartTabs.GanttDateLines:
                        this.ribbonTabControl.SelectedTab = ganttDateLinesTab;
                        break;
                    case FormatChartTabs.GanttHorizTimeLine:
                        this.ribbonTabControl.SelectedTab = horizTimeLineTab;
                        break;
                    case FormatChartTabs.GanttPeriodHeaderFooter:
                        this.ribbonTabControl.SelectedTab = periodHeaderTab;
                        break;
                    case FormatChartTabs.GanttVertTimeLine:
                        this.ribbonTabControl.SelectedTab = vertTimeLineTab;
                        break;
                    case FormatChartTabs.Gridlines:
                        this.ribbonTabControl.SelectedTab = gridlinesTab;
                        break;
                    case FormatChartTabs.GrowthLine:
                        this.ribbonTabControl.SelectedTab = growthLinesTab;
                        break;
                    case FormatChartTabs.Legend:
                        this.ribbonTabControl.SelectedTab = legendTab;
                        break;
                    default:
                        this.ribbonTabControl.SelectedIndex = 0;
                        break;
                }
            }
            catch (Exception)
            {
                this.ribbonTabControl.SelectedIndex = 0;
            }
        }

        private void FormatChartDlg_Load(object sender, EventArgs e)
        {
            this.LoadChartSettings();

            if (this.Chart is IGrowthLines)
            {
                this.LoadGrowthLines();
            }
            else
            {
                this.ribbonTabControl.TabPages.Remove(growthLinesTab);
            }

            if (this.Chart is IBarComparisonLines)
            {
                this.LoadBarComparisonLines();
            }
            else
            {
                this.ribbonTabControl.TabPages.Remove(barComparisonTab);
            }
        }

        private void chkAutoDates_CheckedChanged(object sender, EventArgs e)
        {
            IAbsoluteDates dates = null;

            //absolute date chart
            dates = this.activeChart as IAbsoluteDates;
            Wizard2004.Controls.AbsoluteRangeCtrl valueDates = sender as Wizard2004.Controls.AbsoluteRangeCtrl;

            if (dates != null)
            {
                dates.UseAutoDateRange = valueDates.AutoRange;

                if (!dates.UseAutoDateRange)
                {
                    dates.RangeStartDate = valueDates.StartDate.Ticks;
                    dates.RangeEndDate = valueDates.EndDate.Ticks;
                }
                else
                {
                    valueDates.StartDate = new DateTime(dates.RangeStartDate);
                    valueDates.EndDate = new DateTime(dates.RangeEndDate);
                }
            }

            this.activeChart.RecalculatePreviewChart();

            IGanttChartPolicy ganttChart = this.activeChart as IGanttChartPolicy;

            this.LoadGanttVisibilityControls(ganttChart, null);
            if (ganttChart != null)
            {
                this.PopulateHeaderPeriodsDropDown(ganttChart.Header);
            }
            this.PolChartDates.InvalidateChart();
        }

        private void chkRelativeDates_CheckedChanged(object sender, EventArgs e)
        {
            IRelativeDates dates = null;

            //relative date chart
            dates = this.activeChart as IRelativeDates;
            Wizard2004.Controls.RelativeRangeCtrl valueDates = sender as Wizard2004.Controls.RelativeRangeCtrl;

            if (dates != null)
            {
                dates.UseAutoDateRange = valueDates.AutoRange;

                if (dates.UseAutoDateRange)
                {
                    valueDates.StartDate = dates.RangeStartDate;
                    valueDates.EndDate = dates.RangeEndDate;
                }
                else
                {
                    dates.RangeStartDate = valueDates.StartDate;
                    dates.RangeEndDate = valueDates.EndDate;
                }
            }

            this.activeChart.RecalculatePreviewChart();

            IGanttChartPolicy ganttChart = this.activeChart as IGanttChartPolicy;

            this.LoadGanttVisibilityControls(ganttChart, null);
            if (ganttChart != null)
            {
                this.PopulateHeaderPeriodsDropDown(ganttChart.Header);
            }
            this.PolChartDates.InvalidateChart();
        }

        private void chkTransparent_CheckedChanged(object sender, EventArgs e)
        {
            if(chkTransparent.Checked)
            {
                this.activeChart.BackgroundTransparency = 1.0;
            }
            else
            {
                this.activeChart.BackgroundTransparency = 0.0;
            }
        }

        private void ganttShowResourceSummary_CheckedChanged(object sender, EventArgs e)
        {
            IGanttChartPolicy ganttChart = this.activeChart as IGanttChartPolicy;

            if (ganttChart != null)
            {
                ganttChart.ShowResourceColumn = this.ganttShowResourceSummary.Columns;

                this.activeChart.RecalculateChart();
                ganttChart.CalculateTasks();
            }

            this.PolChart.InvalidateChart();
        }

        private void fullChartGridlines_CheckedChanged(object sender, EventArgs e)
        {
            IGanttChartPolicy ganttChart = this.activeChart as IGanttChartPolicy;

            if (ganttChart != null)
            {
                ganttChart.DisplayTaskDataAreaGridlines = this.fullChartGridlines.TaskDescriptionSelected;
                ganttChart.DisplayResourceDataAreaGridlines = this.fullChartGridlines.ResourcesSelected;
                ganttChart.DisplayHorizTimelineDataAreaGridlines = this.fullChartGridlines.HorizontalTimeLineSelected;
                ganttChart.DisplayVertTimelineDataAreaGridlines = this.fullChartGridlines.VerticalTimeLineSelected;
            }

            this.PolChartGridlines.InvalidateChart();
        }

        private void ganttShading_CheckedChanged(object sender, EventArgs e)
        {
            IGanttChartPolicy ganttChart = this.activeChart as IGanttChartPolicy;

            if (ganttChart != null)
            {
                ganttChart.ShadingType = this.ganttShading.ShadingType;
                if (ganttChart.ShadingType == ShadingTypeEnum.Custom)
                {
                    ganttChart.CustomShadingPeriod = this.ganttShading.ShadingPeriod;
                }
            }

            this.PolChartGridlines.InvalidateChart();
        }

        private void ganttResourceAlignment_CheckedChanged(object sender, EventArgs e)
        {
            IGanttChartPolicy ganttChart = this.activeChart as IGanttChartPolicy;

            if (ganttChart != null)
            {
                ganttChart.SetResourceAlignment(1, this.ganttPrimaryResourceAlignment.Alignment);             
            }

            this.PolChart.InvalidateChart();
        }


        private void ganttDateLineDate_ValueChanged(object sender, EventArgs e)
        {
            IGanttChartPolicy ganttChart = this.activeChart as IGanttChartPolicy;
            if (ganttChart != null)
            {
                FormatLine(ganttChart, this.ganttDateLine.DateLineSelected);
                if (ganttChart.DateLine != null)
                {
                    ganttChart.DateLine.DateFormula = new WizDateAbsolute(this.ganttDateLine.DateSelected.Ticks, NumberFormatHandling.GetGlobalDateFormat()); 
                }
            }
            this.activeChart.RecalculatePreviewChart();
            this.PolChart.InvalidateChart();
        }

        private void ganttDateLineRelDate_ValueChanged(object sender, EventArgs e)
        {
            IGanttChartPolicy ganttChart = this.activeChart as IGanttChartPolicy;
            if (ganttChart != null)
            {
                FormatLine(ganttChart, this.relativeDateLines.DateLineSelected);
                if (ganttChart.DateLine != null)
                {
                    ganttChart.DateLine.DateFormula = new WizDateRelative(this.relativeDateLines.DateSelected);
                }
            }
            this.activeChart.RecalculatePreviewChart();
            this.PolChart.InvalidateChart();
        }

        private void ganttResourceAlignment1_CheckedChanged(object sender, EventArgs e)
        {
            IGanttChartPolicy ganttChart = this.activeChart as IGanttChartPolicy;
            if (ganttChart != null)
            {
                ganttChart.SetResourceAlignment(0, this.ganttPrimaryResourceLeftAlign.Alignment);
            }
            this.PolChart.InvalidateChart();
        }
    }
}
