/*
 * NotSetYet is 0 and so is the default; ProcessTL aliases Process, and SwimLine aliases Bracket.
 */
namespace NewGantt
{
	public enum TimelineStyle { NotSetYet, Process, Bar, Bracket, Line, ProcessTL = Process, SwimLine = Bracket }
}
