using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
	public abstract partial class ChartPolicy : IFitTestParameters, IChartPolicyBase,
		IChartPolicy, IDisposable, IChartLayout, ISerializable, ICloneable
	{
		#region Excel Data

		/// <summary>
		/// updates the implementation MenuItems associated with the commands
		/// added by the IExcelLink interface
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateLinkExcelMenuItems()
		{
			try
			{
				// Read once so the tool, the menu item and the chart tool all get the same enabled
				// state.
				bool hasLinkToExcel = this.HasLinkToExcel;

				Shell.Window.SetToolEnabled(Resources.Tool_Update_Excel_Link_Text, hasLinkToExcel);
				Shell.Window.SetToolEnabled(Resources.Menu_Update_Excel_Link_Text, hasLinkToExcel);

				Shell.Window.SetToolEnabled(Resources.Tool_Update_Excel_Link_Text_From_Chart, hasLinkToExcel);
			}
			catch (Exception exception)
			{
				// Failures are shown to the user rather than thrown, so a menu refresh never
				// propagates an exception.
				Shell.SysMessage.DisplayErrorMessage(exception, null);
			}
		}

		/// <summary>
		/// Executes the command added by the IExcelLink interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool UpdateLinkToExcel(IDataLinkProvider LinkToExcel)
		{
			try
			{
				// ignore if data is not linked to Excel Data
				if (!this.HasLinkToExcel)
					return false;

				ChartData linkedData = new ChartData();
				ChartData dataToUpdate = new ChartData();
				IExcelData excelData = new ExcelData(excelDataSourceName,
					excelDataSourceRange, excelDataSourceRangeGUID, excelDataSourceRangeTime,
					excelDataSourceRangeAddress);

				// get the excel data
				if (!LinkToExcel.GetLinkedData(ref linkedData, ref excelData))
					return false;

				// The provider may have changed the source details during the read, so they are
				// copied back before the chart data is rebuilt.
				excelDataSourceName = excelData.ExcelFileName;
				excelDataSourceRange = excelData.ExcelRangeName;
				excelDataSourceRangeAddress = excelData.ExcelRangeAddress;
				excelDataSourceRangeGUID = excelData.ExcelRangeGUID;
				excelDataSourceRangeTime = excelData.ExcelRangeTime;

				// With no header rows the linked data replaces the chart data outright; otherwise
				// the existing header rows are kept and the linked rows are placed below them.
				if (PredefinedHeaderRows == 0)
				{
					if (GeneralizedType == GeneralizedType.Histogram)
					{
						// Histogram data is stored transposed: linked row r, column c lands at [c,
						// r], and each cell is told its new indexes so it matches its new
						// position.
						DataCell[,] dataCells = new DataCell[linkedData.ColumnCount, linkedData.RowCount];
						for (int rowIndex = 0; rowIndex < linkedData.RowCount; rowIndex++)
							for (int colIndex = 0; colIndex < linkedData.ColumnCount; colIndex++)
							{
								dataCells[colIndex, rowIndex] = linkedData[rowIndex, colIndex];
								if (dataCells[colIndex, rowIndex] != null)
									dataCells[colIndex, rowIndex].SetIndexes(colIndex, rowIndex);
							}

						dataToUpdate.Data = dataCells;
					}
					else
						dataToUpdate = linkedData;

					this.chartDataArray = dataToUpdate;
				}
				else
				{
					// this chart type contains row of predefined labels atop each column (column header)
					// or/and pdefined lables on the left section of each row (row header)

					dataToUpdate = linkedData;

					// The existing column count decides the width of the rebuilt grid, so an empty
					// array is first filled from the spreadsheet when one is open; otherwise the
					// grid gets zero columns.
					if (chartDataArray.ColumnCount == 0)
					{
						if (Session.SpreadSheet != null)
							Session.SpreadSheet.UpdateArrayFromSpreadsheet(ref chartDataArray);
					}

					ChartData tempData = new ChartData();
					// The new grid has the header rows plus the linked rows; only the first
					// PredefinedHeaderRows rows are copied from the old data and the linked rows
					// start right after them.
					tempData.Data = new DataCell[dataToUpdate.RowCount + this.PredefinedHeaderRows, chartDataArray.ColumnCount];
					for (int i1 = 0; i1 < this.PredefinedHeaderRows; i1++)
						for (int j1 = 0; j1 < chartDataArray.ColumnCount; j1++)
						{
							tempData[i1, j1] = chartDataArray[i1, j1];
						}

					// Only the narrower of the two widths is copied: with 5 linked columns and 3
					// existing ones, linked columns 3 and 4 are dropped; with 2 linked and 3
					// existing, column 2 of every data row stays null.
					int copiedColumnCount = (dataToUpdate.ColumnCount < chartDataArray.ColumnCount) ? dataToUpdate.ColumnCount : chartDataArray.ColumnCount;
					for (int i = 0; i < dataToUpdate.RowCount; i++)
						for (int j = 0; j < copiedColumnCount; j++)
						{
							tempData[i + this.PredefinedHeaderRows, j] = dataToUpdate[i, j];
						}					
                    
					chartDataArray = tempData;
				}

				// The spreadsheet is refreshed from chartDataArray first, because the next step
				// rebuilds the chart objects from the spreadsheet.
				UpdateSpreadSheet();

				// save values
				bool dataOverwritten = this.ExcelDataSourceDataOverwritten;
				bool dataOutdated = this.ExcelDataSourceDataOutdated;
				
				// reset data overwritten
				this.ExcelDataSourceDataOverwritten = false;
				this.ExcelDataSourceDataOutdated = false;
				
				// update chart
				try
				{
					UpdateChartObjectsFromSpreadSheet();

					this.UpdateChartObjects();

					// must call RecalcualteChart for the non Calclulatable charts too,
					// in order for chart labels to be update to excel formuals.
					this.RecalculateChart();
					
					Invalidate();
				}
				catch (Exception e)
				{
					this.ExcelDataSourceDataOverwritten = dataOverwritten;
					this.ExcelDataSourceDataOutdated = dataOutdated;
					// Rethrown so the outer handler logs the error and the method returns false.
					throw e;
				}
				return true;
			}
			catch (Exception e)
			{
				Shell.Logger.LogError(Resources.Reading_Excel_Data, e);
				return false;
			}
		}

		#endregion

		#region Excel Design Features

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowAnnotationLinesForSelectedLabels(bool show)
		{
			if (Wizard2004.LabelManager.SelectedLabels == null || Wizard2004.LabelManager.SelectedLabels.Count == 0)
				return;

			for (int i = 0; i < Wizard2004.LabelManager.SelectedLabels.Count; i++)
			{
				((IWizLabel)Wizard2004.LabelManager.SelectedLabels[i]).ShowAnnotationLine = show;
			}
			Invalidate();
		}

		#region Calculating elbows for smart annotation.
		/// <summary>
		/// The function is responsible to calculate the elbows of the given labels
		/// and to reposition them next to their elbows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArrayList CalculateElbows(ArrayList labels, bool recognizeLabelLocation, bool repositionLabels)
		{
			ArrayList outOfChartRangeLabels; // list that holds all the labels that could not be repositioned.
			ArrayList groups;

			outOfChartRangeLabels = new ArrayList();

			if ((labels == null || labels.Count == 0))
				return new ArrayList();

			//calculating the groupes of labels
			groups = this.CreateAnnotationGroups(labels);

			if (groups == null)
				return outOfChartRangeLabels;

			//traveling on each group.
			for (int numOfGroup = 0; numOfGroup < groups.Count; numOfGroup++)
			{
				ArrayList actGroup = (ArrayList)groups[numOfGroup];

				//the first elbow size, the will be changed right hand after the first elbow
				float newElbowSize = (float)WizDrawingUtilities.SIDE_ELBOW_SIZE;

				for (int labelIndex = 0; labelIndex < actGroup.Count; labelIndex++)
				{
					var currentLabel = (IWizLabel)actGroup[labelIndex];

					// if the recognizeLabelLocation is true we recognize the label location one aftre the other and shorten the elbow lines if the labels are overlapping.
					if (recognizeLabelLocation)
						newElbowSize += AdjustElbowByLocation(actGroup, labelIndex);

					currentLabel.Elbow = newElbowSize;

					//adding more space to the next elbow.
					newElbowSize += (float)WizDrawingUtilities.ELBOWS_DISTANCE;
				}

				if (repositionLabels)
				{
					// The last label of the group sets the shift applied to every label: the
					// distance from its annotation line's X to its own X minus the final elbow
					// size.
					var rightestLabel = (IWizLabel)actGroup[actGroup.Count - 1];
					bool first = true;
					float moveRight = 0;
					PointF moveRightLocation = rightestLabel.Location;
					if (first)
					{
						moveRightLocation = ((IAnnotationLine)rightestLabel.Parent).Location;
						moveRight = moveRightLocation.X - (rightestLabel.Location.X - newElbowSize);
					}
					for (int labelIndex = 0; labelIndex < actGroup.Count; labelIndex++)
					{
						var actLabel = (WizLabel)actGroup[labelIndex];

						// Manual labels are moved by the shift without resizing or the range
						// check, so they are never added to the returned list.
						if (actLabel.IsManualLabel)
						{
							if (!first)
								continue;
							Wizard2004.LabelManager.MoveLabel(actLabel, new PointF(actLabel.Location.X + moveRight, actLabel.Location.Y), this, true);
							continue;
						}

						var labelRect = actLabel.LabelRect;
						if (actLabel.Parent is IAnnotationLine && actLabel.ShowAnnotationLine)
						{
							// keep the label within the right edge of its annotation line.
							var annoLine = actLabel.Parent as IAnnotationLine;
							if (annoLine != null)
							{
								// A label wider than what is left of its annotation line after the
								// shift is narrowed to end at the line's right edge.
								if (labelRect.Right + moveRight > annoLine.Location.X + annoLine.Size.Width)
									labelRect.Size = new SizeF(annoLine.Location.X + annoLine.Size.Width - (actLabel.Location.X + moveRight), labelRect.Height);
							}
						}

						actLabel.Recalculate(labelRect, actLabel.ContentAlignment);

						// if the label could not be repositioned adding it to the returned list.
						if (!RepositionLabel(actLabel, new PointF(actLabel.Location.X + moveRight, actLabel.Location.Y)))
							outOfChartRangeLabels.Add(actLabel);
					}
				}
			}

			return outOfChartRangeLabels;
		}
		#endregion Calculating elbows for smart annotation
		#region Create Labels Groups

		/// <summary>
		/// The function is responsible to create sub arrays of labels in the lables array
		/// that will hold a logic collection of labels.
		/// </summary>
		/// <param name="labels"></param>
		/// <returns></returns>
		/// <remarks>the function change the order and the relative order of the labels</remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArrayList CreateAnnotationGroups(ArrayList labels)
		{
			ArrayList labelsGroups;

			if (null == labels || (0 == labels.Count))
				return null;

			try
			{
				//we check the horizontal distance between the labels. and creating groups 
				//according to it.
				labels.Sort(new LabelPositionComparer(CompareTypeEnum.HorizontalCompare));
				var groupOfLabels = new ArrayList();
				groupOfLabels.Add(new ArrayList());

				float previousLabelXPosition = 0;
				const float grouperHorizontalDistance = 500;

				//executing over the labels list and creating the groups
				for (int labelIndex = 0; labelIndex < labels.Count; labelIndex++)
				{
					//checking if we should creaet a new array for the current label
					if ((labelIndex - 1) >= 0)
						previousLabelXPosition = ((IWizLabel)labels[(labelIndex - 1)]).Location.X;

					var currentLabel = (IWizLabel)labels[labelIndex];

					// A label at X 0 or less never starts a new group, because a previous X of
					// zero is treated as having no previous label.
					if (previousLabelXPosition > 0)
					{
						// A new horizontal group starts when neighbours, sorted by X, are 500 or
						// more apart; an empty group is never left open behind a new one.
						if (Math.Abs(currentLabel.Location.X - previousLabelXPosition) >= grouperHorizontalDistance)
							if (((ArrayList)groupOfLabels[groupOfLabels.Count - 1]).Count > 0)
								groupOfLabels.Add(new ArrayList());
					}
					((ArrayList)groupOfLabels[groupOfLabels.Count - 1]).Add(currentLabel);
				}

				// now splitting each hirizontal group to groups of vertically laid out
				// labels
				var verticalSpliter = new ArrayList();
				for (int i = 0; i < groupOfLabels.Count; i++)
				{
					var tempGroupOfVerticalLabels = (ArrayList)groupOfLabels[i];
					tempGroupOfVerticalLabels.Sort(new LabelPositionComparer(CompareTypeEnum.VerticalCompare));
					verticalSpliter.Add(new ArrayList());

					// These values carry over between labels; a label whose parent is not an
					// annotation line reuses the previous line Y in the comparison.
					float previousLabelYPositionToChase = 0;
					float currentLabelYPositionToChase = 0;

					for (int j = 0; j < tempGroupOfVerticalLabels.Count; j++)
					{
						if ((j - 1) >= 0)
							previousLabelYPositionToChase = ((IWizLabel)tempGroupOfVerticalLabels[(j - 1)]).Location.Y;

						var label = (IWizLabel)tempGroupOfVerticalLabels[j];

						if (label.Parent is IAnnotationLine)
							currentLabelYPositionToChase = ((IAnnotationLine)label.Parent).Location.Y;

						// Within a horizontal group, a new vertical group starts each time the
						// annotation line Y drops below the previous label's Y.
						if (previousLabelYPositionToChase > 0 && currentLabelYPositionToChase < previousLabelYPositionToChase)
							verticalSpliter.Add(new ArrayList());
						((ArrayList)verticalSpliter[verticalSpliter.Count - 1]).Add(label);
					}
				}
				labelsGroups = verticalSpliter;
			}
			catch (Exception exp)
			{
				throw exp;
			}
			return labelsGroups;
		}

		#endregion Create Labels Groups

		#region Smart, Increase and Decrease Annotation

		/// <summary>
		/// Calculates or Recalculates the elbow size of the selected labels in the chart.
		/// </summary>

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SmartAnnnotateLabels()
		{
			ArrayList allLabels = null;

			allLabels = Wizard2004.LabelManager.SelectedLabels;

			this.CalculateElbows(allLabels, true, true);
			this.Invalidate();
			Session.UndoStack.Add(this, UndoOperationEnum.Smart_Annotate, null);
		}

		/// <summary>
		/// The function is responsible to increase the lines size of all the selected labels 
		/// in the chart.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void IncreaseAnnotationElbows()
		{
			// Only labels attached to an annotation line have an elbow to change; others are
			// skipped. Each step is 50 units.
			for (int i = 0; i < Wizard2004.LabelManager.SelectedLabels.Count; i++)
			{
				IWizLabel label = (IWizLabel)Wizard2004.LabelManager.SelectedLabels[i];
				if (!(label.Parent is IAnnotationLine))
					continue;

				ChangeLabelElbow(label, ElbowChangeDirectionEnum.changeUp, 50);
			}
			Invalidate();

			Session.UndoStack.Add(this, UndoOperationEnum.Increase_Annotation, null);
		}
		/// <summary>
		/// The function is responsible to Decrease the lines size of all the selected labels 
		/// in the chart.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DecreaseAnnotationElbows()
		{
			for (int i = 0; i < Wizard2004.LabelManager.SelectedLabels.Count; i++)
			{
				IWizLabel label = (IWizLabel)Wizard2004.LabelManager.SelectedLabels[i];
				if (!(label.Parent is IAnnotationLine))
					continue;

				ChangeLabelElbow(label, ElbowChangeDirectionEnum.changeDown, 50);
			}
			Invalidate();

			Session.UndoStack.Add(this, UndoOperationEnum.Decrease_Annotation, null);
		}
		#endregion Smart, Increase, Decrease Annotation		

		#region Change Elbow Methods

		/// <summary>
		/// The function is responsible to change the size of the elbow in the label increasing or decreasing of it.
		/// </summary>
		/// <param name="lbl">the label we want to change the elbow size to</param>
		/// <param name="direction">and enumerator shows which direction to change the elbow size</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ChangeLabelElbow(IWizLabel lbl, ElbowChangeDirectionEnum direction, float value)
		{
			float newElbowSize;
			if (direction == ElbowChangeDirectionEnum.changeUp)
				newElbowSize = lbl.Elbow + value;
			else
				newElbowSize = lbl.Elbow - value;

			// The elbow never goes below SIDE_ELBOW_SIZE; a decrease that would pass it sets the
			// size to that minimum instead.
			if (newElbowSize < WizDrawingUtilities.SIDE_ELBOW_SIZE)
				lbl.Elbow = (float)WizDrawingUtilities.SIDE_ELBOW_SIZE;
			else
				lbl.Elbow = newElbowSize;
		}

		#endregion Change Elbow Methods

		#region AdjustElbowByLocation

		/// <summary>
		/// The function is responsible to shorten the elbow line in case the labels overlap.
		/// 
		/// The label is calculating with the parent lbale in order the know if the labels overlap.
		/// </summary>
		/// <param name="labels"></param>
		/// <param name="refLabelIndex"></param>

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static float AdjustElbowByLocation(ArrayList labels, int refLabelIndex)
		{
			// The first label of a group has no neighbour to its left, so its elbow gets no
			// adjustment.
			if ((refLabelIndex - 1) < 0)
				return 0;

			var label = (IWizLabel)labels[refLabelIndex];
			var previousLabel = (IWizLabel)labels[refLabelIndex - 1];

			// A negative result means the label overlaps the previous one by that much, and the
			// elbow is shortened by it.
			return (label.Location.X - (previousLabel.Location.X + previousLabel.Size.Width));
		}
		#endregion AdjustElbowByLocation

		#endregion Excel Design Features
		#region Copy Picture Support

		/// <summary>
		/// Draws a watermark indicating that the chart is a gallery
		/// image and can not be edited.
		/// </summary>
		/// <param name="g">Graphics to draw on</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void DrawWaterMark(Graphics g)
		{
			var watermark = Resources.Priravio_Graphics_Trial_Version;
			var f = new Font(Resources.MSTCorpo, 14f, FontStyle.Regular);
			var size = g.MeasureString(watermark, f);

			var format = new StringFormat();
			format.Alignment = StringAlignment.Center;

			// rotation degree
			var rotDeg = Math.Atan(this.ChartRect.Width / this.ChartRect.Height); // rad
			// Spacing between watermark lines is twice the text height times the sine of the
			// angle, and at least one unit.
			var len = Math.Max(1L, (long)(size.Height * Math.Sin(rotDeg) * 2));

			// length of chart diagonal, stretched by the rotation
			double h = Math.Pow(this.ChartRect.Height, 2) + Math.Pow(this.ChartRect.Width, 2);
			double chartDDiag = Math.Sqrt(h) * (Math.Sin(rotDeg) + Math.Cos(rotDeg));

			// Enough copies are joined to cover the stretched diagonal divided by cos 45°, plus
			// one, so every Substring below stays within the joined text.
			var textLineCount = (long)(chartDDiag / Math.Cos(Math.PI / 4) / size.Width + 1);

			// repeated string
			var repeated = "";
			var totalLen = (long)(textLineCount * size.Width);
			for (; textLineCount > 0; textLineCount--)
				repeated += watermark;

			g.RotateTransform(-45);
			using (var brush = new SolidBrush(Color.FromArgb(224, 224, 224)))
			{
				// Each line is cut to a length in proportion to its offset, so the lines grow
				// longer down the chart and fill a triangle.
				for (long index = 0; index <= chartDDiag; index += len)
				{
					double d = index / Math.Cos(Math.PI / 4);
					int length = (int)(repeated.Length * (d / totalLen));
					string displayString = repeated.Substring(0, length);

					g.DrawString(displayString, f, brush, new PointF(0, (float)(index * Math.Cos(Math.PI / 4))), format);
				}
			}
			// The rotation is undone so later drawing on the same Graphics is not rotated.
			g.ResetTransform();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void DrawEmptyChart(Graphics g)
		{
			var img = new Bitmap(Settings.Current.ChartImageFileName);
			// The image is stretched over the visible clip area, whatever its own size.
			g.DrawImage(img, g.VisibleClipBounds);
		}
		#endregion Copy Picture Support

		/// <summary>
		/// The function is responsible to reposition a label in a validate location.
		/// The location point will be the left buttom point of the the label.
		/// </summary>
		/// <param name="label"></param>
		/// <param name="location"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool RepositionLabel(IWizLabel label, PointF location)
		{
			bool repostioned = false;
			// A label whose target location is not valid inside the chart rectangle stays where it
			// is.
			if (Wizard2004.LabelManager.ValidLabelLocation(location, label, chartLayout.ChartRect))
			{
				label.Reposition(location);
				repostioned = true;
				// After the move the label color is updated for the new position.
				var p = WizLabel.CreateColorLocationPoint(label.HomeRect);
				UpdateLabelColorAtLocation(p, label);
			}

			return repostioned;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleMoveLabel(IWizLabel label, PointF location)
		{
			PointF targetLocation;

			if (ShiftKey)
			{
				// With Shift held, a point inside the label's horizontal span moves the label
				// vertically only; otherwise it moves horizontally only.
				if (location.X >= label.LabelRect.Left && location.X <= label.LabelRect.Left + (label.LabelRect.Right - label.LabelRect.Left))
					targetLocation = new PointF(label.LabelRect.Left, location.Y);
				else
					targetLocation = new PointF(location.X, label.LabelRect.Top);
			}
			else
				targetLocation = location;


			// The ghost move only starts when the target is a valid location for the ghost
			// rectangle.
			if (ValidLabelLocation(targetLocation, label.GhostRect))
				label.StartGhostMoveLabel(targetLocation);
		}

		#region ISelector Support

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetSelectedSegmentsStyle()
		{
			return GetSegmentsStyle(this.selectedSegments);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetSegmentsStyle(ArrayList segments)
		{
			if (segments == null)
				return null;
			if (0 == segments.Count)
				return null;

			// The first segment's type decides how the styles are merged, and every segment is
			// cast to that type, so a mixed selection throws on a cast.
			if (segments[0] is IMultiselectable)
			{
				IMultiselectableStyle style = (segments[0] as IMultiselectable).GetMultiselectableStyle();

				// The first segment is merged into its own style again, as the loop starts at
				// index 0.
				foreach (IMultiselectable area in segments)
					style.Merge(area.GetMultiselectableStyle());

				return style;
			}
			else if (segments[0] is ICustomStyle)
			{
				// merge style
				AreaStyleMuliselect style =
					new AreaStyleMuliselect((segments[0] as ICustomStyle).Style);

				foreach (ICustomStyle area in segments)
				{
					style.Merge(area.Style);
				}
				return style;
			}

			return null;
		}
		#endregion ISelector Support
	}
}
