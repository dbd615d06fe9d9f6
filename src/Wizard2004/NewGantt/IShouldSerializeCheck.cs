/*
 * Exposes one read-only boolean, IShouldSerialize, for an implementer to report.
 */
namespace NewGantt
{
	public interface IShouldSerializeCheck
	{
		bool IShouldSerialize { get; }
	}
}
