/*
 * Models a single-date item on a Gantt chart that is drawn as a start marker centred in its cell,
 * with a date label below and a free-form custom label above. GetObjectData and EqualsTo follow
 * the same branching on label visibility and user-modified flags, so they cover the same set of
 * label fields. The label visibility methods set Session.IgnoreOnLabelsChanged while they change
 * both labels, and clear it on every return path. Recalculate places the label home rectangles
 * from the current location, size and marker size, so it has to run again after any of these
 * change.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;


namespace Wizard2004
{
	[Serializable]
	public partial class WizMilestone : ICloneable, IWizOccurence, ISerializable, ISelectable
	{



		/// <summary>
		/// Writes version 0, the grid indices and the start date. Label data is written only where
		/// it matters: the custom label object and text only when it is visible and user-modified,
		/// and the date label object and text when user-modified, otherwise just its visibility.
		/// Which keys exist therefore depends on the flags written before them.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext content)
		{
		    try
		    {

			info.AddValue("VERSION", 0);

			info.AddValue("ROW_INDEX", rowIndex);
			info.AddValue("COL_INDEX", colIndex);
			info.AddValue("START_DATE", startDate);

			bool customVisible=this.customLabel.Visible;
			info.AddValue("HAS_CUSTOM_LABEL", customVisible);
			if(customVisible)
			{
				bool customModified=this.customLabel.IsUserModified;
				info.AddValue("IS_CUSTOM_USER_MODIFIED", customModified);
				if(customModified)
				{
					info.AddValue("CUSTOM_LABEL", this.customLabel);
					info.AddValue("CUSTOM_LABEL_TEXT", this.customLabel.Text);
				}
			}

			bool isStartDateUserModified=this.StartDateLabel.IsUserModified;
			info.AddValue("IS_SDATE_USER_MODIFIED", isStartDateUserModified);
			if (isStartDateUserModified)
			{
				info.AddValue("START_DATE_LABEL", this.StartDateLabel);
				info.AddValue("STARTDATE_LABEL_TEXT", this.startDateLabel.Text);
			}
			else 
			{
				info.AddValue("STARTDATE_LABEL_VISIBLE", this.StartDateLabel.Visible);
			}

		    info.AddValue("START_MARKERSTYLE", this.startMarkerStyle);
		    }      
		    catch (SerializationException ex)
		    {
			throw ex;
		    }		 

		}



		/// <summary>
		/// Each comparison is recorded through the static EqLogger inside the using scope, and the
		/// overall result is read from EqLogger.LastResult once that scope has been disposed.
		/// </summary>
		public virtual bool EqualsTo(object obj)
		{   
		    WizMilestone arg = obj as WizMilestone;
			
		    using(EqLogger eqLogger = new EqLogger(typeof(WizMilestone)))
		    {
				
			 EqLogger.Log("rowIndex", this.rowIndex, arg.rowIndex);
			 EqLogger.Log("colIndex", this.colIndex, arg.colIndex);
			 EqLogger.Log("startDate", this.startDate, arg.startDate);
		    
		    
			 // compare custom label (if visible)
			 bool isCustomVisible= customLabel.Visible;
			
			 EqLogger.Log("isCustomVisible", isCustomVisible, arg.customLabel.Visible);
	
			 // The custom label's contents are compared only when this instance's label is
			 // visible. A visibility mismatch with the other instance is still recorded by the log
			 // call above.
			 if (isCustomVisible)
			 {
			     bool isCustomUserModified= customLabel.IsUserModified;
				
			     EqLogger.Log("isCustomUserModified", isCustomUserModified, arg.customLabel.IsUserModified);

					   
			     if (isCustomUserModified)
			     {
			    	 EqLogger.Log("customLabel", this.customLabel, arg.customLabel);
			     	EqLogger.Log("customLabel.Text", ((IWizLabel)this.customLabel).Text, arg.customLabel.Text);
			     }
			 }
			
			 bool isStartDateUserModified = StartDateLabel.IsUserModified;
			
			 EqLogger.Log("isStartDateUserModified", isStartDateUserModified, arg.StartDateLabel.IsUserModified);
			
			 // A user-modified date label is compared by object and text. Otherwise only its
			 // visibility is compared, since its text is derived from the start date.
			 if (isStartDateUserModified)
			 {
			    EqLogger.Log("StartDateLabel",
				   StartDateLabel, arg.StartDateLabel);
			    EqLogger.Log("startDateLabel.Text", this.startDateLabel.Text, arg.startDateLabel.Text);
			 }
			 else 
			 {
			    EqLogger.Log("PersistentFlags startDateLabel",
				   StartDateLabel.Visible, arg.StartDateLabel.Visible);
			 }

			 EqLogger.Log("startMarkerStyle", this.startMarkerStyle, arg.startMarkerStyle);
		    }
		    
		    return EqLogger.LastResult;

		}

		public bool Selected
		{
			get{ return selected;}
			set{selected = value;}
		}
	
		
		/// <summary>
		/// A hit counts when the point lies inside the cell rectangle or on its border as judged by
		/// HitTestBorder.
		/// </summary>
		public virtual bool Contains(PointF pt) 
		{
			
			RectangleF rc;
			rc = new RectangleF(location, size);
			return rc.Contains(pt) || ObjectSelectionGraphics.HitTestBorder(pt, rc, false); 
		}

		public virtual void DrawSelectionMarkers(Graphics g)
		{
			try
			{
				// Ghost points are drawn only for a selected milestone. Any drawing exception goes
				// to DrawingError instead of reaching the caller.
				if (selected) 
				{
					RectangleF rc;
					rc = new RectangleF (location, size);
					ObjectSelectionGraphics.DrawSelectionGhostPoints(g, rc);
				}
			}
			catch (Exception exc) 
			{
				WizDrawingUtilities.DrawingError(exc);
			}
		}
		
		public virtual void SetContextMenu()
		{
		    Shell.Window.SetContextMenuFor(this,"MenuGanttMilestone");
		    // Keeps the check state of the two label menu items in step with the current label
		    // visibility.
		    Shell.Window.SetToolChecked("onViewMilestoneTextName",customLabel.Visible);
		    Shell.Window.SetToolChecked("onViewMilestoneTextDate",startDateLabel.Visible);
		}

		#region Data Style Related Properties

		/// <summary>
		/// This provides a convenience property to quickly check if the start marker
		/// has any custom properties
		/// </summary>
		public bool AutoStyle
		{
			// True only when neither the marker nor its colour is custom. Setting true clears both
			// flags and restores the default marker and colour. Setting false marks both as custom
			// but leaves the current marker and colour as they are.
			get {return !startMarkerStyle.IsCustom & !startMarkerStyle.IsColorCustom; }
			set
			{
				startMarkerStyle.IsCustom = ! value;
				startMarkerStyle.IsColorCustom = ! value;
				if (value)
				{
					SetDefaultStartMarker();
					SetDefaultColor();
				}
			}
		}

		private void SetDefaultColor()
		{
			startMarkerStyle.AutoColor = WizColor.FieldColor;
		}

		private void SetDefaultStartMarker()
		{
		    // From the AutoStyle setter, IsCustom is already false when this runs, so the full
		    // SetMarker path is taken. When the marker is custom, only the automatic marker type
		    // is updated, and the visible custom marker is kept.
		    if (startMarkerStyle.IsCustom)
		    {
				startMarkerStyle.AutoMarkerType = DEFAULT_START_MARKER;
				return;
		    }

		    startMarkerStyle.SetMarker(DEFAULT_START_MARKER,MarkerStyle.GetStandardMarkerSize(DEFAULT_START_MARKER),false);
		}

		#endregion

		#region IWizOccurence Members
		public virtual object Clone()
		{
			return new WizMilestone(this);
		}

		public string Name
		{
		    get
		    {
				// Falls back to the start date while the custom label still holds the placeholder
				// text. For example, an untouched label reading "Custom Text" gives the date
				// string as the name.
				return (this.CustomLabel.Text == DEFAULT_CUSTOM_STRING) ? 
					this.StartDate.ToString(): 
					this.CustomLabel.Text;
		    }
		}

		public WizDate StartDate
		{
			get { return startDate;}
			set 
			{
				// Keeps the date label text in step with the date. The update is skipped when no
				// date label is assigned.
				startDate = value; 
				if (startDateLabel != null)
				{
					startDateLabel.Text = startDate.ToString();
				}
			}
		}

		/// <summary>
		/// A milestone has no duration, so the end date is the start date. Setting it goes through
		/// StartDate so that the label text follows.
		/// </summary>
		public virtual WizDate EndDate 
		{
			get { return startDate;}
			set {StartDate = value;}
		}

		public  DataMarkerStyle StartMarkerStyle
		{
			get { return startMarkerStyle;}
			set { startMarkerStyle = value;}
		}

		public IWizLabel StartDateLabel 
		{
			get { return startDateLabel;}
			set { startDateLabel = value;}
		}
	
		public IWizLabel CustomLabel
		{
			get{ return customLabel;}
			set{customLabel = value;}
		}

		public WizTask Parent
		{
			get {return parent;}
			set {parent = value;}
		}


		public PointF Location
		{
			get {return location;}
			set {location = value;}
		}

		public SizeF Size 
		{
			get { return size;}
			set { size = value;}
		}

		public int RowIndex 
		{
			get { return rowIndex;}
			set { rowIndex = value;}
		}

		public int ColIndex
		{
			get { return colIndex;}
			set { colIndex = value;}
		}

		public virtual void Recalculate()
		{
			// Half the marker size, truncated to an integer: a size of 9 gives 4. Example: size 10
			// at location (0,0) in a 40x30 cell gives markerSize 5 and y 20. The date label is
			// then (15,20,10,10), directly under the marker, and the custom label is (15,0,10,10),
			// above it.
			int markerSize = (int)(this.startMarkerStyle.Size / 2.0f) ;

			float y = location.Y + size.Height / 2 + markerSize;
			
			this.startDateLabel.HomeRect = new RectangleF(
				location.X + size.Width / 2 - markerSize,
				y,
				2 * markerSize,
				(location.Y + size.Height) - y);
			
			this.customLabel.HomeRect = new RectangleF(
				location.X + size.Width / 2 - markerSize,
				location.Y,
				2 * markerSize,
				size.Height/2 - markerSize);
			
		}

		public virtual void Draw(Graphics g)
		{
			// The marker is centred in the cell, the same centre Recalculate uses to place both
			// labels.
			float y = location.Y + size.Height / 2;
			float x = location.X + size.Width / 2;

		    this.startMarkerStyle.Draw(g,new PointF(x,y));
		}

	
		public virtual void DrawLabels(Graphics g) 
		{
			// Labels are drawn only for a visible milestone, while Draw paints the marker without
			// checking the visible flag.
			if (visible)
			{
				CustomLabel.Draw(g);
				StartDateLabel.Draw(g);
			}
		}

	
		public bool Visible
		{
			get { return visible;}
			set { visible = value;}
		}

		public virtual IWizLabel[] GetAllLabels()
		{
			return new IWizLabel[] {startDateLabel, customLabel} ;
		}
		public void TogleLabelVisibility(GanttLabelDisplayEnum labelDisplay)
		{
		    // Suppresses label-change notifications while both labels are updated. The ShowNone
		    // path clears this flag before it returns.
		    Session.IgnoreOnLabelsChanged = true;
		    // ShowNone hides both labels outright instead of toggling them.
		    if(labelDisplay ==GanttLabelDisplayEnum.ShowNone)
		    {
			   this.startDateLabel.Visible = this.customLabel.Visible = false;
			   Session.IgnoreOnLabelsChanged = false;
			   return;
		    }

		    
		    // Each set bit flips that label's visibility, so calling twice with the same mask
		    // restores the original state. For example, a mask with both the date and free-form
		    // bits swaps both labels.
		    if ((labelDisplay & GanttLabelDisplayEnum.ShowMilestoneDate) != 0)
		    {
			    this.startDateLabel.Visible = ! this.startDateLabel.Visible;
		    }

		    if ((labelDisplay & GanttLabelDisplayEnum.ShowMilestoneFreeForm) != 0)
		    {
			    this.customLabel.Visible = ! this.customLabel.Visible;
		    }
		    Session.IgnoreOnLabelsChanged = false;
		}
		
		/// <summary>
		/// Only labels whose bit is fully set in the mask receive the given visibility, and the
		/// others are left untouched.
		/// </summary>
		public void SetLabelsVisibility(GanttLabelDisplayEnum labelsDisplayMask, bool visible)
		{
			Session.IgnoreOnLabelsChanged = true;
			
		    if ((labelsDisplayMask & GanttLabelDisplayEnum.ShowMilestoneDate) == GanttLabelDisplayEnum.ShowMilestoneDate)
		    {
			    this.startDateLabel.Visible = visible;
		    }
		    // With no free-form bit the custom label is left alone, and the suppression flag is
		    // cleared before the early return.
		    if ((labelsDisplayMask & GanttLabelDisplayEnum.ShowMilestoneFreeForm) != GanttLabelDisplayEnum.ShowMilestoneFreeForm)
		    {
			    Session.IgnoreOnLabelsChanged = false;
			    return;
		    }
		    this.customLabel.Visible = visible;
		    Session.IgnoreOnLabelsChanged = false;

		}
		
		/// <summary>
		/// changedFlags selects which labels to update and labelsDisplayMask gives their new state.
		/// For example, a mask of ShowMilestoneDate with both bits changed shows the date label and
		/// hides the custom label.
		/// </summary>
		public void SetLabelsVisibility(GanttLabelDisplayEnum labelsDisplayMask, GanttLabelDisplayEnum changedFlags)
		{
			Session.IgnoreOnLabelsChanged = true;

			// ShowAll and ShowNone override changedFlags and set both labels outright. Both
			// branches clear the suppression flag before they return.
			if (labelsDisplayMask == GanttLabelDisplayEnum.ShowAll)
			{
			    this.startDateLabel.Visible = this.customLabel.Visible = true;
			    Session.IgnoreOnLabelsChanged = false;
			    return;
			}


			if (labelsDisplayMask == GanttLabelDisplayEnum.ShowNone)
			{
			    this.startDateLabel.Visible = this.customLabel.Visible = false;
			    Session.IgnoreOnLabelsChanged = false;
			    return;
			}
			else 
			{
			if ((changedFlags & GanttLabelDisplayEnum.ShowMilestoneDate) == GanttLabelDisplayEnum.ShowMilestoneDate)
			{
				bool show = ((labelsDisplayMask & GanttLabelDisplayEnum.ShowMilestoneDate) == GanttLabelDisplayEnum.ShowMilestoneDate);
				startDateLabel.Visible = show;
			}

			if ((changedFlags & GanttLabelDisplayEnum.ShowMilestoneFreeForm) == GanttLabelDisplayEnum.ShowMilestoneFreeForm)
			{
				bool showCustom = ((labelsDisplayMask & GanttLabelDisplayEnum.ShowMilestoneFreeForm) != 0);
				customLabel.Visible = showCustom;
			}
			}
			Session.IgnoreOnLabelsChanged = false;
		}
		
		#endregion

		#region Additional UI Functions

		/// <summary>
		/// Resets the start marker to its automatic color and marker
		/// </summary>
		public void SetAutoStyle()
		{
			StartMarkerStyle.SetAutoColor();
			StartMarkerStyle.SetAutoMarker();
		}
		
		
		public void SetCustomColor(WizColor color)
		{
			StartMarkerStyle.SetColor(color, true);
		}

		#endregion

		#region Misc

		override public string ToString()
		{
			// Combines the parent task's name with this milestone's Name, so a parent has to be
			// assigned first.
			return string.Format("{0}: {1}", this.Parent.Name, this.Name);
		}

		#endregion

		#region Data Members
		
		/// <summary>
		/// Marker type that AutoStyle restores through SetDefaultStartMarker.
		/// </summary>
		const  MarkerStyleEnum DEFAULT_START_MARKER = MarkerStyleEnum.Triangle;

		protected DataMarkerStyle startMarkerStyle;
		
		protected IWizLabel startDateLabel;
		protected WizTask parent;
		protected IWizLabel customLabel;
		protected string name;
		protected WizDate startDate;

		protected PointF location;
		protected SizeF size;
		
		protected int rowIndex;
		protected int colIndex;

		protected bool selected;
		protected bool visible;

		protected static int factor; 
		protected static int half;
		
		public static string DEFAULT_CUSTOM_STRING;
		#endregion

		#region Construction
		/// <summary>
		/// Sets the placeholder text that Name compares against to decide whether to fall back to
		/// the date.
		/// </summary>
		static WizMilestone()
		{
		    
		    DEFAULT_CUSTOM_STRING = "Custom Text";
		    factor = 6;
		    half = factor/2;
		}
		#endregion
	}
}
