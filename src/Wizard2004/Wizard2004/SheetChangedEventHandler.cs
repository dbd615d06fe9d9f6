/*
 * Event signature that passes the sender and the UndoOperationEnum value of the change.
 */
namespace Wizard2004
{
	public delegate void SheetChangedEventHandler(object sender,UndoOperationEnum op);
}
