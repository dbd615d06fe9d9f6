#region Namespace Imports
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
#endregion

namespace Wizard2004
{
	// This class inherits the complete behavior of a stacked bar, but keeps track of the previous
	// bar with which it stacked.  The segments are "cascaded" down from the previous bar.
	[Serializable()]
	public class CascadeBar : StackedBar, ISerializable
	{
		bool isTotalCascadeBar = false;

		// This is the bar on which this would be stacked.  Note that it is dynamic.
		Bar previousBar = null;

		bool removePreviousBar = false;

		public CascadeBar() : base() {}

		// Copy constructor for cascade bars
		public CascadeBar(StackedBar bar) : base(bar)
		{
			CascadeBar cascadeBar = bar as CascadeBar;
			if (cascadeBar != null)
				this.isTotalCascadeBar = cascadeBar.isTotalCascadeBar;
		}

		public CascadeBar(string name, int colIndex, bool horizontal) : base (name, colIndex, horizontal) {}

		// A cascade bar read back: whether it is the total bar.
		protected CascadeBar(SerializationInfo info, StreamingContext content) : base(info, content)
		{
			this.isTotalCascadeBar = info.GetBoolean("isTotalCascadeBar");
		}
		#region ISerializable Members

		public new void GetObjectData (SerializationInfo info, StreamingContext content)
		{
			base.GetObjectData (info, content);
			try
			{
				// Written before the flag on every save.
				info.AddValue("6.0", 0);
				info.AddValue("isTotalCascadeBar", this.isTotalCascadeBar);
			}
			catch (SerializationException e)
			{
				throw e;
			}
		}
		
		#endregion

		public override bool EqualsTo(object obj)
		{
			using (new EqLogger(typeof(CascadeBar)))
			{
				EqLogger.BaseResult = base.EqualsTo(obj);

				// If obj is not a CascadeBar, bar is null and the bars are not equal.
				CascadeBar bar = obj as CascadeBar;
				if (bar == null)
					return false;

				EqLogger.Log("IsTotalCascadeBar", this.isTotalCascadeBar, bar.isTotalCascadeBar);
			}
			return EqLogger.LastResult;
		}

		public override object Clone()
		{
			return new CascadeBar(this);
		}

		public bool IsTotalCascadeBar
		{
			get
			{
				return this.isTotalCascadeBar;
			}
			set
			{
				this.isTotalCascadeBar = value;
			}
		}

		public Bar PreviousBar
		{
			get
			{
				return this.previousBar;
			}
			// Assigning a non-null bar clears the remove flag, so the two settings never both
			// hold.
			set
			{
				this.previousBar = value;
				if(this.previousBar != null)
					this.removePreviousBar = false;
			}
		}

		public bool RemovePreviousBar
		{
			get
			{
				return this.removePreviousBar;
			}
			// Setting true drops the previous bar, but setting false leaves it as it is.
			set
			{
				if(value)
					this.previousBar = null;
				this.removePreviousBar = value;
			}
		}

		/// <summary>
		/// Adds the given value to every displayed segment's stacked value and to both running
		/// totals, so the bar hangs from that level. For example, segments at 3 and 5 with an
		/// offset of 10 become 13 and 15. The totals are not recalculated, so calling this twice
		/// applies the offset twice.
		/// </summary>
		public void OffsetSegmentStackedValues(double leftBarStackedVal)
		{
			for (int i = 0; i < this.barsSegmentsDisplayOrder.Count; i++)
				((DataPointSegment)barsSegmentsDisplayOrder[i]).StackedValue += leftBarStackedVal;
			this.stackedBarSegmentsTotal += leftBarStackedVal;
			this.postiveStackedBarSegmentsTotal += leftBarStackedVal;
		}

		/// <summary>
		/// Resets both linking fields together, leaving the bar with no previous bar and no pending
		/// removal.
		/// </summary>
		public void SetDefaultPreviousBar()
		{
			this.removePreviousBar = false;
			this.previousBar = null;
		}
	}
}
