/*
 * Assigns a color and a pattern to each of a given number of series. GetDrawOrder cuts the count
 * into blocks and has SubGetDrawOrder build each one. SubGetDrawOrder resets the shared m_Paths
 * and m_LinearLenght, then appends color-major runs, a run on Patterns[0], and entries that
 * GeneralDrawOrder interleaves. Counts, Colors and Patterns must be set before any call.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;

namespace Wizard2004
{
	#region NewPatternAlgorithm
	public class NewPatternAlgorithm
	{
		private int m_ColorCountSecond;

		#region Colors and patterns
		private List<WizColor> _colors;
		private List<WizColor> Colors
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _colors;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_colors = value;
			}
		}

		private List<PatternStyle> _patterns;
		private List<PatternStyle> Patterns
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _patterns;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_patterns = value;
			}
		}
		#endregion

		private int m_ColorCountFirst;
		private int m_PatternCountFirst;

		#region PrimitiveDrawOrderManager
		private List<DrawOrder> m_Paths;
		private int m_LinearLenght;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public List<DrawOrder> GetDrawOrder(int seriesCount)
		{
			List<DrawOrder> drawOrder = new List<DrawOrder>(seriesCount);
			// unitCount must be positive whenever seriesCount is, since count only falls by
			// unitCount. For 30 series and unitCount 12, the blocks are 12, 12 and 6, each built
			// afresh, so the sequence repeats every 12 series. A negative seriesCount throws from
			// the List capacity.
			int unitCount = m_ColorCountFirst * m_PatternCountFirst;
			int count = seriesCount;
			while (count > 0)
			{
				int subCount = count > unitCount ? unitCount : count;
				List<DrawOrder> subDrawOrder = SubGetDrawOrder(subCount);
				drawOrder.AddRange(subDrawOrder);
				count -= unitCount;
			}
			return drawOrder;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private List<DrawOrder> SubGetDrawOrder(int seriesCount)
		{
			m_LinearLenght = seriesCount;
			m_Paths = new List<DrawOrder>(seriesCount);
			// Let q = seriesCount / m_ColorCountFirst and r be the remainder. If q is 0, each
			// series gets its own color on Patterns[0]. If r is 0, each color gets q patterns.
			// Otherwise r is raised to at least m_ColorCountSecond and those entries are
			// interleaved.
			int peakOrFreqColorCount = seriesCount / m_ColorCountFirst;
			int patternCount = seriesCount % m_ColorCountFirst;
			if (peakOrFreqColorCount == 0)
			{
				LinearDrawOrder(seriesCount);
			}
			else
			{
				if (patternCount == 0)
				{
					IterateColors(peakOrFreqColorCount);
				}
				else
				{
					// Take 6 first colors, m_ColorCountSecond 2 and 8 series. Colors 0 to 5 go on
					// Patterns[0]. GeneralDrawOrder then inserts c0p1 at index 3 and appends c1p1,
					// giving c0p0 c1p0 c2p0 c0p1 c3p0 c4p0 c5p0 c1p1.
					if (peakOrFreqColorCount == 1)
					{
						int peakOrFreqPatternCount = patternCount;
						if (peakOrFreqPatternCount < m_ColorCountSecond)
						{
							peakOrFreqPatternCount = m_ColorCountSecond;
						}
						int freqPos = seriesCount - peakOrFreqPatternCount;
						LinearDrawOrder(freqPos);
						GeneralDrawOrder(peakOrFreqPatternCount, 1, freqPos);
					}
					else
					{
						int peakOrFreqPatternCount = patternCount;
						if (peakOrFreqPatternCount < m_ColorCountSecond)
						{
							peakOrFreqPatternCount = m_ColorCountSecond;
							IterateColors(peakOrFreqColorCount - 1);
							// After patterns 0 to q-2 are filled, m_ColorCountFirst + r -
							// m_ColorCountSecond entries go on pattern q-1 and m_ColorCountSecond
							// entries on pattern q.
							int freqPos = seriesCount - peakOrFreqPatternCount - (peakOrFreqColorCount - 1) * m_ColorCountFirst;
							GeneralDrawOrder(freqPos, peakOrFreqColorCount - 1, 0);
							GeneralDrawOrder(peakOrFreqPatternCount, peakOrFreqColorCount, 0);
						}
						else
						{
							IterateColors(peakOrFreqColorCount);
							GeneralDrawOrder(peakOrFreqPatternCount, peakOrFreqColorCount, 0);
						}
					}
				}
			}
			return m_Paths;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void IterateColors(int totalColors)
		{
			// Color-major order: 3 colors with totalColors 2 give c0p0 c0p1 c1p0 c1p1 c2p0 c2p1,
			// so totalColors counts patterns per color.
			for (int colorIndex = 0; colorIndex < m_ColorCountFirst; colorIndex++) //colors
			{
				for (int patternIndex = 0; patternIndex < totalColors; patternIndex++) //patterns
				{
					m_Paths.Add(new DrawOrder { Color = Colors[colorIndex], Pattern = Patterns[patternIndex] });
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LinearDrawOrder(int totalSeries)
		{
			for (int colorIndex = 0; colorIndex < totalSeries; colorIndex++) //colors
			{
				m_Paths.Add(new DrawOrder { Color = Colors[colorIndex], Pattern = Patterns[0] });
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void TailBarDrawOrder(int totalSeries, int seriesIndex, int patternIndex)
		{
			// Produces the same entries as IterateColors(totalSeries).
			IterateColors(totalSeries);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GeneralDrawOrder(int m_ColorCount, int patternIndex, int startPoint)
		{
			int peakOrFreqColorCount = 0;
			// The base gap is existing entries per new entry. If it equals the entries per first
			// color, alternating gaps of gap+1 and gap+2 are used when they fit in m_LinearLenght.
			// Otherwise a gap above 3 is cut by one when one more per entry would exactly fill
			// m_LinearLenght.
			int peakOrFreqPatternCount = m_Paths.Count / m_ColorCount;
			if (peakOrFreqPatternCount == m_Paths.Count / m_ColorCountFirst)
			{
				if ((peakOrFreqPatternCount + 1 + (peakOrFreqPatternCount + 2)) * (m_ColorCount / 2) + (m_ColorCount % 2 == 1 ? (peakOrFreqPatternCount + 1) : 0) <= m_LinearLenght)
				{
					peakOrFreqColorCount = peakOrFreqPatternCount;
					peakOrFreqPatternCount++;
				}
			}
			else
			{
				if (peakOrFreqPatternCount > 3 && (peakOrFreqPatternCount + 1) * m_ColorCount == m_LinearLenght)
				{
					peakOrFreqPatternCount--;
				}
			}
			if (peakOrFreqColorCount == 0)
			{
				peakOrFreqColorCount = peakOrFreqPatternCount;
			}
			peakOrFreqPatternCount++;
			peakOrFreqColorCount++;
			// The first insert lands at gap-1. The step after an even colorIndex is
			// peakOrFreqColorCount and after an odd one peakOrFreqPatternCount. A position past
			// the end appends instead. An m_ColorCount of 0 throws at the division above.
			int insertPos = peakOrFreqPatternCount - 1;
			for (int colorIndex = 0; colorIndex < m_ColorCount; colorIndex++) //colors
			{
				if (insertPos >= m_Paths.Count)
				{
					m_Paths.Add(new DrawOrder { Color = Colors[colorIndex], Pattern = Patterns[patternIndex] });
				}
				else
				{
					m_Paths.Insert(insertPos, new DrawOrder { Color = Colors[colorIndex], Pattern = Patterns[patternIndex] });
				}
				insertPos += colorIndex % 2 == 1 ? peakOrFreqPatternCount : peakOrFreqColorCount;
			}
		}

		#endregion

		/// <summary>
		/// A wrong argument type throws InvalidCastException and null throws
		/// NullReferenceException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetShapesDrawOrderPatterns(object a) { return ((ShapesRegistryDrawOrder)a).Patterns; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSortedListValues(object a) { return ((SortedList)a).Values; }
	}
	#endregion
    }
