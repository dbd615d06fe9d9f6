namespace Wizard2004
{
	public abstract partial class WizardAdornmentLine
	{
		/// <summary>
		/// Whether the arrow size differs from the line's default and so is saved.
		/// </summary>
		public bool ShouldSerializeArrowSize()
		{
			return ArrowSize != DefaultArrowSize();
		}
	}
}
