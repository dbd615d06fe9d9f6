using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Serialization;
using Wizard2004;

namespace NewGantt
{
    /// <summary>
    /// Базовый класс для всех отображений линейного графика новой библиотеки.
    /// </summary>
    public partial class AbsoluteGantChartPolicy_New : IFitTestParameters, IChartPolicyBase, IStyleController, ICloneable, IFitTestParametersLabelsChanged
    {
        #region Перемещение задач

        /// <summary>
        /// Возвращает значение, указывающее, можно ли перемещать выделенные задачи вверх/вниз.
        /// </summary>
        /// <param name="up"></param>
        /// <returns></returns>
        public bool CanMoveSelectedTasksUpDown(bool up)
        {
            //1. Задачи могут быть перемещены, только если выделенные задачи самого низкого уровня вложенности имеют один и тот же родительский элемент в Task List.

            int level = 3;  // Такого уровня задачи нет в проекте в принципе.
            // Получаем самый низкий уровень объектов и проверяем, можно ли двигать каждую задачу.
            foreach (IHSelectable obj in SelectedObjects.GetUniqueObjects().Where(o => o is Task))
            {
                Task task = obj as Task;
                if (up && !task.CanMoveTaskUp())
                    return false;
                if (!up && !task.CanMoveTaskDown())
                    return false;
                // Level starts at 3 and only decreases, so after the loop it holds the smallest
                // Level among selected tasks, or stays 3 when no task is selected.
                if (task.Level < level)
                    level = task.Level;
            }

            // Only tasks at the shallowest level found above are compared; deeper selected tasks
            // are ignored here, so they need not share the parent.
            Task parentTask = null;
            foreach (IHSelectable obj in SelectedObjects.GetUniqueObjects().Where(o => o is Task))
            {
                Task currTask = obj as Task;
                // задачи могут быть перемещены, только если выделены задачи одного уровня вложенности 
                if (currTask.Level == level)
                {
                    // у них один и тот же родительский элемент в Task List
                    if (parentTask == null)
                        parentTask = currTask.ParentTask;
                    else if (parentTask != currTask.ParentTask)
                        return false;
                }
            }
            // With no selected tasks both loops are skipped and the result is true.
            return true;
        }

        /// <summary>
        /// Возвращает выбранные задачи в виде списка, отсортированного заданным образом.
        /// </summary>
        /// <param name="up"></param>
        /// <returns></returns>
        public List<Task> GetSelectedTasksToMoveUpDown(bool up)
        {
            // Отсортированный список задач
            List<Task> tasks = new List<Task>();
            // GetSelectedTasks fills the list in Task List order, so the result keeps that order;
            // filtering by level below does not reorder it.
            TasksListArea.TasksRoot.GetSelectedTasks(tasks);

            // Результат сортировки списка
            List<Task> res = new List<Task>();

            // If the selection cannot move, the result is an empty list rather than null, so
            // callers can iterate it without a check.
            if (CanMoveSelectedTasksUpDown(up))
            {
                int level = 3;  // Такого уровня задачи нет в проекте в принципе.
                // Получаем самый низкий уровень объектов.
                foreach (IHSelectable obj in SelectedObjects.GetUniqueObjects().Where(o => o is Task))
                {
                    // Like CanMoveSelectedTasksUpDown, this loop filters to Task, so non-task
                    // objects in the selection are skipped.
                    Task task = obj as Task;
                    if (task.Level < level)
                        level = task.Level;
                }


                // Пройдем по всем задачам списка, и те, которые имеют уровень level, добавим в результат
                foreach (Task task in tasks)
                {
                    // Only tasks at the shallowest selected level are returned; a selected child
                    // of a selected parent moves together with its parent instead of on its own.
                    if (task.Level == level)
                        res.Add(task);
                }
            }

            return res;
        }
        #endregion Перемещение задач

        #region IStyleController members
        /// <summary>
        /// Покраска текста для выделенных объектов.
        /// </summary>
        /// <param name="color">Цвет, или null, если цвет  - стандартный.</param>
        public void SetFontColorForSelectedObjects(WizColor color)
        {
            foreach (IHSelectable obj in SelectedObjects.GetUniqueObjects())
            {
                IWizLabel label = GetLabel(obj);
                if (label != null)
                {
                    // A null colour means the default colour, so the label's own colour is reset
                    // instead of set.
                    if (color == null)
                        label.ResetColor();
                    else
                        label.SetColor(color);
                }
            }
        }
        #endregion IStyleController members


        #region == Текст ==
        /// <summary>
        /// Вспомогательная функция для выделения текста, вне зависимости от объекта, у которого этот текст - свойство(задача, таймлайн и т.п.). Возвращает NULL, если объект текстом не владеет.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public IWizLabel GetLabel(IHSelectable obj)
        {
            IWizLabel label = null;

            // An object that is itself a label is used directly; an object that owns a label gives
            // its WLabel; anything else gives null.
            if (obj is IWizLabel)
                label = obj as IWizLabel;
            else if (obj is ILabel)
                label = ((ILabel)obj).WLabel;

            return label;
        }
        #endregion


        #region - Длительность задачи -
        #region SetDuration
        /// <summary>
        /// Длительность.
        /// </summary>
        public void SetDuration(int duration)
        {
            SelectedObjects.Where(obj => obj is Task).ForEach(obj =>
            {
                Task task = obj as Task;
                // Изменяем длительность задачи
                task.SetDuration(duration);
            });
        }
        #endregion


        #region - обновление длительности -
        /// <summary>
        /// Изменяет длительность выделенных объектов, сдвигая конец интервала вправо.
        /// </summary>
        /// <param name="offset">Смещение интервала по оси X.</param>
        public void UpdateDuration(int offset)
        {
            // When the first selected object is a header row, only that row changes and the rest
            // of the selection is left alone.
            if (FirstSelectedObject is TimelinesHeaderRow)
            {
                TimelinesHeaderRow tl_header = FirstSelectedObject as TimelinesHeaderRow;
                DateRange r = tl_header.Range;
                // Ширину поправили - не вылезаем за рамки
                r.EndDate = tl_header.GetNextInterval(r.EndDate.AddDays(1), offset).AddDays(-1);
                // A range whose start would fall after its end is dropped and the row keeps its
                // old range.
                if (r.StartDate <= r.EndDate)
                    tl_header.Range = r;
                return;
            }

            SelectedObjects.Where(obj => obj is TimelinesHeaderRow).ForEach(obj =>
            {
                TimelinesHeaderRow tl_header = obj as TimelinesHeaderRow;

                DateRange r = tl_header.Range;
                // Ширину поправили - не вылезаем за рамки
                r.EndDate = tl_header.GetNextInterval(r.EndDate.AddDays(1), offset).AddDays(-1);
                if (r.StartDate <= r.EndDate)
                    tl_header.Range = r;
            });
        }
        #endregion


        #region - обновление длительности 2 -
        /// <summary>
        /// Изменяет длительность выделенных объектов, сдвигая начало интервала влево.
        /// </summary>
        /// <param name="offset">Смещение интервала по оси X.</param>
        public void UpdateDurationToTheLeft(int offset)
        {
            if (FirstSelectedObject is TimelinesHeaderRow)
            {
                TimelinesHeaderRow tl_header = FirstSelectedObject as TimelinesHeaderRow;
                DateRange r = tl_header.Range;
                // StartDate is inclusive and already the first day of an interval, so no day
                // correction is needed; the sign is flipped so a positive offset widens the range
                // to the left.
                r.StartDate = tl_header.GetNextInterval(r.StartDate, -offset);
                if (r.StartDate <= r.EndDate)
                    tl_header.Range = r;
                return;
            }

            SelectedObjects.Where(obj => obj is TimelinesHeaderRow).ForEach(obj =>
            {
                // Двигаем объекты информации по оси времени
                TimelinesHeaderRow tl_header = obj as TimelinesHeaderRow;
                DateRange r = tl_header.Range;
                r.StartDate = tl_header.GetNextInterval(r.StartDate, -offset);
                if (r.StartDate <= r.EndDate)
                    tl_header.Range = r;
            });
        }
        #endregion
        #endregion - Длительность задачи -


        #region Высота задачи изменениями +
        /// <summary>
        /// Изменяет размер задач на смещение offset (если offset 0, то фактически выравнивает).
        /// </summary>
        /// <param name="offset"></param>
        public void UpdateHeightExtension(int offset)
        {
            SelectedObjects.Where(obj => obj is ITimeLinesAreaItem).ForEach(obj =>
            {
                ITimeLinesAreaItem info_Item = obj as ITimeLinesAreaItem;
                // A negative offset shrinks the extension; it is clamped to zero, so the extension
                // never goes below 0.
                info_Item.HeightExtension += offset;
                if (info_Item.HeightExtension < 0)
                    info_Item.HeightExtension = 0;
            });
        }
        #endregion


        #region Перемещение объекта
        /// <summary>
        /// Отдельный метод по перемещению объекта.
        /// </summary>
        /// <param name="ml"></param>
        /// <param name="origPos"></param>
        /// <param name="newPos"></param>
        protected void MoveLabel(SelectableRectWithLabel ml, RectangleF origPos, RectangleF newPos)
        {
            if (ml != null)
            {
                // The label is moved only when it was placed by hand and the owner actually moved;
                // otherwise the label follows its owner's layout.
                if (ml.WLabel != null && ml.WLabel.Status == LabelStatusEnum.Moved && origPos.Location != newPos.Location)
                {
                    // The label keeps its offset from its owner: it is shifted by the same delta
                    // as the owner rectangle, e.g. owner moved from x=10 to x=40 with the label at
                    // x=15 gives 45.
                    PointF vector = new PointF(ml.WLabel.LabelRect.TopLeft().X + (newPos.X - origPos.X),
                        ml.WLabel.LabelRect.TopLeft().Y + (newPos.Y - origPos.Y));
                    ml.WLabel.Move(vector);
                }
            }
        }


        /// <summary>
        /// Перемещение выделенных объектов.
        /// Сам физический сдвиг.
        /// </summary>
        /// <param name="offsetDays"></param>
        public void MoveSelected(int offsetDays)
        {
            SelectedObjects.Where(obj => obj is Task).ForEach(obj =>
            {
                Task task = obj as Task;

                // Перемещаем начало задачи на заданное число дней.
                DateTime ta = task.Range.StartDate;
                ta = ta.AddDays(offsetDays);
                task.SetStartDate(ta);
            });

            // An object that is both a Task and an ITimeLinesAreaItem is shifted twice, once in
            // each pass.
            SelectedObjects.Where(obj => obj is ITimeLinesAreaItem).ForEach(obj =>
            {
                ITimeLinesAreaItem info_Item = obj as ITimeLinesAreaItem;

                // Перемещаем начало объекта на заданное число дней.
                DateTime ta = info_Item.Range.StartDate;
                ta = ta.AddDays(offsetDays);
                info_Item.SetStartDate(ta);

                // The cast to SelectableRectWithLabel is unchecked, so every ITimeLinesAreaItem
                // reaching here must derive from it or the cast throws.
                MoveLabel(info_Item as SelectableRectWithLabel, 
                          ((SelectableRectWithLabel)info_Item).RectBeforeResize, 
                          ((SelectableRectWithLabel)info_Item).RectAfterResize);
            });
        }


        /// <summary>
        /// Установить дату.
        /// </summary>
        /// <param name="date"></param>
        public void SetStartDate(DateTime date)
        {
            SelectedObjects.Where(obj => obj is Task).ForEach(obj =>
            {
                Task task = obj as Task;
                task.SetStartDate(date);
            });

            SelectedObjects.Where(obj => obj is ITimeLinesAreaItem).ForEach(obj =>
            {
                ITimeLinesAreaItem information = obj as ITimeLinesAreaItem;
                information.SetStartDate(date);
            });
        }


        #region - Сдвиг всей диаграммы -
        /// <summary>
        /// Сдвигает начало всей диаграммы на дату newDate.
        /// </summary>
        /// <param name="newDate"></param>
        public void ShiftChartStartDate(DateTime newDate)
        {
            // Смещение временной стрелки так, чтобы она установилась
            // в нужную позицию.
            int offsetDays = (newDate.Date - TimelinesHeader.Range.StartDate).Days;

            if (TimelinesHeader != null)
                TimelinesHeader.Range = TimelinesHeader.Range.Offset(offsetDays);

            TimelinesArea.TimelineRows.ForEach(
                ss =>
                {
                    // ToList snapshots the items so that SetStartDate can run while the row's
                    // collection is being walked.
                    foreach (ITimelineRowItem item in ss.Items.ToList())
                        item.SetStartDate(item.Range.StartDate.AddDays(offsetDays));
                }
                );

            // Every item is shifted by the same number of days as the header, so positions on the
            // timeline stay the same relative to it.
            TimelinesArea.OrderedItems.ForEach(
                information =>
                {
                    DateTime ta = information.Range.StartDate;
                    ta = ta.AddDays(offsetDays);
                    information.SetStartDate(ta);
                }
                );
        }
        #endregion - Сдвиг всей диаграммы -
        #endregion


        #region - дополнительные -
        /// <summary>
        /// Является ли выделенный объект текстовым.
        /// </summary>
        public bool ObjectIsText(IHSelectable obj)
        {
            return obj is IWizLabel ||
                (obj is Task) ||
                (obj is ResourceTextCell);
        }

        /// <summary>
        /// Проверяет, есть ли в списке выделенных объектов хоть один текстовый.
        /// </summary>
        /// <returns></returns>
        public bool SelectionHasText()
        {
            return SelectedObjects.Count(obj => ObjectIsText(obj)) > 0;
        }
        #endregion


        #region - Timel -
        public void AddObjectToMultiselection(IHSelectable obj)
        {
            bool selectionHasText = SelectionHasText();
            bool newObjectHasText = ObjectIsText(obj);

            // Mixing rules apply only once something is selected; the first object is always
            // accepted.
            if (SelectedObjects.Count > 0)
            {
                // A text object cannot join a selection that has no text in it.
                if (newObjectHasText && (!selectionHasText))
                    return;

                if (selectionHasText && (!newObjectHasText))
                {
                    // A non-text object can join a text selection only through its label; it is
                    // replaced by its WLabel, and hidden or empty labels are rejected.
                    ILabel label = obj as ILabel;
                    if (label == null || !label.WLabel.Visible || label.WLabel.Text == "")
                        return;
                    obj = label.WLabel;

                }

                // Если добавляем в выделение строку в таймлайнах, а в нём другие объекты - не добавляем
                if ((FirstSelectedObject is TimelineRow) != (obj is TimelineRow))
                    return;

                // Объекты области таймлайнов не смешиваем с другими объектами
                if ((FirstSelectedObject is ITimeLinesAreaItem) != (obj is ITimeLinesAreaItem))
                    return;
            }

            // Contains check keeps the selection free of duplicates when an object is clicked
            // again.
            if (!SelectedObjects.Contains(obj))
                SelectedObjects.Add(obj);

            #region Visible
            obj.Selected = true;

            // An object that is now selected must no longer show as highlighted.
            if (HighlightedObject == obj)
                HighlightedObject = null;

            // Adding a task can make the selection undraggable, so any drag in progress is
            // cancelled.
            if (obj is Task && !CanDrag())
                dragMode = DragMode.None;
            #endregion Visible
        }

        /// <summary>
        /// Добавить строку таймлайна.
        /// Сама вставка.
        /// </summary>
        public TimelineRow InsertTimeRowBefore()
        {
            TimelineRow row = FirstSelectedObject as TimelineRow;
            TimelineRow inserted = null;
            // Returns null when the first selected object is not a timeline row or the row has no
            // parent task.
            if (row != null)
            {
                Task task = row.ParentTask;
                if (task != null)
                    inserted = task.AddNewTimeRowBefore(row);
            }

            return inserted;
        }

        /// <summary>
        /// Добавить строку таймлайна.
        /// Сама вставка.
        /// </summary>
        public TimelineRow InsertTimeRowAfter()
        {
            TimelineRow row = FirstSelectedObject as TimelineRow;
            TimelineRow inserted = null;
            if (row != null)
            {
                Task task = row.ParentTask;
                if (task != null)
                {
                    inserted = task.AddNewTimeRowAfter(row);
                }
            } 
            return inserted;
        }
        #endregion - Timel -


        #region - Multi Align -
        /// <summary>
        /// Объекты выделены последовательно в том порядке, в котором нужно выравнивать?
        /// </summary>
        protected bool ObjectsSelectedSuccessively()
        {
            List<Task> tasks = new List<Task>();
            TasksListArea.TasksRoot.GetSelectedTasks(tasks);
            // The 0 passed in is the starting position for the order check.
            return TasksListArea.TasksRoot.CheckSelectedTasksForOrder(tasks, 0);
        }

        /// <summary>
        /// Выравнивание выделенных объектов (команда типа Align Bar Start).
        /// </summary>
        /// <param name="alignmentPosition">Позиция выравнивания.</param>
        /// <summary>
        /// Moves label so that the given edge or centre line of it matches the one of first.
        /// </summary>
        protected void AlignLabelsFirstThenTagToFirst(WizLabel label, WizLabel first, AlignTypeEnum alignmentPosition)
        {
            RectangleF r = label.LabelRect;
            RectangleF f = first.LabelRect;
            PointF location = r.Location;
            switch (alignmentPosition)
            {
                case AlignTypeEnum.Left: location.X = f.Left; break;
                case AlignTypeEnum.Right: location.X = f.Right - r.Width; break;
                case AlignTypeEnum.Centers: location.X = f.Left + (f.Width - r.Width) / 2; break;
                case AlignTypeEnum.Top: location.Y = f.Top; break;
                case AlignTypeEnum.Bottom: location.Y = f.Bottom - r.Height; break;
                case AlignTypeEnum.Middles: location.Y = f.Top + (f.Height - r.Height) / 2; break;
            }
            if (location != r.Location)
                label.Move(location);
        }

        public void AlignSelectedLabels(AlignTypeEnum alignmentPosition)
        {
            if (!IsMultiSelect)
                return;

            if (!TimeLineLabelsSelected())
                return;

            // Alignment needs a reference label and at least one more to align against it.
            if (SelectedObjects.Count < 2)
                return;

            // The first selected label is the reference; it is passed in the loop as well and is
            // aligned to itself.
            WizLabel first = SelectedObjects.First() as WizLabel;
            foreach (IHSelectable hSelectable in SelectedObjects)
            {
                // Сдвигаем все надписи
                AlignLabelsFirstThenTagToFirst((WizLabel)hSelectable, first, alignmentPosition);
            }
            // Colours are refreshed once after all labels have moved instead of once per label.
            UpdateLabelsColor();
        }
        #endregion Multi Align

    }
}
