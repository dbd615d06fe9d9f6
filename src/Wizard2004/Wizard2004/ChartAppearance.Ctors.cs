using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class ChartAppearance
    {
        /// <summary>
        /// A copy of the given one (its fields).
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
        /// reader's); the pattern background is white (the patterns' own default), the black and
        /// white background and the edit box white, the selection handles black, the normative
        /// band's path light gray, and Transparent the transparent colour. CopyFrom (undo) copies
        /// each of them. Once there are settings, an appearance (a new chart's) starts as a copy of
        /// theirs, with its palette, draw orders and colours, as a chart read or recoloured takes
        /// it: the editor's first undo entry holds it, and an undo gives it back to the settings.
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
            _PatternBackgroundColor = new WizColor("Background", ColorIntensityEnum.Light, 255, 255, 255);
            _BWConvBackground = new WizColor("White", ColorIntensityEnum.Light, 255, 255, 255);
            _WizardEditBoxBackgroundColor = new WizColor("White", ColorIntensityEnum.Light, 255, 255, 255);
            _SelectedObjectColor = new WizColor("Black", ColorIntensityEnum.Dark, 0, 0, 0);
            _NormativeBandPathColor = new WizColor("Light Gray", ColorIntensityEnum.Light, 221, 221, 221);
            _Transparent = new WizColor((Color?)null);
            if (Settings.Current != null)
                FieldCopy.CopyAll(this, Settings.Current.ChartAppearance, typeof(ChartAppearance));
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
