using System;
using System.Drawing;
using System.Resources;

namespace Wizard2004
{
	//
	// class that draws and manages vertical lines on a Cartesian chart interface
	//
	[Serializable]
	public partial class VerticalLine : WizardAdornmentLine, ISelectable
	{
		#region Data vars
		public const string X_AXIS = "X";
		protected double percentFromAxis;
		#endregion Data vars

		#region Accessors
		public PointF StartPoint
		{
			get { return startPoint; }
			set { startPoint = value; }
		}
		public PointF EndPoint
		{
			get { return endPoint; }
			set { endPoint = value; }
		}
		public Double PercentFromAxis
		{
			get { return percentFromAxis; }
			set { percentFromAxis = value; }
		}

		private bool isVerticalOrientation;
		public bool IsVerticalOrientation
        {
			get { return isVerticalOrientation; }
			set { isVerticalOrientation = value; }
        }

		public override string Title
		{
			get
			{
				return title;
			}
			set
			{
				title = value;
				// Label is null until Initialize assigns it, so text is only refreshed once a
				// label exists.
				if (this.Label != null)
					SetLabelText();
			}
		}
		#endregion Accessors

		#region Public Methods
		public override void Initialize(IChartPolicy chart)
		{
			// Perform other initializaton of non-saveable values
			Style = (chart as ChartPolicy).ChartAppearance.ChartLines.VerticalLines.GetDarkColorSubstituteWizLineStyle();
			chartType = GetChartType(chart);
			titleInLabelText = true;
			valueInLabelText = false; // Default for axis lines is label only - no value
			// The label must be created before Title is set, otherwise the setter skips
			// SetLabelText and the label stays without text.
			this.Label = DefaultLabel(LabelTypeEnum.Vertical_Line_Label, Resources.Line_Label);
			Title = Resources.Line_Label;
			visible = true;
		}

		public override object Clone()
		{
			return new VerticalLine(this);
		}

		public override void SetContextMenu()
		{
			Shell.Window.SetContextMenuFor(this, "KID_Vert_Reference_Lines");
		}
		//
		// Method to update ghost line as we draw it
		//
		public override void GhostLinePosition(PointF point)
		{
			switch (moveAction)
			{
				case AdornmentLineActions.MoveLeftRight:
					ghostOffset = point.X - startPoint.X;
					break;
				case AdornmentLineActions.MoveUpDown:
					ghostOffset = point.Y - startPoint.Y;
					break;
			}

			// Called even when the move action matches no case, in which case ghostOffset keeps
			// its previous value.
			SetMovingState(moveAction);
		}

		protected override PointF ghostDrawingStartPoint
		{
			get
			{
				// The ghost offset is applied along X for vertical orientation and along Y
				// otherwise, matching the offset GhostLinePosition stores for the current move
				// action.
				if (!IsVerticalOrientation)
					return new PointF(startPoint.X, startPoint.Y + ghostOffset);
				else
					return new PointF(startPoint.X + ghostOffset, startPoint.Y);
			}
		}

		protected override PointF ghostDrawingEndPoint
		{
			get
			{
				if (!IsVerticalOrientation)
					return new PointF(endPoint.X, endPoint.Y + ghostOffset);
				else
					return new PointF(endPoint.X + ghostOffset, endPoint.Y);
			}
		}

		//
		// Checks whether the line may be moved to the given point
		//
		public override bool ValidMovingArea(PointF point, IChartPolicy chartPolicy)
		{
			AdornmentLineActions action;

			action = moveAction;

			switch (action)
			{
				case AdornmentLineActions.MoveLeftRight:
					if (IsVerticalOrientation)
					{
						// Movement is refused when the point falls outside the inner plot margins;
						// points exactly on a margin are accepted.
						if (point.X < chartPolicy.LeftInnerMarginChartValue || point.X > chartPolicy.RightInnerMarginChartValue)
							return false;
						return true;
					}
					else
						return false;
				// A vertically oriented line can only move left and right, and a non-vertical line
				// only up and down; any other action is rejected.
				case AdornmentLineActions.MoveUpDown: // adjusting logical value - we know how to convert that to points
					if (IsVerticalOrientation)
						return false;
					if (point.Y < chartPolicy.TopInnerMarginChartValue || point.Y > chartPolicy.BottomInnerMarginChartValue)
						return false;
					return true;
				default:
					return false;
			}
		}
		#endregion Public Methods

		#region Public Methods
		public override MGCursor CursorCheck(PointF pt)
		{
			if (Contains(pt))
				return MGCursor.SizeAll;
			else
				return MGCursor.NotSet;
		}
		#endregion Public Methods

		#region Protected Methods
		public override void Restore(IChartPolicy chart)
		{
			defaultNumberFormat = false;
			valueLabel.Restore();
			titleInLabelText = true;
			valueInLabelText = false;
			Style = (chart as ChartPolicy).ChartAppearance.ChartLines.VerticalLines.GetDarkColorSubstituteWizLineStyle();
		}
		//
		// Set text of label relevant to line itself
		//
		public override void SetLabelText()
		{
			try
			{
				// Both arguments are ignored by GetLabelText here; the label shows only the title,
				// or empty text when TitleInLabelText is off. Any exception from setting the text
				// is swallowed.
				this.Label.Text = GetLabelText(Double.MaxValue, Double.MaxValue); // max val are "don't care"s
			}
			catch
			{
			}
		}

		protected override string GetLabelText(double value = Double.MaxValue, double pctValue = Double.MaxValue)
		{
			if (!TitleInLabelText)
				return "";
			return title;
		}
		//
		// Copy LabelText to Title
		//
		public string SetTitleFromLabelText()
		{
			// Overwrites the title with whatever text is currently in the label; Label must not be
			// null.
			title = Label.Text;
			return title;
		}

		//
		// Computes the size of the homeRect - the outside rectangle where the label is placed
		// any label that doesn't fit in this rectangle is clipped
		//
		public void GetLabelInfo(IChartLayout chartLayout, DimensionEnum dimension,
			out ContentAlignment contentAlignment, out TextAlignment lineAlignment, out RectangleF homeRect)
		{
			SizeF contentSize;
			PointF position;

			contentSize = new SizeF(0, 10000);
			contentAlignment = ContentAlignment.BottomCenter;
			lineAlignment = TextAlignment.Center;
			if (dimension == DimensionEnum.Y)
			{
				contentAlignment = ContentAlignment.MiddleLeft;
				// For the Y dimension the label starts 88.2 units right of the inner plot margin,
				// and the same amount is taken off the available width.
				position = new PointF(chartLayout.RightInnerMarginChartValue + 88.2f, endPoint.Y);
				contentSize.Width = chartLayout.RightOuterMarginChartValue - chartLayout.RightInnerMarginChartValue - 88.2f;
				// The label height starts at 10000, so this centres that tall box vertically on
				// the line's end point.
				position.Y -= contentSize.Height / 2f;
			}
			else
			{
				float chartWidth = chartLayout.RightOuterMarginChartValue - chartLayout.LeftOuterMarginChartValue;
				// The label width depends on which half of the chart the line is in. Example:
				// chart width 400, line 300 from the left edge gives width 2 * (400 - 300) = 200;
				// line 100 from the left edge gives (400 - 100) / 2 = 150.
				if (endPoint.X - chartLayout.LeftOuterMarginChartValue >= chartWidth / 2)
					contentSize.Width = 2 * (chartWidth - (endPoint.X - chartLayout.LeftOuterMarginChartValue));	// We are on the right side of the chart
				else
					contentSize.Width = (chartWidth - (endPoint.X - chartLayout.LeftOuterMarginChartValue)) / 2;	// On left

				// Height runs from the outer top margin down to the inner top margin, so the label
				// sits above the plot area.
				contentSize.Height = chartLayout.TopInnerMarginChartValue - chartLayout.TopOuterMarginChartValue;	// Measure from top of chart to x-axis

				position = new PointF(endPoint.X, chartLayout.TopOuterMarginChartValue);
				// Shift left by half the width so the label is centred on the line's X position.
				position.X -= contentSize.Width / 2f;
			}
			homeRect = new RectangleF(position, contentSize);
		}
		#endregion Protected Methods
	}
}
