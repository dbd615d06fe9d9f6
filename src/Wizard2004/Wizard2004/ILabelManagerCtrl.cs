/*
 * Declares the label manager's list-view control. Four events carry double-click, view change,
 * filter change and shutdown out to listeners. The caller fills list views with labels and detail
 * rows, sets up control buttons with two to four captions, and reads back the selected labels and
 * the top visible item.
 */
using System;
using System.Drawing;

namespace Wizard2004
{
	public interface ILabelManagerCtrl
	{
		event System.EventHandler<System.EventArgs> ViewDoubleClick;
		event System.EventHandler<System.EventArgs> ViewSelectedIndexChange;
		event System.EventHandler<System.EventArgs> StatusFilterChange;
		event System.EventHandler<System.EventArgs> Shutdown;

		void PopupMenuClicked(Object sender, System.EventArgs e); // triggers Restore, SmartPlace, Place, & Annotate
		bool HasFocusedControl();

		IWizLabel[] GetSelectedLabels();
		/// <summary>
		/// GetAllLabels returns the labels of the list view passed in, while GetSelectedLabels
		/// takes no view argument.
		/// </summary>
		IWizLabel[] GetAllLabels(LabelManagerListViewsEnum view);
		int GetCurrentTopItemIndex();
		void EnsureVisible(int index);
		int SelectedViewIndex { get; set; }
		void ClearSelectedLabels();
		void ClearItems();
		void AddListViewItem(LabelManagerListViewsEnum listview, IWizLabel label, string[] str);
		void SetNavigationPane1ButtonColor(LabelManagerListViewsEnum listview, Color color);
		void SetupControlButtonCount(int buttonCount);
		void SaveControlButtonLayout(int buttonCount);
		void SaveLayout();
		/// <summary>
		/// The text overloads take two, three or four captions, and SetupControlButtons adds an
		/// explicit button count.
		/// </summary>
		void SetupControlButtonText(string str1, string str2);
		void SetupControlButtonText(string str1, string str2, string str3);
		void SetupControlButtonText(string str1, string str2, string str3, string str4);
		void SetupControlButtons(string str1, string str2, string str3, string str4, int buttonCount);
		void AddListViewDetails(LabelManagerListViewsEnum listview, object detail);
		void SetMiscIcon(object type);
		void SetActiveListView(LabelManagerListViewsEnum view);
		/// <summary>
		/// SuspendLayout and ResumeLayout each take the list view they act on.
		/// </summary>
		void SuspendLayout(LabelManagerListViewsEnum listview);
		void ResumeLayout(LabelManagerListViewsEnum listview);
		void UpdateLists();
		void UpdateCurrentListViewItems();
		string Caption { get; }
		void Invalidate();
		void SetPopupMenus();
		void RefreshListViewItemSelections();
		void ViewSelectAll();
	}
}
