/*
 * Pairs a read-write DateRange with a read-write integer Duration.
 */
namespace NewGantt
{
	public interface IStartEndDates
	{
		DateRange Range { get; set; }
		int Duration { get; set; }
	}
}
