/*
 * Manages toolbar and menu tools looked up by name or by numeric id: enabling, checking, captions,
 * images, combo values and context menus. It also sets status bar text, the cursor and the
 * recently used colors and patterns. ToolbarSuppressEvents and ToolbarResumeEvents come as a pair.
 */
namespace Wizard2004
{
	public interface IToolbarManager
	{
		/// <summary>
		/// Looks up a tool by name; the next indexer takes the numeric id.
		/// </summary>
		UIToolItem this[string toolName] { get; }
		/// <summary>
		/// The tool whose numeric id is toolId.
		/// </summary>
		UIToolItem this[int toolId] { get; }

		/// <summary>
		/// menuKey defaults to null, so the one-argument call relies on the sender alone.
		/// </summary>
		void SetContextMenuFor(object sender, string menuKey = null);
		MRUColors MRUColors { get; }
		MRUPatterns MRUPatterns { get; }
		void SetImagePattern(string toolName, PatternStyle pattern);
		void SetImageColor(string toolName, WizColor color);
		void SetComboSelectedValue(string toolName, string val);
		void SetIconForGrowthLineCalculation(bool b);

		void SetIconForMenuAutoRecalcFitTest();

		void ToolbarSuppressEvents();
		void ToolbarResumeEvents();
		void SetToolbarsState(bool en);
		void SetSubMenuImage(string subMenuName, int imageIndex);
		void ShowStatusBarInfo(object obj);
		void ClearStatusBarInfo();
		void SetMouseCursor(MGCursor cursor);
		void ChangeSelection();		
		/// <summary>
		/// Redraws the chart window.
		/// </summary>
		void Refresh();

		void SetToolEnabled(string toolName, bool enable);
		/// <summary>
		/// This overload also sets the tooltip and the text.
		/// </summary>
		void SetToolEnabled(string toolName, bool enable, string toolTip, string toolText);
		/// <summary>
		/// Sets visibility and enabled state in one call.
		/// </summary>
		void SetToolVisibleEnable(string toolName, bool visible, bool enabled);
		void SetToolChecked(string toolName, bool check);
		bool IsToolChecked(string toolName);
		void SetToolCaption(string toolName, string caption);
		/// <summary>
		/// Returns object, whereas the indexers return UIToolItem.
		/// </summary>
		object GetTool(string toolName);
		UIToolItemsCollection Tools { get; }
		/// <summary>
		/// The toolbar managers of the window by name.
		/// </summary>
		ToolbarManagers UIToolbarManagers { get; }
	}
}
