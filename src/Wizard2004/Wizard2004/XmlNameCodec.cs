using System.Xml;

namespace Wizard2004
{
	/// <summary>
	/// Makes any text a valid XML name and back.
	/// </summary>
	public static class XmlNameCodec
	{
		public static string EncodeName(string name)
		{
			return XmlConvert.EncodeName(name);
		}

		public static string DecodeName(string name)
		{
			return XmlConvert.DecodeName(name);
		}

		public static string DecodeName(System.Xml.Linq.XName name)
		{
			return XmlConvert.DecodeName(name.LocalName);
		}
	}
}
