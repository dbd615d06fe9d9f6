namespace Wizard2004
{
	public partial class WizBorder
	{
		/// <summary>
		/// The border's serialization names, and the lower-case side names that mark a border
		/// line visible.
		/// </summary>
		private static class Resource
		{
			public const string VersionStr = "Version";
			public const string TopBorder = "TopBorder";
			public const string LeftBorder = "LeftBorder";
			public const string RightBorder = "RightBorder";
			public const string BottomBorder = "BottomBorder";
			public const string CustomBorder = "CustomBorder";
			public const string AllowPartialBorder = "AllowPartialBorder";
			public const string SingleBorder = "SingleBorder";
			public const string Color = "Color";
			public const string DashStyle = "DashStyle";
			public const string Weight = "Weight";
			public const string IsCustom = "IsCustom";
			public const string SingleBorderColor = "SingleBorderColor";
			public const string SingleBorderStyle = "SingleBorderStyle";
			public const string SingleBorderWidth = "SingleBorderWidth";

			public const string VisibleFlagUp = "up";
			public const string VisibleFlagLeft = "left";
			public const string VisibleFlagRight = "right";
			public const string VisibleFlagDown = "down";
			public const string VisibleFlagLeftDown = "leftdown";
		}
	}
}
