namespace Wizard2004
{
	public partial class ConnectionPoint
	{
		/// <summary>
		/// The names a connection point is serialized under.
		/// </summary>
		private static class strings
		{
			public const string version = "version";
			public const string rectangle = "rectangle";
			public const string realPoint = "realPoint";
			public const string columnIndex = "columnIndex";
			public const string segmentSide = "segmentSide";
			public const string location = "location";
			public const string parentSegment = "parentSegment";
		}
	}
}
