namespace Wizard2004
{
	public partial class EnumForDevXDropdown
	{
		/// <summary>
		/// An item for the enum value, shown by its description.
		/// </summary>
		public EnumForDevXDropdown(object value)
		{
			_value = value;
			_description = GetDescription(value);
		}
	}
}
