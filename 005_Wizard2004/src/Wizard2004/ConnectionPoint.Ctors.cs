using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class ConnectionPoint
    {
        public ConnectionPoint()
        {
        }

        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public ConnectionPoint(ConnectionPoint other)
        {
            FieldCopy.CopyAll(this, other, typeof(ConnectionPoint));
        }
    }
}
