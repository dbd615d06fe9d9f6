namespace Wizard2004
{
	/// <summary>
	/// A combo box entry that carries a value and shows its description (DisplayMember "Description").
	/// </summary>
	public class WizardComboBoxItem
	{
		public WizardComboBoxItem(object value, string description)
		{
			Value = value;
			Description = description;
		}

		public object Value { get; private set; }

		public string Description { get; private set; }

		public override string ToString()
		{
			return Description;
		}
	}
}
