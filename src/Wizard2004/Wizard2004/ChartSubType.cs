/*
 * Holds the fixed description of one chart sub-type: its owning ChartClass and ChartType, its
 * ChartSubTypeEnum key, a display name and description, and two integer indexes. Every value is
 * set once by the constructor and exposed through get-only properties, so an instance stays
 * unchanged after it is built.
 */
namespace Wizard2004
{
    using System.Runtime.CompilerServices;

    public class ChartSubType
    {
        private ChartClass chartClass;
        private ChartType chartType;
        private string description;
        /// <summary>
        /// In CreateChartTypes this counts up from 0 within each ChartType's sub-types, e.g. 0 to 5
        /// for the six pie entries.
        /// </summary>
        private int displayIndex;
        private int imageIndex;
        private string name;
        private Wizard2004.ChartSubTypeEnum subType;

        /// <summary>
        /// The parameter order puts imageIndex before displayIndex; CreateChartTypes passes them
        /// that way, so new ChartSubType(..., 30, 1) yields ImageIndex 30 and DisplayIndex 1.
        /// </summary>
        public ChartSubType(ChartClass chartClass, ChartType chartType, Wizard2004.ChartSubTypeEnum subType, string name, string description, int imageIndex, int displayIndex)
        {
            this.chartClass = chartClass;
            this.chartType = chartType;
            this.subType = subType;
            this.name = name;
            this.description = description;
            this.displayIndex = displayIndex;
            this.imageIndex = imageIndex;
        }

        /// <summary>
        /// Returns a constant; NoInlining asks the JIT to keep it as a real call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        public int DisplayIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.displayIndex;
            }
        }

        public int ImageIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.imageIndex;
            }
        }

        public Wizard2004.ChartSubTypeEnum SubType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.subType;
            }
        }

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.name;
            }
        }

        public string Description
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.description;
            }
        }

        public ChartType ChartType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.chartType;
            }
        }

        public ChartClass ChartClass
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.chartClass;
            }
        }
    }
}
