using System;

namespace Wizard2004
{
	/// <summary>
	/// The display string of an Asian vertical label. The vertical CJK layout is not here: the
	/// text is laid out and drawn as a Western (horizontal) string.
	/// </summary>
	[Serializable]
	public class AsianVerticalDisplayString : WesternDisplayString
	{
		public AsianVerticalDisplayString()
		{
		}

		/// <summary>
		/// The vertical form of a Western string (its runs and lines, shared). The CJKV font
		/// family is not used.
		/// </summary>
		public AsianVerticalDisplayString(WesternDisplayString original, string cjkvFamily)
			: base(original)
		{
		}

		protected AsianVerticalDisplayString(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		public override object Clone()
		{
			return new AsianVerticalDisplayString((WesternDisplayString)base.Clone(), null);
		}
	}
}
