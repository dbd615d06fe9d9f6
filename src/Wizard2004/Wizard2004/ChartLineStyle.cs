using System.Diagnostics;
using System.Drawing;
using System.Xml.Serialization;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
	/// <summary>
	/// Chart line styles contain a dash style, width and color
	/// </summary>
	[DebuggerDisplay("{DashStyle}, {Width}, {Color}")]
	public class ChartLineStyle
	{
		DashStyle _dashStyle = DashStyle.Solid;
		float _width = 1;
		/// <summary>
		/// Null means no colour has been chosen; Clone keeps it null rather than cloning it.
		/// </summary>
		WizColor _color = null;

		/// <summary>
		/// The dash style
		/// </summary>
		public DashStyle DashStyle
		{
			get { return _dashStyle; }
			set { _dashStyle = value; }
		}

		/// <summary>
		/// The width
		/// </summary>
		public float Width
		{
			get { return _width; }
			set { _width = value; }
		}

		/// <summary>
		/// Color
		/// </summary>
		public WizColor Color
		{
			get { return _color; }
			set { _color = value; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ChartLineStyle()
		{
			DashStyle = DashStyle.Solid;
			Width = 1;
			Color = null;
		}

		/// <summary>
		/// Returns a clone of this line style
		/// </summary>
		/// <returns>Clone</returns>
		public ChartLineStyle Clone()
		{
			ChartLineStyle style = new ChartLineStyle();
			style.DashStyle = DashStyle;
			style.Width = Width;
			// Only a set colour is cloned, so the copy never shares a WizColor instance with the
			// original.
			if (Color != null)
				style.Color = (WizColor)Color.Clone();

			return style;
		}
	}
}
