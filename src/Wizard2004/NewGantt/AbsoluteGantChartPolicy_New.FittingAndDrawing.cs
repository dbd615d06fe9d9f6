/*
 * Lays out chart labels and paints the Gantt chart for this partial class. FitLabels hands each
 * label to PlaceLabels and FitLabel at a fixed size. FitMilestoneLabels fit-tests milestone and
 * date-line labels, then pulls automatic ones back inside the fit area beside their marker.
 * FitHeaderToData sets the timelines header range from the used range. Draw paints in layers from
 * background to selection feedback, and DrawSelectionAndTimeMarker chooses the feedback from the
 * current dragMode. Draw reads StyleController.SettingsReloaded before any painting and clears it
 * only after all layers are done.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using AColorDialogPM;
using System.Xml.Serialization;
using Wizard2004;

namespace NewGantt
{
  public partial class AbsoluteGantChartPolicy_New : Wizard2004.IFitTestParameters, Wizard2004.IChartPolicyBase
    , NewGantt.IStyleController, System.ICloneable, Wizard2004.IFitTestParametersLabelsChanged
  {
    #region Labels Fitting Methods

    /// <summary>
    /// Each label is fit-tested at fontPoint alone, placed by SmartPlace if that test fails, then
    /// checked against fitArea three times: bottom, right, then left. A label moved by the user but
    /// not resized first takes fontPoint.
    /// </summary>
    protected void FitMilestoneLabels(List<IWizLabel> labels, int fontPoint, RectangleF fitArea)
    {
      // config and fitResult are passed by ref and declared outside the loop, so whatever one
      // label's fit test leaves in them goes into the next label's test.
      int config = 0;
      int fitResult = 0;

      float offset;

      foreach (IWizLabel wl in labels)
      {
        string Dbg_Text = wl.Text;

        if (wl.Status == LabelStatusEnum.Moved && !wl.IsResized)
          if (wl.FontSize != fontPoint)
            wl.FontSize = fontPoint;

        // Recomputes the label at its home rect before testing, so each pass starts from the home
        // position rather than from an earlier adjusted position.
        wl.Recalculate(wl.HomeRect, wl.ContentAlignment);

        // Minimum and maximum font size are both fontPoint, so only that size is tried.
        if (!LabelManager.FitTestLabel(wl, fontPoint, fontPoint, 1, fontPoint, ref config, ref fitResult, false))
        {
          wl.SmartPlace(fontPoint, fontPoint);
          wl.MakePlaced();
        }

        string dbg_text = wl.Text;

        // Moves the label away from the milestone, considering the label size at the given font size
        offset = 0;
        // The gap is the marker weight plus 2 points, converted to himetrics. For example, a
        // weight of 4 gives 6 points before conversion. A parent that is neither a Milestone nor a
        // DateLine gives 2 points.
        if (wl.Parent is Milestone)
          offset = (wl.Parent as Milestone).Marker.Weight;
        else if (wl.Parent is DateLine)
          offset = (wl.Parent as DateLine).BottomMarker.Weight;

        offset += 2;
        offset = Conv.PointToHimetrics(offset);

        // The parent must be a SelectableRectWithLabel, because its rect gives the marker's
        // horizontal centre.
        SelectableRectWithLabel tm = (wl.Parent as SelectableRectWithLabel);
        float markerCenterX = tm.Rect.X + tm.Rect.Width / 2;

        if (!wl.IsManualLabel)
        {
          // A label overflowing the bottom is raised by the overflow, for example a bottom at 1200
          // against 1000 moves it up 200. Its left edge is then placed half the gap to the right
          // of the marker centre.
          if (wl.LabelRect.Bottom > fitArea.Bottom)
          {
            RectangleF rect = wl.LabelRect;
            rect.Offset(0, fitArea.Bottom - wl.LabelRect.Bottom);
            rect.X = markerCenterX + offset / 2;
            wl.Recalculate(rect);
            wl.Reposition(rect.Location);
          }
        }

        if (!wl.IsManualLabel)
        {
          // A label overflowing the right edge is flipped to the left of the marker, with its
          // right edge at markerCenterX - offset/2. With a centre of 5000, an offset of 200 and a
          // right edge of 5600, it shifts by -700, so its right edge ends at 4900.
          if (wl.LabelRect.Right > fitArea.Right)
          {
            RectangleF labelRect = wl.LabelRect;
            labelRect.Offset(-(wl.LabelRect.Right - (markerCenterX - offset / 2)), 0);
            wl.Recalculate(labelRect);
            wl.Reposition(labelRect.Location);
          }
        }

        if (!wl.IsManualLabel)
        {
          // This check runs after the right-edge flip. A label pushed past fitArea.Left goes back
          // to the right side of the marker, with its left edge half the gap past the centre.
          if (wl.Location.X < fitArea.Left)
          {
            RectangleF rect = wl.LabelRect;
            rect.X = markerCenterX + offset / 2;
            wl.Recalculate(rect);
            wl.Reposition(rect.Location);
          }
        }
      }
    }

    /// <summary>
    /// Places every label at a fixed font size of 10 and ignores the count.
    /// </summary>
    public void FitLabels(List<IWizLabel> lst)
    {
      PlaceLabels(lst, 10);
    }

    /// <summary>
    /// The foreach casts each item to WizLabel, so any other IWizLabel implementation throws
    /// InvalidCastException. Every return in FitLabel is true, so the count equals the list length.
    /// </summary>
    protected int PlaceLabels(List<IWizLabel> lst, int fontSize)
    {
      int fittedLabels = 0;
      foreach (WizLabel wl in lst)
      {
        if (this.FitLabel(wl, fontSize))
          fittedLabels++;
      }
      return fittedLabels;
    }

    protected bool FitLabel(IWizLabel lbl, int fontsize)
    {
      // Captured before placement so that the label's resized state still decides the font size
      // afterwards.
      bool wasResized = lbl.IsResized;

      // A resized label keeps its own font size, or the minimum possible if it has none.
      if (wasResized)
      {
        // The cast truncates, so 10.7 becomes 10. A NaN size falls back to 0.
        if (!float.IsNaN(lbl.FontSize))
          fontsize = (int)lbl.FontSize;
        else
          fontsize = 0;
      }

      // Bullet labels use the one-argument SmartPlace and are always marked placed, even if they
      // had been moved.
      if (lbl is WizBulletLabel)
      {
        WizBulletLabel wl = lbl as WizBulletLabel;

        wl.SmartPlace(fontsize);

        if (wasResized)
          wl.SetFontSize(fontsize);

        wl.MakePlaced();
        return true;
      }

      // A moved label keeps its position and its Moved status; only its font size is aligned, and
      // it is not marked placed.
      bool wasMoved = lbl.Status == LabelStatusEnum.Moved;

      // If this label is relative move, set it's FontSize to match the FontSize of the parent
      if (wasMoved)
      {
        if (lbl.FontSize != fontsize)
          lbl.FontSize = fontsize;
        return true;
      }

      // Word wrap is switched on unless the user set it manually.
      if (lbl.WordWrapManual == false)
        lbl.WordWrap = true;

      // A resized label has its own font size set again after SmartPlace, at the value chosen
      // above.
      lbl.SmartPlace(fontsize, fontsize);

      if (wasResized)
        lbl.SetFontSize(fontsize);

      // Set the label status to Placed
      lbl.MakePlaced();

      return true;
    }

    /// <summary>
    /// Returns the labels in a fixed order: task columns 1 to 3, then extra columns 1 and 2. With
    /// includeHidden set, all five are returned whatever their visibility.
    /// </summary>
    public List<IWizLabel> GetColumnHeadersLabels(bool includeHidden = false)
    {
      List<IWizLabel> lbls = new List<IWizLabel>();

      if (TasksHeader.Column1.ColumnVisible | includeHidden)
        lbls.Add(TasksHeader.Column1.WLabel);
      if (TasksHeader.Column2.ColumnVisible | includeHidden)
        lbls.Add(TasksHeader.Column2.WLabel);
      if (TasksHeader.Column3.ColumnVisible | includeHidden)
        lbls.Add(TasksHeader.Column3.WLabel);

      if (ExtraColumn1Header.ColumnVisible | includeHidden)
        lbls.Add(ExtraColumn1Header.WLabel);

      if (ExtraColumn2Header.ColumnVisible | includeHidden)
        lbls.Add(ExtraColumn2Header.WLabel);

      return lbls;
    }

    #endregion

    #region Fit To Data
    /// <summary>
    /// Manage timelines header "fit to window" logic, the responsability of when to call this method is still on the GCL
    /// </summary>
    public void FitHeaderToData()
    {
      // An empty range becomes today through one month later. A range whose Duration is under 30
      // keeps its start, and its end becomes the start plus one month. Any other range is used
      // unchanged.
      DateRange dr = this.TimelinesArea.GetUsedRange();

      if (dr.IsEmpty)
      {
        dr.StartDate = DateTime.Today;
        dr.EndDate = dr.StartDate.AddMonths(1);

      }
      else if (dr.Duration < 30)
      {
        dr.EndDate = dr.StartDate.AddMonths(1);
      }

      this.TimelinesHeader.Range = dr;
    }
    #endregion

    #region Draw

    public void Draw(Graphics g, bool thumbnail = false)
    {
      // Read before any drawing so the whole pass sees the same flag value. It is cleared only at
      // the end.
      bool settingsReloaded = this.StyleController.SettingsReloaded;

      RectangleF drawableArea = Layout.DrawableArea;

      // The background is filled unless drawing to an EMF metafile with nonzero transparency; in
      // that case the area is left unpainted.
      if (!Wizard2004.Session.DrawingToEmfMetafile || (BackgroundTransparency == 0d))
      {
        using (Brush b = new SolidBrush(this.StyleController.Appearances.Chart.BackColor.Color))
        {
          g.FillRectangle(b, drawableArea);
        }
      }

      // Painting order sets what covers what. Headers, zebra and background come first, then
      // gridlines, the task list and timeline contents, then labels, borders and highlight.
      // Selection or drag feedback comes last so it stays on top.
      TasksHeader.Draw(g);
      TimelinesHeader.Draw(g, TimelinesArea.Rect);
      if (Layout.ExtraColumn1Visible)
        ExtraColumn1Header.Draw(g);
      if (Layout.ExtraColumn2Visible)
        ExtraColumn2Header.Draw(g);
      TimelinesHeader.DrawZebra(g, TimelinesArea.Rect);
      this.TasksListArea.Draw(g);
      this.TimelinesArea.DrawBackground(g);

      TimelinesHeader.DrawGridlines(g, TimelinesArea.Rect);

      this.TasksListArea.Draw(g);

      this.TimelinesArea.Draw(g);

      this.TasksListArea.DrawLabels(g);
      this.TimelinesArea.DrawLabels(g);

      this.DrawBorders(g);

      DrawHighlightedObject(g);

      DrawSelectionAndTimeMarker(g);

      if (settingsReloaded)
      {
        this.StyleController.SettingsReloaded = false;
      }
    }

    protected void DrawBorders(Graphics g)
    {
      // separatorPen is the same Pen instance as borderPen, so the square caps set below apply to
      // every line drawn with borderPen.
      using (Pen borderPen = StyleController.GetChartBorderPen())
      {
        using (Pen separatorPen = borderPen)
        {
          separatorPen.StartCap = System.Drawing.Drawing2D.LineCap.Square;
          separatorPen.EndCap = System.Drawing.Drawing2D.LineCap.Square;

          RectangleF rect;
          // h starts at the task list's left edge and accumulates column widths for the vertical
          // separators, drawn only in MultiColumn style. The first separator sits at left +
          // TasksColumnsWidths[1]. If Column3 is also visible, the next adds
          // TasksColumnsWidths[2]. If Column2 is hidden, Column3's separator uses
          // TasksColumnsWidths[2] alone.
          float h = TasksListArea.Rect.Left;
          float h2 = h;

          if (TasksHeader.Column2.ColumnVisible && TasksHeader.Style == TaskColumnHeaderStyle.MultiColumn)
          {
            h += TasksColumnsWidths[1];
            h2 = h;

            WizDrawingUtilities.DrawLine(g, borderPen, new PointF(h2, TasksHeader.Rect.Top), new PointF(h2, TasksHeader.Column1.Rect.Bottom), false);
          }

          if (TasksHeader.Column3.ColumnVisible && TasksHeader.Style == TaskColumnHeaderStyle.MultiColumn)
          {
            h += TasksColumnsWidths[2];
            h2 = h;

            WizDrawingUtilities.DrawLine(g, borderPen, new PointF(h2, TasksHeader.Column2.Rect.Top), new PointF(h2, TasksHeader.Column2.Rect.Bottom), false);
          }

          // Time separators are drawn if any header row shows them. They are turned off when the
          // chart border colour has lower HSL lightness than the period zebra border colour.
          bool drawTimeSeparators = TimelinesHeader.Rows.Where(row => row.ShowSeparators).Count() > 0;

          RGBHSL.HSL chartColor = RGBHSL.RGB_to_HSL(StyleController.Appearances.Chart.BorderColor.Color);
          double chartColorLightness = chartColor.L;
          RGBHSL.HSL zebraColor = RGBHSL.RGB_to_HSL(StyleController.Appearances.PeriodZebra.BorderColor.Color);
          double zebraColorLightness = zebraColor.L;
          if (chartColorLightness < zebraColorLightness)
          {
            drawTimeSeparators = false;
          }

          // doNotUsePad holds when visible extra columns sit on the left, and doNotUsePadExtra
          // when they sit on the right. Both choose between full frame rects and header-only rects
          // below.
          bool doNotUsePad = (!Layout.ExtraColumnsOnTheRight &&
            (Layout.ExtraColumn1Visible | Layout.ExtraColumn2Visible));

          bool doNotUsePadExtra = (Layout.ExtraColumnsOnTheRight &&
            (Layout.ExtraColumn1Visible | Layout.ExtraColumn2Visible));

          // When time separators are drawn, frame lines stop at header rects, and the timelines
          // data area is bordered instead by the time separator pen at the end.
          rect = (!drawTimeSeparators || doNotUsePad) ? Layout.TaskColumnFrame.Rect : Layout.TaskColumnFrame.HeaderRect;
          WizDrawingUtilities.DrawLine(g, borderPen, rect.BottomLeft(), rect.BottomRight(), false);

          rect = !drawTimeSeparators ? Layout.TimelinesColumnFrame.Rect : Layout.TimelinesColumnFrame.HeaderRect;
          WizDrawingUtilities.DrawLine(g, borderPen, rect.TopRight(), rect.BottomRight(), false);

          // Line in the header row that separates the cells with the data (use Row.Top)
          WizDrawingUtilities.DrawLine(g, borderPen, Layout.HeaderRow.BottomLeft(), Layout.HeaderRow.BottomRight(), false);

          if (Layout.ExtraColumn1Visible)
          {
            rect = (!drawTimeSeparators || Layout.ExtraColumnsOnTheRight || Layout.ExtraColumn2Visible) ? Layout.ExtraColumn1Frame.Rect : Layout.ExtraColumn1Frame.HeaderRect;
            WizDrawingUtilities.DrawLine(g, borderPen, rect.TopRight(), rect.BottomRight(), false);
          }

          if (Layout.ExtraColumn2Visible)
          {
            rect = !drawTimeSeparators || Layout.ExtraColumnsOnTheRight ? Layout.ExtraColumn2Frame.Rect : Layout.ExtraColumn2Frame.HeaderRect;
            WizDrawingUtilities.DrawLine(g, borderPen, rect.TopRight(), rect.BottomRight(), false);
          }

          WizDrawingUtilities.DrawLine(g, borderPen, Layout.DrawableArea.BottomLeft(), Layout.DrawableArea.BottomRight(), false);
          // The right outer edge runs only down the header row when separators are drawn and extra
          // columns are not on the right. Otherwise it spans the whole drawable area.
          rect = (drawTimeSeparators && !doNotUsePadExtra) ? Layout.HeaderRow : Layout.DrawableArea;
          WizDrawingUtilities.DrawLine(g, borderPen, rect.TopRight(), rect.BottomRight(), false);

          // Without task headers, the left line starts at the task list's top and no top line is
          // drawn.
          if (TasksHeader.Style != TaskColumnHeaderStyle.DoNotShow)
          {
            WizDrawingUtilities.DrawLine(g, borderPen, Layout.DrawableArea.BottomLeft(), Layout.DrawableArea.TopLeft(), false);
            WizDrawingUtilities.DrawLine(g, borderPen, Layout.DrawableArea.TopRight(), Layout.DrawableArea.TopLeft(), false);
          }
          else // In capture mode without headers.
          {
            WizDrawingUtilities.DrawLine(g, borderPen, Layout.DrawableArea.BottomLeft(), new PointF(Layout.DrawableArea.Left, TasksListArea.Rect.Top), false);       // Left Vertical Line
            WizDrawingUtilities.DrawLine(g, borderPen, Layout.DrawableArea.BottomRight(), new PointF(Layout.DrawableArea.Right, Layout.DrawableArea.Top), false);     // Right Vertical Line
          }

          if (drawTimeSeparators)
          {
            // This pen is owned here and disposed in the finally block, unlike the border pen,
            // which is disposed by its using blocks.
            Pen timeSeparatorPen = StyleController.GetTimeSeparatorPen();

            try
            {
              rect = Layout.TimelinesColumnFrame.DataRect;
              WizDrawingUtilities.DrawLine(g, timeSeparatorPen, rect.TopLeft(), rect.BottomLeft(), false);
              WizDrawingUtilities.DrawLine(g, timeSeparatorPen, rect.BottomLeft(), rect.BottomRight(), false);
            }
            finally
            {
              if (timeSeparatorPen != null) timeSeparatorPen.Dispose();
            }
          }
        }
      }
    }

    protected void DrawSelectionAndTimeMarker(Graphics g)
    {
      float msMarkerLength;
      Pen timeMarkerPen;

      // With no drag, the selection and the cursor time line are shown. While moving a task, the
      // selection and the hover line are shown. Any other drag mode shows the dragged-object
      // preview instead.
      if (dragMode == DragMode.None)
      {
        DrawSelectedObjects(g);

        if (!cursorLine.IsEmpty)
        {
          timeMarkerPen = new Pen(StyleController.TimeMarkerColor);

          try
          {
            WizDrawingUtilities.DrawLine(g, timeMarkerPen, cursorLine.p1, cursorLine.p2, false);
          }
          finally
          {
            if (timeMarkerPen != null) timeMarkerPen.Dispose();
          }
        }
      }
      else if (dragMode == DragMode.MoveTask)
      {
        DrawSelectedObjects(g);

        if (!hoverLine.IsEmpty)
        {
          Pen msMarkerPen = new Pen(this.StyleController.TaskDragColor);
          try
          {
            // The hover line is drawn 3 wide with a tick at each end running 5 units above and
            // below the line, 10 in total.
            msMarkerPen.Width = 3;
            msMarkerLength = 5;

            WizDrawingUtilities.DrawLine(g, msMarkerPen, hoverLine.p1, hoverLine.p2, false);

            WizDrawingUtilities.DrawLine(g, msMarkerPen, hoverLine.p1.X, hoverLine.p1.Y - msMarkerLength, hoverLine.p1.X, hoverLine.p1.Y + msMarkerLength, false);
            WizDrawingUtilities.DrawLine(g, msMarkerPen, hoverLine.p2.X, hoverLine.p2.Y - msMarkerLength, hoverLine.p2.X, hoverLine.p2.Y + msMarkerLength, false);
          }
          finally
          {
            if (msMarkerPen != null) msMarkerPen.Dispose();
          }
        }
      }
      else
      {
        DrawDraggedObjects(g);
      }
    }

    protected void DrawDraggedObjects(Graphics g)
    {
      // Objects that can be dragged between time rows get the left and right guide rects drawn. A
      // move shows both guides, and a single-edge resize shows only that edge's guide.
      if (FirstSelectedObject is IDraggableBetweenTimeRows)
      {
        using (Pen timeMarkerPen = new Pen(this.StyleController.TimeMarkerColor))
        {
          if (dragMode == DragMode.Move || dragMode == DragMode.MoveLeftEdge)
          {
            WizDrawingUtilities.DrawRectangle(g, timeMarkerPen, dragLineLeft, true);
          }

          if (dragMode == DragMode.Move || dragMode == DragMode.MoveRightEdge)
          {
            WizDrawingUtilities.DrawRectangle(g, timeMarkerPen, dragLineRight, true);
          }
        }
      }

      // The handle pen and the fill brush share the resize-handle colour and are disposed in the
      // finally block.
      Pen selectionPen2 = new Pen(this.StyleController.ResizeHandlesColor);

      Brush backPen = new SolidBrush(selectionPen2.Color);

      try
      {
        using (Pen borderPen = this.StyleController.GetSelectionPen(0)) // Boder
        {
          using (Pen borderPen2 = this.StyleController.GetSelectionPen(1)) // Distance pen
          {
            foreach (IHSelectable obj in SelectedObjects)
            {
              IDraggable d = obj as IDraggable;
              if (d == null)
              {
                continue;
              }

              RectangleF rect_Fit2 = d.Rect;
              // Every selected object gets the same shift and width change as the object being
              // dragged. If dragRect.X is 140 and dragObject.Rect.X is 100, each rect moves 40 to
              // the right.
              rect_Fit2.Offset(dragRect.X - dragObject.Rect.X, dragRect.Y - dragObject.Rect.Y);
              float moveX = dragRect.Width - dragObject.Rect.Width;

              rect_Fit2.Width += moveX;

              // A width within half a day of zero snaps to one day. A width below minus half a day
              // is mirrored. For example, X 100, width 50, moveX -150 and DayLength 20 give width
              // -100, so X becomes 0 and width 100.
              if (rect_Fit2.Width < this.TimelinesHeader.DayLength / 2 && rect_Fit2.Width > -this.TimelinesHeader.DayLength / 2)
              {
                rect_Fit2.Width = this.TimelinesHeader.DayLength;
              }
              else if (rect_Fit2.Width < -this.TimelinesHeader.DayLength / 2)
              {
                rect_Fit2.X = rect_Fit2.X + (moveX + d.Rect.Width);
                rect_Fit2.Width = -(moveX + d.Rect.Width);
              }

              if (d.CanResizeVertically)
              {
                // The height change of the dragged object is applied only to objects that can
                // resize vertically.
                float resizeHalf = dragRect.Height - dragObject.Rect.Height;
                rect_Fit2.Height += resizeHalf;
              }

              // The list starts with an empty path, followed by the outline rect and one ellipse
              // path per resize handle.
              List<System.Drawing.Drawing2D.GraphicsPath> p = new List<System.Drawing.Drawing2D.GraphicsPath>();
              p.Add(new System.Drawing.Drawing2D.GraphicsPath());

              System.Drawing.Drawing2D.GraphicsPath selectionPath = new System.Drawing.Drawing2D.GraphicsPath();
              selectionPath.AddRectangle(rect_Fit2);
              p.Add(selectionPath);

              selectionPath = new System.Drawing.Drawing2D.GraphicsPath();
              selectionPath.AddRectangle(rect_Fit2);

              RectangleF rect;

              if (d.CanResizeDates)
              {
                rect = rect_Fit2.LeftHandle(this.StyleController.ResizeHandleSize);
                selectionPath.AddRectangle(rect);

                // We need to create individual gaphic paths to be able to make a SelectionPath
                // gif like a collection of independent handles, seems that if we don't do this
                // Windows creates a single union region for the SelectionPath

                System.Drawing.Drawing2D.GraphicsPath aux = new System.Drawing.Drawing2D.GraphicsPath();
                aux.AddEllipse(rect);
                p.Add(aux);

                rect = rect_Fit2.RightHandle(this.StyleController.ResizeHandleSize);
                selectionPath.AddRectangle(rect);

                aux = new System.Drawing.Drawing2D.GraphicsPath();
                aux.AddEllipse(rect);
                p.Add(aux);
              }

              if (d.CanResizeVertically)
              {
                rect = rect_Fit2.BottomHandle(this.StyleController.ResizeHandleSize);
                selectionPath.AddRectangle(rect);

                System.Drawing.Drawing2D.GraphicsPath aux = new System.Drawing.Drawing2D.GraphicsPath();
                aux.AddEllipse(rect);
                p.Add(aux);
              }

              // The handle-coloured pen goes first here, whereas DrawSelectedObjects passes the
              // pad pen in that position.
              this.DrawSelectionPaths(p.ToArray(), g, selectionPen2, borderPen, borderPen2, backPen);
            }
          }
        }
      }
      finally
      {
        if (backPen != null) backPen.Dispose();
        if (selectionPen2 != null) selectionPen2.Dispose();
      }
    }

    /// <summary>
    /// Each selected object supplies its own selection paths. They are drawn with the pad pen, a
    /// fill in the pad colour, and the two selection pens.
    /// </summary>
    protected void DrawSelectedObjects(Graphics g)
    {
      System.Drawing.Drawing2D.GraphicsPath[] pathArray;

      using (Pen borderPen = this.StyleController.GetPadPen()) // Border pen
      {
        using (Brush selectionPadBrush = new SolidBrush(borderPen.Color)) // back fill
        {
          using (Pen borderPen2 = this.StyleController.GetSelectionPen(0)) // Boder
          {
            using (Pen borderPen3 = this.StyleController.GetSelectionPen(1)) // Distance pen
            {
              foreach (IHSelectable obj in SelectedObjects)
              {
                pathArray = obj.GetSelectionPath();
                DrawSelectionPaths(pathArray, g, borderPen, borderPen2, borderPen3, selectionPadBrush);
              }
            }
          }
        }
      }
    }
    #endregion
  }
}
