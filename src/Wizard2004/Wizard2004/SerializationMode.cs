/*
 * Serialization format choice of binary, xml or both, with binary as zero.
 */
namespace Wizard2004
{
	public enum SerializationMode
	{
		binary,
		xml,
		both
	}
}
