/*
 * Holds a named style with an ordering index for a set of bubbles. Clone and the copy constructor
 * give an independent style copy, while the two-argument constructor keeps the style reference it
 * is given. GroupComparer sorts groups by Index in ascending order.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace Wizard2004 {
	public partial class Group: ICloneable {
		private string name;
		public string Name {
			[MethodImpl(MethodImplOptions.NoInlining)] get { return name; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { name = value; }
		}

		private AreaStyle style;
		public AreaStyle Style {
			[MethodImpl(MethodImplOptions.NoInlining)] get { return style; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { style = value; }
		}

		private int index;
		public int Index {
			[MethodImpl(MethodImplOptions.NoInlining)] get { return index; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { index = value; }
		}

        /// <summary>
        /// A new group has no name, a fresh AreaStyle built with 1.0f, and index 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Group() {
			Name = null;
			Style = new AreaStyle(1.0f);
			Index = 0;
		}

        /// <summary>
        /// A copy of the given group with a copy of its style.
        /// </summary>
        public Group(Group other) {
			Name = other.Name;
			// A null style stays null; otherwise the style is cloned so edits to the copy do not
			// reach the source group.
			Style = other.Style == null ? null : (AreaStyle)other.Style.Clone();
			Index = other.Index;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Group(string name, AreaStyle style) {
			Name = name;
			Style = style;
			Index = 0;
		}

        //ICloneable Members
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Clone() {
			return new Group(this);
		}

		public class GroupComparer: IComparer<Group> {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public GroupComparer(){}

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int Compare (Group b1, Group b2){
				return b1.Index.CompareTo(b2.Index);
			}
		}
	}
}
