/*
 * Base view contract: BeginUpdate and EndUpdate bracket batched changes, and ValueChanged reports
 * edits.
 */
using System;

namespace Wizard2004
{
	public interface IPresentationViewBase
	{
		void BeginUpdate();
		
		void EndUpdate();
		
		event EventHandler<EventArgs> ValueChanged;
	}
}
