/*
 * Holds one chart's appearance settings, each behind a plain get/set property: line settings,
 * color sets, three sorted draw-order registries for shapes, markers and lines, a Gantt appearance
 * object and many single colors. CopyFrom fills this instance with copies of another instance's
 * members. Clone builds a new instance from the current one. FieldColor is the one property whose
 * setter keeps its existing object and copies values into it instead of storing the given
 * reference.
 */
using System.Collections;

namespace Wizard2004
{
	public partial class ChartAppearance
	{
		ChartLines _ChartLines;
		public ChartLines ChartLines { get { return _ChartLines; } set{ _ChartLines =value; } }
		
		WizardColors _WizardColors;
		public WizardColors WizardColors { get { return _WizardColors; } set{ _WizardColors =value; } }

		SortedList _ShapesRegistryDrawOrders;
		public SortedList ShapesRegistryDrawOrders { get { return _ShapesRegistryDrawOrders; } set{ _ShapesRegistryDrawOrders =value; } }

		SortedList _MarkersRegistryDrawOrders;
		public SortedList MarkersRegistryDrawOrders { get { return _MarkersRegistryDrawOrders; } set{ _MarkersRegistryDrawOrders =value; } }

		SortedList _LinesRegistryDrawOrders;
		public SortedList LinesRegistryDrawOrders { get { return _LinesRegistryDrawOrders; } set{ _LinesRegistryDrawOrders =value; } }

		WizColor _NoShadingColor;
		public WizColor NoShadingColor { get { return _NoShadingColor; } set{ _NoShadingColor =value; } }

		WizColor _PatternBackgroundColor;
		public WizColor PatternBackgroundColor { get { return _PatternBackgroundColor; } set{ _PatternBackgroundColor =value; } }

		WizColor _BubblesNoShadingColor;
		public WizColor BubblesNoShadingColor { get { return _BubblesNoShadingColor; } set{ _BubblesNoShadingColor =value; } }

		NewGantt.ChartAppearances _Gantt;
		public NewGantt.ChartAppearances Gantt { get { return _Gantt; } set{ _Gantt =value; } }

		WizColor _GanttBorderAndLinesColor;
		public WizColor GanttBorderAndLinesColor { get { return _GanttBorderAndLinesColor; } set{ _GanttBorderAndLinesColor =value; } }

		WizColor _WizLightColor;
		public WizColor WizLightColor { get { return _WizLightColor; } set{ _WizLightColor =value; } }

		WizColor _WizDarkColor;
		public WizColor WizDarkColor { get { return _WizDarkColor; } set{ _WizDarkColor =value; } }

		WizColor _FieldBackgroundColor;
		public WizColor FieldBackgroundColor { get { return _FieldBackgroundColor; } set{ _FieldBackgroundColor =value; } }

		WizColor _BWConvBackground;
		public WizColor BWConvBackground { get { return _BWConvBackground; } set{ _BWConvBackground =value; } }

		WizColor _WizardEditBoxBackgroundColor;
		public WizColor WizardEditBoxBackgroundColor { get { return _WizardEditBoxBackgroundColor; } set{ _WizardEditBoxBackgroundColor =value; } }

		WizColor _SelectedObjectColor;
		public WizColor SelectedObjectColor { get { return _SelectedObjectColor; } set{ _SelectedObjectColor =value; } }

		WizColor _BubbleScatterChartBackgroundColor;
		public WizColor BubbleScatterChartBackgroundColor { get { return _BubbleScatterChartBackgroundColor; } set{ _BubbleScatterChartBackgroundColor =value; } }

		/// <summary>
		/// Starts as null. CopyFrom calls Clone on the source's value, so CopyFrom throws a
		/// NullReferenceException when the source's NormativeBandPathColor is still null.
		/// </summary>
		WizColor _NormativeBandPathColor = null;
		public WizColor NormativeBandPathColor { get { return _NormativeBandPathColor; } set{ _NormativeBandPathColor =value; } }

		WizColor _DataSetsNoShadingColor;
		public WizColor DataSetsNoShadingColor { get { return _DataSetsNoShadingColor; } set{ _DataSetsNoShadingColor =value; } }

		WizColor _Transparent;
		public WizColor Transparent { get { return _Transparent; } set{ _Transparent =value; } }

		WizColor _FieldColor;
		public WizColor FieldColor 
		{ 
			get { return _FieldColor; } 
			// Copies the values into the object already held, so any code that kept a reference to
			// FieldColor sees the new color. This needs _FieldColor to be non-null before the
			// first assignment, or the setter throws.
			set
			{
                _FieldColor.CopyFrom(value);
			} 
		}

		/// <summary>
		/// Builds the copy through the ChartAppearance(ChartAppearance) constructor, so how deep
		/// the copy goes is decided by that constructor.
		/// </summary>
		public ChartAppearance Clone()
		{
			return new ChartAppearance(this);
		}

		/// <summary>
		/// Gives this instance its own copies, made by each member's Clone method or by
		/// Ext2.CloneWithItems, in place of its current values. Every member of ca must be
		/// non-null, because each one is dereferenced without a check.
		/// </summary>
		public void CopyFrom(ChartAppearance ca)
		{
			// A null source leaves this instance unchanged rather than throwing.
			if (ca == null) return;
			this.ChartLines = ca.ChartLines.Clone();
            this.WizardColors = (WizardColors)ca.WizardColors.Clone();
			ShapesRegistryDrawOrders = Ext2.CloneWithItems(ca.ShapesRegistryDrawOrders);
			MarkersRegistryDrawOrders = Ext2.CloneWithItems(ca.MarkersRegistryDrawOrders);
			LinesRegistryDrawOrders = Ext2.CloneWithItems(ca.LinesRegistryDrawOrders);
            NoShadingColor = (WizColor)ca.NoShadingColor.Clone();
            PatternBackgroundColor = (WizColor)ca.PatternBackgroundColor.Clone();
            BubblesNoShadingColor = (WizColor)ca.BubblesNoShadingColor.Clone();
            Gantt = ca.Gantt.Clone((NewGantt.StyleController)null);
            GanttBorderAndLinesColor = (WizColor)ca.GanttBorderAndLinesColor.Clone();
            WizLightColor = (WizColor)ca.WizLightColor.Clone();
            WizDarkColor = (WizColor)ca.WizDarkColor.Clone();
            FieldBackgroundColor = (WizColor)ca.FieldBackgroundColor.Clone();
            BWConvBackground = (WizColor)ca.BWConvBackground.Clone();
            WizardEditBoxBackgroundColor = (WizColor)ca.WizardEditBoxBackgroundColor.Clone();
            SelectedObjectColor = (WizColor)ca.SelectedObjectColor.Clone();
            BubbleScatterChartBackgroundColor = (WizColor)ca.BubbleScatterChartBackgroundColor.Clone();
            NormativeBandPathColor = (WizColor)ca.NormativeBandPathColor.Clone();
            DataSetsNoShadingColor = (WizColor)ca.DataSetsNoShadingColor.Clone();
            Transparent = (WizColor)ca.Transparent.Clone();
            // Assigns the field directly instead of going through the FieldColor setter. This
            // instance gets a new object, so references to the old FieldColor no longer follow it.
            // It also works when _FieldColor is still null, where the setter would throw.
            _FieldColor = (WizColor)ca._FieldColor.Clone();
        }
	}
}
