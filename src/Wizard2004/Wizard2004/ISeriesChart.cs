/*
 * Exposes the full series list and the series to display as untyped collections.
 */
using System.Collections;

namespace Wizard2004
{
	public interface ISeriesChart
	{
		ICollection SeriesToDisplay { get; }
		ICollection SeriesList { get; }
	}
}
