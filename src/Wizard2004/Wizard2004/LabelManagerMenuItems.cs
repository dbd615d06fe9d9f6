/*
 * Defines the string names of Label Manager menu items and font controls as public constants,
 * grouped as placement and visibility actions, modified-label actions, text formatting,
 * orientation and alignment; the class holds no state or logic.
 */
namespace Wizard2004
{
	/// <summary>
	/// Names of all Label Manager menu items
	/// </summary>
	public class LabelManagerMenuItems
	{
		/// <summary>
		/// Placement actions mostly pair a single-item name with an _ALL variant, for example
		/// SMARTPLACE with SMARTPLACE_ALL_UNPLACED and RESTORE with RESTORE_ALL.
		/// </summary>
		public const string SMARTPLACE				  ="menuSmartPlace";
		public const string ADD_TO_OTHER			  ="menuAddToOther";
		public const string ANNOTATE				  ="menuAnnotate";
		public const string SMARTSLANT				  ="menuSmartSlant";
		public const string RESTORE 				  ="menuRestore";
		public const string ADD_ALL_UNPLACED_TO_OTHER ="menuAddAllUnplacedToOther";
		public const string ANNOTATE_ALL_UNPLACED	  ="menuAnnotateAllUnplaced";
		public const string SMARTPLACE_ALL_UNPLACED	  ="menuSmartPlaceAllUnplaced";
		public const string RESTORE_ALL				  ="menuRestoreAll";
		public const string SMARTSLANT_ALL			  ="menuSmartSlantAll";
		public const string REMOVE_FROM_OTHER		  ="menuRemoveFromOther";
		public const string REMOVE_ALL_FROM_OTHER	  ="menuRemoveAllFromOther";
		public const string PLACE					  ="menuPlace";
		public const string PLACE_ALL_MANUAL		  ="menuPlaceAllManual";
		/// <summary>
		/// Show and hide values use the Label suffix for single items and LMLabels for the all
		/// variants.
		/// </summary>
		public const string SHOW					  ="menuShowLabel";
		public const string HIDE					  ="menuHideLabel";
		public const string SHOW_ALL			      ="menuShowAllLMLabels";
		public const string HIDE_ALL			      ="menuHideAllLMLabels";
		public const string TEXTFORMAT_CONTEXTMENU    ="menuTextFormatContextMenu";
		public const string SELECT_ALL_MODIFIED_LABELS  = "menuSelectModifiedLabels";
		public const string RESTORE_ALL_MODIFIED_LABELS = "menuRestoreAllModifiedLabels";
		public const string RESTORE_SELECTED_MODIFIED_LABELS = "menuRestoreSelectedModifiedLabels";
		/// <summary>
		/// Most formatting names have a LEGEND_ counterpart whose value inserts an L after the menu
		/// or cmb prefix, such as menuBold and menuLBold.
		/// </summary>
		public const string BOLD			   = "menuBold";
		public const string ITALIC			   = "menuItalic";
		public const string UNDERLINE		   = "menuUnderline";
		public const string LEGEND_BOLD		   = "menuLBold";
		public const string LEGEND_ITALIC	   = "menuLItalic";
		public const string LEGEND_UNDERLINE   = "menuLUnderline";
		public const string ROTATE			   = "menuRotate";
		public const string INCREASE_FONT	   = "menuIncreaseFont";
		public const string DECREASE_FONT	   = "menuDecreaseFont";
		/// <summary>
		/// Font size and name controls use the cmb prefix rather than menu; the Asian font name
		/// combos below follow the same pattern.
		/// </summary>
		public const string FONT_SIZE_COMBO     = "cmbFontSize";
		public const string FONT_NAME_COMBO     = "cmbFontName";
		public const string LEGEND_INCREASE_FONT = "menuLIncreaseFont";
		public const string LEGEND_DECREASE_FONT = "menuLDecreaseFont";
		public const string LEGEND_FONT_SIZE_COMBO = "cmbLFontSize";
		public const string LEGEND_FONT_NAME_COMBO = "cmbLFontName";
		public const string ASIAN_FONT_NAME_COMBO  = "cmbAsianFontName";
		public const string LEGEND_ASIAN_FONT_NAME_COMBO = "cmbLAsianFontName";
		public const string FONT_COLOR	    = "menuFontColor";
		public const string LEGEND_FONT_COLOR = "menuLFontColor";
		public const string LABEL_FONT		= "menuLabelFont";
		/// <summary>
		/// The ORIENTATION_ constants pair one submenu name with four choice names: horizontal,
		/// slanted, vertical and Asian vertical.
		/// </summary>
		public const string ORIENTATION_SUBMENU  = "menuOrientation";
		public const string ORIENTATION_HORIZONTAL  = "menuHorizontal";
		public const string ORIENTATION_SLANTED		= "menuSlanted";
		public const string ORIENTATION_VERTICAL	= "menuVertical";
		public const string ORIENTATION_ASIAN_VERTICAL	= "menuAsianVertical";
		/// <summary>
		/// The alignment constant names are spelled ALIGNMENTN_ while their values use menuAlign.
		/// </summary>
		public const string ALIGNMENTN_LEFT		= "menuAlignLeft";
		public const string ALIGNMENTN_CENTER	= "menuAlignCenter";
		public const string ALIGNMENTN_RIGHT	= "menuAlignRight";
	}
}
