/*
 * Keeps an ordered list of axis breaks and runs each request across it: totals of size and height,
 * finding a break by axis value or by hit point, selection, drawing, and resize settings. Lookups
 * walk the list in order and return the first match, so list order decides which break wins when
 * ranges or shapes overlap. Selection is a flag on each break, and selection-based calls act on
 * the first flagged one. The stored axis turns a chart point into a value, and assigning Axis also
 * passes it to each break.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;

namespace Wizard2004
{
    public partial class AxisBreaksCollection : List<AxisBreak>
    {
        public AxisBreaksCollection()
            : base()
        {
        }
        // возвращает размер всех разрывов оси   
        public double GetSum()
        {
            // Sum is 0 for an empty list, and any NaN size makes the total NaN, which is reported
            // as 0. For example, sizes 2 and 3 give 5, but sizes 2 and NaN give 0.
            double sum = this.Select(brk => brk.Size).Sum();
            if (double.IsNaN(sum))
            {
                return 0;
            }
            return sum;
        }
        // возвращает высоту разрывов
        public double GetHeight()
        {
            // Heights are handled like sizes in GetSum: empty gives 0, and a NaN height turns the
            // whole total into 0.
            double height = this.Select(brk => brk.Height).Sum();
            if (double.IsNaN(height))
            {
                return 0;
            }
            return height;
        }
        
        // дупликация
        public AxisBreaksCollection Clone()
        {
            // Builds a new collection from this one's breaks; the axis field and ScaleInterval are
            // not set here.
            return new AxisBreaksCollection(this);
        }
        // определяет разрыв (диапазонную врезку) по координате на графике, или null если попадания не было
        public AxisBreak GetBreakByValue(PointF pt)
        {
            // The point is converted with the axis stored through the Axis setter, not with one
            // passed to SetAxisX.
            double val = axis.GetValueAt(pt);
            foreach (AxisBreak brk in this)
            {
                // Bounds are inclusive here, so a value equal to Min or Max matches.
                if (val >= brk.Min && val <= brk.Max)
                    return brk;
            }
            return null;
        }
        // определяет разрыв (диапазонную врезку) по координате на графике, или null если попадания не было
        public AxisBreak GetBreakByValue(double val)
        {
            foreach (AxisBreak brk in this)
            {
                // Bounds are exclusive in this overload, so a value exactly on Min or Max matches
                // nothing; with Min 10 and Max 20, the value 10 returns null.
                if (val < brk.Max && val > brk.Min)
                {
                    return brk;
                }
            }
            return null;
        }
        // снимает выделение со всех врезок
        public void ClearSelection()
        {
            foreach (AxisBreak brk in this)
                brk.Selected = false;
        }
        // определяет разрыв (диапазонную врезку) по координате на графике
        public AxisBreak GetBreakByHitPoint(PointF pt)
        {
            foreach (AxisBreak brk in this)
            {
                if (brk.Contains(pt))
                    return brk;
            }
            return null;
        }
        // определяет разрыв (диапазонную врезку) по координате на графике, если есть попадание,
        // то еще и выделяет его
        public AxisBreak HitTestAndSelect(PointF pt)
        {
            // Other breaks keep their Selected flag, so several can be flagged at once;
            // GetSelected and RemoveSelected then use the first in list order.
            AxisBreak brk = GetBreakByHitPoint(pt);
            if (brk != null)
            {
                brk.Selected = true;
                brk.SetContextMenu();
            }
            return brk;
        }
        // выдает выделенную врезку
        public AxisBreak GetSelected()
        {
            foreach (AxisBreak brk in this)
            {
                if (brk.Selected)
                    return brk;
            }
            return null;
        }
        // удаляет выделенную врезку
        public bool RemoveSelected()
        {
            AxisBreak brk = GetSelected();
            if (brk == null)
            {
                return false;
            }
            // Only the first selected break is removed; any others stay flagged.
            Remove(brk);
            return true;
        }
        // рисует линии разрыва на сегментах
        public void DrawBreaksOnSegments(Graphics g, WizLineStyle style)
        {
            foreach (AxisBreak brk in this)
            {
                brk.DrawBreaksOnSegments(g, style);
            }
        }
        public void DrawBreaksOnAxes(Graphics g, WizLineStyle style)
        {
            foreach (AxisBreak brk in this)
            {
                brk.DrawBreakOnAxis(g, style);
            }
        }
        // рисует маркеры выделения
        public void DrawSelectionMarkers(Graphics g)
        {
            foreach (AxisBreak brk in this)
            {
                brk.DrawSelectionMarkers(g);
            }
        }
     
        // Стиль врезки
        public AxisBreak.StyleEnum? Style
        {
            get
            {
                // An empty collection has no style, so null is returned.
                if (Count == 0)
                {
                    return null;
                }
                foreach (AxisBreak break1 in this)
                {
                    // Any break whose style differs from the first makes the shared style null,
                    // meaning the styles are mixed.
                    if (base[0].Style != break1.Style)
                    {
                        return null;
                    }
                }
                return new AxisBreak.StyleEnum?(base[0].Style);
            }
            set
            {
                // Assigning null leaves every break unchanged.
                if (value.HasValue)
                {
                    foreach (AxisBreak break1 in this)
                    {
                        break1.Style = value.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Gives the same result as GetSelected: the first selected break, or null.
        /// </summary>
        public AxisBreak Selected
        {
            get
            {
                foreach (AxisBreak brk in this)
                {
                    if (brk.Selected)
                    {
                        return brk;
                    }
                }
                return null;
            }
        }
        public LinearAxis Axis
        {
            get 
            {
                return axis;
            }
            set
            {
                axis = value;
                // Each break gets the new axis right after it is stored, so break drawing and
                // value lookups use the same axis.
                foreach (var ab in this)
                {
                     ab.SetAxis(axis);
                }
            }
        }
     
        /// <summary>
        /// Updates the breaks only; the stored axis used by GetBreakByValue(PointF) stays as it
        /// was.
        /// </summary>
        public void SetAxisX(LinearAxis axis)
        {
            foreach (var brk in this)
            {
                brk.SetAxis(axis);
            }
        }
        // увеличение / уменьшение ширины врезки
        public void SetResizeWidth(float width)
        {
            foreach (var brk in this)
            {
                brk.ResizeWidth = width;
            }
        }
       
        // возвращает курсор ресайза 
        public MGCursor GetResizeCursor(PointF pt)
        {
            // With nothing selected there is no resize cursor, so NotSet is returned.
            AxisBreak brk = GetSelected();
            if (brk == null)
            {
                return MGCursor.NotSet;
            }
            return brk.GetCursor(pt);
        }
      
        // пересчитывает элементы разрыва оси на pane на основании 
        // диапазонов, описанных в элементах интервалов
        public void CreateItemsFromIntervals()
        {
            foreach (var brk in this)
            {
                brk.CreateItemsFromIntervals();
            }
        }

        public void AddToIntervals(IBarSegment sgmt, double prevSegmStackedValue)
        {
            foreach (var brk in this)
            {
                // Every break receives the same segment and previous stacked value, and each break
                // decides how to use them.
                brk.AddInterval(sgmt, prevSegmStackedValue);
            }
        }

        private LinearAxis axis;
        public double ScaleInterval;
    }
}
