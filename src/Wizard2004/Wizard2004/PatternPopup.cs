/*
 * Shows a pattern picker in a drop-down. On load it fills the palette from the shared pattern list
 * and grows the parent to fit. SetPattern marks the current choice and the auto box. Each click on
 * a pattern or on the box raises PatternChanged, with the bar item given to SetBarItem as sender.
 */
using System;
using DevExpress.XtraBars;

namespace Wizard2004
{

	public partial class PatternPopup : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Last pattern given to SetPattern; clicking the auto box sends it back unchanged.
		/// </summary>
		PatternStyle pattern;

		#region Event interface

		public delegate void PatternChangedEventHandler(BarButtonItem sender, PatternChangedEventArgs e);
		public event PatternChangedEventHandler PatternChanged;

		public class PatternChangedEventArgs : EventArgs
		{
			public PatternStyle Pattern;
			public bool IsCustom;
			public PatternChangedEventArgs(bool isCustom, PatternStyle pattern)
			{
				this.IsCustom = isCustom;
				this.Pattern = pattern;
			}

		}
		#endregion

		public void SetPattern(bool? IsCustom, PatternStyle Pattern, WizColor Color)
		{
			this.pattern = Pattern;
			// A null or false IsCustom leaves the box checked; only true clears it.
			this.checkBoxAuto.Checked = ! true.Equals( IsCustom);

			this.patternOptions.SetSelection(Pattern);
		}

		public WizColor PatternForeColor
		{set {this.patternOptions.PatternForeColor = value;}}

		public PatternPopup()
		{
			InitializeComponent();
		}

		private void PatternPopup_Load(object sender, System.EventArgs e)
		{
			// When the shared list is null, the palette stays empty and the parent keeps its size.
			if (PatternStyle.WizardPatterns != null)
			{
				this.patternOptions.InitThePalette(PatternStyle.WizardPatterns, null);
				// The parent's height becomes the palette's top plus its full height, so a palette
				// at 24 with height 120 makes the parent 144 tall. Parent must already be set when
				// Load fires.
				this.Parent.Size = new System.Drawing.Size(this.Parent.Size.Width,
							this.patternOptions.Top + this.patternOptions.TotalHeight);
			}
		}

		private void patternOptions_PatternClicked(object sender, PatternOptions.PatternEventArgs e)
		{

			// A picked pattern is always reported as custom.
			this.OnPatternChanged(true, e.NewPattern);
		}

		private void checkBoxAuto_Click(object sender, EventArgs e)
		{
			this.OnPatternChanged(this.checkBoxAuto.Checked, this.pattern);
		}

		/// <summary>
		/// The popup container that shows this picker.
		/// </summary>
		public PopupControlContainer popupContainer;
		BarButtonItem barItem;
		DevExpress.XtraBars.Docking.DockManager dockManager;
		PopupMenu popupMenu;

		/// <summary>
		/// The bar item whose drop-down this popup is; PatternChanged names it as sender.
		/// </summary>
		public void SetBarItem(BarButtonItem item)
		{
			this.barItem = item;
		}

		/// <summary>
		/// The docking host of the form and the menu the popup belongs to.
		/// </summary>
		public void SetDocMgr(DevExpress.XtraBars.Docking.DockManager dockManager, PopupMenu menu, object owner)
		{
			this.dockManager = dockManager;
			this.popupMenu = menu;
		}

		private void OnPatternChanged(bool isCustom, PatternStyle pattern)
		{
			// Sender is null until SetBarItem is called; with no subscribers nothing is raised.
			this.PatternChanged?.Invoke(this.barItem, new PatternChangedEventArgs(isCustom, pattern));
		}
	}
}
