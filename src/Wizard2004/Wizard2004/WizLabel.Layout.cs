/*
 * Handles layout, placement, selection and serialization decisions for a chart label. Most members
 * delegate to the wrapped `label` object, or to the manual or automatic placement helper.
 * Recalculate sets the home rectangle, which also resets the display rectangle;
 * RestrictDisplayRectHeight and RestrictDisplayRectWidth then trim that display rectangle to the
 * default size according to the alignment. A ghost move keeps a pending rectangle between
 * StartGhostMoveLabel and EndGhostMoveLabel, and the end call commits it through Move unless it is
 * cancelled. The `status` field drives IsUserModified, IsSelectable, ShouldSerialize and the
 * branch that AdjustToChartResize takes.
 */
namespace Wizard2004
{
   using System;
   using System.Drawing;
   using System.Drawing.Drawing2D;
   using System.Drawing.Printing;
   using System.Runtime.CompilerServices;
   using System.Runtime.Serialization;

   public abstract partial class WizLabel : IHSelectable, IWizLabel, ISelectable, ICloneable, ISerializable { 


      #region Public members

      #region Public methods

      /// <summary>
      /// The checks run in order and stop at the first match. Legend item labels always qualify.
      /// Data column and row labels qualify, as does any label with a special font size. Milestone,
      /// date line, time shading and timeline labels qualify when their word wrap differs from the
      /// factory default. After those comes any user-modified status.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool ShouldSerialize() {
         if (labelType == LabelTypeEnum.Legend_Item_Label)
            return true;

         if (labelType == LabelTypeEnum.Data_Column_Label ||
            labelType == LabelTypeEnum.Data_Row_Label || SpecialFontSize != null) {
            return true;
         }

         if (labelType == LabelTypeEnum.Milestone_Label ||
            labelType == LabelTypeEnum.Date_Line_Label ||
            labelType == LabelTypeEnum.Time_Shading_Label ||
            labelType == LabelTypeEnum.TimeLine_Label) {
            if (this.WordWrap != LabelFactory.GetDefaultWordWrap(this.LabelType)) {
               return true;
            }
         }

         if (IsUserModified) {
            return true;
         }

         // A label that passes none of the earlier checks is serialized only when it is hidden.
         return !Visible;
      }

      /// <summary>
      /// The base version only stores the rectangle. Going through HomeRect also overwrites the
      /// display rectangle, which drops any earlier height or width restriction.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual void Recalculate(RectangleF rect)
      {
         this.HomeRect = rect;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void Recalculate(RectangleF rect, ContentAlignment alignment) {
         // The overridable Recalculate runs before the alignment is assigned, so an override still
         // sees the previous labelAlignment value.
         Recalculate(rect);
         this.labelAlignment = alignment;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void Move(PointF newLocation) {
         // The two-argument overload applies the position first, so OnMove runs only after the
         // label has moved.
         Move(newLocation, true);
         this.OnMove();
      }

     
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void Reposition(PointF newLocation) {
         // Manual labels are repositioned using the current rotation. Automatic labels are
         // refreshed before their position is set. A label that is neither manual nor automatic is
         // left untouched.
         if (IsManualLabel)
         {
            ManualLabel.RepositionLabel(GetGraphics(), newLocation, this.Rotation);
         }
         else if (IsAutomaticLabel) {
            RefreshAutoLabel();
            this.AutomaticLabel.SetPosition(GetGraphics(), newLocation);
         }
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void AdjustToChartResize(SizeF oldsize, SizeF newSize, int oldMaxFontSize, int newMaxFontSize, bool ResizeFontProportionally) {
         // For a moved label, a NaN font size is grown by the change in maximum font size and then
         // refitted from zero. Otherwise the size is scaled by the width ratio. The label position
         // is adjusted in both cases.
         if (status == LabelStatusEnum.Moved) {
            if (float.IsNaN(this.FontSize))
            {
               label.currentDisplayString.IncreaseFontSize(newMaxFontSize - oldMaxFontSize);
               this.FitInRange(0, true);
            }
            else {
               // The result is truncated by the int cast. For example, 10pt with the width going
               // from 500 to 333 gives 6.66, which is set as 6.
               float fontSize = this.FontSize * (newSize.Width / oldsize.Width);
               SetFontSize((int)fontSize);
            }
            AdjustLabelPosition(oldsize, newSize);
         }
         else if (status == LabelStatusEnum.Resized || this.IsRotated || this.textChanged || IsResized) {
            if (float.IsNaN(this.FontSize))
            {
               label.currentDisplayString.IncreaseFontSize(newMaxFontSize - oldMaxFontSize);
               this.FitInRange(0, true);
            }
            else {
               // Proportional mode scales by the width ratio. Otherwise the change in maximum font
               // size is added, so 10pt with the maximum going from 12 to 14 becomes 12pt.
               float fontSize = (ResizeFontProportionally) ? this.FontSize * (newSize.Width / oldsize.Width) : this.FontSize + (newMaxFontSize - oldMaxFontSize);
               // Manual labels and Y axis titles take the computed size directly, without any
               // fitting attempt.
               if (this.IsManualLabel || this.LabelType == LabelTypeEnum.Y_Axis_Title_Label)
                  SetFontSize((int)fontSize);
               else {
                  // IsPlaced is read before fitting, so the fallback below depends on the state as
                  // it was before the attempt.
                  bool wasPlaced = this.IsPlaced;
                  bool success = this.FitInRange((int)fontSize, true);
                  // When the additive size does not fit, a second attempt uses the width-scaled
                  // size.
                  if (!ResizeFontProportionally && !success)
                     success = FitInRange((int)(this.FontSize * (newSize.Width / oldsize.Width)),true);

                  // If fitting failed and the label had been placed, smart placement is tried with
                  // the size and with one point less. The computed size is then set whatever that
                  // placement returns.
                  if ((!success) && wasPlaced) {
                     SmartPlace((int)fontSize, (int)fontSize - 1);
                     SetFontSize((int)fontSize);
                  }
               }
            }
         }
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public float GetFirstLineHeight() {
         return this.label.GetLineHeight();
      }

      #region Editing Methods

      /// <summary>
      /// BeginUpdate and EndUpdate only toggle EditMode on automatic labels, so the calls should be
      /// paired. On any other label they do nothing.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void BeginUpdate() {
         if (this.IsAutomaticLabel)
            AutomaticLabel.EditMode = true;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void EndUpdate() {
         if (this.IsAutomaticLabel)
            AutomaticLabel.EditMode = false;
      }

      #endregion
      

      #region GhostMove Methods

      /// <summary>
      /// The first call sizes the ghost from the label's path rectangle and inflates it by 50 on
      /// every side. A 100x20 label started at (10,10) gives a 200x120 ghost at (-40,-40). Later
      /// calls only move its top-left corner to the given point.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void StartGhostMoveLabel(PointF newLocation) {
         if (this.ghostRect.IsEmpty) {
            this.ghostRect = new RectangleF(newLocation, label.GetPathRect().Size);
            SizeF margin = new System.Drawing.SizeF(50, 50);
            this.ghostRect.Inflate(margin);
         }
         else
            ghostRect.Location = newLocation;
         inGhostMoveMode = true;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void EndGhostMoveLabel(bool cancel) {
         // The mode flag is cleared before the early return, so a cancel still ends ghost mode. A
         // cancel also keeps the ghost rectangle, and the next start then reuses its size.
         inGhostMoveMode = false;
         if (ghostRect.IsEmpty || cancel)
            return ;

         PointF newLocation = new PointF(ghostRect.Location.X,
                                          ghostRect.Location.Y);

         // Zeroing the rectangle makes IsEmpty true, so the next StartGhostMoveLabel rebuilds it
         // from the label's current size.
         ghostRect.Location = new PointF(0, 0);
         ghostRect.Size = new SizeF(0, 0);

         // The commit goes through the public Move, so OnMove is raised as for any other move.
         this.Move(newLocation);

      }

      #endregion
         
      #endregion Public Methods

      #region Properties

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void IncreaseFontSize() {
         // The size is stepped by exactly one point through SetFontSize; DecreaseFontSize mirrors
         // this.
         SetFontSize(this.FontSize + 1);
         
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void DecreaseFontSize() {
         SetFontSize(this.FontSize - 1);
      }

      /// <summary>
      /// Setting true marks the label placed, clears the annotated and resized flags, and
      /// recomputes the status. Setting false only clears this flag.
      /// </summary>
      public bool IsSmartPlaced {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return smartPlaced; }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set {
            smartPlaced = value;
            if (value) {
               placed = true;
               annotated = false;
               this.resized = false;
               SetStatus();
            }
         }
      }

      /// <summary>
      /// Only the Edited, Moved, Annotated, SmartPlaced and Resized statuses count as user changes.
      /// Hidden, Unplaced, In_Other and any other status do not.
      /// </summary>
      public bool IsUserModified {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            if (this.status == LabelStatusEnum.Edited ||
               this.status == LabelStatusEnum.Moved ||
               this.status == LabelStatusEnum.Annotated ||
               this.status == LabelStatusEnum.SmartPlaced ||
               this.status == LabelStatusEnum.Resized)
               return true;
            else
               return false;
         }
      }

      public bool IsNonCJKVFamilyChanged {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            return this.nonCJKVFamilyChanged;
         }
      }

      public bool IsCJKVFamilyChanged {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            return cjkvFamilyChanged;
         }
      }

      /// <summary>
      /// A bar segment that is out of range makes the label unselectable, as does null text.
      /// Otherwise the label must be visible and its status must not be Hidden, Unplaced or
      /// In_Other.
      /// </summary>
      public bool IsSelectable {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            if (parent is IBarSegment) {
                IBarSegment segment = (IBarSegment)parent;
                if (segment.OutOfRange) {
                    return false;
                }
            }

            if (label.Text == null) {
               return false;
            }

            if (label.Visible && this.status != LabelStatusEnum.Hidden &&
                this.status != LabelStatusEnum.Unplaced) {
               return this.status != LabelStatusEnum.In_Other;
            }
            return false;
         }

      }

      public bool IsVisibilityLocked {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            return isVisibilityLocked;
         }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set {
            isVisibilityLocked = value;
         }
      }

      public bool IsInGhostMoveMode {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            return inGhostMoveMode;
         }
      }

      public bool IsAnnotatedInSegment {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            return annotatedInSegment;
         }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set {
            annotatedInSegment = value;
         }
      }



      public bool Selected {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            return label.Selected;
         }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set {
            // Selecting an invisible label selects its home rectangle, except for time period
            // labels. Deselecting never clears IsHomeRectSelected.
            label.Selected = value;
            if (!label.Visible && label.Selected)
            {
               if (LabelType != LabelTypeEnum.Time_Period_Label)
               {
                  IsHomeRectSelected = true;
               }

            }
            // For a visible legend item, the parent legend's selection is updated as well. Any
            // exception thrown there is swallowed.
            if (parent is Legend.LegendItem) {
               try {
                  Legend.LegendItem item = (Legend.LegendItem) parent;
                  if (item.Visible) {
                     // The point passed is Location offset by mouseOffset. For example, Location
                     // (100,40) with offset (5,3) gives (105,43).
                     if (value)
                        item.Parent.AddItemToSelected(item, new PointF(mouseOffset.X + Location.X, mouseOffset.Y + Location.Y));
                     else 
                        item.Parent.removeItemFromSelected(item, new PointF(mouseOffset.X + Location.X, mouseOffset.Y + Location.Y));
                  }
               }
               catch {}
            }
         }
      }

      public bool IsMovable {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            // With no wrapped label the getter returns false and the setter does nothing.
            return label != null && label.IsMovable;
         }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set {
            if (label != null)
               label.IsMovable = value;
         }
      }

      public float MaxFontSize {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            return maxFontSize;
         }
      }

      /// <summary>
      /// The getter returns false only when every check passes: font family, bold, italic,
      /// strikeout and underline are uniform, the point size is not NaN, and a colour is set.
      /// </summary>
      public bool IsLabelPartiallyEdited {
         //To determine if label has mixed or custom font information
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            bool? isAllSame;
            if (this.CurrentDisplayString.IsAllSameFontFamily != null &&
                 !float.IsNaN(this.CurrentDisplayString.FontSizeInPoints) &&
                 (isAllSame = this.CurrentDisplayString.IsAllSameBold) != null &&
                 (isAllSame = this.CurrentDisplayString.IsAllSameItalic) != null && 
                 (isAllSame = this.CurrentDisplayString.IsAllSameStrikeout) != null && 
                 (isAllSame = this.CurrentDisplayString.IsAllSameUnderline) != null && 
                 this.CurrentDisplayString.WizColor != null)
               return false;

            else return true;
         }
      }

      /// <summary>
      /// This runs the same checks, except that the family goes through IsFontFamilySameOrFromLabel
      /// against the label's CJKV and non-CJKV families instead of IsAllSameFontFamily.
      /// </summary>
      public bool IsLabelPartiallyEdited2 {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            //To determine if label has mixed or custom font information
            return (CurrentDisplayString.IsAllSameUnderline == null ||
                  CurrentDisplayString.WizColor == null || 
                  float.IsNaN(CurrentDisplayString.FontSizeInPoints) ||
                  CurrentDisplayString.IsAllSameStrikeout == null ||
                  !(CurrentDisplayString.IsFontFamilySameOrFromLabel(label.CJKVFamily, label.NonCJKVFamily)) ||
                  !CurrentDisplayString.IsAllSameBold.HasValue ||
                  CurrentDisplayString.IsAllSameItalic == null);
         }
      }

      public bool SerializedAsSmartPlace {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            return serializedAsSmartPlace;
         }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set {
            serializedAsSmartPlace = value;
         }
      }

      public RectangleF HomeRect {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            return this.rect;
         }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set {
            // The display rectangle starts as a copy of the home rectangle, and only the Restrict
            // methods trim it.
            rect = value;
            displayHomeRect = value;
         }
      }

      public RectangleF DisplayRect {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            return displayHomeRect;
         }
      }

      /// <summary>
      /// Each call starts again from the home rectangle, so repeated calls do not compound. Only a
      /// taller rectangle is clamped. With Y 0, height 100 and a default height of 20, middle
      /// alignment gives Y 40, bottom alignment gives Y 80, and top alignment keeps Y 0.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void RestrictDisplayRectHeight() {
         displayHomeRect = rect;
         if (this.displayHomeRect.Height > DefaultLabelSize.Height) {
            ContentAlignment alignment = ContentAlignment;
            switch (alignment) {
               case ContentAlignment.MiddleLeft:
               case ContentAlignment.MiddleCenter:
               case ContentAlignment.MiddleRight:
                  displayHomeRect.Y += (displayHomeRect.Height - DefaultLabelSize.Height) / 2;
                  break;
               case ContentAlignment.BottomLeft:
               case ContentAlignment.BottomCenter:
               case ContentAlignment.BottomRight:
                  displayHomeRect.Y = displayHomeRect.Bottom - DefaultLabelSize.Height;
                  break;
            }
            displayHomeRect.Height = DefaultLabelSize.Height;
         }
      }

      /// <summary>
      /// This works the same way horizontally. With X 10, width 200 and a default width of 50,
      /// centred alignment gives X 85, right alignment gives X 160, and left alignment keeps X 10.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void RestrictDisplayRectWidth() {
         displayHomeRect = rect;
         if (this.displayHomeRect.Width > DefaultLabelSize.Width) {
            ContentAlignment alignment = ContentAlignment;
            switch (alignment) {
               case ContentAlignment.TopCenter:
               case ContentAlignment.MiddleCenter:
               case ContentAlignment.BottomCenter:
                  displayHomeRect.X += (displayHomeRect.Width - DefaultLabelSize.Width) / 2;
                  break;
               case ContentAlignment.TopRight:
               case ContentAlignment.MiddleRight:
               case ContentAlignment.BottomRight:
                  displayHomeRect.X = displayHomeRect.Right - DefaultLabelSize.Width;
                  break;
            }
            displayHomeRect.Width = DefaultLabelSize.Width;
         }
      }
      
      public RectangleF LabelRect {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            return label.GetPathRect();
         }
      }

      public PointF Location {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            return label.UpperLeft;
         }
      }

      public SizeF Size {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            // The size is measured from the corner points of the wrapped label, not from the path
            // rectangle used by LabelRect.
            return new SizeF(label.UpperRight.X - label.UpperLeft.X, label.LowerLeft.Y - label.UpperLeft.Y); ;
         }
      }

      public RectangleF GhostRect {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            return ghostRect;
         }
      }

      #endregion

      #region MouseEvent methods

      public PointF MouseOffset {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return mouseOffset; }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { mouseOffset = value; }
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void SetContextMenu() {
			// The same menu name is registered for this label whether or not it is in edit mode.
			if (this.EditMode) {
				Shell.Window.SetContextMenuFor(this, "LabelContextMenu");
			}
			else {
				Shell.Window.SetContextMenuFor(this, "LabelContextMenu");
			}
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Contains(PointF pt) {
         // Only visible, placed labels whose status is not Unplaced are hit-tested. A point inside
         // either the text area or the border counts as a hit.
         if (label.Visible &&
            IsPlaced &&
            this.status != LabelStatusEnum.Unplaced) {
            if (label.Contains(pt))
               return true;
            else if (this.BorderContains(pt))
               return true;
         }
         return false;
      }

      #endregion

		#endregion Public Members
                              
	}
}
