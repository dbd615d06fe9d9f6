namespace Wizard2004
{
	/// <summary>
	/// Text is held together with a Modified flag, and the caller sets that flag itself. ID and
	/// Parent are read-only; the constructor sets them.
	/// </summary>
	public partial class SpellCheckString
	{
    private int _ID;
    private string _Text;
    private bool _Modified;
    private object _Parent;

    public int ID { get { return _ID; } }
    public object Parent { get { return _Parent; } }
    public bool Modified
    {
      get { return _Modified; }
      set { _Modified = value; }
    }
    public string Text
    {
      get { return _Text; }
      set { _Text = value; }
    }
	}
}
