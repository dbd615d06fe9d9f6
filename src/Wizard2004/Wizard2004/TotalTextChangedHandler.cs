/*
 * Declares the callback signature for total-text change events, taking a sender and
 * TotalTextChangedEventArgs.
 */
namespace Wizard2004
{
	#region TotalTextChangedHandler
		public delegate void TotalTextChangedHandler(object sender, TotalTextChangedEventArgs e);
	#endregion TotalTextChangedHandler
}
