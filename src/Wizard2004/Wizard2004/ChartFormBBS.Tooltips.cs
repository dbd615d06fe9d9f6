/*
 * Gives each chart-form menu command a hover tooltip: a DevExpress SuperToolTip that holds a
 * single ToolTipItem, with its text read from the Resources class. The method is a private member
 * of the partial form class and works on menu fields declared in other parts of the form. Those
 * fields must exist before it runs, because assigning SuperTip on a null field throws
 * NullReferenceException and leaves every later item without a tooltip. Apart from that, the
 * assignments are independent of one another.
 */
using System;
using DevExpress.Utils;

namespace Wizard2004 {
	public partial class ChartFormBBS {
		/// <summary>
		/// Each call builds brand-new tooltip objects and assigns them to SuperTip, replacing any
		/// tooltip an item already had. It returns nothing and reads only the menu fields and
		/// Resources.
		/// </summary>
		private void SetFormTooltips() {
			// The collection initializer adds exactly one ToolTipItem to the SuperToolTip's Items.
			// Text takes the resource string as it is at this moment, so the tooltip holds that
			// value from then on.
			menuSpaceHorizontal.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Make_Horizontal_Spacing_Equal } } };
			menuSpaceVertical.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Make_Vertical_Spacing_Equal } } };

			// The four text-orientation commands each get their own tooltip instance. No object is
			// shared between items, so later changing one item's SuperTip leaves the others
			// untouched.
			menuHorizontal.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Horizontal } } };
			menuSlanted.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Slanted } } };
			menuVertical.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Vertical } } };
			menuAsianVertical.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Asian_Vertical } } };

			// Annotation, fit-test, formatting, spell-check and modified-label commands follow the
			// same one-item pattern. To add a command, add a matching line here with its own
			// Resources entry.
			menuIncAnnotation.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Increment_Annotation } } };
			menuDecAnnotation.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Decrement_Annotation } } };
			menuAnnotateLabel.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Show_Hide_Annotation_Line } } };
			menuSmartAnnotate.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Smart_Annotate_Selected_Labels } } };
			// The tooltip is set once here and is not updated afterwards, so this command shows
			// the same text whatever state it is in.
			menuAutoRecalcFitTest.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Lock_Unlock_Fit_Test } } };
			menuBestFitFont.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Run_the_full_Fit_Test } } };
			menuFormatTasks.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Format_Tasks_Formats_various_t } } };
			menuSpellCheck.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Check_Spelling } } };
			menuSelectModifiedLabels.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Select_User_Modified_Labels } } };
			menuRestoreSelectedModifiedLabels.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Restore_Selected_Labels } } };
			menuRestoreAllModifiedLabels.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Restore_All_User_Modified_Labe } } };

			// Zoom, line, color, legend, axis, number-format and Excel commands come next. Field
			// names use both menu and mnu prefixes, and each line has to use the name exactly as
			// declared.
			menuZoomIn.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Zoom_In } } };
			mnu_ChartLines.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Set_Line_s_Display_Mode } } };
			menuFontColor.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Set_Selected_Label_s_color } } };
			mnu_ChartColor.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Set_Chart_Color_Scheme } } };
			menuShowLegend.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Show_Hide_Legend } } };
			menuFormatAxes.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Format_Axes_Formats_various_ax } } };
			menuFormatChart.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Format_Chart_Format_various_Ch } } };
			menuFormatLegend.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Format_Legend_Formats_various_ } } };
			menuFormatNumbers.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Format_Values_Formats_various_ } } };
			menuExcel.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Link_to_Excel } } };
			menuShowLabelsBars.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Hide_Show_Bars_Labels } } };
			menuShowSegmentText.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Display_Series_Values_and_Labe } } };
			menuFormatLegendItemKey.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Format_Legend_Key_Item } } };
			// Set_Color is reused by menuSegmentColor, menuScatterLineColor and
			// menuScatterRegressionColor, so rewording that resource changes all three tooltips at
			// once.
			menuSegmentColor.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Set_Color } } };
			menuSegmentPattern.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Set_Pattern } } };
			menuSegmentBorderColor.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Set_Border_Color } } };
			// Set_Border_Color serves both the segment and series border-color commands. Likewise,
			// Set_Border_Edges_Visibility further down serves both border-edge commands.
			menuSeriesBorderColor.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Set_Border_Color } } };
			menuSeriesFormatStyle.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Series_Style } } };
			menuSeriesFormatRows.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Hide_Show_Data_Row } } };
			menuSeriesFormatOther.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Format_Other_Series } } };
			menuSeriesFormatSort.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Sort_Series } } };
			menuBarsFormatPlaceholders.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Set_Placeholder_Bar } } };
			menuBarsFormatSort.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Sort_Bars } } };
			menuBarsFormatWidths.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Set_Bar_Widths } } };
			menuBarsFormatLabels.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Format_Bar_Labels } } };
			menuBarsFormatColumns.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Hide_Show_Data_Columns } } };
			menuSegmentBorder.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Set_Border_Edges_Visibility } } };
			menuSeriesBorder.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Set_Border_Edges_Visibility } } };
			menuBarFormatTotals.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Format_Bar_Totals } } };
			menuBarFormatCascadeTotals.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Open_Total_Cascade_Dialog } } };
			menuBarFormatGaps.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Sets_Bars_Gaps } } };
			// The commands for selected items, date labels and free-form labels also draw on
			// Resources. Show_Hide_Free_Form_Custom_Lab is used twice, by menuTLSelectedFreeForm
			// and menuMSFreeForm.
			menuTLColor.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Set_Color_for_selected_Item_s } } };
			menuTLSelectedStartDate.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Show_Hide_Start_Date_Label } } };
			menuTLSelectedEndDate.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Show_Hide_End_Date_Label } } };
			menuTLSelectedDuration.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Show_Hide_Duration_Label } } };
			menuTLSelectedFreeForm.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Show_Hide_Free_Form_Custom_Lab } } };
			menuMSDate.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Show_Hide_Date_Label } } };
			menuMSFreeForm.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Show_Hide_Free_Form_Custom_Lab } } };
			// The series outlier and regression commands, and the scatter-line controls after
			// them, reuse generic show/hide, color and restore texts.
			menuSeriesFormatOtlier.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Set_Series_as_Outlier } } };
			menuSeriesFormatRegression.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Show_Regression_Lines } } };
			menuScatterLineShow.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Show_Hide_Line } } };
			menuScatterLineColor.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Set_Color } } };
			// Restore_Automatic_Style_Settin is shared by menuScatterLineRestore,
			// menuSelectedLinearRestore and menuScatterRegressionRestore. menuTLRestore uses the
			// separate Restore_Automatic_Settings entry.
			menuScatterLineRestore.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Restore_Automatic_Style_Settin } } };
			menuTLRestore.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Restore_Automatic_Settings } } };
			menuSelectedLinearRestore.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Restore_Automatic_Style_Settin } } };
			menuSelectedLineSeriesColor.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Set_Line_Color } } };
			menuPieSeriesHighlight.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Highlight_Pie_Chart_Segment } } };
			menuFormatSeriesHighlight.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Highlight_Series } } };
			menuScatterRegressionRestore.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Restore_Automatic_Style_Settin } } };
			menuScatterRegressionColor.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Set_Color } } };
			menuScatterRegressionShow.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Show_Hide_Regression_Line } } };
			menuFormatSeriesLink.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Link_Series_with_Comparision_L } } };
			menuFormatSeriesNetLine.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Format_Series_Net_Lines } } };
			menuStartAngle.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Set_Start_Angle_for_Chart_Draw } } };
			menuSeriesFormatRegressionLabel.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Format_Series_Labels } } };
			// The theme, dataset-line and average/comparison-line commands close the list, ahead
			// of the one formatted tooltip below.
			menuApplyTheme.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Apply_Preference_Manager_Setti0 } } };
			menuFormatSeriesShowLines.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Show_DataSet_Lines } } };
			mnuAvgLines.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Format_Average_Lines_Format_va } } };
			mnuGrwLines.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = Resources.Bar_Comparison_Lines_Insert_an } } };
			// Unlike the others, this text goes through string.Format with Environment.NewLine as
			// argument 0, so a {0} placeholder in the resource becomes a line break in the tooltip
			// text. If the resource held a higher-numbered placeholder, string.Format would throw
			// FormatException and this last item would get no tooltip.
			menuAxisTitle.SuperTip = new SuperToolTip { Items = { new ToolTipItem { Text = string.Format(Resources.Axis_title_editor_0_Click_to_e, Environment.NewLine) } } };
		}
	}
}
