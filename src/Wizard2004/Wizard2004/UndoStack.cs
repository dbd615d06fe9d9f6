using System;
using System.Data;

namespace Wizard2004
{
    public class UndoStack : IUndoStack, IDisposable
    {
        /// <summary>
        /// An empty stack keeping at most the given number of entries.
        /// </summary>
        public UndoStack(int maxEntries)
        {
            this.maxEntries = maxEntries;
            this.guid = Guid.NewGuid();
        }

        private Guid guid;

        public Guid GUID
        {
            get
            {
                return guid;
            }
            set
            {
                guid = value;
            }
        }

        private class UndoEntry
        {
            public object Chart;
            public UndoOperationEnum Operation;
            public UndoStack.UndoEntry Next;
            public UndoStack.UndoEntry Previous;
            public object Tag;
        };

        private UndoStack.UndoEntry first;
        private UndoStack.UndoEntry current;
        private int maxEntries;
        private int entryCount;
        private bool disposed;

        /// <summary>
        /// Call this function to add a change to the undo/redo stack. An "undoable" change is any change that
        /// potentially modifies the chart's properties. Changing the data series to be displayed also counts.
        /// </summary>
        /// <param name="chart">The chart to be stored for undo purposes. The caller must supply the <i>modified</i> chart,
        /// that is, the chart AFTER the operation has occurred.</param>
        /// <param name="operation">Type of edit operation being recorded.</param>
        /// <param name="sender">The object that directed the changes</param>
        public void MergeOrAdd(object chart, UndoOperationEnum operation, object sender = null)
        {
            MergeOrAdd(chart, operation, null, sender);
        }

        // Tells whether the given tag matches the tag of the current entry; arrays are compared element by element.
        private bool TagMatches(object tag)
        {
            if (tag == null)
            {
                return current.Tag == null;
            }
            if (!(tag is Array))
            {
                return tag.Equals(current.Tag);
            }
            if (!(current.Tag is Array))
            {
                return tag.Equals(current.Tag);
            }
            Array array = tag as Array;
            Array array2 = current.Tag as Array;
            if (array.Length != array2.Length)
            {
                return false;
            }
            bool matches = true;
            for (int i = 0; i < array.Length && matches; i++)
            {
                if (!object.Equals(array.GetValue(i), array2.GetValue(i)))
                {
                    matches = false;
                }
            }
            return matches;
        }

        /// <summary>
        /// Call this function to add a change to the undo/redo stack. An "undoable" change is any change that
        /// potentially modifies the chart's properties. Changing the data series to be displayed also counts.
        /// If the current entry was recorded for the same operation and tag, its chart is replaced instead.
        /// </summary>
        /// <param name="chart">The chart to be stored for undo purposes. The caller must supply the <i>modified</i> chart,
        /// that is, the chart AFTER the operation has occurred.</param>
        /// <param name="operation">Type of edit operation being recorded.</param>
        /// <param name="tag">Additional data that identifies the edit; stored with the entry.</param>
        /// <param name="sender">The object that directed the changes</param>
        /// <exception cref="System.ArgumentException">
        /// The chart is null or cannot be cloned
        /// </exception>
        public void MergeOrAdd(object chart, UndoOperationEnum operation, object tag, object sender = null)
        {
            // The first recorded edit always starts the list; the tag passed here is stored below
            // by the assignment after the branch.
            if (first == null)
            {
                Add(chart, operation, null);
                return;
            }
            // Merging happens only when both the operation and the tag match the current entry, so
            // a run of identical edits becomes one undo step.
            if (current.Operation != operation || !TagMatches(tag))
            {
                Add(chart, operation, null);
            }
            else
            {
                ICloneable cloneable = chart as ICloneable;
                if (cloneable == null)
                {
                    throw new ArgumentException(Resources.undo);
                }
                // A merged edit replaces the stored chart in place and drops the redo entries
                // after it.
                RemoveAfterCurrent();
                current.Chart = cloneable.Clone();
                Session.RaiseUndoStackChanged(sender);
            }
            // Runs for every path, including after Add, because Add does not store a tag itself.
            current.Tag = tag;
        }

        /// <summary>
        /// Add the provided chart state to the undo stack, discarding any entries after the current one.
        /// </summary>
        /// <param name="chart">The chart in its new state (post-change)</param>
        /// <param name="operation">Type of edit operation being recorded.</param>
        /// <param name="sender">The object that directed the changes</param>
        /// <exception cref="T:System.ArgumentException">The chart to add is null or cannot be cloned</exception>
        public void Add(object chart, UndoOperationEnum operation, object sender = null)
        {
            ICloneable cloneable;
            cloneable = (chart as ICloneable);
            if (cloneable == null)
            {
                throw (new ArgumentException(Resources.undo));
            }
            // A nested Add while an undo operation is in progress is silently ignored, so
            // restoring a chart does not record itself as a new edit.
            if (Session.IsUndoOperationInProgress)
            {
                return;
            }
            Session.IsUndoOperationInProgress = true;
            try
            {
                if (first == null)
                {
                    first = new UndoStack.UndoEntry();
                    first.Chart = cloneable.Clone();
                    first.Previous = null;
                    first.Next = null;
                    first.Operation = operation;
                    current = first;
                }
                else
                {
                    // Adding after an undo drops the redo entries first; DeleteBranch also lowers
                    // entryCount by one for each dropped entry.
                    DeleteBranch(current.Next);
                    current.Next = new UndoStack.UndoEntry();
                    current.Next.Chart = cloneable.Clone();
                    current.Next.Previous = current;
                    current.Next.Next = null;
                    current.Next.Operation = operation;
                    current = current.Next;
                }
                // When the limit is reached the oldest entry is dropped instead of counting up, so
                // entryCount stays at maxEntries. If maxEntries is zero or less, the first Add
                // moves first to null and a later Add then fails.
                if (entryCount >= maxEntries)
                {
                    first = first.Next;
                    first.Previous = null;
                }
                else
                {
                    entryCount++;
                }
                if (operation != UndoOperationEnum.NoOp)
                {
                    Shell.Logger.LogInfo(Resources.undo_, ToolName(operation));
                }
                Session.RaiseUndoStackChanged(sender);
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                // Always cleared, even when cloning or logging throws, so later Add calls are not
                // blocked for good.
                Session.IsUndoOperationInProgress = false;
            }
        }

        /// <summary>
        /// Remove all entries after the current one.
        /// </summary>
        public void RemoveAfterCurrent()
        {
            // entryCount is rebuilt from first afterwards because the dropped entries are unlinked
            // without being counted.
            current.Next = null;
            RecountEntries();
        }

        /// <summary>
        ///  Removes the given number of steps before the current step.
        /// </summary>
        /// <param name="count"></param>
        public void RemoveBeforeCurrent(int count)
        {
            UndoStack.UndoEntry entry = current.Previous;
            // Walks back at most count steps but never past first, so first always stays in the
            // list. For example, with entries A B C D E, current E and count 2, the walk stops at
            // B and C and D are unlinked.
            while (count-- > 0 && entry != null && entry != first)
            {
                entry = entry.Previous;
            }
            if (entry != null)
            {
                entry.Next = current;
                current.Previous = entry;
            }
            RecountEntries();
        }

        // Recount the entries from the bottom of the stack.
        private void RecountEntries()
        {
            entryCount = 0;
            UndoStack.UndoEntry entry = first;
            while (entry != null)
            {
                entryCount++;
                entry = entry.Next;
            }
        }

        /// <summary>
        /// Move back up the undo stack.
        /// </summary>
        /// <param name="chart">Returns the stored chart through this ref parameter.</param>
        public UndoOperationEnum Undo(ref object chart)
        {
            UndoOperationEnum returnValue;
            returnValue = UndoOperationEnum.NoOp;
            if (CanUndo)
            {
                returnValue = current.Operation;
                current = current.Previous;
            }
            // Even when nothing can be undone, the caller still gets a fresh clone of the current
            // chart and the policy is applied again. This needs current to be non-null.
            chart = ((ICloneable)current.Chart).Clone();
            RestorePolicy(chart);
            return returnValue;
        }


        /// <summary>
        /// Move forward down the stack.
        /// </summary>
        /// <param name="chart">Returns the stored chart through this ref parameter.</param>
        public UndoOperationEnum Redo(ref object chart)
        {
            UndoOperationEnum returnValue;
            returnValue = UndoOperationEnum.NoOp;
            if (CanRedo)
            {
                // Redo moves forward first and then reports the operation of the entry it arrived
                // at, while Undo reports the entry it leaves.
                current = current.Next;
                returnValue = current.Operation;
            }
            chart = ((ICloneable)current.Chart).Clone();
            RestorePolicy(chart);
            return returnValue;
        }


        /// <summary>
        /// Restore any chart info (such as chart policy not associated
        /// with the chart) from the parameter provided.
        /// </summary>
        /// <param name="a">object to restore info from</param>
        private void RestorePolicy(object a)
        {
            IChartPolicyBase policy = a as IChartPolicyBase;
            ApplyPolicy(policy);
        }


        /// <summary>
        /// Restore the chart currently under the undo pointer.
        /// </summary>
        /// <param name="chart">Returns the stored chart through this ref parameter.</param>
        public void Restore(ref object chart)
        {
            chart = ((ICloneable)current.Chart).Clone();
            IChartPolicyBase policy = chart as IChartPolicyBase;
            ApplyPolicy(policy);
        }

        // Copies the policy settings of the restored chart into the current settings.
        private void ApplyPolicy(IChartPolicyBase a)
        {
            if (a != null)
            {
                // These are global settings, so restoring a chart also changes settings for any
                // other code that reads Settings.Current.
                Settings.Current.RotateAndFlipEnabled = a.RotateAndFlipAsianCharacters;
                Settings.Current.FarEastFontDefined = a.EnableAsianFont;
                Settings.Current.VerticalAxisTitleOrientation = a.VerticalAxisTitleOrientation;
                Settings.Current.FeaturesList.FormatOuterTicLabelsOnly = a.FormatOuterTicLabelsOnly;
                NumberFormat.NumberFormatSettings = a.NumberFormatSettings;

                ChartPolicy c = a as ChartPolicy;
                if (c != null)
                    Settings.Current.ChartAppearance.CopyFrom(c.ChartAppearance);
            }
        }

        /// <summary> 
        /// Tells whether there is a chart that may be undone. If there are changes that have not been added to the undo stack
        /// yet, they will not be taken into account. 
        /// </summary>
        public bool CanUndo => (current != first);

        /// <summary>
        /// Returns a string to be used for describing the operation that will be undone.
        /// </summary>

        public string UndoOpDescription
        {
            get
            {
                if (CanUndo) 
                {
                    return string.Format(Resources.Undo_0, ToolName(current.Operation));
                }
                return Resources.Can_t_Undo;
            }
        }

        /// <summary>
        /// Returns an enum to be used for describing the operation that will be undone.
        /// </summary>

        public UndoOperationEnum UndoOp
        {
            get
            {
                if (CanUndo)
                {
                    return current.Operation;
                }
                return UndoOperationEnum.NoOp;
            }
        }

        /// <summary> 
        /// Tells whether there is a chart that may be redone. If there are changes that have not been added to the undo stack
        /// yet, they will not be taken into account. 
        /// </summary>
        public bool CanRedo => (current != null && current.Next != null);
        
        /// <summary>
        /// Returns a string to be used for describing the operation that will be redone.
        /// </summary>
        public string RedoOpDescription => CanRedo ? string.Format(Resources.Redo_0, ToolName(current.Next.Operation)) : Resources.Can_t_Redo;

        /// <summary>
        /// Returns an enum to be used for describing the operation that will be redone.
        /// </summary>
        public UndoOperationEnum RedoOp
        {
            get
            {
                if (CanRedo)
                {
                    return current.Next.Operation;
                }
                return UndoOperationEnum.NoOp;
            }
        }


        /// <summary>
        /// Get the chart stored in the current undo stack entry.
        /// </summary>
        /// <returns>The chart of the current undo stack entry.</returns>
        public object Peek() => current.Chart;

        /// <summary>
        /// Update the stack that is currently active.  Typically only called during undo/redo.
        /// </summary>
        /// <param name="chart"></param>
        public void UpdateTop(object chart)
        {
            // Does nothing on an empty stack; a non-null chart that is not ICloneable throws
            // InvalidCastException.
            if (current != null)
            {
                current.Chart = ((ICloneable)chart).Clone();
            }
        }

        // Convert the type of operation to a string.
        private string ToolName(UndoOperationEnum operation) => operation.ToString().Replace("2E82E6DA", "20");

        // Remove all entries from the stack.
        private void Clear()
        {
            if (first != null)
            {
                DeleteBranch(first);
            }
            first = null;
            current = null;
            entryCount = 0;
        }

        // Recursively remove the given entry and all entries after it.
        private void DeleteBranch(UndoStack.UndoEntry a)
        {
            // Recursion depth equals the number of entries after a, so it is bounded by
            // maxEntries.
            if (a == null)
            {
                return;
            }
            // Later entries are cleared first, and each cleared entry lowers entryCount by one.
            DeleteBranch(a.Next);
            a.Next = null;
            a.Previous = null;
            a.Chart = null;
            a.Tag = null;
            entryCount--;
        }


        public void Reset()
        {
            Clear();
        }

        ~UndoStack()
        {
            if (!disposed)
            {
                MarkDisposed();
            }
        }
        
        public void Dispose()
        {
            if (!disposed)
            {
                MarkDisposed();
                GC.SuppressFinalize(this);
            }
        }

        private void MarkDisposed()
        {
            disposed = true;
        }
    }
}
