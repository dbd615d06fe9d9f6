using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    /// <summary>
    /// A data point bar gives the value axis its plot range (GetMinMaxPlotValue).
    /// </summary>
    public partial class DataPointBar : IBarPlotData
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public DataPointBar(DataPointBar other)
        {
            FieldCopy.CopyAll(this, other, typeof(DataPointBar));
        }

        public DataPointBar()
        {
        }

        /// <summary>
        /// A bar of the given column with its default bar label and its data table entry.
        /// </summary>
        public DataPointBar(string name, int columnIndex, bool horizontal)
            : base(name, columnIndex)
        {
            this.horizontal = horizontal;
            label = DefaultBarLabel();
            dataTableEntry = new DataTableBar(this);
        }

        /// <summary>
        /// A bar read back: its data table format and entry, its bar label and whether it is shown.
        /// </summary>
        protected DataPointBar(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            this.dataTableFormat = (DataTableFormatEnum)info.GetValue("DataTableFormat", typeof(DataTableFormatEnum));
            this.label = (IWizLabel)info.GetValue("Label", typeof(IWizLabel));
            this.includeBarLabel = info.GetBoolean("IncludeBarLabel");
            this.dataTableEntry = (DataTableBar)info.GetValue("DataTableEntry", typeof(DataTableBar));
        }
    }
}
