/*
 * Declares the callback signature for number-format change events, taking a sender and
 * NumberFormatChangedEventArgs.
 */
namespace Wizard2004
{
	#region NumberFormatChangedHandler
		public delegate void NumberFormatChangedHandler(object sender, NumberFormatChangedEventArgs e);
	#endregion NumberFormatChangedHandler
}
