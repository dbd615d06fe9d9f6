/*
 * Defines a stacked bar that can be serialized, cloned and compared, and whose segments are
 * totalled, ordered, labelled, hit-tested and drawn. It can be a placeholder, be excluded from
 * sorting at a set position, use a 100 percent series, and place an other series first or last.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Drawing;

namespace Wizard2004 {

	public interface IStackedBar : ISerializable, IBar, IBarLabel, ICloneable, IBarPlotData, ICellData, IComparable
	{
		bool ShowZeroTotalValue { get; set; }
		bool ShowBarSegmentLabels { get; set; }

		bool IsPlaceholderBar {get; set;}

		bool IncludeInSort { get; set; }

		int ExcludedFromSortPosition { get; set; }

		ArrayList VisibleBarSegments { get; }
		int VisibleBarSegmentsCount { get; }

		/// <summary>
		/// These are four separate totals: the overall one, positive only, negative only and
		/// absolute, so sign handling is chosen by which one is read.
		/// </summary>
		double StackedBarSegmentsTotal { get; }
		double PositiveBarSegmentsTotal { get; }
		double NegativeBarSegmentsTotal { get; }
		double AbsoluteBarSegmentsTotal { get; }
		SizeF Size { get; set; }
		double Width { get; }
		bool Serie100PercentInUse { get; set; }
		double Serie100PercentValue { get; set; }
		bool DisplayOtherSeriesFirst { get; set; }
		/// <summary>
		/// Other is write-only; OtherSeriesTotal reads its contribution.
		/// </summary>
		OtherSeries Other { set; }
		double OtherSeriesTotal();
		void GetBarSegmentsForDisplay(bool  DisplayOtherSeriesAtTheEnd);
		ArrayList BarsSegmentsDisplayOrder { get; }
		ArrayList VisibleBarSegmentsAndOtherSegments { get; }
		void SetInSegmentBarLabelColors();

		ISelectable HitTestBarSegments(PointF point);
		/// <summary>
		/// This overload adds a selectSegment flag that the one-argument form lacks.
		/// </summary>
		ISelectable HitTestBarSegments(PointF point, bool selectSegment);

		IWizLabel HitTestSegmentLabels(PointF point);

		void Draw(Graphics g);
		void DrawSelectedSegments(Graphics g);
		void DrawConnectionPoints(Graphics g);
		/// <summary>
		/// index and side identify the connection point; categoricalIsReversed accounts for a
		/// reversed category axis.
		/// </summary>
		void DrawValidConnectionPoints(Graphics g, int index, LinkSegmentSideEnum side, bool categoricalIsReversed);

		void DrawTotalLabels(Graphics g, DrawLabelTypeEnum labelsToDraw);
		void SetTotalLabelTextColor();
		void HideShowBarTotalLabels(bool show);


	}
}
