namespace Wizard2004
{
	#region Category
		/// <summary>
		/// Number-format categories; General comes first, so a default-initialised value is
		/// General.
		/// </summary>
		internal enum Category
		{
			General,   // list first so it is treated as the default category
			Number,
			Currency,
			Accounting,
			Date,
			Time,
			Percentage,
			Fraction,
			Scientific,
			Text,
			Custom
		}
	#endregion Category
}
