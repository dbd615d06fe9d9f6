namespace Wizard2004 {
	/// <summary>
	/// Shows the about box (AboutPriravioDialog) as a modal dialog.
	/// </summary>
	public static class AboutDialog {
		public static void ShowIt() {
			using (AboutPriravioDialog dialog = new AboutPriravioDialog()) {
				dialog.ShowDialog();
			}
		}
	}
}
