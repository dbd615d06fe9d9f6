using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace Wizard2004
{
	/// <summary>
	/// A wrapper for Label objects.
	/// </summary>
	[Serializable]
	public partial class CenteredWizLabel : WizLabel
	{
		#region since v9.6.0.0
		/// <since>v9.6.0.0</since>
		private void CreateNewCenteredWizLabelFromFactory(string text, bool visible)
		{
			bool manual;
			string font;
			string userModifiedFont;
			int fontSize;

			// Reads the per-type defaults, and also sets the lineAlignment and wordWrap fields,
			// before the label is built from them.
			LabelFactory.GetLabelDefaults(labelType, out manual, out font, out userModifiedFont, out fontSize, out lineAlignment, out wordWrap);
			label = LabelFactory.CreateLabel(text, color, userModifiedFont, font, rect, labelAlignment, fontSize, lineAlignment, visible, manual);
		}
		#endregion

		#region ISerialize Members
		#region since v9.6.0.0
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, StreamingContext content)
		{
			try
			{
				base.GetObjectData(info, content);

				// The version number is written with the data so a reader can tell which layout of
				// fields follows.
				info.AddValue("labelVersion", 2);
				info.AddValue("color", this.color);
				info.AddValue("wordWrap", this.wordWrap);
				info.AddValue("labelAlignment", this.labelAlignment);

				// A manual or user-modified label is stored whole; an untouched automatic label
				// stores only its visibility, so it is rebuilt from defaults when read back.
				if (this.IsManualLabel)
				{
					info.AddValue("label", this.label);
				}
				else if (this.IsAutomaticLabel)
				{
					if (this.IsLabelUserModified)
					{
						info.AddValue("label", this.label);
					}
					else
					{
						info.AddValue("visible", this.label.Visible);
					}
				}
			}
			catch (SerializationException ex)
			{
				throw ex;
			}
		}
		#endregion
		#endregion

		#region ILogEquals Members

		/// <since>v11.50.0.0</since>
		public override bool EqualsTo(object obj)
		{

			CenteredWizLabel peer = null;
			bool result = true;

			using (EqLogger logger = new EqLogger(typeof(CenteredWizLabel)))
			{
				EqLogger.BaseResult = base.EqualsTo(obj);
				peer = obj as CenteredWizLabel;

				// Which fields are compared depends only on this label's kind, and they mirror
				// what GetObjectData stores for that kind.
				if (this.IsManualLabel)
				{
					#region Manual Label

					// peer is null when obj is not a CenteredWizLabel, so these reads need obj to
					// be of this type.
					EqLogger.Log("Color", this.color, peer.color);
					EqLogger.Log("Word wrap", this.wordWrap, peer.wordWrap);
					EqLogger.Log("Alignment", this.labelAlignment, peer.labelAlignment);
					EqLogger.Log("Label", this.label, peer.label);

					#endregion Manual Label
				}
				else if (this.IsAutomaticLabel)
				{
					#region Automatic Label

					if (this.IsLabelUserModified)
					{
						EqLogger.Log("Label user modified data", this.label, peer.label);
					}
					else
					{
						EqLogger.Log("Label visible status", this.label.Visible, peer.label.Visible);
					}

					#endregion Automatic Label
				}
				// The result comes from the logger's last comparison rather than being combined
				// here.
				result = EqLogger.LastResult;
			}

			return result;
		}
		#endregion

		#region ICloneable Members

		public override object Clone()
		{
			return new CenteredWizLabel(this);
		}

		#endregion

		/// <summary>
		/// Cuases a label to be laid out into its preferred position.
		/// </summary>
		public override void AutoPlace()
		{
			Graphics g = GetGraphics();

			#region When Word Wrap is Manual
			#region since v11.50.0.0
			// A manual label is swapped for an automatic one of the same orientation before
			// SmartPlace, because SmartPlace runs on AutomaticLabel.
			if (this.IsWesternManualLabel)
			{
				Label centeredLabel = new WesternCenteredAutomaticLabel(ManualLabel, g, rect, labelAlignment);
				label = null;
				label = centeredLabel;
			}
			else if (this.IsAsianVerticalManualLabel)
			{
				Label asianVerticalLabel = new AsianVerticalCenteredAutomaticLabel(ManualLabel, g, rect, labelAlignment);
				label = null;
				label = asianVerticalLabel;
			}
			else if (this.IsCenteredAutomaticLabel)
			{
				this.CenteredAutomaticLabel.ResetAlignment(g, this.rect, this.labelAlignment);
			}
			#endregion
			#endregion

			// SmartPlace is given the label's current point size as its only candidate size.
			AutomaticLabel.SmartPlace(g, new float[] { label.FontSizePoints }, wordWrap);
			this.placed = true;
			this.SetStatus();
		}

		/// <summary>
		/// Converts a manually placed label into an automatically placed label.
		/// </summary>
		/// <since>v11.50.0.0 Handle including converting vertical ManualLabels</since>
		protected override void ConvertToAutoLabel()
		{
			// This uses the session's metafile graphics for measuring, not GetGraphics as
			// AutoPlace does.
			Graphics g = Session.MetafileGraphics.Graphics;

			if (this.IsWesternManualLabel)
			{
				Label centeredLabel = new WesternCenteredAutomaticLabel(ManualLabel, g, rect, labelAlignment);
				this.Label = null;
				this.Label = centeredLabel;
			}
			else if (this.IsAsianVerticalManualLabel)
			{
				Label asianVerticalLabel = new AsianVerticalCenteredAutomaticLabel(ManualLabel, g, rect, labelAlignment);
				label = null;
				label = asianVerticalLabel;
			}
			else if (this.IsCenteredAutomaticLabel)
			{
				this.CenteredAutomaticLabel.ResetAlignment(g, this.rect, this.labelAlignment);
			}
		}

		public override void Restore()
		{
			ISeries parentSeries = null;

			this.Reset();

			// Visibility is forced back on only when it is not locked, and the label is then
			// rebuilt with that flag.
			if (this.isVisibilityLocked == false)
			{
				this.label.Visible = true; //reset visibility flag
			}

			this.CreateNewCenteredWizLabelFromFactory(this._text, this.label.Visible);

			#region When parent is a Segment or Series
			// Labels owned by a segment or a series take their font from the series' custom font;
			// for a segment the series is reached through the segment.
			if (this.Parent is DataPointSegment || this.Parent is ISeries)
			{
				if (this.Parent is DataPointSegment)
					parentSeries = (this.Parent as DataPointSegment).Series;
				if (this.Parent is ISeries)
					parentSeries = (this.Parent as ISeries);
				if (parentSeries != null)
				{
					// set correct font and attributes
					this.SetDefaultFontAndAttributes(((ISeries)parentSeries).CustomFont);
				}
			}
			#endregion

			// The base restore runs last so that it acts on the label the factory has just
			// rebuilt.
			base.Restore();
		}

		/// <summary>
		/// Move the CenteredWizLabel to a new location
		/// </summary>
		/// <param name="newLocation">New location of the label</param>
		/// <param name="makeManual">If true, new location is a manual location; if false, location is not manual</param>
		/// <since>v11.50.0.0 Handle creation of vertical manual label automatic labels passed in</since>
		public override void Move(PointF newLocation, bool makeManual)
		{
			#region Convert an automatic label to a manual label
			// A label only becomes manual when it is moved with makeManual, and it keeps its
			// orientation, Western or Asian vertical.
			if (makeManual && this.IsWesternCenteredAutomaticLabel)
			{
				AutomaticLabel _label = this.AutomaticLabel;
				this.label = new WesternManualLabel(_label);
			}
			else if (makeManual && this.IsAsianVerticalCenteredAutomaticLabel)
			{
				AutomaticLabel _label = this.AutomaticLabel;
				this.label = new AsianVerticalManualLabel(_label);
			}
			#endregion

			#region Set a manual location
			// An automatic label moved without makeManual is not repositioned here.
			if (this.IsManualLabel)
			{
				this.ManualLabel.RepositionLabel(WizLabel.GetGraphics(), newLocation, this.Rotation);
				// Moving by hand clears the annotated and smart-placed flags, so the status
				// reflects a user placement.
				if (makeManual)
				{
					annotated = false;
					smartPlaced = false;
					SetStatus();
				}
			}
			#endregion
		}

		/// <summary>
		/// Rotate the CenteredWizLabel to a new angle and perform fit test to accommodate rotation
		/// </summary>
		/// <param name="angle">New rotation angle</param>
		/// <param name="changeStatus">If true, the label is marked as rotated</param>
		/// <param name="fitTest">Fit test parameters to use for rotation</param>
		/// <since>v11.50.0.0 Handle rotating Asian vertical automatic labels and restore wordwrap</since>
		public override void Rotate(int angle, IFitTestParameters fitTest, bool changeStatus = true)
		{
			// The default word wrap depends on the new angle, so it is read before anything is
			// rotated.
			bool defaultWordWrap = LabelFactory.GetDefaultWordWrap(labelType, angle);

			Graphics g = GetGraphics();

			// Rotation only applies to Western text, so an Asian vertical label is first turned
			// back into its Western form.
			if (this.IsAsianVerticalCenteredAutomaticLabel)
			{
				label = new WesternCenteredAutomaticLabel(this.AsianVerticalCenteredAutomaticLabel, g);
			}
			else if (this.IsAsianVerticalManualLabel)
			{
				label = new WesternManualLabel(this.AsianVerticalManualLabel);
			}
			#region Restore WordWrap
			if (!this.WordWrapManual)
			{
				// Y and Y2 axis titles always take the angle's default wrap; other types take it
				// only when they are automatic.
				if (this.labelType == LabelTypeEnum.Y_Axis_Title_Label
					|| this.labelType == LabelTypeEnum.Y2_Axis_Title_Label)
				{
					if (!this.WordWrapManual)
					{
						this.wordWrap = defaultWordWrap;
					}
				}
				else if (!this.IsManualLabel)
				{
					this.wordWrap = defaultWordWrap;
				}
			}
			#endregion


			label.SetRotation(g, angle);

			// Only Western labels are marked rotated and refitted; an automatic one is also
			// refitted to the rotated bounds.
			if (this.IsWesternCenteredAutomaticLabel || this.IsWesternManualLabel)
			{
				if (changeStatus)
				{
					this.rotated = true;
				}
				this.SetStatus();

				if (this.IsWesternCenteredAutomaticLabel)
				{
					// This passes MaximumFontPoint, while SetAsianVertical passes
					// FitTestMaximumFontSize.
					this.FitOrSmartPlace(fitTest.MaximumFontPoint,
						fitTest.FitTestMinimumFontSize,
						fitTest.FitTestFontSizeDecrement,
						fitTest.FitTestFontSizeSpread,
						fitTest.FitTestSmartPlaceMinimumFontSize);
				}
			}


		}

		/// <summary>
		/// Sets Asian labels as vertical.
		/// </summary>
		/// <since>v11.50.0.0 Handle modifying AsianVerticalCenteredAutomaticLabel and AsianVerticalManualLabel</since>
		public override void SetAsianVertical(IFitTestParameters fitTest)
		{
			// Each kind becomes its Asian vertical counterpart at angle 0; a label that is already
			// vertical is left unchanged.
			if (this.IsWesternManualLabel)
			{
				label = new AsianVerticalManualLabel(WesternManualLabel);
				label.SetRotation(WizLabel.GetGraphics(), 0);
				// If the SetRotation is not going to change the rotation, it is necessary to explicitly mark the rotated flag.
				rotated = true;
				SetStatus();
			}
			else if (this.IsWesternCenteredAutomaticLabel)
			{
				Graphics g = WizLabel.GetGraphics();
				label = new AsianVerticalCenteredAutomaticLabel(WesternCenteredAutomaticLabel, g);
				label.SetRotation(g, 0);
				// If the SetRotation is not going to change the rotation, it is necessary to explicitly mark the rotated flag.
				rotated = true;
				this.SetStatus();
				this.FitOrSmartPlace(fitTest.FitTestMaximumFontSize,
					fitTest.FitTestMinimumFontSize,
					fitTest.FitTestFontSizeDecrement,
					fitTest.FitTestFontSizeSpread,
					fitTest.FitTestSmartPlaceMinimumFontSize);
			}
		}

	}
}
