using System;

namespace Wizard2004
{
	/// <summary>
	/// Enum used as property to Selectable objects. Wizard can have several objects selected but
	/// only one of them is selected (Focused) at any moment. Focused objects are colored different
	/// from selected.
	/// </summary>
	public enum SelectionState{
		/// <summary>
		/// Several objects can be selected, but only one is Focused at a time.
		/// </summary>
		Deselected,
		Focused,
		Selected,
		NotFocused,
		Normal,
		Hover,
		Exit
	}
}
