using System.Drawing;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
	public abstract partial class WizardAdornmentLine
	{
		/// <summary>
		/// The line's colour, dash style and width: the values of its Style.
		/// </summary>
		public WizColor Color
		{
			get { return Style.Color.Value; }
			set { Style.Color.Value = value; }
		}

		public DashStyle LineDashStyle
		{
			get { return Style.Style.Value; }
			set { Style.Style.Value = value; }
		}

		public float LineWidth
		{
			get { return Style.Width.Value; }
			set { Style.Width.Value = value; }
		}

		public DashStyle DefaultLineDashStyle()
		{
			return Style.Style.DefaultValue;
		}

		public float DefaultLineWidth()
		{
			return Style.Width.DefaultValue;
		}

		/// <summary>
		/// Arrow size; lines without an arrow have none.
		/// </summary>
		public virtual float ArrowSize { get; set; }

		public virtual float DefaultArrowSize()
		{
			return 0f;
		}

		public bool isStacked
		{
			get { return IsStacked; }
		}

		/// <summary>
		/// True when the line or its label is selected.
		/// </summary>
		public bool IsSelectedInAnyWay
		{
			get { return selected || (valueLabel != null && valueLabel.Selected); }
		}

		/// <summary>
		/// A pen of the given style, colour and width (for previews of values not yet applied).
		/// </summary>
		public Pen GetPen(DashStyle style, WizColor color, float width)
		{
			return LineStyle.GetPen(color, width, style);
		}
	}
}
