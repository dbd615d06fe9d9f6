/*
 * Binds a bar-sort radio group to the object obtained by casting fb to IBarSorting. SetControls
 * reads that object's sort order, dimension and availability flags, relabels the options for the
 * chart's orientation and checks the matching option. Each CheckedChanged handler writes the
 * choice straight back to the object and raises OnValueChanged. The custom-sort popup is filled
 * from the same object when clicked, and its CustomSortChanged event selects the custom option.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Wizard2004.TaskPane.Bars
{
	public partial class SortBarsControl : BaseValueChangedControl
	{
		/// <summary>
		/// Null whenever fb does not implement IBarSorting; the cast is redone on every access, so
		/// it always reflects what fb currently holds.
		/// </summary>
		private IBarSorting barsSorting
		{
			get
			{
				return fb as IBarSorting;
			}
		}

		/// <summary>
		/// Constructor. Performs control initialization.
		/// </summary>
		[DefaultValue("Sort"), Browsable(true)]
		public SortBarsControl()
			: base()
		{
			this.InitializeComponent();
			// Subscribed after InitializeComponent because ucCustomSort1 is created there; a
			// change made in the popup then flows through OnCustomSort.
			ucCustomSort1.CustomSortChanged += OnCustomSort;
			return;
		}

		///<summary>
		///Implementation of abastract method of BaseFormatControl
		///Sets the control buttons/fields/colors/etc. to represent the user chart/element's format settings
		///</summary>
		///<returns>Returns false if object's Format value is null</returns>
		protected override bool SetControls()
		{
			// Both guards return false before any control is touched, so the radios keep whatever
			// state they last had.
			if (barsSorting == null)
				return false;
			if (!barsSorting.BarSortingAvailable)
				return false;

			//
			// Change the various radio button texts depending on whether chart is horizontal or vertical
			//
			if (barsSorting.Dimension == DimensionEnum.Horizontal)
			{
				// Horizontal charts get top/bottom captions; otherwise the same editors are
				// relabelled left/right, with uxFirstOnBottom becoming "left" and uxFirstOnTop
				// "right".
				uxFirstOnBottom.Text = Wizard2004.Properties.Resources.First_on_Bottom;
				uxFirstOnTop.Text = Wizard2004.Properties.Resources.First_on_Top;
				uxBiggestOnBottom.Text = Wizard2004.Properties.Resources.Highest_On_Bottom;
				uxBiggestOnTop.Text = Wizard2004.Properties.Resources.Highest_On_Top;
				uxWidthLeftToRight.Text = Wizard2004.Properties.Resources.Widest_On_Bottom;
				uxWidthRightToLeft.Text = Wizard2004.Properties.Resources.Widest_On_Top;
			}
			else
			{
				uxFirstOnBottom.Text = Wizard2004.Properties.Resources.First_on_Left;
				uxFirstOnTop.Text = Wizard2004.Properties.Resources.First_on_Right;
				uxBiggestOnBottom.Text = Wizard2004.Properties.Resources.Highest_On_Left;
				uxBiggestOnTop.Text = Wizard2004.Properties.Resources.Highest_On_Right;
				uxWidthLeftToRight.Text = Wizard2004.Properties.Resources.Widest_On_Left;
				uxWidthRightToLeft.Text = Wizard2004.Properties.Resources.Widest_On_Right;
			}

			// Independent checks, one per stored order; an order not listed here checks no option.
			if (barsSorting.BarSortOrder == SortTypeEnum.HighestOnBottom)
			{
				uxBiggestOnBottom.Checked = true;
			}
			if (barsSorting.BarSortOrder == SortTypeEnum.HighestOnTop)
			{
				uxBiggestOnTop.Checked = true;
			}
			if (barsSorting.BarSortOrder == SortTypeEnum.FirstOnBottom)
			{
				uxFirstOnBottom.Checked = true;
			}
			if (barsSorting.BarSortOrder == SortTypeEnum.FirstOntop)
			{
				uxFirstOnTop.Checked = true;
			}
			if (barsSorting.BarSortOrder == SortTypeEnum.CustomSort)
			{
				uxCustom.Checked = true;
			}

			uxWidthLeftToRight.Visible = barsSorting.SortByWidthAvailable;
			uxWidthRightToLeft.Visible = barsSorting.SortByWidthAvailable;
			uxBiggestOnBottom.Visible = barsSorting.SortByHightAvailable;
			uxBiggestOnTop.Visible = barsSorting.SortByHightAvailable;

			// Width sorting reuses the HighestOnBottom/HighestOnTop order values, with SortByWidth
			// telling them apart. For example, HighestOnTop with SortByWidth true checks
			// uxBiggestOnTop above and then uxWidthRightToLeft here, so the width option is the
			// last one set.
			if (barsSorting.SortByWidthAvailable && barsSorting.SortByWidth)
			{
				if (barsSorting.BarSortOrder == SortTypeEnum.HighestOnBottom)
				{
					uxWidthLeftToRight.Checked = true;
				}
				if (barsSorting.BarSortOrder == SortTypeEnum.HighestOnTop)
				{
					uxWidthRightToLeft.Checked = true;
				}
			}

			return true;
		}//protected override bool SetControls()

		/// <summary>
		/// Saves the control's format settings to the chart/element that the control is associated with
		/// Implementation of abstract method of BaseFormatControl
		/// </summary>
		/// <returns>Returns false if object's Format value is null</returns>
		protected override Boolean SaveChanges()
		{
			// Reports success without writing anything, because the handlers already push each
			// choice into barsSorting when it is made.
			if (barsSorting == null)
				return false;
			return true;
		}//protected override Boolean SaveChanges()

		private void popupContainerEditCustomSort_Click(object sender, EventArgs e)
		{
			// Refills the popup from the current sort object on every click, so it shows the
			// latest chart's data.
			ucCustomSort1.FillDataSet(barsSorting);
		}

		protected void OnCustomSort(object sender, EventArgs e)
		{
			// Clears SortByWidth so a previous width sort does not carry over into a custom order,
			// then forwards the popup's sender and args.
			uxCustom.Checked = true;
			barsSorting.BarSortOrder = SortTypeEnum.CustomSort;
			barsSorting.SortByWidth = false;
			this.OnValueChanged(sender, e);
		}

		private void uxFirstOnBottom_CheckedChanged(object sender, EventArgs e)
		{
			// Returns early unless the editor's IsModified flag is set. OnValueChanged runs
			// whether the edit became checked or unchecked, but only the checked case writes to
			// barsSorting.
			if (!uxFirstOnBottom.IsModified)
				return;
			if (uxFirstOnBottom.Checked)
			{
				barsSorting.BarSortOrder = SortTypeEnum.FirstOnBottom;
				barsSorting.SortByWidth = false;
			}
			this.OnValueChanged();
		}

		private void uxFirstOnTop_CheckedChanged(object sender, EventArgs e)
		{
			if (!uxFirstOnTop.IsModified)
				return;
			if (uxFirstOnTop.Checked)
			{
				barsSorting.BarSortOrder = SortTypeEnum.FirstOntop;
				barsSorting.SortByWidth = false;
			}
			this.OnValueChanged();
		}

		private void uxBiggestOnTop_CheckedChanged(object sender, EventArgs e)
		{
			if (!uxBiggestOnTop.IsModified)
				return;
			if (uxBiggestOnTop.Checked)
			{
				barsSorting.BarSortOrder = SortTypeEnum.HighestOnTop;
				barsSorting.SortByWidth = false;
			}
			this.OnValueChanged();
		}

		private void uxBiggestOnBottom_CheckedChanged(object sender, EventArgs e)
		{
			if (!uxBiggestOnBottom.IsModified)
				return;
			if (uxBiggestOnBottom.Checked)
			{
				barsSorting.BarSortOrder = SortTypeEnum.HighestOnBottom;
				barsSorting.SortByWidth = false;
			}
			this.OnValueChanged();
		}

		private void uxCustom_CheckedChanged(object sender, EventArgs e)
		{
			if (!uxCustom.IsModified)
				return;
			// Unlike the other handlers, this one leaves SortByWidth as it was.
			if (uxCustom.Checked)
			{
				barsSorting.BarSortOrder = SortTypeEnum.CustomSort;
			}
			this.OnValueChanged();

		}

		private void uxWidthLeftToRight_CheckedChanged(object sender, EventArgs e)
		{
			if (!uxWidthLeftToRight.IsModified)
				return;
			if (uxWidthLeftToRight.Checked)
			{
				// Left-to-right width maps to HighestOnBottom with SortByWidth true, matching how
				// SetControls restores it.
				barsSorting.BarSortOrder = SortTypeEnum.HighestOnBottom;
				barsSorting.SortByWidth = true;
			}
			this.OnValueChanged();
		}

		private void uxWidthRightToLeft_CheckedChanged(object sender, EventArgs e)
		{
			if (!uxWidthRightToLeft.IsModified)
				return;
			if (uxWidthRightToLeft.Checked)
			{
				barsSorting.BarSortOrder = SortTypeEnum.HighestOnTop;
				barsSorting.SortByWidth = true;
			}
			this.OnValueChanged();
		}

	}//public partial class SortBarsControl
}//namespace Wizard2004.TaskPane.Bars
