namespace Wizard2004
{
	public partial class SpellCheckString
	{
		public SpellCheckString(int id, string text, object parent)
		{
			_ID = id;
			_Text = text;
			_Parent = parent;
		}
	}
}
