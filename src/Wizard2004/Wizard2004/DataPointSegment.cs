using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Wizard2004 {

	/*
	 * A derived class of Segment that calculates a point in the graph area based on the segment's value and radius or monthValue and yearValue.
	 * It also holds a label, calculates it's size and position and draws it.
	 * Inherited from this class are PieSegment, BarSegment and LineSegment.
	 */
	[Serializable()]
	public partial class DataPointSegment : Segment {

		#region Private fields

		protected PointF location = new PointF();
		protected SizeF size;
		protected double stackedValue;
		protected IWizLabel label = null;
		protected ArrayList attachedBarComparisonLines = new ArrayList();
		protected ContentAlignment lr = ContentAlignment.BottomCenter;

		#endregion

		/// <summary>
		///  Create a new DataPointSegment label, using the default values. Override this method if child classes
		///  are to create their own label objects in the constructors or init function. Label objects should not
		///  be created inGetObjectData, because they require the GraphElementIndicator in data set manager to be
		///  updated in order for the indicators to be valid. 
		/// </summary>
		/// <returns></returns>
		protected IWizLabel DefaultSegmentLabel() {        
			CenteredWizLabel label;
			// The label starts with empty text, the field colour and the lr alignment
			// (BottomCenter by default).
			label = new CenteredWizLabel(LabelTypeEnum.Segment_Label, this, "", WizColor.FieldColor, lr);
			return label;
		}		

		#region De/Serializing data

		///<summary>
		///Serialize the object.
		///</summary>
		///<param name="info"></param>
		///<param name="content"></param>
		public override void GetObjectData(SerializationInfo info, StreamingContext content) {
			try {        
				base.GetObjectData(info, content);
				info.AddValue("DataPointSegment_Version", 1);             
				// The label is serialized with the segment. Attached comparison lines are not.
				info.AddValue("DataPointSegment_Label", label);   
			}  catch (SerializationException se)  {
				throw se;
			}

			//Note: Bar comparison lines are not serialized with the segment. They are serialized as part of the Bargraph_barcollines array list
		}

		#endregion

		#region Method Overrides

		///	<summary>
		///	Will run a depth comparisson of the segment that calls the method and the object. Including ony selected data. Selection data is not compared for bar comparison lines.
		///	</summary>
		///	<param name="obj"></param>
		///	<returns></returns>
		public override bool EqualsTo(object obj) {
			
			// Invisible segments skip the base and type comparison, so the result is whatever
			// EqLogger.LastResult holds at that point.
			using (new EqLogger(typeof(DataPointSegment))) {
				// Do not perform equals comparrison for invisible objects
				if (Visible) {
					EqLogger.BaseResult = base.EqualsTo(obj);
					EqLogger.CompareTypes(this, obj);
				} // if (visible)
			} // eqlogger

			return EqLogger.LastResult;
		} // equals

		///	<summary>
		///	Clone the segment.
		///	</summary>
		///	<returns></returns>
		public override Object Clone() {
			return new DataPointSegment(this);
		} 
       
		#endregion

		public void SetLabelSelected(bool selected) {
			label.Selected = selected;
		} 

		/*
         * Method:		IsVisible
         * 
         * Description: always true, to be overriden in classes that use plotting areas, so that labels that are away from data points but inside the plotting area, are not drwan. (Barsegment).
         */
		public virtual bool IsVisible() {
			return true;
		}

		/*
         * Method:  	        DrawLabels
         * 
         * Description:		    Drawing the labels can be done in two different ways, so this is way too intelligent. Used depending
         *                      on level of precision required ! Some consistency could be provided by extending the labels to allow
         *                      erasing and drawing in a general way, but it doesnt work for all labels. !.
         * Parameters:		    g - graphics to draw on
         *                      LabelsToDraw - flag to signal that only manual labels, or only automatic labels are to be drawn.
         */
		public void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw) {
			if (!this.Visible)
				return;

			// Bar segments outside the axis range draw no label at all.
			IBarSegment bs = this as IBarSegment;
			if (bs != null && bs.OutOfRange)
				return;				

			try {   			
				// A label is drawn in exactly one of the two passes: the manual pass draws only
				// manual labels, and the automatic pass draws only non-manual ones. Any other enum
				// value draws nothing.
				if (labelsToDraw == DrawLabelTypeEnum.DrawManualLabelsOnly) {
					if (label.IsManualLabel) {
						label.Draw(g);
					}
				} else if (labelsToDraw == DrawLabelTypeEnum.DrawAutomaticLabelsOnly && !label.IsManualLabel) {
					label.Draw(g);
				}
			} catch (Exception e) {
				// Drawing errors are reported and swallowed, so one bad label does not stop the
				// rest of the chart from drawing.
				WizDrawingUtilities.DrawingError(e);
			}			

		}			

		#region Accessors/Modifiers

		public IWizLabel Label {
			get { return label; }
			set { label = value; }
		}

		///	<summary>
		///	Setting the label text from the bar, line, pie, stackedbar,
		///	not from the series.
		/// <para>Only writes teh label text, if the text has not been changed (ie will not overwrite custom labels) </para>
		///	</summary>
		///	<param name="nf"></param>
		public void SetLabelText(NumberFormat nf) {
			StringBuilder sb = null;
			try {				
				// do not overwrite changed texts
				if (!label.IsTextChanged) {
					// if no names should be displayed, text=nf.FormatedString
					label.Text = "";
					// create the text from seriesname, value, percent value and total percent value
					sb = new StringBuilder();
					// This formats Value, while the other SetLabelText formats numericalValue.
					sb.Append(nf.FormattedString(Value, true));
					label.Text = sb.ToString();
				}
			} catch (Exception) {}
		}

		///	<summary>
		///	Sets the text color. Default (MATLAB) = black, GRAFGEN: = BSSegment.ValueField.Color
		///	</summary>
		public virtual void SetLabelTextColor() {	
			// if it not a pie and a segment color exists, then the Bargraph_Color=Segment.Field.Color  
			if (Series.CustomFont.FontColor != null) {	
				// A colour the user set is kept. Otherwise the series font colour is used, or
				// WizColor.FieldColor when there is none.
				if(!label.IsColorChanged) {
					label.Color = this.Series.CustomFont.FontColor;					
				}
			} else {
				// Primarily, a white background suggests black text, so it is was false.
				if (!this.label.IsColorChanged) { 
					label.Color = WizColor.FieldColor;
				}
			}
		} 

		///	<summary>
		///	Return the home rectangle for label.
		///	
		/// <para>NB! This code is not true if the label is not centered automatically </para>
		/// </summary>
		public RectangleF LabelHomeRect {
			get {
				// The size is not supposed to be asked for here ?
				SizeF defautSize = new SizeF(1000, 1000);
					PointF p = location;				
					p.Y -= defautSize.Height + 88.2f;

				// Adjust the x coord for centre justification.
				p.X -= defautSize.Width / 2;								
				
				return new RectangleF(p, defautSize);
			}
		}

		///	<summary>
		///	Gets/sets the location attribute
		///	</summary>
		public virtual PointF Location {
			get {
				return this.location;
			}
			set {

				this.location = value;
			}
		}

		///	<summary>
		///	Gets/sets the Size attribute
		///	</summary>
		public SizeF Size {
			get { return size; }
			set { this.size = value; }
		}

		///	<summary>
		///	Gets/sets the StackedValue attribute
		///	</summary>
		public double StackedValue {
			get { return stackedValue; }
			set { this.stackedValue = value; }
		}

		///	<summary>
		///	Overriden to set the stackedvalue as well
		///	</summary>
		override public double Value {
			get {
				return base.Value;
			}
			set {
				base.Value = value;
				// Setting Value also resets stackedValue, so any stacking offset has to be applied
				// after Value is assigned.
				stackedValue = value;
			}
		}

		///	<summary>
		///	Implementing the iSerieChild interface through a base class for the BarSeg, LineSeg, PieSeg.
		/// Overriden from base in order to set the default values, from the series in which the segment lies.
		///	</summary>
		///	<param name="series"></param>
		public override void SetSeries(ISeries series) {
			this.series = series;
			// With a null series, only the field is cleared and the label keeps its current font
			// and attributes.
			if (series != null) {
				// Set the default values of the label to the same values as in the series
				label.SetDefaultFontAndAttributes(series.CustomFont);
			}
		}

		///	<summary>Builds the label text from the series name, the value and the percent value, unless the text has been changed.</summary>
		///	<param name="nf"></param>
		///	<param name="includeSeriesName"></param>
		///	<param name="includeValue"></param>
		///	<param name="includeValuePart"></param>
		///	<param name="includePercentPart"></param>
		///	<param name="nfPercent"></param>
		public void SetLabelText(NumberFormat nf, bool includeSeriesName, bool includeValue, bool includeValuePart, bool includePercentPart, NumberFormat nfPercent) {
			try {   
				// Text the user has edited is never overwritten. Any exception leaves the label as
				// it was or empty, because Text is cleared before it is rebuilt.
				if (!label.IsTextChanged) {
					label.Text = "";
					StringBuilder sb = new StringBuilder();

					if (includeSeriesName)
						sb.Append(Series.Name);

					if (includeValue) {
						if (includeValuePart) {
							// A space separates parts only when text already exists and the format
							// does not start its own line.
							if (sb.Length > 0 && !nf.NewLine)
								sb.Append(" ");
							sb.Append(nf.FormattedString(numericalValue, true));
						}

						if (includePercentPart) {
							if (sb.Length > 0 && !nfPercent.NewLine)
								sb.Append(" ");
							// The percent format is cloned so that turning brackets off does not
							// change the caller's nfPercent. Brackets are dropped only when no
							// value precedes the percent.
							NumberFormat percentFormat = (NumberFormat)nfPercent.Clone();
							if (!includeValuePart)
								percentFormat.ShowBrackets = false;
							sb.Append(percentFormat.FormattedString(GetDisplayValue(percentFormat), true));

						}
					}

					if (sb.Length > 0) {
						// A single leading newline is stripped, so a label that begins with a part
						// set for a new line does not start blank.
						if (sb[0] == '\n')
							sb.Remove(0, 1);
					}

					label.Text = sb.ToString();
				}
			} catch (Exception e) {
			}
		}

		public double GetDisplayValue(NumberFormat nf) {
			double dispValue = 0.0;
			// This is a percentage only when the format asks for one and the segment belongs to a
			// stacked bar. Otherwise the raw numericalValue is returned.
			if (nf.ShowAsPercentage) {
				if (bar != null && bar is IStackedBar) {
					IStackedBar stackedBar = bar as IStackedBar;
					if (stackedBar.Serie100PercentInUse) {
						// Stacked 100% bar chart
						dispValue = numericalValue / stackedBar.Serie100PercentValue;
						if (dispValue > 100000) 
							dispValue = numericalValue / Convert.ToDouble(stackedBar.AbsoluteBarSegmentsTotal);

					} else  {					
						// Stacked bar chart
						dispValue = numericalValue / Convert.ToDouble(stackedBar.AbsoluteBarSegmentsTotal);					
					}					
				} else  {
					dispValue = numericalValue;
				}
			} else  {
				dispValue = numericalValue;
			}

			return dispValue;
		}

		#endregion

		#region Nested Types

		public class XLocationComparer : IComparer {
			#region Method Overrides

			///	<summary>
			///	Overridden from IComparer
			///	</summary>
			///	<param name="obj1"></param>
			///	<param name="obj2"></param>
			///	<returns></returns>
			public int Compare(object obj1, object obj2) {
				if ((obj1 is DataPointSegment) && (obj2 is DataPointSegment)) {
					DataPointSegment bs1 = (DataPointSegment)obj1;
					DataPointSegment bs2 = (DataPointSegment)obj2;
					// Segments are ordered by location.X. Any pair that is not two
					// DataPointSegments compares as equal.
					return bs1.location.X.CompareTo(bs2.location.X);
				}
				return 0;
			} 
			#endregion
		}

		public class YLocationComparer : IComparer {
			#region Method Overrides

			///	<summary>
			///	Overridden from IComparer
			///	</summary>
			///	<param name="obj1"></param>
			///	<param name="obj2"></param>
			///	<returns></returns>
			public int Compare(object obj1, object obj2) {
				if ((obj1 is DataPointSegment) && (obj2 is DataPointSegment)) {
					DataPointSegment bs1 = (DataPointSegment)obj1;
					DataPointSegment bs2 = (DataPointSegment)obj2;
					// Segments are ordered by location.Y. Any pair that is not two
					// DataPointSegments compares as equal.
					return bs1.location.Y.CompareTo(bs2.location.Y);
				}
				return 0;
			} 
			#endregion
		}

		#endregion	

		#region Comparison line utilities

		/*
         * Method:      GetDrawingPoint
         * Class:		DataPointSegment
         * 
         * Description:	This call is different for horizontal and vertical bar graphs, and for bar segments and for segments. Should/can this be done in a cleaner way ?!
         */
		public float GetDrawingPoint(BarComparisonLine bcLine, float drawingArea, float startingPoint) {
			// Lines are matched by LineId and not by reference, so an equal copy of a line finds
			// the same slot.
			int position = -1;

			for (int i = 0; i < attachedBarComparisonLines.Count; ++i) {
				if (((BarComparisonLine)attachedBarComparisonLines[i]).LineId == bcLine.LineId) {
					position = i;
					break;
				}
			}

			// This returns -1, so callers cannot tell a missing line from a drawing point whose
			// value is -1.
			if (position == -1)
				return -1;

			// Each attached line gets an evenly spaced slot, with one more gap than lines.
			// Example: 3 lines over a drawingArea of 80 gives delta 20, so the lines sit at 20, 40
			// and 60 from startingPoint.
			float delta = drawingArea / (attachedBarComparisonLines.Count + 1);

			// Vertical charts step forward from startingPoint and horizontal charts step backward.
			// The slot index is shifted by one so that no line sits on startingPoint itself.
			if (bcLine.IsVerticalChart)
				return startingPoint + delta * (position + 1);
			else
				return startingPoint - delta * (position + 1);
		}

		///	<summary>
		///	Returns the position within the array or -1 if the line is not attached to the segment.
		///	</summary>
		///	<param name="bcLine"></param>
		///	<returns></returns>
		public int LineIsAttached(BarComparisonLine bcLine) {
			int i = 0;
			for (i = 0; i < attachedBarComparisonLines.Count; ++i) {
				if (((BarComparisonLine)attachedBarComparisonLines[i]).LineId == bcLine.LineId) {
					return i;
				}
			}
			return -1;
		}

		///	<summary>
		///	Support function for BarComparisonLine collection - safely removes the bar comparison line.
		///	</summary>
		///	<param name="bcLine"></param>
		public void RemoveLine(BarComparisonLine bcLine) {
			int index = -1;
			index = this.LineIsAttached(bcLine);
			if (index != -1)
				this.attachedBarComparisonLines.RemoveAt(index);
		}

		///	<summary>
		///	Safely insert line to array list in order to avoid dublicates.
		///	</summary>
		///	<param name="bcLine"></param>
		public void InsertLine(BarComparisonLine bcLine) {
			// Lines with LineId 0 or less are never attached. Because matching is by LineId,
			// inserting the same id twice adds it only once.
			if (bcLine.LineId > 0) {
				if (this.LineIsAttached(bcLine) == -1)
					this.attachedBarComparisonLines.Add(bcLine);
			}
		}

		#region Assuming the context

		/*
         *  METHOD			UpdateBarComparisonLinesCollection
         *  CLASS			DataPointSegment
         * 
         *  DESCRIPTION		Called after resorting the segments and BarComparisonLines of the bargraphs, this
         *                  function is also called directly when a line is attached to a segment.        
         *  ACCESS			Public
         */
		public void UpdateBarComparisonLinesCollection() {
			if (attachedBarComparisonLines.Count > 0) {
				// The sort order decides each line's slot in GetDrawingPoint, so this has to run
				// again after lines are added or the segments are reordered.
				attachedBarComparisonLines.Sort(new BarComparisonLinesComparer(this));
			}
		}

		#endregion

		#endregion
	} // CLASS

	//EoF
}
