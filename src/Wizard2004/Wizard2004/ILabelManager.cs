/*
 * Declares the label manager, which is partial and cloneable. It subscribes to and unsubscribes
 * from events, fits font sizes to label rectangles, hit-tests and drag-selects labels, and runs
 * placement modes such as place, smart place, annotate and restore for selected labels, all labels
 * or one label type. Font, color, style, alignment and rotation setters appear twice, once with a
 * LabelTypeEnum argument and once without. SelectedLabelsCollectionChanged lets listeners hear
 * changes to the selection set.
 */
using System;
using System.Collections;
using System.Drawing;
using Microsoft.Win32;
using System.Windows.Forms;

namespace Wizard2004
{
	public partial interface ILabelManager : ICloneable
	{
		void RetainSelectedLabels();
		/// <summary>
		/// SubscribeToEvents and UnsubscribeToEvents are declared as a pair.
		/// </summary>
		void SubscribeToEvents();
		void UnsubscribeToEvents();

		IChartPolicy ChartPolicy { get; set; }

		void UpdateUIDisplay();

		void UpdateLabelTextColor();


		void FitTestLegend(bool useFixedFont);

		/// <summary>
		///  This method determines the correct font size to apply to all labels based on the settings of the labels
		///  and the current rect size of the labels.
		/// </summary>
		/// <returns>A positive value if a not a fatal error; -1 for some fatal error</returns>
		Int32 FitTestLabels();

		void CalculateLabels();

		void SetDefaultFontFamily(string family, string previousFontFamily);

		void SetDefaultAsianFontFamily(string family);

		void ClearSerializedAsSmartPlaceFlag();

		void DragRectSelectLabels(RectangleF rect);

		bool IntersectsALabel(IWizLabel lbl);

		/// <summary>
		/// HitTestLabels returns a bool and passes the hit label through out, while HoverTestLabels
		/// returns the label directly.
		/// </summary>
		bool HitTestLabels(PointF point, out IWizLabel label);

		IWizLabel HoverTestLabels(PointF point);

		void OnLabelsChanged();

		void InitializeUI();
		void UpdateLabelManager(bool retainCurrentItemView);
		void saveButtonsLayout();
		void RefreshAllLabelsCollection();

		/// <summary>
		/// These overloads take a LabelTypeEnum to choose which kind of label they act on.
		/// </summary>
		void ResetLabels(LabelTypeEnum labelType);
		void SmartPlaceUnplacedLabels(LabelTypeEnum labelType);
		void SetFontSize(LabelTypeEnum labelType, float size);
		void SetFontFamilyAsian(LabelTypeEnum labelType, string family);
		void SetFontFamily(LabelTypeEnum labelType, string family);
		void SetFontStyle(LabelTypeEnum labelType, FontStyle fontStyle);
		void SetTextAlignment(LabelTypeEnum labelType, TextAlignment alignment);
		void SetFontColor(LabelTypeEnum labelType, WizColor color);
		void SetLabelRotation(LabelTypeEnum labelType, int angle);

		void Place();
		void PlaceAllManual();
		void RestoreEditedLabels();
		void SmartPlace();
		void SmartPlaceAllUnplaced();
		void AddToOther(ArrayList sgmts, bool found);
		void RemoveFromOther();
		void RemoveAllFromOther();
		void Annotate();
		void AnnotateAllUnplaced();
		void UpdateAnnontatedLabelsColor();
		void UpdateAnnontations();
		void Restore();
		void RestoreAll();

		/// <summary>
		/// These calls take no label type, unlike the LabelTypeEnum overloads above.
		/// </summary>
		void IncreaseFontSize();
		void SetFontSize(float size);
		void SetFontFamily(string family);
		void SetAsianFontFamily(string family);
		void SetFontColor(WizColor color);
		void DecreaseFontSize();
		/// <summary>
		/// Bold, Italic, Underline and Strikeout each take a bool named add.
		/// </summary>
		void Bold(bool add);
		void Italic(bool add);
		void Underline(bool add);
		void Strikeout(bool add);

		void Show();
		void Hide();
		void ShowAll();
		void HideAll();
		void SetAsianVertical();
		void Rotate(int angle);
		void RotateAll();
		void SetSelectedLabelsAlignment(TextAlignment alignment);

		void SelectModifiedLabels();
		void RestoreSelectedModifiedLabels();
		void RestoreAllModifiedLabels();

		/// <summary>
		/// Takes the old and new sizes and the old and new maximum font points; adjustFontSize is a
		/// separate flag.
		/// </summary>
		void AdjustLabelsToResize(SizeF oldsize, SizeF newSize, int OldMaxFontPoint, int NewMaxFontPoint, bool adjustFontSize);

		void UpdateContextMenuItems();
		void ViewSelectAll();
		void SelectAllLabels();
		void UnselectAllLabels();

		event EventHandler SelectedLabelsCollectionChanged;
	}
}
