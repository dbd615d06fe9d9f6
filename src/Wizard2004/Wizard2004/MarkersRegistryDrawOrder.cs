/*
 * Holds two non-generic sorted lists, for colors and markers, behind plain get/set properties, and
 * copies itself into a new instance whose lists come from CloneWithItems on the matching lists.
 */
using System;
using System.Collections;

namespace Wizard2004
{
    public class MarkersRegistryDrawOrder : ICloneable
    {
        private SortedList colors;
        private SortedList markers;

        public SortedList Colors
        {
            get { return colors; }
            set { colors = value; }
        }

        public SortedList Markers
        {
            get { return markers; }
            set { markers = value; }
        }

        #region ICloneable Members

        /// <summary>
        /// The initializer sets the private fields directly, bypassing the property setters.
        /// </summary>
        public object Clone()
        {
            return new MarkersRegistryDrawOrder()
            {
                colors = colors.CloneWithItems(),
                markers = markers.CloneWithItems(),
            };
        }
        #endregion
    }
}
