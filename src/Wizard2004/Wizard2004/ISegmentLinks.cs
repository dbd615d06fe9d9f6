/*
 * Defines links that connect a source segment to a destination segment, each addressed by row and
 * column index, with a link mode, hit testing, counts and removal.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
	public interface ISegmentLinks
	{
		/// <summary>
		/// The method name fixes the source end of the link, and isDestLinkTop picks the
		/// destination end.
		/// </summary>
		void LinkSegmentTop(int sourceRowIndex, int sourceColIndex, int destRowIndex, int destColIndex, bool isDestLinkTop);
		void LinkSegmentBottom(int sourceRowIndex, int sourceColIndex, int destRowIndex, int destColIndex, bool isDestLinkTop);

		bool HitTestSegmentLinks(PointF pt);

		void RemoveSegmentLinks();
		void UpdateSegmentLinks();
		bool InLinkSegmentMode { get; set; }
		void CalculateConnectionPoints();

		void ChangeSegmentLinkMode(bool activate);

		void RemoveAllSegmentLinks();

		/// <summary>
		/// Returns a bool, unlike RemoveAllSegmentLinks, so the caller can learn the outcome.
		/// </summary>
		bool RemoveSelectedSegmentLinks();

		int SegmentLinksCount { get; }

		int SelectedSegmentLinksCount { get; }

		bool MouseDownConnectionPoints(PointF point);
	}
}
