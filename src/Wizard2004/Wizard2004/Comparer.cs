using System.Collections;
using System.Globalization;
using System.Runtime.Serialization;

namespace Wizard2004
{
	/// <summary>
	/// Serialization surrogate for the System.Collections.Comparer kept inside saved charts'
	/// sorted lists: it writes the culture name; reading gives the invariant-culture comparer.
	/// </summary>
	public class Comparer : ISerializationSurrogate
	{
		public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
		{
			info.AddValue("CompareInfo", CultureInfo.CurrentCulture.Name);
		}

		public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
		{
			return System.Collections.Comparer.DefaultInvariant;
		}
	}
}
