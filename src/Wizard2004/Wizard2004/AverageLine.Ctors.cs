using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class AverageLine
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public AverageLine(AverageLine other)
        {
            FieldCopy.CopyAll(this, other, typeof(AverageLine));
        }

        /// <summary>
        /// An average line of the chart, on its Y axis until the caller puts it on another, with
        /// the chart's average line appearance and the axis's number format (DefaultLineAppearance,
        /// as the other adornment lines start): calculate sets its style and value from the chart
        /// now; otherwise it gets the default style and its settings are read in afterwards.
        /// </summary>
        public AverageLine(IChartPolicy chart, bool calculate)
        {
            yAxis = DimensionEnum.Y;
            DefaultLineAppearance(chart);
            Initialize(calculate ? chart : null);
        }

        /// <summary>
        /// An average line read back, shown: its value, dash style, its colour when not the
        /// default one (by its place in the wizard's colours), label, axis and title.
        /// </summary>
        protected AverageLine(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Style = new WizLineStyle();
            numericalValue = info.GetDouble("Value");
            Style.Style.Value = LineStyle.WizardLines.GetByDisplayOrderUI(info.GetInt32("LineStyle")).DashStyle;
            if (info.GetBoolean("isColorDefault"))
                Style.SetColor(WizColor.WizardColors.GetByDisplayOrderUI(info.GetInt32("Color")), false);
            valueLabel = (IWizLabel)info.GetValue("ValueLabel", typeof(IWizLabel));
            yAxis = (DimensionEnum)info.GetValue("YAxis", typeof(DimensionEnum));
            title = info.GetString("Title");
            visible = true;
        }
    }
}
