/*
 * Gives a bar segment a second "total" label whose alignment, rotation alignment and anchor depend
 * on the bar's orientation and on the sign of numericalValue. DefaultTotalLabel picks these
 * settings when a label is built, and the Horizontal setter reapplies the same choices to an
 * existing CenteredAnchoredWizLabel. Clone, GetObjectData and EqualsTo carry labelTotal alongside
 * the base segment state, and SetLabelTotalText refreshes its text from a NumberFormat.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace Wizard2004
{
	[Serializable]
	public partial class ClusterBarSegment : BarSegment, IClusterBarSegment
	{
		#region Member variables and attributes
		/// <summary>
		/// Clone and SetLabelTotalText dereference this without a null check, so it must be
		/// assigned before either is called.
		/// </summary>
		private IWizLabel labelTotal;
		protected bool horizontal;

		/// <summary>
		/// These settings apply when the value is zero or positive, so the label sits at the far
		/// end of the bar.
		/// </summary>
		private const AnnotationAnchorTypeEnum	TotalHorizontalAnchorType = AnnotationAnchorTypeEnum.anchorLeft;
		private const AnnotationAnchorTypeEnum	TotalVerticalAnchorType = AnnotationAnchorTypeEnum.anchorBottom;
		private const ContentAlignment			TotalHorizontalContentAlignment = ContentAlignment.MiddleLeft;
		private const ContentAlignment			TotalVerticalContentAlignment = ContentAlignment.BottomCenter;
		private const PlacedLabelAlignment		TotalHorizontalLabelAlignment = PlacedLabelAlignment.UpperLeft;
		private const PlacedLabelAlignment		TotalVerticalLabelAlignment = PlacedLabelAlignment.LowerLeft;
		
		/// <summary>
		/// Negative values use the opposite side, so the label stays beyond the bar's end whichever
		/// way the bar grows.
		/// </summary>
		private const AnnotationAnchorTypeEnum	NegativeHorizontalAnchorType = AnnotationAnchorTypeEnum.anchorRight;
		private const AnnotationAnchorTypeEnum	NegativeVerticalAnchorType = AnnotationAnchorTypeEnum.anchorTop;
		private const ContentAlignment			NegativeHorizontalContentAlignment = ContentAlignment.MiddleRight;
		private const ContentAlignment			NegativeVerticalContentAlignment = ContentAlignment.TopCenter;
		private const PlacedLabelAlignment		NegativeHorizontalLabelAlignment = PlacedLabelAlignment.LowerRight;
		private const PlacedLabelAlignment		NegativeVerticalLabelAlignment = PlacedLabelAlignment.UpperRight;
		#endregion

		#region Static methods
		/// <summary>
		/// A zero value counts as non-negative. For example, val = -3 with horizontal false gives
		/// TopCenter, while val = 0 gives BottomCenter.
		/// </summary>
		public static ContentAlignment GetLabelTotalAlignment(double val, bool horizontal)
		{
			return horizontal ? 
				(val >= 0 ? TotalHorizontalContentAlignment : NegativeHorizontalContentAlignment) : 
				(val >= 0 ? TotalVerticalContentAlignment : NegativeVerticalContentAlignment);
		}

		public static AnnotationAnchorTypeEnum GetLabelTotalAnchor(double val, bool horizontal)
		{
			return horizontal ? 
				(val >= 0 ? TotalHorizontalAnchorType : NegativeHorizontalAnchorType) : 
				(val >= 0 ? TotalVerticalAnchorType : NegativeVerticalAnchorType);
		}

		/// <summary>
		/// Builds the label with numericalValue.ToString() as its first text and a zero offset. The
		/// anchor is assigned after construction, using the same side as the matching anchor
		/// constant.
		/// </summary>
		protected IWizLabel DefaultTotalLabel()
		{
			IWizLabel l = null;

			if (horizontal)
			{
				if (numericalValue >= 0)
				{
					l = new CenteredAnchoredWizLabel(
						LabelTypeEnum.Bar_Total_Label, this,
						numericalValue.ToString(), 
						WizColor.FieldColor,
						TotalHorizontalContentAlignment,
						TotalHorizontalLabelAlignment, 
						new PointF(0, 0));
					l.AnnotationAnchorType = AnnotationAnchorTypeEnum.anchorLeft;
					return l;
				}
				else
				{
					l = new CenteredAnchoredWizLabel(
						LabelTypeEnum.Bar_Total_Label, this,
						numericalValue.ToString(), 
						WizColor.FieldColor,
						NegativeHorizontalContentAlignment,
						NegativeHorizontalLabelAlignment, 
						new PointF(0, 0));
					l.AnnotationAnchorType = AnnotationAnchorTypeEnum.anchorRight;
					return l;
				}
			}

			if (numericalValue >= 0)
			{
				l = new CenteredAnchoredWizLabel(
					LabelTypeEnum.Bar_Total_Label, 
					this,
					numericalValue.ToString(), 
					WizColor.FieldColor,
					TotalVerticalContentAlignment,
					TotalVerticalLabelAlignment, 
					new PointF(0, 0));
				l.AnnotationAnchorType = AnnotationAnchorTypeEnum.anchorBottom;
				return l;
			}
			else
			{
				l = new CenteredAnchoredWizLabel(
					LabelTypeEnum.Bar_Total_Label, 
					this,
					numericalValue.ToString(), 
					WizColor.FieldColor,
					NegativeVerticalContentAlignment,
					NegativeVerticalLabelAlignment, 
					new PointF(0, 0));
				l.AnnotationAnchorType = AnnotationAnchorTypeEnum.anchorTop;
				return l;
			}
		}
		#endregion

		#region Class constructor
		/// <summary>
		/// The series' custom font goes to the segment's main label, not to labelTotal, before the
		/// series is stored.
		/// </summary>
		public override void SetSeries(ISeries series)
		{
			if(series!=null&&series.CustomFont!=null)
			{
				label.SetDefaultFontAndAttributes(series.CustomFont);
			}
			this.series = series;
		}	
		#region Serializing and deserializing
		public void GetObjectData(SerializationInfo info, StreamingContext content)
		{
			try
			{
				base.GetObjectData (info, content);
				// Deserialization must read the same "Version" and "LABELTOTAL" keys.
				info.AddValue("Version",0);
				info.AddValue("LABELTOTAL",labelTotal);
			}
			catch (SerializationException e)
			{
				throw(e);
			}
		}
		#endregion

		#region Override functions
		public override bool EqualsTo (object obj)
		{
			using(new EqLogger(typeof(ClusterBarSegment)))
			{
				EqLogger.BaseResult = base.EqualsTo(obj);

				// The total labels are compared only when obj is not exactly a BarSegment, this
				// segment is visible and both its bar and series have drawable data. Otherwise the
				// result rests on the base comparison alone.
				if (obj.GetType()!=typeof(BarSegment))
					if (EqLogger.CompareTypes(this, obj) && Visible && IsVisible() && Bar.HasDrawableData() && Series.HasDrawableData())
					{
						ClusterBarSegment scbs = (ClusterBarSegment)obj;
						EqLogger.Log("labelTotal", labelTotal, scbs.labelTotal);
					}
				return EqLogger.LastResult;
			}
		}
		#endregion
		#region ICloneable Members
		public new object Clone()
		{
			ClusterBarSegment xclusterBarSegment;

			// The constructor already takes these values, but several of them are assigned again
			// below along with the rest of the state.
			xclusterBarSegment = new ClusterBarSegment(
				RowIndex,
				ColumnIndex,
				Text,
				Value,
				horizontal);

			xclusterBarSegment.SetBar(Bar);
			xclusterBarSegment.style = (style != null) ? (AreaStyle)style.Clone() : null;
			xclusterBarSegment.ColumnIndex = ColumnIndex;
			xclusterBarSegment.IsInOther = IsInOther;
			xclusterBarSegment.Label = (Label != null) ? (IWizLabel)Label.Clone() : null;
			// Re-parenting makes the cloned label refer to the clone rather than to the original
			// segment.
			if (xclusterBarSegment.Label != null)
				xclusterBarSegment.Label.Parent = xclusterBarSegment;
			xclusterBarSegment.Location = Location;
			xclusterBarSegment.RowIndex = RowIndex;
			xclusterBarSegment.Selected = Selected;
			// SetSeries is called instead of assigning the field, so the series' custom font is
			// also applied to the clone's label.
			xclusterBarSegment.SetSeries(Series);
			xclusterBarSegment.Size = Size;
			xclusterBarSegment.Text = Text;
			xclusterBarSegment.Value = Value;
			xclusterBarSegment.labelTotal = (IWizLabel)labelTotal.Clone();
			xclusterBarSegment.labelTotal.Parent = xclusterBarSegment;

			return xclusterBarSegment;
		}
		#endregion
		#endregion

		#region Public functions
		public bool  Horizontal
		{
			get 
			{ 
				return horizontal; 
			}
			set
			{
				horizontal = value;
				// Only a CenteredAnchoredWizLabel is realigned, and any other label type keeps its
				// earlier settings. The literal values below mirror the Total and Negative
				// constants, so both places must change together.
				CenteredAnchoredWizLabel cal = labelTotal as CenteredAnchoredWizLabel;
				if (cal != null)
				{
					// BeginUpdate and EndUpdate group the three property changes into one update.
					cal.BeginUpdate();
					if (horizontal)
					{
						// As in DefaultTotalLabel, a zero value takes the non-negative layout.
						if (numericalValue >= 0)
						{
							cal.ContentAlignment = ContentAlignment.MiddleLeft;
							cal.RotationAlignment = PlacedLabelAlignment.UpperLeft;
							cal.AnnotationAnchorType = AnnotationAnchorTypeEnum.anchorLeft;
						}
						else
						{
							cal.ContentAlignment = ContentAlignment.MiddleRight;
							cal.RotationAlignment = PlacedLabelAlignment.LowerRight;
							cal.AnnotationAnchorType = AnnotationAnchorTypeEnum.anchorRight;
						}
					}
					else
					{
						if (numericalValue >= 0)
						{
							cal.ContentAlignment = ContentAlignment.BottomCenter;
							cal.RotationAlignment = PlacedLabelAlignment.LowerLeft;
							cal.AnnotationAnchorType = AnnotationAnchorTypeEnum.anchorBottom;
						}
						else
						{
							cal.ContentAlignment = ContentAlignment.TopCenter;
							cal.RotationAlignment = PlacedLabelAlignment.UpperRight;
							cal.AnnotationAnchorType = AnnotationAnchorTypeEnum.anchorTop;
						}
					}
					cal.EndUpdate();
				}

			}
		}

		public void SetLabelTotalText(NumberFormat nf)
		{
			// Text that the label reports as changed is left alone, so the formatted value does
			// not overwrite it.
			if (!labelTotal.IsTextChanged)
				labelTotal.Text = nf.FormattedString(numericalValue, true);
		}
		
		public IWizLabel TotalLabel
		{
			get
			{
				// Returns the stored instance itself, so changes made through it affect this
				// segment.
				return labelTotal;
			}
		}
		#endregion
	}
}
