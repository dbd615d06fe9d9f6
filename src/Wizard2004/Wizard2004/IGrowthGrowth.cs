namespace Wizard2004
{
	/// <summary>
	/// Marks the growth-growth bubble chart, whose axes are both growth rates.
	/// </summary>
	public interface IGrowthGrowth
	{
	}
}
