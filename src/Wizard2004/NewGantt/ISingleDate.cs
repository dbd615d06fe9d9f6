/*
 * Gives an item one read-write DateTime, StartDate, as its only member.
 */
using System;

namespace NewGantt
{
	public interface ISingleDate
	{
		DateTime StartDate { get; set; }
	}
}
