/*
 * Provides static helpers that cast an untyped object to IWizLabel or StringBuilder and forward a
 * single member access, and a comparer that orders LegendItems by position, with NaN coordinates
 * treated as 0.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.Serialization;
using System.Text;

namespace Wizard2004
{
	public partial class Legend : ISerializable, ICloneable, ISelectable
	{
		public partial class LegendItem : ICloneable, ISerializable, ILabelParent, ISelectable
		{
			/// <summary>
			/// Each helper casts directly, so an argument of another type throws
			/// InvalidCastException and a null one throws NullReferenceException.
			/// </summary>
			internal static bool IsLabelColorChanged(object label)
			{
				return ((IWizLabel)label).IsColorChanged;
			}

			internal static void SetLabelItalic(object label, bool value)
			{
				((IWizLabel)label).Italic = value;
			}

			internal static object AppendText(object builder, object text)
			{
				// StringBuilder.Append returns the same builder instance, so calls can be chained.
				return ((StringBuilder)builder).Append((string)text);
			}

			internal static ContentAlignment GetLabelContentAlignment(object label)
			{
				return ((IWizLabel)label).ContentAlignment;
			}

			internal static void SetLabelMovable(object label, bool value)
			{
				((IWizLabel)label).IsMovable = value;
			}

			internal static void RecalculateLabel(object label, RectangleF rect, ContentAlignment alignment)
			{
				((IWizLabel)label).Recalculate(rect, alignment);
			}

			internal static bool FitLabelInRange(object label, int fontPoint, bool updateLabel)
			{
				return ((IWizLabel)label).FitInRange(fontPoint, updateLabel);
			}

			internal static RectangleF GetLabelRect(object label)
			{
				return ((IWizLabel)label).LabelRect;
			}
		}

		/// <summary>
		///  Used for sorting Legend Items
		/// </summary>
		public partial class LegendItemPositionComparer : IComparer
		{
			private CompareTypeEnum _compareType;

			public LegendItemPositionComparer(CompareTypeEnum compareType)
			{
				_compareType = compareType;
			}

			public int Compare(object obj1, object obj2)
			{
				// Anything other than two LegendItems counts as equal.
				if (!(obj1 is LegendItem) || !(obj2 is LegendItem))
				{
					return 0;
				}

				LegendItem item1 = (LegendItem)obj1;
				LegendItem item2 = (LegendItem)obj2;

				PointF location = item1.Location;
				// NaN coordinates become 0 so the subtractions below always give a number.
				float y1 = float.IsNaN(location.Y) ? 0f : location.Y;
				location = item2.Location;
				float y2 = float.IsNaN(location.Y) ? 0f : location.Y;
				location = item1.Location;
				float x1 = float.IsNaN(location.X) ? 0f : location.X;
				location = item2.Location;
				float x2 = float.IsNaN(location.X) ? 0f : location.X;

				switch (_compareType)
				{
				case CompareTypeEnum.VerticalCompare:
					// Sorts by descending Y: y1=10 and y2=30 give 20, so item1 sorts after item2.
					// Convert.ToInt32 rounds, so gaps under half a unit count as equal.
					return Convert.ToInt32(y2 - y1);
				case CompareTypeEnum.VerticalBottomCompare:
					// Compares bottom edges (Y plus height), also descending.
					return Convert.ToInt32(y2 + item2.Size.Height - (y1 + item1.Size.Height));
				case CompareTypeEnum.HorizontalCompare:
					// Sorts by ascending X.
					return Convert.ToInt32(x1 - x2);
				case CompareTypeEnum.HorizontalRightCompare:
					// Compares right edges (X plus width), ascending.
					return Convert.ToInt32(x1 + item1.Size.Width - (x2 + item2.Size.Width));
				default:
					return 0;
				}
			}
		}

		public delegate void PositionChangedMethod();
	}
}
