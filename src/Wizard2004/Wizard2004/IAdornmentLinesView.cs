/*
 * Defines a view for editing adornment-line settings. Each editable value has a getter and a
 * setter paired with its own change event, and several values have an IsAuto twin with its own
 * event. Set-only members push visibility, enablement, a list and bounds into the view. Every
 * event carries plain EventArgs, so a handler reads the new value back from the matching property.
 */
namespace Wizard2004
{
	using System;
	using System.Collections.Generic;
	using System.Drawing.Drawing2D;

	public interface IAdornmentLinesView : IPresentationViewBase
	{
		WizColor Color { get; set; }
		bool ColorIsAuto { get; set; }
		DashStyle DashStyle { get; set; }
		bool DashStyleIsAuto { get; set; }
		float LineWidth { get; set; }
		bool LineWidthIsAuto { get; set; }
		float ArrowWidth { get; set; }
		bool ArrowWidthIsAuto { get; set; }
		/// <summary>
		/// Set-only, like the other Visible and Enable members: a caller can tell the view the
		/// state but cannot read it back through this interface.
		/// </summary>
		bool ArrowWidthVisible { set; }

		event EventHandler<EventArgs> ColorChanged;
		event EventHandler<EventArgs> ColorIsAutoChanged;
		event EventHandler<EventArgs> DashStyleChanged;
		event EventHandler<EventArgs> DashStyleIsAutoChanged;
		event EventHandler<EventArgs> LineWidthChanged;
		event EventHandler<EventArgs> LineWidthIsAutoChanged;
		event EventHandler<EventArgs> ArrowWidthChanged;
		event EventHandler<EventArgs> ArrowWidthIsAutoChanged;

		/// <summary>
		/// Set-only list; StartSelectedIndex and EndSelectedIndex are plain ints beside it, and the
		/// interface sets no range for them.
		/// </summary>
		List<object> BarSegmentDataSource { set; }
		int StartSelectedIndex { get; set; }
		int EndSelectedIndex { get; set; }

		event EventHandler<EventArgs> StartSelectedIndexChanged;
		event EventHandler<EventArgs> EndSelectedIndexChanged;

		string Title { get; set; }
		bool IncludeTitleInLabel { get; set; }
		bool IncludeValueInLabel { get; set; }
		bool ValueInLabelIsVisible { set; }
		bool IncludeNumberInLabel { get; set; }
		bool NumberInLabelIsVisible { set; }
		bool IncludePercentInLabel { get; set; }
		bool PercentInLabelIsVisible { set; }

		event EventHandler<EventArgs> TitleChanged;
		event EventHandler<EventArgs> IncludeTitleInLabelChanged;
		event EventHandler<EventArgs> IncludeValueInLabelChanged;
		event EventHandler<EventArgs> IncludeNumberInLabelChanged;
		event EventHandler<EventArgs> IncludePercentInLabelChanged;

		bool GroupCalculationVisible { set; }
		bool UseBarsAsYears { get; set; }
		bool UseBarsAsYearsEnable { set; }
		bool ShowAsCAGR { get; set; }
		bool GrowthCalculationVisible { set; }
		double AverageValue { get; set; }
		bool AverageValueIsCalculated { get; set; }
		bool AverageValueEnable { set; }
		/// <summary>
		/// Bounds for AverageValue are only set; code holding just this interface cannot read them
		/// back.
		/// </summary>
		double MaxAverageValue { set; }
		double MinAverageValue { set; }
		bool AverageCanBeCalculated { set; }
		bool AverageValueVisible { set; }

		event EventHandler<EventArgs> UseBarsAsYearsChanged;
		event EventHandler<EventArgs> ShowAsCAGRChanged;
		event EventHandler<EventArgs> AverageValueChanged;

		bool GroupAxisVisible { set; }
		DimensionEnum AxisDimension { get; set; }

		event EventHandler<EventArgs> AxisDimensionChanged;

		bool GroupNumberFormatVisible { set; }
		NumberFormat ValueNumberFormat { get; set; }
		NumberFormat PercentNumberFormat { get; set; }
		bool PercentNumberFormatVisible { set; }

		event EventHandler<EventArgs> ValueNumberFormatChanged;
		event EventHandler<EventArgs> PercentNumberFormatChanged;
		/// <summary>
		/// DefaultsRestored is the only event here with no matching property.
		/// </summary>
		event EventHandler<EventArgs> DefaultsRestored;
	}
}
