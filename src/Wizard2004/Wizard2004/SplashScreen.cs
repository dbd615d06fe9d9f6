using System.Windows.Forms;

namespace Wizard2004
{
	/// <summary>
	/// The splash window shown while the wizard starts; CloseForm closes it once the main form is
	/// up.
	/// </summary>
	public static class SplashScreen
	{
		public static Form SplashForm { get; private set; }

		public static void CloseForm()
		{
			Form form = SplashForm;
			SplashForm = null;
			if (form != null && !form.IsDisposed)
				form.Close();
		}
	}
}
