namespace Wizard2004
{
    public abstract partial class Axis
    {
        /// <summary>
        /// The axis's index as the chart template gives it.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// A new axis: no title, no tick marks until its scale is calculated, a default line style.
        /// </summary>
        protected Axis()
        {
            title = "";
            tickMarks = new TickMark[0];
            axisLineStyle = new WizLineStyle();
        }

        /// <summary>
        /// An axis read back: its dimension, title, tick marks and their positions, what is
        /// shown of it, its line style, label, type and major grid lines.
        /// </summary>
        protected Axis(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : this()
        {
            dimension = (DimensionEnum)info.GetValue(Ext.Start(0x356FC), typeof(DimensionEnum));
            title = info.GetString(Ext.Start(0x35718));
            tickMarks = (TickMark[])info.GetValue(Ext.Start(0x35736), typeof(TickMark[]));
            majorTickMarkPosition = (TickMarkPositionEnum)info.GetValue(Ext.Start(0x3574E), typeof(TickMarkPositionEnum));
            minorTickMarkPosition = (TickMarkPositionEnum)info.GetValue(Ext.Start(0x35786), typeof(TickMarkPositionEnum));
            tickMarkLabelPosition = (TickMarkLabelPositionEnum)info.GetValue(Ext.Start(0x35798), typeof(TickMarkLabelPositionEnum));
            visible = info.GetBoolean(Ext.Start(0x357BA));
            areTickMarksHidden = info.GetBoolean(Ext.Start(0x357C8));
            areLabelsHidden = info.GetBoolean(Ext.Start(0x357DC));
            lineStyle = (LineStyleEnum)info.GetValue(Ext.Start(0x357F6), typeof(LineStyleEnum));
            label = (IWizLabel)info.GetValue(Ext.Start(0x35818), typeof(IWizLabel));
            type = (AxisType)info.GetValue(Ext.Start(0x35830), typeof(AxisType));
            majorGridLinesVisible = info.GetBoolean(Ext.Start(0x35844));
        }
    }
}
