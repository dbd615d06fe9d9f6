namespace Wizard2004
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Base class responsible for label fitting.
	/// </summary>
	public abstract partial class LabelManager : ILabelManager, ICloneable
	{
		/// <summary>
		/// Performs a VerticalLines labels fit test.
		/// </summary>
		/// <param name="verticalLines">collection of VerticalLines to be tested</param>
		/// <param name="fontPointMax">maximum font point allowed</param>
		/// <param name="fontPointMin">minimum font point allowed</param>
		/// <param name="fontPointDecrement">the point decrement in font size applied to obtain the fit</param>
		/// <param name="fontPointSmartPlaceMin">if a custom font size is set, this is the minimum size allowed during fit test</param>
		/// <param name="fitCount">number of labels that fit the chart (in-out param)</param>
		/// <param name="totalCount">total number of labels tested (in-out param)</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static void PerformVerticalLineLabelFitTest(
			ArrayList verticalLines,
			int fontPointMax,
			int fontPointMin,
			int fontPointDecrement,
			int fontPointSmartPlaceMin,
			ref int fitCount,
			ref int totalCount)
		{
			// Any failure during the loop is reported instead of being thrown, so fitCount and
			// totalCount keep whatever was added before the failure.
			try
			{
				foreach (VerticalLine vLine in verticalLines)
				{
					if (vLine.Visible)
						FitTestLabel(vLine.Label, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref fitCount, ref totalCount, false);
				}
			}
			catch (Exception ex)
			{
				ShowFitTestErrorMessage(ex, "Error while performing VL labels fit test.");
			}
		}

		/// <summary>
		/// Calculates labels area and label needs rebreak or not
		/// </summary>
		/// <param name="chartPolicy">Wizard2004 GrwLines labels calculator</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static void CalculateGrowthLinesLabels(IGrowthLines chartPolicy)
		{
			//
			// Calculates labels area and label needs rebreak or not
			//
			try
			{
				foreach (WizardGrowthLine gL in chartPolicy.GrowthLines)
				{
					// Hidden lines are skipped, so their labels keep their previous text and
					// bounds.
					if (!gL.Visible) continue;
					// The text has to be set before GetLabelRect and Recalculate, because the
					// bounds and line breaking depend on it.
					gL.SetLabelText();

					TextAlignment lineAlignment;
					RectangleF rectf;
					ContentAlignment lblAlignment;
					gL.GetLabelRect(out lblAlignment, out lineAlignment, out rectf);

					// The computed line alignment is applied only while the user has changed
					// neither the alignment nor the text, so user edits are never overwritten.
					if ((!gL.Label.IsAlignmentChanged) && (!gL.Label.IsTextChanged))
						gL.Label.LineAlignment = lineAlignment;

					// Recalculate lays the label out again in the new bounds and decides whether
					// the text needs to be broken again.
					gL.Label.Recalculate(rectf, lblAlignment);
				}
			}
			catch (Exception ex)
			{
				ShowFitTestErrorMessage(ex, "Error while performing GL labels normalization.");
			}
		}

		/// <summary>
		/// Performs a GrowthLines labels fit test.
		/// </summary>
		/// <param name="chartPolicy">chart policy</param>
		/// <param name="fontPointMax">maximum font size</param>
		/// <param name="fontPointMin">minimum font size</param>
		/// <param name="fontPointDecrement">the point decrement in font size applied to obtain the fit</param>
		/// <param name="fontPointSmartPlaceMin">Custom Floor Size if set</param>
		/// <param name="fitCount">number of labels that fit the chart (in/out param).</param>
		/// <param name="totalCount">total number of labels tested (in/out param).</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static void PerformGrowthLinesFitTest(
			IGrowthLines chartPolicy,
			int fontPointMax,
			int fontPointMin,
			int fontPointDecrement,
			int fontPointSmartPlaceMin,
			ref int fitCount,
			ref int totalCount)
		{
			try
			{
				foreach (WizardGrowthLine gl in (ArrayList)chartPolicy.GrowthLines)
				{
					if (!gl.Visible) continue;
					// Hidden lines are skipped. Only visible labels add to fitCount and
					// totalCount.
					FitTestLabel(gl.Label, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref fitCount, ref totalCount, false);
				}
			}
			catch (Exception ex)
			{
				// a null exception here is not good
				// it means in LocateGLLabels we got some GL labels that are not in the chart
				_ = ex.Message;
			}
		}

		/// <summary>
		/// LocatesGrowthLines labels and checks its color contrast
		/// </summary>
		/// <param name="chartPolicy">Wizard2004 GrwLines labels locator</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void LocateGrowthLinesLabels(IGrowthLines chartPolicy)
		{
			AreaStyle color;

			// All growth lines are processed here, including hidden ones, unlike the calculate and
			// fit-test methods.
			foreach (WizardGrowthLine gl in chartPolicy.GrowthLines)
			{
				gl.RefreshLabel();
				// The background is sampled at a point derived from the label bounds, so
				// RefreshLabel must run first to update LabelRect.
				PointF centerPoint = WizLabel.CreateColorLocationPoint(gl.Label.LabelRect);
				color = chartPolicy.GetBackgroundByLocationForGrwLineLabels(centerPoint, gl.Label as WizLabel);

				if (color != null)
				{
					// A user-set color is kept, but opacity is always recomputed from the
					// background.
					if (!gl.Label.IsColorChanged)
						gl.Label.Color = color.GetContrastColor();

					gl.Label.Opaque = color.IsLabelBackgroundOpaque();
				}
				else
				{
					// When no background is found at that point, the label falls back to the field
					// color and is drawn transparent.
					if (!gl.Label.IsColorChanged)
						gl.Label.Color = WizColor.FieldColor;

					gl.Label.Opaque = false;
				}
			}

			// This runs once after all labels are placed and colored, so the manager sees the
			// final label state.
			UpdateLabelManager(true);
		}

		/// <summary>
		/// Calculates labels area and label needs rebreak or not
		/// </summary>
		/// <param name="chartPolicy">Wizard2004 BarComparisonLines labels calculator</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static void CalculateBarComparisonLinesLabels(IBarComparisonLines chartPolicy)
		{
			//
			// Calculates labels area and label needs rebreak or not
			//
			try
			{
				foreach (BarComparisonLine bCL in chartPolicy.BarComparisonLines)
				{
					RectangleF rectf;
					ContentAlignment lblAlignment;
					if (!bCL.Visible) continue;
					bCL.SetLabelText();

					TextAlignment lineAlignment;
					bCL.GetLabelRect(out lblAlignment, out lineAlignment, out rectf);

					if ((!bCL.Label.IsAlignmentChanged) && (!bCL.Label.IsTextChanged))
						bCL.Label.LineAlignment = lineAlignment;

					bCL.Label.Recalculate(rectf, lblAlignment);
				}
			}
			catch (Exception ex)
			{
				ShowFitTestErrorMessage(ex, "Error while performing BCL labels normalization.");
			}
		}

		/// <summary>
		/// Performs the BarComparisonLines labels fit test.
		/// </summary>
		/// <param name="chartPolicy">chart policy</param>
		/// <param name="fontPointMax">maximum font size</param>
		/// <param name="fontPointMin">minimum font size</param>
		/// <param name="fontPointDecrement">the point decrement in font size applied to obtain the fit</param>
		/// <param name="fontPointSmartPlaceMin">Custom Floor Size if set</param>
		/// <param name="fitCount">number of labels that fit the chart (in/out param).</param>
		/// <param name="totalCount">total number of labels tested (in/out param).</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static void PerformBarComparisonLinesFitTest(
			IBarComparisonLines chartPolicy,
			int fontPointMax,
			int fontPointMin,
			int fontPointDecrement,
			int fontPointSmartPlaceMin,
			ref int fitCount,
			ref int totalCount)
		{
			try
			{
				foreach (BarComparisonLine bCL in chartPolicy.BarComparisonLines)
				{
					if (!bCL.Visible) continue;

					FitTestLabel(bCL.Label, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref fitCount, ref totalCount, false);
				}
			}
			catch (Exception ex)
			{
				// Failures end the BCL fit test quietly, and the counts stay partial.
				_ = ex.Message;
			}
		}

		/// <summary>
		/// LocatesBarComparisonLines labels and checks its color contrast
		/// </summary>
		/// <param name="chartPolicy">Wizard2004 BarComparisonLines labels locator</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void LocateBarComparisonLinesLabels(IBarComparisonLines chartPolicy)
		{
			foreach (BarComparisonLine bCL in chartPolicy.BarComparisonLines)
			{
				bCL.RefreshLabel();

				PointF pCenter = WizLabel.CreateColorLocationPoint(bCL.Label.LabelRect);
				AreaStyle aColor = chartPolicy.GetBackgroundByLocationForBarComparisonLineLabels(pCenter, bCL.Label as WizLabel);
				if (aColor != null)
				{
					if (!bCL.Label.IsColorChanged)
						bCL.Label.Color = (WizColor)aColor.GetContrastColor();

					bCL.Label.Opaque = aColor.IsLabelBackgroundOpaque();
				}
				else
				{
					if (!bCL.Label.IsColorChanged)
						bCL.Label.Color = WizColor.FieldColor;

					bCL.Label.Opaque = false;
				}
			}

			UpdateLabelManager(true);
		}

		/// <summary>
		/// Calculates labels area and label needs rebreak or not
		/// </summary>
		/// <param name="chartPolicy">Wizard2004 SegmentComparisonLines labels calculator</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static void CalculateSegmentComparisonLinesLabels(ISegmentComparisonLines chartPolicy)
		{
			//
			// Calculates labels area and label needs rebreak or not
			//
			try
			{
				foreach (SegmentComparisonLine sCL in chartPolicy.SegmentComparisonLines)
				{
					if (!sCL.Visible) continue;
					sCL.SetLabelText();

					ContentAlignment lblAlignment;
					TextAlignment lineAlignment;
					RectangleF rectf;
					sCL.GetLabelRect(out lblAlignment, out lineAlignment, out rectf);

					if ((!sCL.Label.IsAlignmentChanged) && (!sCL.Label.IsTextChanged))
						sCL.Label.LineAlignment = lineAlignment;

					sCL.Label.Recalculate(rectf, lblAlignment);
				}
			}
			catch (Exception ex)
			{
				ShowFitTestErrorMessage(ex, "Error while performing SCL labels normalization.");
			}
		}

		/// <summary>
		/// Performs a SegmentComparisonLines labels fit test.
		/// </summary>
		/// <param name="chartPolicy">chart policy</param>
		/// <param name="fontPointMax">maximum font size</param>
		/// <param name="fontPointMin">minimum font size</param>
		/// <param name="fontPointDecrement">the point decrement in font size applied to obtain the fit</param>
		/// <param name="fontPointSmartPlaceMin">Custom Floor Size if set</param>
		/// <param name="fitCount">number of labels that fit the chart (in/out param).</param>
		/// <param name="totalCount">total number of labels tested (in/out param).</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static void PerformSegmentComparisonLinesFitTest(
			ISegmentComparisonLines chartPolicy,
			int fontPointMax,
			int fontPointMin,
			int fontPointDecrement,
			int fontPointSmartPlaceMin,
			ref int fitCount,
			ref int totalCount)
		{
			try
			{
				foreach (SegmentComparisonLine sCL in chartPolicy.SegmentComparisonLines)
				{
					if (!sCL.Visible) continue;

					FitTestLabel(sCL.Label, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref fitCount, ref totalCount, false);
				}
			}
			catch (Exception ex)
			{
				// Failures end the SCL fit test quietly, and the counts stay partial.
				_ = ex.Message;
			}
		}

		/// <summary>
		/// LocatesSegmentComparisonLines labels and checks its color contrast
		/// </summary>
		/// <param name="chartPolicy">Wizard2004 SegmentComparisonLines labels locator</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void LocateSegmentComparisonLinesLabels(ISegmentComparisonLines chartPolicy)
		{
			AreaStyle aColor;

			foreach (SegmentComparisonLine sCL in chartPolicy.SegmentComparisonLines)
			{
				sCL.RefreshLabel();
				PointF pCenter = WizLabel.CreateColorLocationPoint(sCL.Label.LabelRect);
				// check background at position to assure contrast
				aColor = chartPolicy.GetBackgroundByLocationForSegmentComparisonLineLabels(pCenter, sCL.Label as WizLabel);
				if (aColor != null)
				{
					if (!sCL.Label.IsColorChanged)
						sCL.Label.Color = aColor.GetContrastColor();

					sCL.Label.Opaque = aColor.IsLabelBackgroundOpaque();
				}
				else
				{
					if (!sCL.Label.IsColorChanged)
						sCL.Label.Color = WizColor.FieldColor;

					sCL.Label.Opaque = false;
				}
			}

			UpdateLabelManager(true);
		}

		/// <summary>
		/// Determines the amount of non visible labels for Legend
		/// </summary>
		/// <param name="useFixedFont">true to start with a fixed font size, false to start at default</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FitTestLegend(bool useFixedFont)
		{
			try
			{
				LegendFitter pLegendFitter = null;
				ILegend chartPolicyParam = chart as ILegend;
				int fontPointMax;
				int fontPointMin;

				// Nothing is fitted when the chart has no legend service or the legend is hidden.
				if (chartPolicyParam == null || !chartPolicyParam.Legend.Visible)
					return;

				int fixedFont = chartPolicyParam.Legend.FitTestFixedFont;
				// Label color, text and bounds are refreshed before any fit test, so the tests
				// measure the current text.
				CalculateLegendLabels(chartPolicyParam);

				if (chartPolicyParam.Legend.newLegend)
				{
					if (chartPolicyParam.Legend.LegendFontEnforced)
					{
						fontPointMax = chartPolicyParam.Legend.FitTestFixedFont;
						// Setting min equal to max pins the fit test to this one size.
						fontPointMin = fontPointMax;  // used in FitTestSmartPlaceMinimumFontSize()
					}
					else
					{
						fontPointMax = this.chart.MaximumFontPoint;
						fontPointMin = this.chart.FitTestSmartPlaceMinimumFontSize;
					}
				}
				else
				{
					// The fixed font is used only when the caller asks for it and it is not -1.
					// The value -1 means no fixed size, so the full range from the chart maximum
					// down to the smart-place minimum is searched instead.
					if (!useFixedFont || useFixedFont && fixedFont == -1)
					{
						fontPointMax = this.chart.MaximumFontPoint;
						fontPointMin = this.chart.FitTestSmartPlaceMinimumFontSize;
					}
					else
					{
						fontPointMax = fixedFont;
						// Min equals max here as well, so the search range shrinks to the single
						// fixed size.
						fontPointMin = fixedFont;  // used in FitTestSmartPlaceMinimumFontSize()
					}
				}

				if (chartPolicyParam.Legend.AutomaticItemPosition)
				{
					// With automatic legend size, spacing is reset to zero before the fit test so
					// the test works out its own spacing.
					if (chartPolicyParam.Legend.AutomaticLegendSize) // Automatic Chart Height/Width
						chartPolicyParam.Legend.AutomaticItemSpacing = 0;

					if (chartPolicyParam.Legend.newLegend)
					{
						pLegendFitter = this.PerformSmartLegendsFitTest(
							chartPolicyParam,
							fontPointMax,
							fontPointMin,
							this.chart.FitTestFontSizeDecrement);
						// The size the smart fitter chose becomes the legend's fixed font, and
						// only the items it fitted are kept in the legend list.
						chartPolicyParam.Legend.FitTestFixedFont = pLegendFitter.FontSize;
						chartPolicyParam.Legend.SetLegendItemsList(pLegendFitter.getFittedItems());
					}
					else
					{
						fixedFont = this.PerformLegendsFitTest(
							chartPolicyParam,
							fontPointMax,
							fontPointMin,
							this.chart.FitTestFontSizeDecrement);
						// The fit test returns the chosen size. It is stored so later passes can
						// start from it when useFixedFont is set.
						chartPolicyParam.Legend.FitTestFixedFont = fixedFont;

						if (chartPolicyParam.Legend.AutomaticLegendSize) // Automatic Chart Height/Width
							chartPolicyParam.Legend.UpdateLegendHeight(chartPolicyParam.GetLegendRegion(LegendDefaultPositionEnum.Right));
					}
				}
				else
				{
					// The number of items comes from the reordered item list. The loop treats the
					// legend as fully fitted only when the fitted count equals this exact number.
					int numberOfLegendItems =
						chartPolicyParam.Legend.UpdateLegendItemOrder().Length;
					int fittedItems = 0;
					int visibleItems = 0;
					int maxFittedItems = 0;
					int maxVisibleItems = 0;
					// If no size in the range beats zero fitted or visible items, the loop never
					// assigns this, and the legend keeps its current fixed font.
					int bestFontPoint = chartPolicyParam.Legend.FitTestFixedFont;

					if (chartPolicyParam.Legend.newLegend)
					{
						pLegendFitter = this.PerformSmartLegendsFitTest(
							chartPolicyParam,
							fontPointMax,
							fontPointMin,
							this.chart.FitTestFontSizeDecrement);
						chartPolicyParam.Legend.FitTestFixedFont = pLegendFitter.FontSize;
						chartPolicyParam.Legend.SetLegendItemsList(pLegendFitter.getFittedItems());
						chartPolicyParam.Legend.FitTestFixedFont = pLegendFitter.FontSize;
					}
					else
					{
						// Non-smart legend without automatic item position: try every size from
						// fontPointMax down to fontPointMin one point at a time, and stop at the
						// first size where all items fit. For example, with max 12 and min 8, if
						// every item fits at 10, the loop ends there and sizes 9 and 8 are never
						// tried.
						for (int fontPointSize = fontPointMax; fontPointSize >= fontPointMin; fontPointSize--)
						{
							this.PerformLegendsFitTest(chartPolicyParam, fontPointSize, fontPointSize, this.chart.FitTestFontSizeDecrement);
							chartPolicyParam.Legend.GetItemStatusCount(out visibleItems, out fittedItems);
							if (fittedItems == numberOfLegendItems)
							{
								// all legend items fit at this size
								bestFontPoint = fontPointSize;
								break;
							}

							// The best size is overwritten both by a new maximum of fitted items
							// and by a new maximum of visible items, so a smaller size that only
							// raises the visible count can replace the size that fitted the most
							// items.
							if (maxFittedItems < fittedItems)
							{
								bestFontPoint = fontPointSize;
								maxFittedItems = fittedItems;
							}

							if (maxVisibleItems < visibleItems)
							{
								bestFontPoint = fontPointSize;
								maxVisibleItems = visibleItems;
							}
						}

						// The loop leaves the legend in the state of the last size it tried, so
						// the test is run again at bestFontPoint to make the final item states
						// match the size that gets stored.
						this.PerformLegendsFitTest(chartPolicyParam, bestFontPoint, bestFontPoint, this.chart.FitTestFontSizeDecrement);
						chartPolicyParam.Legend.FitTestFixedFont = bestFontPoint;
					}
				}
			}
			catch (System.Exception ex)
			{
				// Rethrowing with throw ex resets the stack trace to this method.
				throw ex;
			}
		}

		/// <summary>
		/// Calculate all Legend labels
		/// </summary>
		/// <param name="chartPolicy">Legend service</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CalculateLegendLabels(ILegend chartPolicy)
		{
			// The cast to the concrete Legend type throws if the legend is some other ILegend
			// implementation.
			if (((Wizard2004.Legend)chartPolicy.Legend).Visible)
			{
				foreach (IWizLabel lbl in chartPolicy.Legend.GetAllLabels(false))
				{
					// Every label returned by GetAllLabels(false) is expected to have a LegendItem
					// parent, and the cast throws otherwise.
					Legend.LegendItem legendItem = (Legend.LegendItem)lbl.Parent;

					// A user-set color is kept. Otherwise the legend's color is used, or the field
					// color when the legend has none.
					if (!lbl.IsColorChanged)
					{
						if (chartPolicy.Legend.Color != null)
							lbl.Color = chartPolicy.Legend.Color;
						else
							lbl.Color = WizColor.FieldColor;
					}

					if (!lbl.IsTextChanged)
						lbl.Text = legendItem.Text;

					// The label is laid out again in its item's rectangle after any change to its
					// text.
					lbl.Recalculate(legendItem.GetLabelRect());
				}
			}
		}
	}
}
