using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Collections;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
	/// <summary>
	/// A series of <see cref="Wiz2004.WizOccurrence">occurences</see> representing the same task.
	/// </summary>
	[Serializable]	
	public partial class WizTask : ICellData, ISerializable
	{

		#region Serializable Section

		private string name;
		private int rowIndex;

		private int colIndex;

		private SortedList occurrences;

		private IWizLabel taskLabel;
		private Resource[] resources;

		private IGanttChartPolicy parent;

		private PointF location;
		private SizeF size;

		private WizColor shadingColor;

		public const int INDENTATION = 20;

		public const int BORDER_PADDING = 100;

		private bool visible;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetObjectData (SerializationInfo info, StreamingContext content)
        {
            try
            {
                // Record the current version
                info.AddValue("version", 1);

                info.AddValue("name", name);
                info.AddValue("rowIndex", rowIndex);
                info.AddValue("colIndex", colIndex);
                // The key is spelled "occurences", and the shading key is "shadingcolor". Reading
                // must use these exact keys, so renaming them breaks existing saved charts.
                info.AddValue("occurences", occurrences);

                // The parent is saved with the task, so it must be serializable as well.
                info.AddValue("parent", parent);
                info.AddValue("taskLabel", taskLabel);

                info.AddValue("resources", resources);
                info.AddValue("shadingcolor", shadingColor);
            }
            catch (SerializationException e)
            {
                throw e;
            }
        }

		#endregion


		#region EqualsTools

		/// <summary>
		/// Returns true if obj is equal to this instance.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool EqualsTo( object obj )
		{
			using ( new EqLogger(typeof(WizTask)) )
			{
				WizTask task = obj as WizTask;

				EqLogger.Log("Visible",this.visible,task.visible);
				EqLogger.Log("name",this.name,task.name);

				// Invisible tasks compare equal on visibility and name alone; the other fields are
				// compared only when at least one side is visible.
				if ( this.Visible || task.Visible )
				{
					EqLogger.Log("RowIndex",this.rowIndex,task.rowIndex);

					EqLogger.Log("ColIndex",this.colIndex,task.colIndex);

					EqLogger.Log("Occurrences", this.occurrences, task.occurrences);

					// The task label is compared only when this task has a name. The result is
					// whatever the logger recorded across these comparisons.
					if ( !string.IsNullOrEmpty(name) )
					{
						EqLogger.Log("TaskLabel",this.taskLabel,task.taskLabel);
					}

					EqLogger.Log("Resources",this.resources, task.resources);
					EqLogger.Log("ShadingColor",this.shadingColor, task.shadingColor);
				}

				return EqLogger.LastResult;
			}
		}


		#endregion


		/// <summary>
		/// Allows us to get the color of the shading, or to set it.
		/// </summary>
		public WizColor ShadingColor
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return shadingColor; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { shadingColor = value; }
		}

		/// <summary>
		/// Returns the name of this task
		/// </summary>
		/// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString() { return name; }

        [MethodImpl(MethodImplOptions.NoInlining)]
		int GetIndentationPoint()
		{
			return 0;
		}

		/// <summary>
		/// Sets the bullet for the first occurence (it actually tries to set it on 
		/// the TaskLabel).
		/// </summary>
		/// <param name="b"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBullet( Bullet b )
		{
			WizBulletLabel label = taskLabel as WizBulletLabel;

			if ( label != null )
			{
				label.Bullet = b;
				// The indentation is always 0 here, because GetIndentationPoint returns 0. Tasks
				// whose label is not a bullet label are left unchanged.
				label.Indentation = GetIndentationPoint();
			}
		}

		/// <summary>
		/// Returns a copy of this task.
		/// </summary>
		/// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Clone()
		{
			// Remember that this constructor is a copy constructor.
			return new WizTask(this);
		}

		/// <summary>
		/// Is this task visible.
		/// </summary>
		public bool Visible
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return visible; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { visible = value; }
		}

		/// <summary>
		/// The name of the task.
		/// </summary>
		public string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return name; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				name = value;

				// Renaming also updates the task label's text, so the label shown matches the
				// name.
				if ( taskLabel != null )
					taskLabel.Text = value;
			}
		}

		/// <summary>
		///	Text and Name are the same	
		/// </summary>
		public string Text
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.Name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.Name = value; }
		}

		/// <summary>
		/// Row index
		/// </summary>
		public int RowIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return rowIndex; }
			
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
			{
				rowIndex = value;

				// Only milestones follow the task's row index; other occurrence types are left
				// unchanged.
				foreach ( object o in occurrences.Keys )
				{
					WizMilestone m = occurrences[o] as WizMilestone;
					if ( m != null )
						m.RowIndex = this.rowIndex;
				}
			}
		}

		/// <summary>
		/// Contains an array of resources. Each has their own Name, Visible, and Label. The position in the array corrisponds to the number in resourceList (visible: is their column visible) in the chart xml doc.
		/// </summary>
		public Resource[] Resources
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return resources;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				resources = value;
			}
		}

		/// <summary>
		/// Not used at the moment; I suspect if for "undefined" settings
		/// where tasks can be moved to any location they like.
		/// </summary>
		public int ColumnIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return colIndex; }
			
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { colIndex = value; }
		}

		/// <summary>
		/// The WizOccurrences that make up a WizTask.
		/// </summary>
		public SortedList Occurrences
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return occurrences; }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { occurrences = value; }
		}

		/// <summary>
		/// The WizLabel for this task.
		/// </summary>
		public IWizLabel TaskLabel
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return taskLabel; }
			
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
			{
				taskLabel = value;

				// Any label assigned as the task label is locked in place; it is positioned by the
				// row instead of being dragged.
				if ( taskLabel != null )
					taskLabel.IsMovable = false;
			}
		}

		/// <summary>
		/// Returns true if data is present in the collection of resources it contains.
		/// </summary>
		/// <param name="ResourceIndex"></param>
		/// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasResource( int ResourceIndex)
        {
            // Indexes past the end return false, but a negative index still throws. A resource
            // with a null name counts as absent whatever its Visible flag says.
            if (ResourceIndex >= resources.Length)
                return false;

            if ( resources[ ResourceIndex ].Name == null )
                return false;
                
            return resources[ ResourceIndex ].Visible;
        }

		/// <summary>
		/// Returns the label of a relavant resource.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IWizLabel GetResourceLabel( int index )
		{
			// Same rule as HasResource: out-of-range indexes and unnamed resources give no label,
			// but this method ignores the Visible flag.
			if ( index >= resources.Length )
				return null;

			if ( resources[ index ].Name != null )
				return resources[ index ].Label;

			return null;
		}

		/// <summary>
		/// <see cref="Wiz2004.IWizObject" />
		/// </summary>
		public IGanttChartPolicy Parent
		{
		    [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return parent;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                parent = value;
                // Assigning the parent immediately copies this task's selected occurrences into
                // the parent's selection list, so a null parent throws here.
                this.FillSelected(parent.SelectedObjects);
            }
		}

		/// <summary>
		/// Returns the top corner of this object.
		/// </summary>
		public PointF Location
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return location; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { location = value; }
		}

		/// <summary>
		/// Returns the size of this object.
		/// </summary>
		public SizeF Size
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return size; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { size = value; }
		}

		/// <summary>
		/// Repopulates all labels on this task based on a collection of names.
		/// </summary>
		/// <param name="resNames"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateResourceNames(string[] resNames)
		{
			// A name array whose length differs from the resources array is ignored as a whole;
			// names are applied only when the counts match one to one.
			if(resNames.Length != resources.Length)
				return; //resource names not loaded yet;

			for(int i = 0; i < resources.Length; i++)
			{
				resources[i].Name = resNames[i];				
			}
		}
		
		/// <summary>
		/// Positions the label of a resource.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="rect"></param>
		/// <param name="alignment"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetResourceLocation( int index, RectangleF rect, ContentAlignment alignment )
		{
			IWizLabel label = resources[ index ].Label;
			if ( label != null )
			{
				// The label box starts 100 units right of the column's left edge and is 100
				// narrower, so its right edge matches the column's. It takes its top and height
				// from this task's row. For example, a column at 300 with width 250 gives a box at
				// 400 with width 150.
				label.Recalculate( new RectangleF(rect.Left+100, Location.Y, rect.Width-100, Size.Height), alignment );
			}
		}
			
		/// <summary>
		/// Turns a resource visibility on or off
		/// </summary>
		/// <param name="index"></param>
		/// <param name="visible"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetResourceVisible( int index, bool visible )
		{
			// Indexes past the end are ignored; a negative index still throws.
			if ( index < resources.Length )
            {
				resources[ index ].Visible = visible;
            }
		}

		/// <summary>
		/// Recalculates the location of all occurrences
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Recalculate()
		{
			// Resource labels are recalculated before the early return, so a task with no
			// occurrences still refreshes its resource columns.
			for ( int i = 0; i < resources.Length; i++ )
			{
				resources[i].Recalculate();
			}

			if ( occurrences.Values.Count == 0 )
				return;

			float top = location.Y;
			float height = size.Height;

			for ( int i = 0; i < occurrences.Values.Count; i++ )
			{
				IWizOccurence occurrence = occurrences.GetByIndex(i) as IWizOccurence;
				// Entries that are not IWizOccurence are skipped here. Draw, HitTest and the
				// selection methods cast every value instead, so the collection is expected to
				// hold only occurrences.
				if(occurrence == null)
					continue;

				// Horizontal extent comes from the parent's date mapping: left edge of the start
				// date's period to right edge of the end date's period. Vertically every
				// occurrence fills this task's row, from location.Y with the row height.
				float left = parent.GetDateLocation(occurrence.StartDate.Value, TimePeriodLocationEnum.Left);
				float width = parent.GetDateLocation(occurrence.EndDate.Value, TimePeriodLocationEnum.Right) -left;
                // In 1.7.4 startDate is a WizDate backed by HeaderDate, this does not work for startdate so I fixed it by using the value
                long datetime=this.Parent.Header.RangeStartDate;
                long endDatetime=parent.Header.RangeEndDate;
                // An occurrence is hidden only when both its dates fall before the header range
                // start, or both fall after the range end. One that straddles either edge, or
                // spans the whole range, stays visible.
                occurrence.Visible = ( (occurrence.StartDate.Value < datetime) && (occurrence.EndDate.Value < datetime) ||
                    (occurrence.StartDate.Value > endDatetime) && (occurrence.EndDate.Value > endDatetime) ) ? false: true;
                // Check for timelines to see if the overdraw should be drawn.
                WizTimeLine timeLine = occurrence as WizTimeLine;
                if(timeLine!=null)
                {
                    // A timeline starting before the visible range gets its left marker overdrawn.
                    // Each marker flag is set on every pass, so it also clears again once the
                    // dates return inside the range.
                    if(timeLine.StartDate.Value < datetime)
                    {
                        timeLine.SetLeftMarkerOverDraw(true);
                    }
                    else
                    {
                        timeLine.SetLeftMarkerOverDraw(false);
                    }
                    if(timeLine.EndDate.Value > endDatetime)
                    {
                        timeLine.SetRightMarkerOverDraw(true);
                    }
                    else
                    {
                        timeLine.SetRightMarkerOverDraw(false);
                    }
                }

				occurrence.Location = new PointF(left, top);
				occurrence.Size = new SizeF(width, height);

				// The occurrence recalculates only after its location, size, visibility and
				// markers are set, so it works from the new values.
				occurrence.Recalculate();
			}

		}

		/// <summary>
		/// Draws this occurrence
		/// </summary>
		/// <param name="g"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Draw( Graphics g )
		{
			if(!this.Visible)
				return;
			
			// Row shading is painted before the occurrences so they draw on top of it; a null
			// color leaves the row unshaded.
			if (shadingColor != null)
			{
				using (SolidBrush brush = new SolidBrush(shadingColor.Color))
				{
					WizDrawingUtilities.FillRectangle(g, brush, location.X, location.Y, size.Width, size.Height);
				}
			}

			foreach(IWizOccurence o in occurrences.Values)
			{
				if (o.Visible == false)
					continue;

				o.Draw(g) ;
			}
		}

		/// <summary>
		/// Draws the task label and the resource labels of the requested kind,
		/// then the labels of all occurrences.
		/// </summary>
		/// <param name="g"></param>
		/// <param name="labelsToDraw">The kind of label being drawn: Manual, Automatic, or Both.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawLabels( Graphics g, DrawLabelTypeEnum labelsToDraw)
		{
			try
			{
				if ( this.visible )
				{
					// Manual and automatic passes each draw only the matching task and resource
					// labels. Any other value draws none of those, yet every call, of either kind,
					// draws all occurrence labels.
					if( labelsToDraw == DrawLabelTypeEnum.DrawManualLabelsOnly)
					{
						if(taskLabel.IsManualLabel)
							taskLabel.Draw( g );

						for ( int i = 0; i < resources.Length; i++ )
						{
							IWizLabel label = resources[i].Label;
							if ( label != null && label.IsManualLabel)
								resources[i].Draw( g );
						}
					}
					else if(labelsToDraw == DrawLabelTypeEnum.DrawAutoLabelsOnly)
					{
						if(!taskLabel.IsManualLabel)
							taskLabel.Draw( g );

						for ( int i = 0; i < resources.Length; i++ )
						{
							IWizLabel label = resources[i].Label;
							if ( label != null && !label.IsManualLabel)
								resources[i].Draw( g );
						}
					}
					
					foreach(IWizOccurence o in occurrences.Values)
					{
						o.DrawLabels(g);
					}
				}
			}
			catch(Exception e)
			{
				// Any exception while drawing labels is passed to the shared drawing error handler
				// instead of propagating out of the paint.
				WizDrawingUtilities.DrawingError(e);
			}
		}

		/// <summary>
		/// <see cref="Wiz2004.IWizObject" />
		/// </summary>
		/// <param name="pt"></param>
		/// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ISelectable HitTest( PointF pt )
		{
			// Occurrences are tested in sorted-key order and the first one containing the point
			// wins, so where occurrences overlap, the earlier key is chosen.
			for ( int i = 0; i < occurrences.Count; i ++ )
			{
				ISelectable sel = occurrences.GetByIndex(i) as ISelectable;

				if ( sel.Contains( pt ) )
					return sel;
			}

			return null;
		}

		/// <summary>
		/// Deselects all occurrences.
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeselectAllObjects()
		{
			for ( int i = 0; i < occurrences.Count; i++ )
			{
				( occurrences.GetByIndex(i) as ISelectable ).Selected = false;
			}
		}

		/// <summary>
		/// Forces each selected occurrence to draw itself.
		/// </summary>
		/// <param name="g"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawSelectedObjects( Graphics g )
		{
			foreach ( ISelectable sel in occurrences.Values )
			{
				if ( !sel.Selected )
					continue;

				sel.DrawSelectionMarkers( g );
			}
		}

		/// <summary>
		/// Adds all the selected objects to collection selected.
		/// </summary>
		/// <param name="selected"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FillSelected(ArrayList selected)
		{
			foreach ( ISelectable sel in occurrences.Values )
			{
				if ( !sel.Selected )
					continue;

				if ( selected.Contains( sel ) )
					continue;

				selected.Add(sel);
			}
		}
	}
}
