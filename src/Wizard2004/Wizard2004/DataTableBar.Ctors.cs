using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class DataTableBar
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public DataTableBar(DataTableBar other)
        {
            FieldCopy.CopyAll(this, other, typeof(DataTableBar));
        }

        /// <summary>
        /// An entry read back: its CAGR label.
        /// </summary>
        protected DataTableBar(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            cagrLabel = (IWizLabel)info.GetValue(cDataTableEntryCagrLabel, typeof(IWizLabel));
        }
    }
}
