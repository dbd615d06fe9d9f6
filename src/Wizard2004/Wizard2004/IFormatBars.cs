/*
 * Shows or hides every nth bar label and exposes the bars' display order.
 */
using System.Collections;

namespace Wizard2004
{
	public interface IFormatBars
	{
		void ShowEveryNthBarLabel(int n, bool show);
		ArrayList BarsDisplayOrder { get; }
	}
}
