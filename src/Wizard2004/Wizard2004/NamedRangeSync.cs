/*
 * Holds the settings for one named-range link: the range name, a row and column index, an untyped
 * sync object, and whether the whole row or whole column is meant. The properties store values as
 * given, with no checks.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
    public partial class NamedRangeSync
    {
        private string namedRange;
        private int rowIndex;
        private int colIndex;
        private object syncObject;
        /// <summary>
        /// A new instance covers the entire row by default and not the entire column.
        /// </summary>
        private bool entireRow = true;
        private bool entireCol = false;

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public object Clone()
        {
            // Copying goes through the copy constructor, which takes the instance being cloned.
            return new NamedRangeSync(this);
        }

        public string NamedRange
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return namedRange;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                namedRange = value;
            }
        }

        public int RowIndex
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return rowIndex;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                rowIndex = value;
            }
        }

        public int ColIndex
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return colIndex;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                colIndex = value;
            }
        }

        /// <summary>
        /// Typed as object, so callers have to cast it back; any value, including null, is
        /// accepted.
        /// </summary>
        public object SyncObject
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return syncObject;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                syncObject = value;
            }
        }

        public bool EntireRow
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return entireRow;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                entireRow = value;
            }
        }

        public bool EntireCol
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return entireCol;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                entireCol = value;
            }
        }
    }
}
