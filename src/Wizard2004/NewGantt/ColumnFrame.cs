/*
 * Holds a column's bounding rectangle and header height, and splits that rectangle into a header
 * strip across the top and a data area below it, both computed fresh on each read.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

namespace NewGantt
{
	/// <summary>
	/// Набор данных для одного столбца.
	/// </summary>
	public struct ColumnFrame
	{
		// набор данных для столбца
		private RectangleF rect;
		private float headerHeight;
		// список свойств
		public RectangleF Rect
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return this.rect;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				this.rect = value;
			}
		}

		public float HeaderHeight
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return this.headerHeight;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				this.headerHeight = value;
			}
		}

		public RectangleF HeaderRect
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return new RectangleF(this.Rect.Location, new SizeF(this.Rect.Width, this.HeaderHeight));
			}
		}

		public RectangleF DataRect
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				// The data area starts HeaderHeight below the top and is shorter by the same
				// amount; for example, Rect (0,0,100,300) with HeaderHeight 40 gives header
				// (0,0,100,40) and data (0,40,100,260).
				return new RectangleF(new PointF(this.Rect.Left, this.Rect.Top + this.HeaderHeight), new SizeF(this.Rect.Width, this.Rect.Height - this.HeaderHeight));
			}
		}
	}
}
