using System.Collections;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
	public class RectangleAnalizer
	{
		/// <summary>
		/// Places rectangles inside the given device rectangle; none placed yet.
		/// </summary>
		public RectangleAnalizer(RectangleF deviceRect)
		{
			dDeviceRect = deviceRect;
			rectangles = new SortedList();
		}

		RectangleF dDeviceRect;
		// êâàäðàòû, ñ êîòîðûì íå äîëæíî ïåðåñåêàòüñÿ òî, ÷òî ìû õîòèì äîáàâèòü
		SortedList rectangles;

		/// <summary>
		/// r fits only if it lies wholly inside the device rectangle, where sharing an edge still
		/// counts as inside. It must also intersect none of the rectangles already added.
		/// </summary>
		public bool canPlace(RectangleF r)
		{
			// ïðîâåðÿåì ÷òî ìû âïèñàëèñü â ðàçìåð óñòðîéñòâà 
			if (r.X < dDeviceRect.X)
				return false;
			if (r.Right > dDeviceRect.Right)
				return false;

			if (r.Y < dDeviceRect.Y)
				return false;
			if (r.Bottom > dDeviceRect.Bottom)
				return false;

			// ïðîâåðÿåì ÷òî ìû íå ïåðåñåêàåì íè îäèí ñóùåñòâóþùèé ýëåìåíò
			for (int i = 0; i < rectangles.Count; i++)
				if (r.IntersectsWith((RectangleF)(rectangles.GetByIndex(i))))
					return false;

			return true;
		}

		/// <summary>
		/// Âîçâðàùàåò true, åñëè êâàäðàò çíà÷åíèÿ íå ïåðåñåêàåò íè îäèí èç çàíÿòûõ êâàäðàòîâ. 
		/// Â hitRect âîçâðàùàåòñÿ ïåðâûé çàíÿòûé êâàäðàò, ñ êîòîðûì ïåðåñåêàåòñÿ r
		/// </summary>
		public bool canPlaceLineLabel(RectangleF r, out RectangleF hitRect)
		{
			// hitRect stays an all-zero rectangle when true is returned. Unlike canPlace, this
			// method does not check the device bounds.
			hitRect = new RectangleF(0, 0, 0, 0);

			// ïðîâåðÿåì ÷òî ìû íå ïåðåñåêàåì íè îäèí ñóùåñòâóþùèé ýëåìåíò
			foreach (RectangleF rectf in rectangles.Values)
			{
				// The first hit is reported in SortedList key order, which is ascending hash code
				// rather than insertion order.
				if (rectf.IntersectsWith(r))
				{
					hitRect = rectf;
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Rectangles are keyed by their hash code, or the next free key when that one is taken.
		/// An equal rectangle already present is not added, so adding the same rectangle twice has no effect.
		/// </summary>
		public void addRect(RectangleF r)
		{
			if (!rectangles.ContainsValue(r))
			{
				int key = r.GetHashCode();
				while (rectangles.ContainsKey(key))
					key++;
				rectangles.Add(key, r);
			}
		}

		/// <summary>
		/// A NaN width or height is treated as no intersection instead of passing NaN into the
		/// comparison.
		/// </summary>
		public static bool IntersectsWith(RectangleF rect1, RectangleF rect2)
		{
			if (float.IsNaN(rect1.Width)
				|| float.IsNaN(rect1.Height)
				|| float.IsNaN(rect2.Width)
				|| float.IsNaN(rect2.Height))
				return false;
			return rect1.IntersectsWith(rect2);
		}

		/// <summary>
		/// A NaN size yields RectangleF.Empty, the same result as rectangles that do not overlap.
		/// </summary>
		public static RectangleF Intersect(RectangleF rect1, RectangleF rect2)
		{
			if (float.IsNaN(rect1.Width)
				|| float.IsNaN(rect2.Width)
				|| float.IsNaN(rect1.Height)
				|| float.IsNaN(rect2.Height))
				return RectangleF.Empty;
			return RectangleF.Intersect(rect1, rect2);
		}
	}
}
