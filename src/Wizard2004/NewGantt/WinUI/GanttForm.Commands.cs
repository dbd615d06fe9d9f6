/*
 * Routes ribbon clicks to chart commands and holds the dialogs and helpers those commands open.
 * ribbon_ItemClick turns the clicked item into a command name plus a value, which depends on the
 * item type. It offers the command to ExecuteNoRecalculate first and passes it to Execute only
 * when that declines it. Execute handles specific commands itself, passes the rest to
 * CPController.Execute, and recalculates the chart and pushes an undo entry only when a case set
 * an undo operation. The form also implements IChartForm explicitly by forwarding each member to
 * the Form base.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace NewGantt.WinUI
{
	public partial class GanttForm : Form, Wizard2004.IAppWindow, Wizard2004.IChartForm
	{
		/// <summary>
		/// Applies one visibility value to all six align commands so they show or hide as a group.
		/// </summary>
		void MakeMultipleAlignsVisible(DevExpress.XtraBars.BarItemVisibility visibility)
		{
			cmdAlignBottoms.Visibility = visibility;
			cmdAlignCenters.Visibility = visibility;
			cmdAlignLefts.Visibility = visibility; 
			cmdAlignMiddles.Visibility = visibility;
			cmdAlignRights.Visibility = visibility;
			cmdAlignTops.Visibility = visibility;
		}

		#region Execute Commands
		private void ribbon_ItemClick(object sender, ItemClickEventArgs e)
		{
			string cmd = e.Item.Name;
			if (cmd == "menuSymbols") return; //menu item just opens a sub-menu

            // The value stays null for plain buttons. Check items carry Checked, check or radio
            // style buttons carry Down, and edit items carry EditValue.
            object value = null;
			if (e.Item is BarCheckItem)
				value = (e.Item as BarCheckItem).Checked;
			else if (e.Item is BarButtonItem && 
						((e.Item as BarButtonItem).ButtonStyle == BarButtonStyle.Check ||
						(e.Item as BarButtonItem).ButtonStyle == BarButtonStyle.Radio))
				value = (e.Item as BarButtonItem).Down;
			else if (e.Item is BarEditItem)
				value = (e.Item as BarEditItem).EditValue;

			// Calling "Font".Equals on the literal keeps a null Tag from throwing. Commands
			// handled by ExecuteNoRecalculate never reach Execute's undo and recalculation path.
			if (!ExecuteNoRecalculate(cmd))
				Execute(cmd, value, "Font".Equals(e.Item.Tag));
		}

		/// <summary>
		/// Returns true when cmd matched one of its cases, and false for anything else, which tells
		/// the caller to run Execute.
		/// </summary>
		public bool ExecuteNoRecalculate(string cmd, object value = null) 
		{
			bool bRet = true;
			switch(cmd)
			{
				case "CloseChartEditor":
				// A supplied value replaces the output format before the editor closes.
				if (value != null)
					chartPolicy.OutputFormat = value.ToString();
				CloseChartEditor();
				break;
				case "cmdFormatChart":
                case "FormatChart2":
				    DeselectAll();
					this.OnShowTaskPane(Wizard2004.TaskPaneEnum.kChart);
				break;
				case "RefreshPriravioRibbon":
					RefreshPriravioRibbon();
				break;
				case "HideShowMargins2":
					// The value must be non-null and its text must be "True" or "False"
					// (case-insensitive). Otherwise the conversion throws.
					uxGanttControl.ResizeMode = Convert.ToBoolean(value.ToString());
					this.Invalidate(true);
				break;
				case "cmdChartProperties": //Priravio
				case "ChartProperties": //Gantt - ribbon internal command
				ShowProperties();
				break;
				case "cmdShowMargins":
				// Unlike HideShowMargins2, this reads the button's own pressed state rather than
				// the passed value.
				uxGanttControl.ResizeMode = cmdShowMargins.Down;
				break;
				case "cmdCalendar":
				ShowCalendar();
				break;
				default:
				bRet = false;
				break;
			}
			return bRet;
		}

		//all operations coming from ribbon: setup or data change
		public void Execute(string cmd, object value = null, bool fontItem = false)
		{
			// Stays kUnknown unless a case below marks a change. That choice decides between the
			// CPController fallback and the recalculate-and-undo step at the end.
			Wizard2004.UndoOperationEnum undoOperation = Wizard2004.UndoOperationEnum.kUnknown;
            Wizard2004.Session.UndoStack.UpdateTop(chartPolicy);
			// Font items skip FinishInPlaceEdit here, and every other command calls it before
			// running.
			if (!fontItem)
				Wizard2004.Session.ChartView.FinishInPlaceEdit();
			// Cleared for every command. Only the cases that set it back to true request a ribbon
			// refresh.
			Wizard2004.Session.refreshRibbon = false;
			switch(cmd)
			{
				#region Ribbon commands
				case "cmdCheckSpelling": // Gantt specification command from ribbon
				case "CheckSpelling": // Wizard specification
				Wizard2004.Session.ChartView.FinishInPlaceEdit();
				Wizard2004.Session.AppWindow.HideMiniToolbars();
				if (CheckSpelling())
					undoOperation = Wizard2004.UndoOperationEnum.kModifyContent; 
				break;
				case "Zoom":
                // The zoom text is converted by GetZoomPercentage. The undo entry is pushed
                // directly, so undoOperation stays kUnknown and the command still goes to
                // CPController.Execute below.
                uxGanttControl.SetZoomPercentage(GetZoomPercentage(value.ToString()));
				ShowHideScrollBars();
				Wizard2004.Session.UndoStack.Add(chartPolicy, Wizard2004.UndoOperationEnum.kZoom, null);
				break;
				case "GanttCalendar":
				if(chartPolicy.TimelinesHeader != null)//Always selects the top row if exists
					chartPolicy.SelectSingleObject(chartPolicy.TimelinesHeader.GetFirstCell());    
				Wizard2004.Session.refreshRibbon = true;
				ShowCalendar();
				break;
				case "cmdApplyTheme":
				case "ApplyTheme":
                    // When the settings are not applied, no theme notification is sent.
                    if (!chartPolicy.ApplyPMSettings(false))
					    break;
                    // The main window is told about the new palette only if it implements
                    // IChartForm.
                    Wizard2004.IChartForm chartForm = Wizard2004.SessionUI.MainWindow as Wizard2004.IChartForm;
                    if (chartForm != null) {
                        chartForm.OnThemeApplied(chartPolicy.PaletteName);
                    }
				break;
				case "ResetCustomColors":
				chartPolicy.ResetCustomColors();

				undoOperation = Wizard2004.UndoOperationEnum.kHide;
				break;
				// None of these cases sets an undo operation. They only flag a ribbon refresh, and
				// the actual work happens in CPController.Execute below.
				case "cmdHeaderShowDays":
				case "cmdHeaderShowWeeks":
				case "cmdHeaderShowMonths":
				case "cmdHeaderShowQuarters":
				case "cmdHeaderShowYears":
				case "cmdTasksHeaderNone":
				case "cmdTasksHeaderMulti":
				case "cmdTasksHeaderOne":
				case "cmdTasksStyleList":
				case "cmdTasksStyleMixed":
				case "cmdTasksStyleBox":
				case "cmdShowColumnsLeftRight":
				case "cmdShowColumnsOnTheLeft":
				case "cmdShowColumnsOnTheRight":
				case "cmdShowColumn1":
				case "cmdShowColumn2":
				case "cmdUndo":
				case "cmdRedo":
				case "StyleBulleted":
				case "StyleMixed":
				case "StyleBoxes":
				case "HeaderNoColumns": 
				case "HeaderOneColumn": 
				case "HeaderAllColumns":
				case "ShowColumn1":	
				case "ShowColumn2":			
				case "ShowColumnsRight":
				case "ShowColumnsLeft":
				case "ShowYears":	
				case "ShowQuarters":	
				case "ShowMonths":	
				case "ShowWeeks":	
				case "ShowDays":	
				case "ColorStyle":	
				case "ShadesPalettes":	
				case "cmdHeaderShowSeparators":	
				case "cmdHeaderShowZebra":	
				case "cmdShowLevel1Zebra":	
				case "cmdShowLevel2Zebra":	
				case "cmdShowLevel3Zebra":	
				case "cmdShowLevel1Separators":	
				case "cmdShowLevel2Separators":	
				case "cmdShowLevel3Separators":	
				Wizard2004.Session.refreshRibbon = true; //Should not be refreshing ribbon, but currently ribbon is too sensitive, so reset manually
				break;
				case "cmdPaste":
				case "cmdPaste2":
				Paste();
				undoOperation = Wizard2004.UndoOperationEnum.kHide; //update milestone text
				break;
				case "cmdBracketDown":	
				// Keeps the two bracket buttons mutually exclusive. Pressing one releases the
				// other, while releasing one leaves the other as it is.
				if (cmdBracketDown.Down)
					cmdBracketUp.Down = !cmdBracketDown.Down;
				break;
				case "cmdBracketUp":	
				if (cmdBracketUp.Down)
					cmdBracketDown.Down = !cmdBracketUp.Down;
				break;
				case "menuIncreaseFont":	
				int fontPlus = 0;
				// Empty or non-integer sizes are ignored. For example, "11" becomes "12".
				if (!"".Equals(cmbFontSize.EditValue) && int.TryParse(Convert.ToString(cmbFontSize.EditValue), out fontPlus))
				{
					fontPlus++;
					Wizard2004.DevExExtender.SetEditValue(cmbFontSize, fontPlus.ToString());
				}
				break;
				case "menuDecreaseFont":	
				int fontMinus = 0;
				// Same parsing as the increase case, so "11" becomes "10".
				if (!"".Equals(cmbFontSize.EditValue) && int.TryParse(Convert.ToString(cmbFontSize.EditValue), out fontMinus))
				{
					fontMinus--;
					Wizard2004.DevExExtender.SetEditValue(cmbFontSize, fontMinus.ToString());
				}
				break;
                case "cmdEdit":
				// A non-null Tag means the memo edit is still open.
				if (popMemoEdit.Tag != null) //Alt+Enter was pressed - nothing to do now
					break;
				Wizard2004.Session.AppWindow.HideMiniToolbars();
				if (SelectedObjects.Count > 1)
					break;
				// When no label editor is open, only a selected label starts one.
				if (!Wizard2004.Session.ChartView.IsInLabelEditMode)
				{
					if (chartPolicy.FirstSelectedObject is Wizard2004.WizLabel || chartPolicy.FirstSelectedObject is ILabel)
					{
						Wizard2004.Session.ChartView.OpenLabelEditor(-1);
					}
				}
				else
				{
					Wizard2004.Session.ChartView.FinishInPlaceEdit();
					Wizard2004.Session.AppWindow.HideMiniToolbars();

					// While editing a task, this command ends the edit, inserts a new task after
					// it, selects it and opens its editor, so tasks can be entered one after
					// another.
					Task t = chartPolicy.FirstSelectedObject as Task;
					if (t != null)
					{
						chartPolicy.SelectSingleObject(chartPolicy.InsertTaskAfter(t));
						undoOperation = Wizard2004.UndoOperationEnum.kAddTask;
					}
					Wizard2004.Session.ChartView.OpenLabelEditor(-1);
				}
                break;
				case "cmdTextEditor": //memo edit exit
                // The label comes either from the selection itself or from the parent of a
                // selected wizard label. Without one, the command does nothing.
                ILabel lbl = chartPolicy.FirstSelectedObject as ILabel;
                if (lbl == null && chartPolicy.FirstSelectedObject is Wizard2004.IWizLabel)
                    lbl = (chartPolicy.FirstSelectedObject as Wizard2004.IWizLabel).Parent as ILabel;
                if (lbl == null) break;
                lbl.Text = value.ToString();
				Wizard2004.IWizLabel wl = lbl.WLabel;
				if (wl is Wizard2004.WizBulletLabel)
				{
					(wl as Wizard2004.WizBulletLabel).SmartPlace((int)(wl as Wizard2004.WizBulletLabel).FontSize);
					(wl as Wizard2004.WizBulletLabel).MakePlaced();
				}
				else
				{
					// Font sizes are truncated to int for placement, so 10.5 is placed as 10.
					// Bullet labels take a single size argument.
					wl.SmartPlace((int)wl.FontSize, (int)wl.FontSize);
					wl.MakePlaced();
				}
				undoOperation = Wizard2004.UndoOperationEnum.kModifyText;
				break;
				case "ResetMargins":
				// Restores the margins from the current Gantt settings and records the change as
				// kHideShow.
				chartPolicy.Layout.SetMargins(Wizard2004.Settings.Current.GanttMargins);
				undoOperation = Wizard2004.UndoOperationEnum.kHideShow;
				Wizard2004.Session.AppWindow.HideMiniToolbars();
				break;
				#endregion
			}
			if (undoOperation == Wizard2004.UndoOperationEnum.kUnknown)
			{
				// This is the fallback for commands that set no undo operation. When the
				// controller reports a change, the chart is repainted and the merged appearance of
				// the selection is recomputed, so the ribbon controls show the new state.
				if (CPController.Execute(cmd, value))
				{
					Wizard2004.Session.ChartView.InvalidateChart();
					mergedApp = ext2.GetMergedAppearance(this.SelectedObjects);
					SetControlsFromMergedAppearance();
				}
			}
			if (undoOperation != Wizard2004.UndoOperationEnum.kUnknown)
			{
				// The chart is recalculated before the undo entry is added and the chart
				// repainted.
				chartPolicy.RecalculateChart();
				chartPolicy.TasksListArea.PrintTasksDiagnostic();

				Wizard2004.Session.UndoStack.Add(chartPolicy, undoOperation, null);
				Wizard2004.Session.ChartView.InvalidateChart();
			}
		}
		#endregion
		/// <summary>
		/// Does nothing when more than one object is selected. The header supplies the week
		/// settings, so TimelinesHeader must be non-null here.
		/// </summary>
		void ShowCalendar()
		{
			HideMiniToolbars();
			if (SelectedObjects.Count > 1) return;
			CalendarForm dlg = new CalendarForm(chartPolicy.TimelinesHeader.FirstDayOfTheWeek, chartPolicy.TimelinesHeader.WeekNumberRule);
			// Objects with a range open with that range, single-date objects open with their date,
			// and anything else opens with the header's range. On OK, each is written back where it
			// came from; the chart range is then kept as chosen.
			if (SelectedObject is IStartEndDates)
				dlg.DateRange = (SelectedObject as IStartEndDates).Range;
			else if (SelectedObject is ISingleDate)
				dlg.Date = (SelectedObject as ISingleDate).StartDate;
			else
				dlg.DateRange = chartPolicy.TimelinesHeader.Range;

			// Picks the dialog caption from the selected object's type. Anything unmatched,
			// including no selection, is treated as the whole chart range.
			if (SelectedObject is Milestone)
				dlg.ObjectName = Wizard2004.Resources.Milestone;
			else if (SelectedObject is DateLine)
				dlg.ObjectName = Wizard2004.Resources.Date_Line;
			else if (SelectedObject is Timeline)
				dlg.ObjectName = Wizard2004.Resources.Timeline;
			else if (SelectedObject is DateShading)
				dlg.ObjectName = Wizard2004.Resources.Gantt_Dates_Shading;
			else //Chart
				dlg.ObjectName = Wizard2004.Resources.Gantt_Chart_Range;
			// On cancel nothing changes. On OK the chart is recalculated, repainted and recorded
			// as a kHide undo entry.
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				if (SelectedObject is IStartEndDates)
					(SelectedObject as IStartEndDates).Range = dlg.DateRange;
				else if (SelectedObject is ISingleDate)
					(SelectedObject as ISingleDate).StartDate = dlg.Date;
				else
				{
					chartPolicy.TimelinesHeader.Range = dlg.DateRange;
					chartPolicy.TimelinesHeader.DateRangeIsManual = true;
				}
				chartPolicy.RecalculateChart();
				this.Invalidate(true);
				Wizard2004.Session.UndoStack.Add(chartPolicy, Wizard2004.UndoOperationEnum.kHide, null);
			}
		}


		/// <summary>
		/// Moves the pressed state to the next item of the popup, wrapping around. With three items
		/// and item 1 pressed, item 2 becomes pressed. With item 2 pressed, or none pressed, item 0
		/// does. Every link must hold a BarButtonItem, and the menu must not be empty.
		/// </summary>
		protected string CheckNextItem(PopupMenu pm)
		{
			int nNext = pm.ItemLinks.Count;
			for (int ind = 0; ind < pm.ItemLinks.Count; ind++)
			{
				BarButtonItem bi = pm.ItemLinks[ind].Item as BarButtonItem;
				if (bi.Down)
				{
					Wizard2004.DevExExtender.SetDown(bi, false);
					nNext = ind+1;
					break;
				}
			}
			if (nNext >= pm.ItemLinks.Count)
				nNext = 0;
			BarButtonItem bithis = pm.ItemLinks[nNext].Item as BarButtonItem;
			Wizard2004.DevExExtender.SetDown(bithis, true);
			return bithis.Name;
		}

		public void ShowProperties()
		{
			// A new properties object is created on each call.
			Wizard2004.ChartProperties cp = new Wizard2004.ChartProperties();
			cp.ShowChartProperties(chartPolicy);
		}

		protected void Paste()
		{		
			// Only a selected task can receive a paste. Execute then marks the paste as kHide so
			// the chart is recalculated.
			if (chartPolicy.FirstSelectedObject is Task)
				PasteTasks();
		}

		protected void PasteTasks()
		{
			Task t = chartPolicy.FirstSelectedObject as Task;
			// New tasks become siblings of the selected task, so the task must have a parent.
			var tr = t.ParentTask; //use the same parent task, add after this task
			if (System.Windows.Forms.Clipboard.ContainsText(System.Windows.Forms.TextDataFormat.Text))
			{
				// Starts just after the selected task. The increment keeps pasted lines in
				// clipboard order, so with the task at index 2, "A\r\nB" puts A at index 3 and B
				// at index 4.
				int nAdd = tr.SubTasks.IndexOf(t) + 1;
				string text = System.Windows.Forms.Clipboard.GetText(System.Windows.Forms.TextDataFormat.Text);

				// Lines split only on "\r\n", and empty lines are dropped.
				string[] _lines = text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
				foreach (string line in _lines)
				{
					// Tab splitting drops empty fields, so "\tB" yields "B" and a line of only
					// tabs is skipped. Only the first field is used, cut to MAX_PASTE_TEXT_LENGTH.
					string[] parts = line.Split(new string[] {"\t"}, StringSplitOptions.RemoveEmptyEntries);
					if(parts.Length == 0) continue;
					Task newTask = new Task(tr, (IEnumerable<TimelineRow>)null)
                    { Text = parts[0].Length > MAX_PASTE_TEXT_LENGTH ? parts[0].Substring(0, MAX_PASTE_TEXT_LENGTH) : parts[0] };
					tr.SubTasks.Insert(nAdd++, newTask);
				}
			}
		}
		
		/// <summary>
		/// Registers each label's text with the spell checker, runs the check, and writes modified
		/// strings back to their labels. Any exception, including a missing checker, is shown as an
		/// error and returns false. The finally block always restores the cursor and the resize
		/// flag.
		/// </summary>
		protected bool CheckSpelling()
		{
			try
			{
				if (Wizard2004.Session.SpellChecker == null)
					throw new System.Exception("Spell Checker is not initialized");
				Wizard2004.Session.doNotResizeChartForm = true;
				Wizard2004.SessionUI.SetMouseCursor(Cursors.WaitCursor);
				Wizard2004.RuntimeUserMessage.DisplayDoNotShowAgainMessage(Wizard2004.SessionUI.MainWindow, Wizard2004.RuntimeUserMessage.SpellCheckInBackground);
				// Processes pending window messages before the check runs.
				Application.DoEvents();
                chartPolicy.GetLabelsForSpellCheck().ForEach(label => Wizard2004.Session.SpellChecker.AddToStringMap(label.Text, label));
                int Errors = 0;
                Wizard2004.SpellCheckString[] strings = Wizard2004.Session.SpellChecker.RunSpellCheck(out Errors);
                if (Errors > 0 && strings != null)
                {
                    foreach (Wizard2004.SpellCheckString scs in strings)
                    {
                        if (scs.Modified && scs.Parent is Wizard2004.IWizLabel)
                        {
                            (scs.Parent as Wizard2004.IWizLabel).SetText(scs.Text, true);
                        }
                    }
                }
                Wizard2004.RuntimeUserMessage.DisplayInformationMessage(Wizard2004.SessionUI.MainWindow, Wizard2004.RuntimeUserMessage.SpellCheckComplete);
                // Returns true whenever any strings were returned, whether or not any were
                // modified. Execute then records the result as kModifyContent.
                return strings != null && strings.Length > 0;
			}
			catch (System.Exception ex)
			{
				Wizard2004.RuntimeUserMessage.DisplayErrorMessage(Wizard2004.SessionUI.MainWindow, ex);
			}
			finally
			{
				Wizard2004.SessionUI.SetMouseCursor(Cursors.Default);
				Wizard2004.Session.doNotResizeChartForm = false;
			}
			return false;
		}

        /// <summary>
        /// These explicit IChartForm members are reachable only through the interface. Each one
        /// forwards to the Form base, so handlers added here receive the form's own resize events.
        /// </summary>
        event EventHandler Wizard2004.IChartForm.ResizeBegin {
            add {
                this.ResizeBegin += value;
            }
            remove {
                this.ResizeBegin -= value;
            }
        }
        event EventHandler Wizard2004.IChartForm.ResizeEnd {
            add {
                this.ResizeEnd += value;
            }
            remove {
                this.ResizeEnd -= value;
            }
        }

        /// <summary>
        /// The properties below read and write the Form base values directly, with no extra logic.
        /// </summary>
        bool Wizard2004.IChartForm.Visible {
            get {
                return base.Visible;
            }
            set {
                base.Visible = value;
            }
        }

        bool Wizard2004.IChartForm.IsDisposed {
            get {
                return base.IsDisposed;
            }
        }

        Point Wizard2004.IChartForm.Location {
            get {
                return base.Location;
            }
            set {
                base.Location = value;
            }
        }

        Size Wizard2004.IChartForm.Size {
            get {
                return base.Size;
            }
            set {
                base.Size = value;
            }
        }

        int Wizard2004.IChartForm.Height {
            get {
                return base.Height;
            }
            set {
                base.Height = value;
            }
        }

        int Wizard2004.IChartForm.Width {
            get {
                return base.Width;
            }
            set {
                base.Width = value;
            }
        }

        int Wizard2004.IChartForm.Top {
            get {
                return base.Top;
            }
            set {
                base.Top = value;
            }
        }

        int Wizard2004.IChartForm.Left {
            get {
                return base.Left;
            }
            set {
                base.Left = value;
            }
        }

        Padding Wizard2004.IChartForm.Padding {
            get {
                return base.Padding;
            }
            set {
                base.Padding = value;
            }
        }

        /// <summary>
        /// The methods below call the matching Form base methods and return their results
        /// unchanged.
        /// </summary>
        void Wizard2004.IChartForm.Activate() {
            base.Activate();
        }

        void Wizard2004.IChartForm.Show() {
            base.Show();
        }

        void Wizard2004.IChartForm.Invalidate(bool invalidateChildren) {
            base.Invalidate(invalidateChildren);
        }

        void Wizard2004.IChartForm.Update() {
            base.Update();
        }

        void Wizard2004.IChartForm.Close() {
            base.Close();
        }

        /// <summary>
        /// The dialog result is passed through unchanged to callers that use the interface.
        /// </summary>
        DialogResult Wizard2004.IChartForm.ShowDialog() {
            return base.ShowDialog();
        }

        DialogResult Wizard2004.IChartForm.ShowDialog(IWin32Window owner) {
            return base.ShowDialog(owner);
        }
    }
}
