/*
 * Holds three non-generic sorted lists, for colors, lines and markers, behind plain get/set
 * properties, and copies itself by building a new instance whose every list is the result of
 * CloneWithItems on the matching list.
 */
using System;
using System.Collections;

namespace Wizard2004
{
    public class LinesRegistryDrawOrder : ICloneable
    {
        private SortedList colors;
        private SortedList lines;
        private SortedList markers;

        public SortedList Colors
        {
            get { return colors; }
            set { colors = value; }
        }

        public SortedList Lines
        {
            get { return lines; }
            set { lines = value; }
        }

        public SortedList Markers
        {
            get { return markers; }
            set { markers = value; }
        }

        #region ICloneable Members

        /// <summary>
        /// The initializer writes the private fields directly, skipping the property setters.
        /// </summary>
        public object Clone()
        {
            return new LinesRegistryDrawOrder()
            {
                colors = colors.CloneWithItems(),
                lines = lines.CloneWithItems(),
                markers = markers.CloneWithItems(),
            };
        }
        #endregion
    }
}
