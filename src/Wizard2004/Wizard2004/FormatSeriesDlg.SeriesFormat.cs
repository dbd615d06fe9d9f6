/*
 * Connects the series-format dialog's controls to the loaded chartPolicy object. Each handler
 * casts chartPolicy to an optional capability interface and does nothing, or removes a tab, when
 * the policy lacks that interface. Selecting an item in styleGridCtrl decides which option group
 * is filled and shown: pattern and color for custom styles, or line and marker for line styles.
 * Color and pattern changes apply to every selected grid item by its key, and then that item's
 * Auto check is recomputed. Throughout, an event handler is detached before a control is set in
 * code and reattached afterwards, so the change is not written back to the policy.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;


using DevExpress.XtraEditors;

namespace Wizard2004
{
	public partial class FormatSeriesDlg : WizardFormatDialog
	{
		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void NumberFormatCb_OnNumberFormatChanged (object sender, Wizard2004.NumberFormatChangedEventArgs e)
		{
			// The handler acts only when the event's item exposes a data-table entry and a new
			// format is supplied; otherwise the event is ignored.
			IDataTableEntryParent idtep = e.Item as IDataTableEntryParent;
			if (idtep != null && e.NewNumberFormat != null)
			{
				// Make sure we do a copy first!
				idtep.DataTableEntry.NumberFormat = (NumberFormat)e.NewNumberFormat.Clone();

				((DataTableEntry)idtep.DataTableEntry).IsCustomNumberFormat = e.IsCustom;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void FixedDataTable_OnOk (object sender, System.EventArgs e)
		{
			// The same checkbox drives both settings, so a policy that implements both interfaces
			// gets fixed width and fixed height set together.
			IHorizontalDataTable horzDataTable = chartPolicy as IHorizontalDataTable;
			if (horzDataTable != null)
			{
				horzDataTable.FixedWidthDataTable = chkShowOtherSeries.Checked;
			}

			IDataTable dt = chartPolicy as IDataTable;
			if (dt != null)
			{
				dt.FixedHeightDataTable = chkShowOtherSeries.Checked;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ReverseData_OnOk (object sender, System.EventArgs e)
		{
			IDataTable dt = chartPolicy as IDataTable;
			if (dt != null)
			{
				dt.DataRowsOrderIsReverse = chkFieldMapping.Checked;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ExcelFormat_Load ()
		{
			ISeriesAsNetLine isc = chartPolicy as ISeriesAsNetLine;
			if (isc != null)
			{
				// Detaching keeps the load-time assignment from running
				// netLineValCB_CheckedChanged, which would write the value back and call
				// HideShowNetLineLabels.
				chkDataTableAlso.CheckedChanged -= new System.EventHandler(this.netLineValCB_CheckedChanged);
				chkDataTableAlso.Checked = isc.IncludeNetLineValues;
				chkDataTableAlso.CheckedChanged += new System.EventHandler(this.netLineValCB_CheckedChanged);

				initNetLineTypes();

				dataTablePreview.InitChartPreview(chartPolicy);
			}
			else
			{
				// A policy without net-line support loses the whole data-table tab.
				tabControl.TabPages.Remove(tabPageDataTable);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void initNetLineTypes()
		{
			ISeriesAsNetLine isc = chartPolicy as ISeriesAsNetLine;
			if (isc == null)
				return;

			// The handler stays detached while the list is cleared and refilled, so building the
			// list cannot reach netLineTypeLB_ItemCheck and convert any series.
			dataTableCheckList.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.netLineTypeLB_ItemCheck);
			dataTableCheckList.Items.Clear();
			foreach (ISeries ser in isc.SeriesDisplayOrder)
			{
				// OtherSeries entries are left out, so each list index maps to a non-Other series
				// that netLineTypeLB_ItemCheck later reads back by index.
				if (ser is OtherSeries)
					continue;
				// The third argument passes whether the series is already a net line.
				addNetLineWithStringItem(dataTableCheckList.Items, ser, ser is NetLineSeries);
			}
			dataTableCheckList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.netLineTypeLB_ItemCheck);

			dataTablePreview.RefreshChart();
		}

		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void netLineValCB_CheckedChanged (object sender, System.EventArgs e)
		{
			ISeriesAsNetLine isc = chartPolicy as ISeriesAsNetLine;
			if (isc != null)
			{
				isc.IncludeNetLineValues = chkDataTableAlso.Checked;
				isc.HideShowNetLineLabels();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void netLineTypeLB_ItemCheck (object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			ISeriesAsNetLine isc = chartPolicy as ISeriesAsNetLine;
			if (isc == null)
				return;

			// The list items are the ISeries objects added by initNetLineTypes. ItemCheck reports
			// the pending state in e.NewValue, so Checked means the row is becoming a net line.
			ISeries ser = (ISeries)dataTableCheckList.Items[e.Index];
			if (e.NewValue == System.Windows.Forms.CheckState.Checked)
			{
				isc.ConvertToNetLineSeries(((ICellData)ser).RowIndex);
			}
			else
			{
				isc.ConvertToStackedBarSeries(((ICellData)ser).RowIndex);
			}
			// The preview is recalculated before it is redrawn so that the converted series shows
			// up.
			chartPolicy.RecalculatePreviewChart();
			dataTablePreview.RefreshChart();
		}

		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void initSeriesTab()
		{
			ISeriesChart seriesChart = chartPolicy as ISeriesChart;
			if (seriesChart != null)
			{
				// Data-set policies label the grid header with the data-sets string; other
				// policies use the Series resource.
				if (seriesChart is IDataSets)
				{
					initDlg(Wizard2004.SafeLocalize.GetDataSetsStr());
				}
				else
				{
					initDlg(Resources.Series);
				}

				initSeriesFormat();
			}
			else
			{
				// Without ISeriesChart, the appearance tab is removed and initSeriesFormat is
				// never reached.
				tabControl.TabPages.Remove(tabPageAppearance);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void initDlg (string header)
		{
			markerColorButton.InitThePalette(WizColor.WizardColors, (WizColor)null);
			patternButton.InitThePalette(PatternStyle.WizardPatterns, null);
			lineButton.Initialize(LineStyle.WizardLines);
			markerButton.Initialize(MarkerStyle.WizardMarkers);
			styleGridCtrl.InitHeader(Resources.Auto, header, true);
		}

		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void initSeriesFormat()
		{
			ISeriesChart seriesChart = chartPolicy as ISeriesChart;
			if (seriesChart == null)
				return;

			// isEnable is set in both branches. An empty collection disables every option group
			// and the grid. For example, zero series on a non-line chart shows groupBox12, but it
			// is disabled.
			bool isEnable;
			IDataSets idataSets = chartPolicy as IDataSets;
			if (idataSets != null)
			{
				styleGridCtrl.RefreshSeriesData(idataSets.DataSets);
				groupBox2.Visible = true;
				groupBox12.Visible = false;
				groupMarker.Visible = true;
				isEnable = (idataSets.DataSets.Count > 0);
			}
			else
			{
				styleGridCtrl.RefreshSeriesData((System.Collections.ICollection)seriesChart.SeriesToDisplay);
				isEnable = (seriesChart.SeriesToDisplay.Count > 0);

				// Visibility is set here only when there are no series. Otherwise initColorOption
				// or initLineStyleOption set it when an item is selected.
				if (!isEnable)
				{
					if (seriesChart is ILineChart)
					{
						groupBox2.Visible = true;
						groupBox12.Visible = false;
						groupMarker.Visible = true;
					}
					else
					{
						groupBox2.Visible = false;
						groupBox12.Visible = true;
						groupMarker.Visible = false;
					}
				}
			}

			groupBox2.Enabled = isEnable;
			groupBox12.Enabled = isEnable;
			groupMarker.Enabled = isEnable;
			styleGridCtrl.Enabled = isEnable;
			groupBox5.Enabled = isEnable;
		}

		// Initialize graph area when style is custom
		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void initColorOption (ICustomStyle style)
		{
			// Checked means the pattern is not custom. The handler is detached so that showing the
			// selection does not run patternOptionsCtrl_PatternRefreshed.
			this.chkEffect3D.CheckedChanged -= new System.EventHandler(this.patternOptionsCtrl_PatternRefreshed);
			this.chkEffect3D.Checked = !(style.Style.IsPatternCustom);
			this.chkEffect3D.CheckedChanged += new System.EventHandler(this.patternOptionsCtrl_PatternRefreshed);

			this.chkMarkerComb.CheckedChanged -= new System.EventHandler(this.colorOptionsCtrl_ColorRefreshed);
			this.chkMarkerComb.Checked = !style.Style.IsColorCustom;
			this.chkMarkerComb.CheckedChanged += new System.EventHandler(this.colorOptionsCtrl_ColorRefreshed);
			//Initialize color
			markerColorButton.SetSelection((WizColor)style.Style.Color);

			this.patternButton.PatternForeColor = style.Style.Color;
			this.patternButton.SetSelection(style.Style.Pattern);

			// Custom-style items show only groupBox12 and hide the line and marker groups.
			this.groupBox2.Visible = false;
			this.groupBox12.Visible = true;
			this.groupMarker.Visible = false;
		}

		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void initLineStyleOption (ISeriesLineStyle style)
		{
			this.chkMarkerComb.CheckedChanged -= new System.EventHandler(this.colorOptionsCtrl_ColorRefreshed);
			this.chkMarkerComb.Checked = !style.SeriesStyle.IsColorCustom;
			this.chkMarkerComb.CheckedChanged += new System.EventHandler(this.colorOptionsCtrl_ColorRefreshed);

			markerColorButton.SetSelection(style.SeriesStyle.Color);

			this.groupBox2.Visible = true;
			this.groupBox12.Visible = false;
			// Net-line series keep the line group but hide the marker group.
			this.groupMarker.Visible = !(style is NetLineSeries);
			this.lineButton.DisplayColor = style.SeriesStyle.Color;

			this.lineButton.RefreshSettings(style.SeriesStyle.LineDashStyle,
				style.SeriesStyle.LineWidth,
				style.SeriesStyle.IsLineStyleCustom);
			this.markerButton.DisplayColor = style.SeriesStyle.Color;
			this.markerButton.DisplayColor = (Wizard2004.WizColor)style.SeriesStyle.Color;
			this.markerButton.RefreshSettings(((SeriesLineStyle)style.SeriesStyle).MarkerType,
				style.SeriesStyle.MarkerSize,
				style.SeriesStyle.IsMarkerStyleCustom);
		}

		// Use when someone checks the Auto checkbox.
		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void seriesStyleGrid_ItemCheck (object sender, Wizard2004.Controls.StyleGridCtrl.ItemCheckEventArgs e)
		{
			IStyle t;
			// A checked item returns to automatic styling; an unchecked item switches to a custom
			// style.
			t = StyleFromControlItem(e.ItemKey);
			if (e.ItemChecked)
			{
				t.SetToAutoStyle();
			}
			else
			{
				t.SetToCustomStyle();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void seriesStyleGrid_OnSelectStyle (object sender, Wizard2004.Controls.StyleGridCtrl.StyleEventArgs e)
		{
			// A style that is neither interface, or a null returned for an unknown key, leaves the
			// option panels as they were.
			IStyle t = StyleFromControlItem(e.ItemKey);
			if (t is ICustomStyle)
			{
				initColorOption(t as ICustomStyle);
			}
			else if (t is ISeriesLineStyle)
			{
				initLineStyleOption(t as ISeriesLineStyle);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private IStyle StyleFromControlItem (string itemKey)
		{
			ISeriesChart seriesChart = chartPolicy as ISeriesChart;
			System.Collections.ICollection styles;
			// The same collection as in initSeriesFormat is searched, so grid keys match object
			// keys. The first match wins, and null is returned when no key matches.
			if (chartPolicy is IDataSets)
			{
				styles = ((IDataSets)seriesChart).DataSets;
			}
			else
			{
				styles = seriesChart.SeriesToDisplay;
			}

			foreach (IStyle style in styles)
			{
				if (style.ObjectKey == itemKey)
					return style;
			}
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateItemCheck (int index)
		{
			// SetCheck would otherwise re-enter seriesStyleGrid_ItemCheck and call SetToAutoStyle
			// or SetToCustomStyle. The finally block reattaches the handler even if the lookup
			// throws.
			styleGridCtrl.ItemCheck -= new Wizard2004.Controls.StyleGridCtrl.ItemCheckHandler(this.seriesStyleGrid_ItemCheck);
			try
			{
				IStyle t = StyleFromControlItem(styleGridCtrl.ItemKey(index));
				if (t is ICustomStyle)
				{
					// A custom-style item counts as Auto only when both color and pattern are
					// automatic. For example, a custom color with an automatic pattern leaves the
					// box unchecked.
					styleGridCtrl.SetCheck(index, !((ICustomStyle)t).Style.IsColorCustom
						&& !((ICustomStyle)t).Style.IsPatternCustom);
				}
				else if (t is ISeriesLineStyle)
				{
					// A line-style item is Auto exactly when its series style has no custom
					// settings.
					styleGridCtrl.SetCheck(index, !((ISeriesLineStyle)t).SeriesStyle.CustomSettings);
				}
			}
			finally
			{
				styleGridCtrl.ItemCheck += new Wizard2004.Controls.StyleGridCtrl.ItemCheckHandler(this.seriesStyleGrid_ItemCheck);
			}
		}

		// Use when someone changes the color. As noted below, the selected items 
		// all have their color changed. When that happens the Auto box 
		// get checked. Unfortunetly,  that check would get propagated to 
		// all elements in the grid. Thus, we need to suspend the checkmarks
		// while updating the colors. 
		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetCustomColor (Wizard2004.WizColor wizColor)
		{
			// The handler stays detached for the whole loop because each pass sets chkMarkerComb
			// to false.
			this.chkMarkerComb.CheckedChanged -= new System.EventHandler(this.colorOptionsCtrl_ColorRefreshed);
			try
			{
				int[] selIndices = styleGridCtrl.SelectedItems();
				int i;
				for (i = 0; i < selIndices.Length; i++)
				{
					string sName = styleGridCtrl.ItemKey(selIndices[i]);
					IDataSets isDataSets = chartPolicy as IDataSets;
					if (isDataSets != null)
					{
						isDataSets.SetCustomColor (sName, wizColor.DisplayOrderUI);		//Let IDataSets take care of who goes first
					}
					else
					{
						ICustomSeriesColor t;

						t = chartPolicy as ICustomSeriesColor;
						if (t != null)
						{
							// A color with an index of zero or more is passed by DisplayOrderUI; a
							// negative index passes the WizColor object itself. Grid keys must be
							// numeric strings here, because Convert.ToInt32 throws a
							// FormatException otherwise.
							if (wizColor.Index >= 0)
								t.SetCustomSeriesColor (System.Convert.ToInt32(sName), wizColor.DisplayOrderUI);	//New method for an individual series.
							else
								t.SetCustomSeriesColor (System.Convert.ToInt32(sName), wizColor);
						}
					}

					// The color is now custom, so the automatic-color box is cleared.
					this.chkMarkerComb.Checked = false;
					// Each item's Auto check is recomputed from the style it now holds.
					UpdateItemCheck(selIndices[i]);
				}
				// The grid is redrawn once after all selected items are updated. The pattern, line
				// and marker buttons then take on the new color.
				this.styleGridCtrl.Refresh();
				this.patternButton.PatternForeColor = wizColor;
				this.lineButton.DisplayColor = wizColor;
				this.markerButton.DisplayColor = wizColor;
			}
			finally
			{
				this.chkMarkerComb.CheckedChanged += new System.EventHandler(this.colorOptionsCtrl_ColorRefreshed);
			}
		}

		#region Event Handler
		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void colorOption_OnColorChanged (object sender, Wizard2004.ColorOptions.ColorEventArgs e)
		{
			SetCustomColor(e.NewColor);
		}

		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void patternOption_OnPatternChanged (object sender, Wizard2004.PatternOptions.PatternEventArgs e)
		{
			// Only ICustomSeriesPattern policies apply the pattern, and every key is converted to
			// an integer series index. Unlike SetCustomColor, there is no separate data-set path.
			int[] selIndices = styleGridCtrl.SelectedItems();
			foreach (int i in selIndices)
			{
				string sName = styleGridCtrl.ItemKey(i);

				ICustomSeriesPattern t;
				t = chartPolicy as ICustomSeriesPattern;
				if (t != null)
					t.SetCustomSeriesPattern (System.Convert.ToInt32(sName), e.NewPattern.DisplayOrderUI);	//New method for an individual series.

				// The handler is detached around each assignment so that clearing the box does not
				// run patternOptionsCtrl_PatternRefreshed.
				this.chkEffect3D.CheckedChanged -= new System.EventHandler(this.patternOptionsCtrl_PatternRefreshed);
				this.chkEffect3D.Checked = false;
				this.chkEffect3D.CheckedChanged += new System.EventHandler(this.patternOptionsCtrl_PatternRefreshed);

				UpdateItemCheck(i);
			}

			// A single refresh after the loop shows every updated item.
			this.styleGridCtrl.Refresh();
		}
		#endregion
	}
}
