/*
 * Groups a maximum size with point-size bounds and a name, and orders instances by MaxSize alone.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
	[Serializable]
	public struct FitTestParametersBySize : IComparable
	{
		#region FitTestParametersBySize members
		public SizeF MaxSize;
		public int pointSizeBegin;
		public int pointSizeEnd;
		public int minSmartPlacePointSize;
		public string sizeName;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int CompareTo(object o)
		{
			// Null or any other type gives -1. An equal MaxSize gives 0. Otherwise the larger
			// Width+Height sum gives 1; for example, 40x30 against 20x10 compares 70 > 30.
			if (!(o is FitTestParametersBySize))
			{
				return -1;
			}
			FitTestParametersBySize oOther = (FitTestParametersBySize)o;
			if (oOther.MaxSize.Equals(this.MaxSize))
			{
				return 0;
			}
			if (this.MaxSize.Height + this.MaxSize.Width > oOther.MaxSize.Height + oOther.MaxSize.Width)
			{
				return 1;
			}
			return -1;
		}
		#endregion

	}

}
