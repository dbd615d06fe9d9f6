/*
 * Describes a vertical clustered bar chart on top of the cluster bar policy. It reports its chart
 * subtype, and it persists and compares a bar sort order. It opts out of automatic annotation and
 * clones through its copy constructor. The sort order is written by GetObjectData under
 * BarSortOrderLBL and read back by the protected serialization constructor, so both must keep the
 * same key and type.
 */
using System;

namespace Wizard2004
{
	[Serializable]	
	public class VerticalClusterBarChartPolicy : ClusterBarChartPolicy, IBarChartPolicy, IBarSorting, IHideShowBars, ISupportAutomaticAnnotation, IOtherSeries
	{
		public VerticalClusterBarChartPolicy()
		{
		}

		/// <summary>
		/// A chart read back: its bar sort order.
		/// </summary>
		protected VerticalClusterBarChartPolicy(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		    // Reads the value GetObjectData stores under the same label and casts it back to
		    // SortTypeEnum.
		    BarSortOrder = (SortTypeEnum)info.GetValue(BarSortOrderLBL, typeof(SortTypeEnum));
		}

        public const SortTypeEnum DefaultBarSortOrder = SortTypeEnum.NoSort;

		#region properties - inherited
		
		public override ChartSubTypeEnum	ChartType			{get{return Wizard2004.ChartSubTypeEnum.VERT_CLUSTER_BAR_CHART;}}
		#endregion

		#region constructor
		public VerticalClusterBarChartPolicy(VerticalClusterBarChartPolicy cp)   : base(cp)
		{
		}
		#endregion

		#region Serialization - public methods

		// This method is called when the object is serialized.
		// The info parameter is the collection containing the data to be serialized.The content parameter describes the source of the serialized stream. 
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext content)
		{
			try
			{
				base.GetObjectData(info, content);

				// Writes version 0 for this class's own fields before the sort order.
				info.AddValue(VersionLBL, 0);
				info.AddValue(BarSortOrderLBL, BarSortOrder);
			}
			catch(System.Runtime.Serialization.SerializationException err)
			{
				throw err;
			}
		}
		#endregion

		#region Equality - public methods
		public override bool EqualsTo(Object obj)
		{
            var cp = obj as VerticalClusterBarChartPolicy;
            // A null or differently typed object is unequal at once, before any logging starts.
            if (cp == null)
                return false;
			using (EqLogger log = new EqLogger(typeof(VerticalClusterBarChartPolicy)))
			{
				EqLogger.BaseResult = base.EqualsTo(obj);
				EqLogger.Log(BarSortOrderLBL, BarSortOrder, cp.BarSortOrder);
			}

			// The outcome comes from EqLogger's static state, which the base check and the sort
			// order entry above fed.
			return EqLogger.LastResult;
		}
        #endregion

        public bool SupportAutomaticAnnotation()
        {
            // Clustered vertical bars refuse automatic annotation, while the stacked policy
            // returns true.
            return false;
        }

        public override object Clone()
        {
            return new VerticalClusterBarChartPolicy(this);
        }
    }
}
