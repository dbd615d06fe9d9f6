/*
 * Declares the callback signature for item-change events, taking a sender and
 * ItemChangedEventArgs.
 */
namespace Wizard2004
{
	#region ItemChangedHandler
		public delegate void ItemChangedHandler(object sender, ItemChangedEventArgs e);
	#endregion ItemChangedHandler
}
