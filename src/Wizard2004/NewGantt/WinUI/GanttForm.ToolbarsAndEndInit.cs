/*
 * Finishes wiring the Gantt window's toolbars, popup menus, editors and scroll bars, then ends
 * initialization.
 */
using System.Windows.Forms;
using Wizard2004;

namespace NewGantt.WinUI
{
	public partial class GanttForm : System.Windows.Forms.Form, IAppWindow, IChartForm
	{
		#region Component Designer generated code

		/// <summary>
		/// The closing EndInit, ResumeLayout and PerformLayout calls apply all the settings made
		/// here at once.
		/// </summary>
		private void InitializeComponentPart5() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GanttForm));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			this.tObject.ItemLinks.Add(this.grFontStyle);
			this.tObject.ItemLinks.Add(this.grHAling);
			this.tObject.ItemLinks.Add(this.cmdFontColor, false, "", "", true);
			this.tObject.ItemLinks.Add(this.grRotation);
			this.tObject.PopupMenu = this.pmObject;
			this.pmObject.ItemLinks.Add(this.cmdResetStyle);
			this.pmObject.ItemLinks.Add(this.cmdDelete, true);
			this.pmObject.Name = "pmObject";
			this.pmObject.Ribbon = this.ribbon;
			this.pmObject.RibbonToolbar = this.tObject;
			this.tLabelEdit.ItemLinks.Add(this.menuSymbols, false, "","",true);
			this.tLabelEdit.PopupMenu = this.pMenuLabelEdit;
			this.pMenuLabelEdit.ItemLinks.Add(this.menuTextCopy);
			this.pMenuLabelEdit.ItemLinks.Add(this.menuTextPaste);
			this.pMenuLabelEdit.ItemLinks.Add(this.menuTextCut);
			this.pMenuLabelEdit.ItemLinks.Add(this.menuTextSelectAll);
			this.pMenuLabelEdit.Name = "pMenuLabelEdit";
			this.pMenuLabelEdit.Ribbon = this.ribbon;
			this.pMenuLabelEdit.RibbonToolbar = this.tLabelEdit;
			this.tMargin.ItemLinks.Add(this.menuMarginPosition);
			this.tMargin.PopupMenu = this.pmMargin;
			this.pmMargin.ItemLinks.Add(this.menuResetMargins);
			this.pmMargin.Name = "pmMargin";
			this.pmMargin.Ribbon = this.ribbon;
			this.pmMargin.RibbonToolbar = this.tMargin;
			// 
			// ribbonPage1
			// 
			this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
			this.ribbonPage1.Name = "ribbonPage1";
			resources.ApplyResources(this.ribbonPage1, "ribbonPage1");
			// 
			// ribbonPageGroup1
			// 
			this.ribbonPageGroup1.ItemLinks.Add(this.lblIndicator);
			this.ribbonPageGroup1.ItemLinks.Add(this.cmdNew, true);
			this.ribbonPageGroup1.ItemLinks.Add(this.cmdOpen);
			this.ribbonPageGroup1.ItemLinks.Add(this.cmdSave);
			this.ribbonPageGroup1.ItemLinks.Add(this.cmdUndo, true);
			this.ribbonPageGroup1.ItemLinks.Add(this.cmdRedo);
			this.ribbonPageGroup1.ItemLinks.Add(this.cmdShowMargins, true);
			this.ribbonPageGroup1.Name = "ribbonPageGroup1";
			resources.ApplyResources(this.ribbonPageGroup1, "ribbonPageGroup1");
			// 
			// ribbonPageGroup2
			// 
			this.ribbonPageGroup2.ItemLinks.Add(this.cmdFormatChart);
			this.ribbonPageGroup2.Name = "ribbonPageGroup2";
			resources.ApplyResources(this.ribbonPageGroup2, "ribbonPageGroup2");
			// 
			// rcmb
			// 
			resources.ApplyResources(this.rcmb, "rcmb");
			this.rcmb.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rcmb.Buttons"))});
			this.rcmb.Name = "rcmb";
			
			// 
			// repositoryItemSpinEdit1
			// 
			resources.ApplyResources(this.repositoryItemSpinEdit1, "repositoryItemSpinEdit1");
			this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemSpinEdit1.Buttons"))});
			this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
			// 
			// repositoryItemPopupContainerEdit1
			// 
			resources.ApplyResources(this.repositoryItemPopupContainerEdit1, "repositoryItemPopupContainerEdit1");
			this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemPopupContainerEdit1.Buttons"))});
			this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
			// 
			// repositoryItemCheckEdit1
			// 
			resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			// 
			// reTextEdit
			// 
			this.reTextEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("reTextEdit.Buttons"))), resources.GetString("reTextEdit.Buttons1"), ((int)(resources.GetObject("reTextEdit.Buttons2"))), ((bool)(resources.GetObject("reTextEdit.Buttons3"))), ((bool)(resources.GetObject("reTextEdit.Buttons4"))), ((bool)(resources.GetObject("reTextEdit.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("reTextEdit.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("reTextEdit.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("reTextEdit.Buttons8"), resources.GetObject("reTextEdit.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("reTextEdit.Buttons10"))), ((bool)(resources.GetObject("reTextEdit.Buttons11"))))});
			this.reTextEdit.EditValueChangedDelay = MAX_PASTE_TEXT_LENGTH;
			this.reTextEdit.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
			this.reTextEdit.Name = "reTextEdit";
			this.reTextEdit.PopupFormSize = new System.Drawing.Size(250, MAX_PASTE_TEXT_LENGTH);
			this.reTextEdit.ShowPopupCloseButton = false;
			this.reTextEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.reTextEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.rePopupTaskText_EditValueChanging);
			this.reTextEdit.KeyDown += new KeyEventHandler(this.rePopupTaskText_KeyDown);
			// 
			// rcmBracketStyle
			// 
			resources.ApplyResources(this.rcmBracketStyle, "rcmBracketStyle");
			this.rcmBracketStyle.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rcmBracketStyle.Buttons"))});
			this.rcmBracketStyle.Name = "rcmBracketStyle";
			// 
			// repositoryItemTimeSpanEdit1
			// 
			resources.ApplyResources(this.repositoryItemTimeSpanEdit1, "repositoryItemTimeSpanEdit1");
			this.repositoryItemTimeSpanEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemTimeSpanEdit1.Buttons"))});
			this.repositoryItemTimeSpanEdit1.Mask.EditMask = resources.GetString("repositoryItemTimeSpanEdit1.Mask.EditMask");
			this.repositoryItemTimeSpanEdit1.Name = "repositoryItemTimeSpanEdit1";
			// 
			// repositoryItemDuration1
			// 
			resources.ApplyResources(this.repositoryItemDuration1, "repositoryItemDuration1");
			this.repositoryItemDuration1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemDuration1.Buttons"))});
			this.repositoryItemDuration1.DisabledStateText = null;
			this.repositoryItemDuration1.Name = "repositoryItemDuration1";
			this.repositoryItemDuration1.ShowEmptyItem = false;
			// 
			// pmShowTextMS
			// 
			this.pmShowTextMS.ItemLinks.Add(this.cmdShowTextNone);
			this.pmShowTextMS.ItemLinks.Add(this.cmdShowTextDate);
			this.pmShowTextMS.Name = "pmShowTextMS";
			this.pmShowTextMS.Ribbon = this.ribbon;
			// 
			// pmChartStyle
			// 
			this.pmChartStyle.ItemLinks.Add(this.cmdTasksStyleList);
			this.pmChartStyle.ItemLinks.Add(this.cmdTasksStyleMixed);
			this.pmChartStyle.ItemLinks.Add(this.cmdTasksStyleBox);
			this.pmChartStyle.ItemLinks.Add(this.cmdLevel1, true);
			this.pmChartStyle.ItemLinks.Add(this.cmdLevel2);
			this.pmChartStyle.ItemLinks.Add(this.cmdLevel3);
			this.pmChartStyle.Name = "pmChartStyle";
			this.pmChartStyle.Ribbon = this.ribbon;
			// 
			// pmColumnHeader
			// 
			this.pmColumnHeader.ItemLinks.Add(this.cmdColumnHeaderVisible);
			this.pmColumnHeader.ItemLinks.Add(this.cmdAlignTop, true);
			this.pmColumnHeader.ItemLinks.Add(this.cmdAlignMiddle);
			this.pmColumnHeader.ItemLinks.Add(this.cmdAlignBottom);
			this.pmColumnHeader.Name = "pmColumnHeader";
			this.pmColumnHeader.Ribbon = this.ribbon;
			// 
			// pmShadings
			// 
			this.pmShadings.ItemLinks.Add(this.cmdHeaderShowDaysZebra);
			this.pmShadings.ItemLinks.Add(this.cmdHeaderShowWeekendsZebra);
			this.pmShadings.ItemLinks.Add(this.cmdHeaderShowWeeksZebra);
			this.pmShadings.ItemLinks.Add(this.cmdHeaderShowMonthsZebra);
			this.pmShadings.ItemLinks.Add(this.cmdHeaderShowQuartersZebra);
			this.pmShadings.ItemLinks.Add(this.cmdHeaderShowYearsZebra);
			this.pmShadings.ItemLinks.Add(this.barButtonItem3);
			this.pmShadings.Name = "pmShadings";
			this.pmShadings.Ribbon = this.ribbon;
			// 
			// pVAlign
			// 
			this.pVAlign.ItemLinks.Add(this.cmdAlignTop);
			this.pVAlign.ItemLinks.Add(this.cmdAlignMiddle);
			this.pVAlign.ItemLinks.Add(this.cmdAlignBottom);
			this.pVAlign.Name = "pVAlign";
			this.pVAlign.Ribbon = this.ribbon;
			this.pmHiddenCommands.ItemLinks.Add(this.cmdMoveTaskRight2);
			this.pmHiddenCommands.ItemLinks.Add(this.cmdMoveTaskLeft2);
			this.pmHiddenCommands.ItemLinks.Add(this.cmdInsertBefore);
			this.pmHiddenCommands.ItemLinks.Add(this.cmdInsertAfter);
			this.pmHiddenCommands.ItemLinks.Add(this.cmdShowLevel1Separators);
			this.pmHiddenCommands.ItemLinks.Add(this.cmdShowLevel2Separators);
			this.pmHiddenCommands.ItemLinks.Add(this.cmdShowLevel3Separators);
			this.pmHiddenCommands.ItemLinks.Add(this.cmdShowLevel1Zebra);
			this.pmHiddenCommands.ItemLinks.Add(this.cmdShowLevel2Zebra);
			this.pmHiddenCommands.ItemLinks.Add(this.cmdShowLevel3Zebra);
			this.pmHiddenCommands.ItemLinks.Add(this.cmdPaste);
			this.pmHiddenCommands.ItemLinks.Add(this.cmdPaste2);
			this.pmHiddenCommands.ItemLinks.Add(this.cmdApplyTheme);
			this.pmHiddenCommands.ItemLinks.Add(this.cmdShowTextNext);
			this.pmHiddenCommands.ItemLinks.Add(this.cmdCheckSpelling);
			this.pmHiddenCommands.Name = "pmHiddenCommands";
			this.pmHiddenCommands.Ribbon = this.ribbon;
			// 
			// vScrollBar
			// 
			resources.ApplyResources(this.vScrollBar, "vScrollBar");
			this.vScrollBar.Name = "vScrollBar";
			this.vScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_Scroll);
			// 
			// hScrollBar
			// 
			resources.ApplyResources(this.hScrollBar, "hScrollBar");
			this.hScrollBar.Name = "hScrollBar";
			this.hScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
			// 
			// barAndDockingController1
			// 
			this.barAndDockingController1.LookAndFeel.SkinName = "Office 2010 Silver";
			this.barAndDockingController1.LookAndFeel.UseDefaultLookAndFeel = false;
			// 
			// barAndDockingController1.PropertiesBar
			// 
			this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
			this.barAndDockingController1.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
			this.barAndDockingController1.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(WM_SETCUROR, WM_SETCUROR);
			// 
			// GanttForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.uxPopupSymbols);
			this.Controls.Add(this.popTimeAreaQuickFormat);
			this.Controls.Add(this.hScrollBar);
			this.Controls.Add(this.vScrollBar);
			this.Controls.Add(this.popQuickChartFormat);
			this.Controls.Add(this.popTasksQuickFormat);
			this.Controls.Add(this.popupTimelineStyle);
			this.Controls.Add(this.popMemoEdit);
			this.Controls.Add(this.popContainer);
			this.Controls.Add(this.popColor);
			this.Controls.Add(this.uxGanttControl);
			this.Controls.Add(this.ribbon);
			this.KeyPreview = true;
			this.Name = "GanttForm";
			this.ribbon.SetPopupContextMenu(this, this.pmChart);
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageSmall)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmSeparators)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popColor)).EndInit();
			this.popColor.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmLevels)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rcmbHeaderFormat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popTasksQuickFormat)).EndInit();
			this.popTasksQuickFormat.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rcmbMarker)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rspinMarkerWeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rcmbLineStyle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rdeStartDate.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rdeStartDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popTimeAreaQuickFormat)).EndInit();
			this.popTimeAreaQuickFormat.ResumeLayout(false);
			this.popTimeAreaQuickFormat.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupTimelineStyle)).EndInit();
			this.popupTimelineStyle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rcmbFontEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rcmbFontSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popContainer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rspinBorderWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popMemoEdit)).EndInit();
			this.popMemoEdit.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uxMemoTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popQuickChartFormat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rcmbLineMarkers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rcmbLineWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmShowTextTL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rStartDate.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rStartDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rDuration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rEndDate.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rEndDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxPopupSymbols)).EndInit();
			this.uxPopupSymbols.ResumeLayout(false);
			this.uxPopupSymbols.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rcmbAsianFontName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rspnMarginPosition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmHeaderRow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmMilestone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmShade)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmHeaderTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmTask)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmHeaderTasks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmHeaderExtra12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmCell)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmResourceTextCell)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmDateLine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmTimeline)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmTimeRow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmObject)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pMenuLabelEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmMargin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rcmb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reTextEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rcmBracketStyle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeSpanEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDuration1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmShowTextMS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmChartStyle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmColumnHeader)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmShadings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pVAlign)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmHiddenCommands)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
