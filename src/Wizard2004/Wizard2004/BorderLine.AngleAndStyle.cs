using System;

namespace Wizard2004
{
	public partial class BorderLine
	{
		/// <summary>
		/// The line's direction in degrees, from its start to its end point.
		/// </summary>
		public float Angle
		{
			get { return (float)(Math.Atan2(end.Y - start.Y, end.X - start.X) * 180.0 / Math.PI); }
		}

		/// <summary>
		/// Whether the line keeps its own style instead of the border's default style.
		/// </summary>
		public bool OverrideDefaultStyle { get; set; }
	}
}
