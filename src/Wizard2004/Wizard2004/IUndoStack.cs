/*
 * Defines an undo stack of charts held as object. Add and MergeOrAdd push entries, and Undo and
 * Redo return the operation and hand back the chart by ref. CanUndo, CanRedo and the descriptions
 * let the UI reflect the stack.
 */
using System;

namespace Wizard2004 
{
    public interface IUndoStack
    {
        Guid GUID { get; set; }
        void Add(object chart,UndoOperationEnum operation,object sender = null);
        /// <summary>
        /// The tag overload gives MergeOrAdd an extra object to merge against.
        /// </summary>
        void MergeOrAdd(object chart, UndoOperationEnum operation, object tag, object sender = null);
        void MergeOrAdd(object chart, UndoOperationEnum operation, object sender = null);
        /// <summary>
        /// ref lets the stack replace the caller's chart reference.
        /// </summary>
        void Restore(ref object chart);
        object Peek();
        void UpdateTop(object chart);
        /// <summary>
        /// These trim entries on either side of the current position; RemoveBeforeCurrent takes a
        /// count.
        /// </summary>
        void RemoveAfterCurrent();
        void RemoveBeforeCurrent(int count);
        void Reset();
        UndoOperationEnum Undo(ref object chart);
        UndoOperationEnum Redo(ref object chart);
        bool CanUndo { get; }
        bool CanRedo { get; }
        string RedoOpDescription { get; }
        string UndoOpDescription { get; }
        UndoOperationEnum RedoOp { get; }
        UndoOperationEnum UndoOp { get; }
    }
    
}
