using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class ChartAppearance
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public ChartAppearance(ChartAppearance other)
        {
            FieldCopy.CopyAll(this, other, typeof(ChartAppearance));
        }

        /// <summary>
        /// The field colour is an instance from the start: its setter copies into it. The line
        /// styles and the Gantt appearances are there for the settings to load into. Where no
        /// settings or theme name them, the no-shading colours are black (the preference
        /// manager's default) and the bubble and scatter background light gray (the theme
        /// reader's).
        /// </summary>
        public ChartAppearance()
        {
            _FieldColor = new WizColor();
            _ChartLines = new ChartLines();
            _Gantt = new NewGantt.ChartAppearances((NewGantt.StyleController)null);
            _NoShadingColor = new WizColor("Black", ColorIntensityEnum.Dark, 0, 0, 0);
            _BubblesNoShadingColor = new WizColor("Black", ColorIntensityEnum.Dark, 0, 0, 0);
            _DataSetsNoShadingColor = new WizColor("Black", ColorIntensityEnum.Dark, 0, 0, 0);
            _BubbleScatterChartBackgroundColor = new WizColor("Light Gray", ColorIntensityEnum.Light, 221, 221, 221);
        }

        /// <summary>
        /// Where no settings tree or theme names the Gantt colours, they are the palette colours the
        /// theme reader falls back to (GanttChartXmlConverter.GetFromWizardColors): the lightest,
        /// and the darkest for the process and bar backgrounds.
        /// </summary>
        public void SetGanttColorsFromPalette(WizardColors palette)
        {
            foreach (NewGantt.Appearance a in new NewGantt.Appearance[] { _Gantt.Header, _Gantt.PeriodZebra, _Gantt.TaskZebra, _Gantt.Task,
                _Gantt.DateShading, _Gantt.DateShadingAlt, _Gantt.Milestone, _Gantt.MilestoneAlt, _Gantt.Process, _Gantt.ProcessAlt, _Gantt.Bar,
                _Gantt.BarAlt, _Gantt.Line, _Gantt.LineAlt, _Gantt.Bracket, _Gantt.BracketAlt, _Gantt.DateLine, _Gantt.DateLineAlt })
                a.BackColor = a.BorderColor = palette.GetLightest();
            _Gantt.Process.BackColor = _Gantt.Bar.BackColor = palette.GetDarkest();
            GanttBorderAndLinesColor = palette.GetLightest();
        }
    }
}
