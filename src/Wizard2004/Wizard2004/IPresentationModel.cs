/*
 * Defines a model that is refreshed from any source object and announces the change through
 * ModelUpdated.
 */
using System;

namespace Wizard2004
{
	public interface IPresentationModel
	{
		bool LayoutNeedsUpdate { get; set; }

		void UpdateModel(Object source);
		
		event EventHandler<EventArgs> ModelUpdated;
	}
}
