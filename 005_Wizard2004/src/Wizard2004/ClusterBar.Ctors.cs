using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class ClusterBar
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public ClusterBar(ClusterBar other)
        {
            FieldCopy.CopyAll(this, other, typeof(ClusterBar));
        }

        public ClusterBar()
        {
        }

        public ClusterBar(string name, int columnIndex, bool horizontal)
            : base(name, columnIndex, horizontal)
        {
        }
    }
}
