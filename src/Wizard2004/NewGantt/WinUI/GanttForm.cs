using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml;
using Wizard2004;
#if WINFORMS
using IAppWindowObject = WizardForms2005.IAppWindowObject;
using IWizLabel = Wizard2004.IWizLabel;
#else
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils;
using Wizard2004.Controls;
using Wizard2004;
using System.Linq;
using System.IO;
#endif
using System.Xml.Linq;
using DevExpress.Utils.Drawing;
using System.Management;
using System.Web.Services;

namespace NewGantt.WinUI
{
	public partial class GanttForm : Form, IAppWindow, IChartForm
	{
		private const int WM_SETCUROR = 0x0020;
		private const int WM_NCHITTEST = 0x0084;
		private const int WM_SYSCOMMAND = 0x0112;
		private const int SC_MAXIMIZE = 0xF030;
		private const int HTCAPTION = 2;
		private const int HTLEFT = 10;
		private const int HTRIGHT = 11;
		private const int HTTOP = 12;
		private const int HTTOPLEFT = 13;
		private const int HTTOPRIGHT = 14;
		private const int HTBOTTOM = 15;
		private const int HTBOTTOMLEFT = 16;
		private const int HTBOTTOMRIGHT = 17;
		private const int MAX_PASTE_TEXT_LENGTH = 100;

		/// <summary>
		/// Hosted over a PowerPoint slide: no ribbon, a sizing border of grips.
		/// </summary>
		private readonly bool isFromPPT;
		private AppearanceMerged mergedApp;
		private bool textUpdating;
		private Rectangle oldRectangle;
		private IntPtr parentHWND;
		private IntPtr pptHWND;
		private IntPtr res;

		public GanttForm(bool isFromPPT)
		{
			this.isFromPPT = isFromPPT;
			InitializeComponent();
			InitUI();
		}

		protected AbsoluteGantChartPolicy_New chartPolicy
		{
			get { return uxGanttControl.ChartPolicy as AbsoluteGantChartPolicy_New; }
		}

		protected GanttController CPController
		{
			get { return uxGanttControl.CPController; }
		}

		void uxGanttControl_ChartChanged(object sender, EventArgs e)
		{
			OnFormatChanged();
		}

		void Session_UndoStackChanged(object sender, EventArgs e)
		{
			cmdUndo.Enabled = Session.UndoStack.CanUndo;
			cmdRedo.Enabled = Session.UndoStack.CanRedo;
		}

		void InitUI()
		{
			InitFontSize();
			InitAsianFontsCombo();

			InitializeStaticUI();

			if (isFromPPT)
				this.Padding = new System.Windows.Forms.Padding(IMGResources.GripV.Width);

			ribbon.Manager.QueryShowPopupMenu += Manager_QueryShowPopupMenu;
			uxGanttControl.SelectedObjectChanged += uxGanttControl_SelectedObjectChanged;
			uxGanttControl.MarginLineCaptured += uxGanttControl_MarginLineCaptured;
			uxGanttControl.ChartChanged += uxGanttControl_ChartChanged;
			coporPopup21.ColorChanged += popColor_ColorChanged;
			uxTimeAreaQuickFormat.Changed += timeSettingsControl_Changed;

			timelineStyleControl1.Changed += timelineStyleControl1_Changed;
			popupTimelineStyle.Popup += popupTimelineStyle_Popup;
		}

		private void InitializeStaticUI()
		{
			ToolBarManager.RibbonControl = ribbon;
			Session.UndoStackChanged += Session_UndoStackChanged;
		}

		void InitAsianFontsCombo()
		{
			rcmbAsianFontName.BeginUpdate();

			using (Graphics g = this.CreateGraphics())
			{
				rcmbAsianFontName.Items.AddRange(FontEnumerator.GetAsianFonts(g));
			}

			rcmbAsianFontName.SetDropDownRows();
			rcmbAsianFontName.EndUpdate();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);

			if (isFromPPT)
			{
				DrawFormBorder(e.Graphics);
			}
		}

		void DrawFormBorder(Graphics g)
		{
			Rectangle r = new Rectangle(0, 0, this.Width, this.Height);
			Rectangle r2 = new Rectangle(this.Padding.All, this.Padding.All, this.Width - this.Padding.All * 2, this.Height - this.Padding.All * 2);
			Bitmap HandleV = IMGResources.GripV;
			Bitmap HandleH = IMGResources.GripH;
			Bitmap HandleTL = IMGResources.GripTL;
			Bitmap HandleTR = IMGResources.GripTR;
			Bitmap HandleBR = IMGResources.GripBR;
			Bitmap HandleBL = IMGResources.GripBL;

			{
				Color c = IMGResources.GripV.GetPixel(1, 1);
				using (Brush brush = new SolidBrush(Color.FromArgb(c.ToArgb())))
				{
					System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
					path.AddRectangles(new Rectangle[] { r, r2 });
					g.FillPath(brush, path);
				}
				DrawFormSizingHandles(g, HandleV, HandleH, HandleTL, HandleTR, HandleBR, HandleBL);
			}
		}

		private void DrawFormSizingHandles(Graphics g, Bitmap HandleV, Bitmap HandleH, Bitmap HandleTL, Bitmap HandleTR, Bitmap HandleBR, Bitmap HandleBL)
		{
			Rectangle r = new Rectangle(0, this.Height / 2 - HandleV.Height / 2, HandleV.Width, HandleV.Height);
			Rectangle rr = new Rectangle(this.Width - HandleV.Width, this.Height / 2 - HandleV.Height / 2, HandleV.Width, HandleV.Height);
			Rectangle ra = new Rectangle(this.Width / 2 - HandleH.Width / 2, 0, HandleH.Width, HandleH.Height);
			Rectangle raa = new Rectangle(this.Width / 2 - HandleH.Width / 2, this.Height - HandleH.Height, HandleH.Width, HandleH.Height);

			g.DrawImageUnscaledAndClipped(HandleV, r);
			g.DrawImageUnscaledAndClipped(HandleV, rr);
			g.DrawImageUnscaledAndClipped(HandleH, ra);
			g.DrawImageUnscaledAndClipped(HandleH, raa);

			Rectangle rtl = new Rectangle(0, 0, HandleTL.Width, HandleTL.Height);
			g.DrawImageUnscaledAndClipped(HandleTL, rtl);

			Rectangle rtr = new Rectangle(this.Width - HandleTR.Width, 0, HandleTR.Width, HandleTR.Height);
			g.DrawImageUnscaledAndClipped(HandleTR, rtr);

			Rectangle rbl = new Rectangle(0, this.Height - HandleBL.Height, HandleBL.Width, HandleBL.Height);
			g.DrawImageUnscaledAndClipped(HandleBL, rbl);

			Rectangle rbr = new Rectangle(this.Width - HandleBR.Width, this.Height - HandleBR.Height, HandleBR.Width, HandleBR.Height);
			g.DrawImageUnscaledAndClipped(HandleBR, rbr);
		}

		protected override void WndProc(ref Message m)
		{
			if (isFromPPT)
			{
				int x = this.Padding.All;
				int y = IMGResources.GripV.Height / 2;

				if (m.Msg == WM_SYSCOMMAND)
				{
					if ((m.WParam.ToInt32() & 0xFFF0) == SC_MAXIMIZE)
					{
						m.Result = (IntPtr)1;
						return;
					}
				}

				base.WndProc(ref m);

				switch (m.Msg)
				{
					case WM_SETCUROR:
						if ((m.LParam.ToInt32() & 0xffff) == 2)
						{
							Cursor.Current = Cursors.SizeAll;
							m.Result = (IntPtr)1;
							return;
						}
						break;
					case WM_NCHITTEST:
						int wndLocX = m.LParam.ToInt32() & 0xffff;
						int wndLocY = (m.LParam.ToInt32() >> 16) & 0xffff;
						if (wndLocX > 60000)
							wndLocX -= 65535;
						if (wndLocY > 60000)
							wndLocY -= 65535;
						Point pt = new Point(wndLocX, wndLocY);
						pt = this.PointToClient(pt);

						if (pt.X <= x)
						{
							if (pt.Y <= IMGResources.GripTL.Height)
							{
								m.Result = (IntPtr)HTTOPLEFT;
							}
							else if (pt.Y >= ClientSize.Height - IMGResources.GripBL.Height)
							{
								m.Result = (IntPtr)HTBOTTOMLEFT;
							}
							else if (pt.Y >= ClientSize.Height / 2 - y && pt.Y <= ClientSize.Height / 2 + y)
							{
								m.Result = (IntPtr)HTLEFT;
							}
							else
							{
								m.Result = (IntPtr)HTCAPTION;
							}
						}
						else if (pt.X >= ClientSize.Width - x)
						{
							if (pt.Y <= IMGResources.GripTR.Height)
							{
								m.Result = (IntPtr)HTTOPRIGHT;
							}
							else if (pt.Y >= ClientSize.Height - IMGResources.GripBR.Height)
							{
								m.Result = (IntPtr)HTBOTTOMRIGHT;
							}
							else if (pt.Y >= ClientSize.Height / 2 - y && pt.Y <= ClientSize.Height / 2 + y)
							{
								m.Result = (IntPtr)HTRIGHT;
							}
							else
							{
								m.Result = (IntPtr)HTCAPTION;
							}
						}
						else if (pt.Y <= x)
						{
							if (pt.X <= IMGResources.GripTL.Width)
							{
								m.Result = (IntPtr)HTTOPLEFT;
							}
							else if (pt.X >= ClientSize.Width - IMGResources.GripTR.Width)
							{
								m.Result = (IntPtr)HTTOPRIGHT;
							}
							else if (pt.X >= ClientSize.Width / 2 - y && pt.X <= ClientSize.Width / 2 + y)
							{
								m.Result = (IntPtr)HTTOP;
							}
							else
							{
								m.Result = (IntPtr)HTCAPTION;
							}
						}
						else if (pt.Y >= ClientSize.Height - x)
						{
							if (pt.X <= IMGResources.GripBL.Width)
							{
								m.Result = (IntPtr)HTBOTTOMLEFT;
							}
							else if (pt.X >= ClientSize.Width - IMGResources.GripBR.Width)
							{
								m.Result = (IntPtr)HTBOTTOMRIGHT;
							}
							else if (pt.X >= ClientSize.Width / 2 - y && pt.X <= ClientSize.Width / 2 + y)
							{
								m.Result = (IntPtr)HTBOTTOM;
							}
							else
							{
								m.Result = (IntPtr)HTCAPTION;
							}
						}
						res = m.Result;
						return;
				}
			}
			else
			{
				base.WndProc(ref m);
			}
		}

		private void cmdHeaderFormat_EditValueChanged(object sender, EventArgs e)
		{
			if (SelectedObject is TimelinesHeaderRow)
			{
				(SelectedObject as TimelinesHeaderRow).FormatString = cmdHeaderFormat.EditValue as string;
				chartPolicy.RecalculateChart();
				Session.UndoStack.Add(chartPolicy, UndoOperationEnum.Move, null);
				this.Invalidate(true);
			}
		}

		private void InitFontSize()
		{
			rcmbFontSize.BeginUpdate();
			for (int sz = (int)WizLabel.MinimumFontSize; sz < (int)WizLabel.MaximumFontSize; sz++)
			{
				rcmbFontSize.Items.Add(sz.ToString());
				if (sz >= 12)
					sz++;
				if (sz >= 20)
					sz += 2;
			}
			rcmbFontSize.DropDownRows = rcmbFontSize.Items.Count > 20 ? 20 : rcmbFontSize.Items.Count;
			rcmbFontSize.EndUpdate();
		}

		void InitializeFormats(string[] formats)
		{
			rcmbHeaderFormat.BeginUpdate();
			rcmbHeaderFormat.Items.Clear();
			foreach (string format in formats)
			{
				string pattern = "{0} ({1})";
				string display = string.Format(pattern, chartPolicy.TimelinesHeader.Range.StartDate.ToString(format), format);
				rcmbHeaderFormat.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(display, format));
			}
			rcmbHeaderFormat.EndUpdate();
		}

		//----------------------------- Color Menus ----------------------------
		public void InitColorMenus()
		{
			ToolBarManager.SetImageColor(cmdColor, ToolBarManager.GetMRUColorFor(cmdColor.Name));
			ToolBarManager.SetImageColor(cmdBorderColor, ToolBarManager.GetMRUColorFor(cmdBorderColor.Name));
			ToolBarManager.SetImageColor(cmdFontColor, ToolBarManager.GetMRUColorFor(cmdFontColor.Name));
			ToolBarManager.SetImageColor(cmdColorHeader, ToolBarManager.GetMRUColorFor(cmdColorHeader.Name));
			ToolBarManager.SetImageColor(cmdColorHeaderFull, ToolBarManager.GetMRUColorFor(cmdColorHeaderFull.Name));
		}

		protected object SelectedObject { get { return uxGanttControl.FirstSelectedObject; } }

		void SaveChart(string filePath)
		{
			XmlWriter writer = null;
			try
			{
				XmlWriterSettings settings = new XmlWriterSettings();
				settings.Indent = true;
				settings.CheckCharacters = false;
				writer = XmlWriter.Create(filePath, settings);
				writer.WriteStartElement("GanttChart");
				ObjectSerializer.SerializeMe(chartPolicy, writer);
				writer.WriteEndElement();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
			finally
			{
				if (writer != null)
				{
					writer.Flush();
					writer.Close();
				}
			}
		}

		public void SaveAndClose()
		{
			try
			{
				uxGanttControl.BackColor = Color.ForestGreen;
				uxGanttControl.Size = new Size(10, 10);
				this.Size = uxGanttControl.Size;
				uxGanttControl.FinishInPlaceEdit();
				SaveChart();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
			finally
			{
				Cleanup();
				this.Close();
			}
		}

		public bool SaveChart()
		{
			if (isFromPPT)
			{
				long metafileSize = 0;
				long xmlDataSize = 0;

				byte[] metafileData = new byte[] { 0 };
				byte[] xmlData = new byte[] { 0 };

				MemoryStream mem = new MemoryStream();
				MetafileData.SaveMetafileData(chartPolicy, out metafileSize, out metafileData);

				// A chart that cannot be written as XML is not saved: the shape keeps its picture
				// and XML.
				if (!GanttChartXmlConverter.WriteChart(chartPolicy, mem))
					return false;
				xmlData = mem.ToArray();
				xmlDataSize = mem.Length;

				//returned the data in the call backs
				if (SavePriravioChart != null)
				{
					ExcelData excelData = new ExcelData();
					SavePriravioChart(metafileData, metafileSize, xmlData, xmlDataSize, excelData, true);
				}
			}
			return true;
		}

		void Cleanup()
		{
			ToolBarManager.PrepareContextMenu = null;
			Session.UndoStackChanged -= Session_UndoStackChanged;

			OnSaveLayoutM6();
		}

		// Commands ==============================================================================

		void uxGanttControl_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (!uxGanttControl.IsInLabelEditMode)
				ExecuteDefaultCommand();
		}

		void ExecuteDefaultCommand()
		{
			if (SelectedObject is TimelinesHeader || SelectedObject is TimelinesHeaderRow || ((ModifierKeys & Keys.Alt) != 0))
				ExecuteNoRecalculate("cmdCalendar", null);
			else
				Execute("cmdEdit", null);
		}

		#region Popups

		void popMemoEdit_Popup(object sender, EventArgs e)
		{
			IWizLabel lbl = chartPolicy.GetLabel(SelectedObject as IHSelectable);
			if (lbl != null)
			{
				textUpdating = true;
				uxMemoTextEdit.EditValue = lbl.Text;
				textUpdating = false;
			}

			((Control)popMemoEdit).Tag = true;

			this.BeginInvoke(new MethodInvoker(delegate
			{
				uxMemoTextEdit.Focus();
			}));
		}

		void popMemoEdit_CloseUp(object sender, EventArgs e)
		{
			((Control)popMemoEdit).Tag = null;
			uxGanttControl_ChartChanged(sender, e);
		}

		void popColor_Popup(object sender, EventArgs e)
		{
			this.BeginInvoke(new MethodInvoker(delegate
			{
				coporPopup21.Controls[2].Focus();
			}));
			BarButtonItem sourceItem = ((DevExpress.XtraBars.BarButtonItemLink)((PopupControlContainer)sender).Activator).Item as BarButtonItem;
			bool transparent = "Transparent".Equals(sourceItem.Tag);
			if (sourceItem == cmdColorHeaderFull)
			{
				Appearance a = chartPolicy.StyleController.Appearances.Header;
				coporPopup21.SetColor(a, transparent, false, false);
			}
			else if (sourceItem == cmdColorHeader)
			{
				Appearance a = null;
				if (SelectedObject is TimelinesHeaderRow)
					a = chartPolicy.TimelinesHeader.Appearance;
				else if (SelectedObject is ColumnHeader)
					a = (SelectedObject as ColumnHeader).Appearance;

				if (a != null)
				{
					coporPopup21.SetColor(a, transparent, false, false);
				}
			}
			else
			{
				AppearanceMerged mergedApp = ext2.GetMergedAppearance(SelectedObjects);
				if (mergedApp != null)
				{
					bool isFont = sourceItem == cmdFontColor;
					bool isBorder = sourceItem == cmdBorderColor || sourceItem == cmdTaskDrawSeparator;
					coporPopup21.SetColor(mergedApp, transparent, isFont, isBorder);
				}
			}
		}

		void popColor_ColorChanged(BarButtonItem sender, Wizard2004.CoporPopup2.ColorChangedEventArgs e)
		{
			object value = e.IsColorCustom ? ((object)e.NewColor) : "auto";
			WizColor color = CPController.GetColor(sender.Name, value);
			if (color != null && sender != cmdTaskDrawSeparator)
				ToolBarManager.SetImageColor(sender.Name, color);
			Execute(sender.Name, value);
		}

		#endregion

		void ChartFormatChanged(object sender, EventArgs e)
		{
			OnFormatChanged(UndoOperationEnum.Move);
		}

		void OnFormatChanged(UndoOperationEnum op = UndoOperationEnum.Move)
		{
			chartPolicy.RecalculateChart();
			SetTimelineHeaderRowMenu();
			Session.UndoStack.Add(chartPolicy, UndoOperationEnum.Move, null);
			this.Invalidate(true);
		}

		private void timeSettingsControl_Changed(object sender, EventArgs e)
		{
			chartPolicy.RecalculateChart();
			SetTimelineHeaderRowMenu();
			Session.UndoStack.Add(chartPolicy, UndoOperationEnum.Move, null);
			this.Invalidate(true);
		}

		private void timelineStyleControl1_Changed(object sender, EventArgs e)
		{
			chartPolicy.RecalculateChart();
			Session.UndoStack.Add(chartPolicy, UndoOperationEnum.Move, null);
			mergedApp = ext2.GetMergedAppearance(this.SelectedObjects);
			SetControlsFromMergedAppearance();
			this.Invalidate(true);
		}

		private void ucTextAlignment1_Changed(object sender, EventArgs e)
		{
			chartPolicy.RecalculateChart();
			Session.UndoStack.Add(chartPolicy, UndoOperationEnum.Move, null);
			this.Invalidate(true);
		}

		private void rcmbLineStyle_EditValueChanged(object sender, EventArgs e)
		{
			DevExpress.XtraEditors.ImageComboBoxEdit ibe = sender as DevExpress.XtraEditors.ImageComboBoxEdit;
			Execute("SetLineStyle", ibe.EditValue);
		}

		void cmbFontSize_EditValueChanged(object sender, EventArgs e)
		{
			if ((string)cmbFontSize.EditValue == "" || "NoEvent".Equals(cmbFontSize.Tag))
				return;
			float val = ((string)cmbFontSize.EditValue).Equals("NaN") ? 0 : float.Parse((string)cmbFontSize.EditValue);
			Execute(cmbFontSize.Name, val, uxGanttControl.IsInLabelEditMode);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (!uxGanttControl.IsInLabelEditMode)
			{
				if (ModifierKeys == 0 && e.KeyCode == Keys.Delete)
				{
					Execute("cmdDelete");
					e.Handled = true;
				}
				if (e.KeyCode == Keys.Return)
				{
					if ((ModifierKeys & Keys.Alt) != 0)
						Execute("cmdCalendar");
					else
						Execute("cmdEdit");
					e.Handled = true;
				}
			}
			else if (e.KeyCode == Keys.Return && ModifierKeys == 0)
			{
				if (SelectedObject is Task)
				{
					Execute("cmdInsertTaskAfter");
				}
				else if (SelectedObject is ResourceTextCell)
				{
					uxGanttControl.FinishInPlaceEdit();
					uxGanttControl.CPController.MoveSelectionDown();
				}
				e.Handled = true;
				return;
			}
			base.OnKeyDown(e);
		}

		private void reTextEdit_Popup(object sender, EventArgs e)
		{
			uxMemoTextEdit.SelectionStart = 0;
			uxMemoTextEdit.SelectionLength = uxMemoTextEdit.Text.Length;
		}

		private void memoEditTaskText_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			if (textUpdating)
				return;
			string newText = e.NewValue.ToString();
			textUpdating = true;
			Execute("cmdTextEditor", newText);
			textUpdating = false;
		}

		private void rePopupTaskText_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				DevExpress.XtraEditors.PopupContainerEdit pce = sender as DevExpress.XtraEditors.PopupContainerEdit;
				pce.ShowPopup();
				uxMemoTextEdit.Select(pce.SelectionStart, pce.SelectionLength);
				e.Handled = true;
			}
		}

		private void rePopupTaskText_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			if (textUpdating)
				return;
			textUpdating = true;
			string newText = e.NewValue.ToString();
			uxMemoTextEdit.EditValue = newText;
			Execute("cmdTextEditor", newText);
			textUpdating = false;
		}

		void cmbFontName_EditValueChanged(object sender, EventArgs e)
		{
			if (!"NoEvent".Equals(cmbFontName.Tag))
				Execute("FontNameChanged", cmbFontName.EditValue.ToString(), uxGanttControl.IsInLabelEditMode);
		}

		public void cmbAsianFontName_EditValueChanged(object sender, EventArgs e)
		{
			if (!"NoEvent".Equals(cmbAsianFontName.Tag))
				Execute("AsianFontNameChanged", cmbAsianFontName.EditValue?.ToString());
		}

		private void cmdBorderWidth_EditValueChanged(object sender, EventArgs e)
		{
			Execute(cmdBorderWidth.Name, cmdBorderWidth.EditValue);
		}

		protected void on_Popup(object sender)
		{
			DevExpress.XtraBars.PopupControlContainer pcc = sender as DevExpress.XtraBars.PopupControlContainer;
			UserControl ctl = pcc.Controls[0] as UserControl;
			ctl.AutoSize = true;
			pcc.AutoSize = true;
			this.BeginInvoke(new MethodInvoker(delegate
			{
				ctl.Focus();
			}));
		}

		// ===== Quick Formats =======
		private void popTasksQuickFormat_Popup(object sender, EventArgs e)
		{
			uxTasksListAreaProperties.SetChartPolicy(chartPolicy);
			on_Popup(sender);
		}
		private void popTimeAreaQuickFormat_Popup(object sender, EventArgs e)
		{
			uxTimeAreaQuickFormat.SetChartPolicy(chartPolicy);
			on_Popup(sender);
		}
		private void popQuickChartFormat_Popup(object sender, EventArgs e)
		{
			on_Popup(sender);
		}

		void popupTimelineStyle_Popup(object sender, EventArgs e)
		{
			on_Popup(sender);
			mergedApp = ext2.GetMergedAppearance(SelectedObjects);
			timelineStyleControl1.ShowPanel(ext2.GetUniqueObjects(chartPolicy.SelectedObjects), mergedApp);
		}

		public void HideMiniToolbars()
		{
			foreach (DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tb in ribbon.MiniToolbars)
				tb.Hide();
		}

		void CloseChartEditor()
		{
			CloseEditor();
			SelectPriravioShape();
		}

		void CloseEditor()
		{
			HideMiniToolbars();
			SaveAndClose();
		}

		private void rcmbMarker_EditValueChanged(object sender, EventArgs e)
		{
			DevExpress.XtraEditors.ImageComboBoxEdit ibe = sender as DevExpress.XtraEditors.ImageComboBoxEdit;
			Execute("SetMarkerStyle", ibe.EditValue);
		}

		private void rcmbLineWidth_EditValueChanged(object sender, EventArgs e)
		{
			DevExpress.XtraEditors.SpinEdit ibe = sender as DevExpress.XtraEditors.SpinEdit;
			Execute("SetLineWidth", ibe.Value);
		}

		private void rspinMarkerWeight_EditValueChanged(object sender, EventArgs e)
		{
			DevExpress.XtraEditors.SpinEdit ibe = sender as DevExpress.XtraEditors.SpinEdit;
			Execute("SetMarkerWeight", ibe.Value);
		}

		private void rcmbLineMarkers_EditValueChanged(object sender, EventArgs e)
		{
			DevExpress.XtraEditors.ImageComboBoxEdit ibe = sender as DevExpress.XtraEditors.ImageComboBoxEdit;
			Execute("SetLineMarkers", ibe.EditValue);
		}

		private void rDuration_EditValueChanged(object sender, EventArgs e)
		{
			DevExpress.XtraEditors.SpinEdit ibe = sender as DevExpress.XtraEditors.SpinEdit;
			Execute("SetDuration", (int)ibe.Value);
		}

		private void rStartDate_EditValueChanged(object sender, EventArgs e)
		{
			DevExpress.XtraEditors.DateEdit ibe = sender as DevExpress.XtraEditors.DateEdit;
			Execute("SetStartDate", ibe.DateTime);
		}

		private void rspnMarginPosition_EditValueChanged(object sender, EventArgs e)
		{
			if (chartPolicy.Layout.CapturedLine == null)
				return;
			double pos = (double)(decimal)(sender as DevExpress.XtraEditors.SpinEdit).EditValue;
			pos = Math.Round(pos / 100d, 3);
			chartPolicy.Layout.MoveCapturedLineTo(pos, null);
			chartPolicy.RecalculateChart();
			Session.UndoStack.Add(chartPolicy, UndoOperationEnum.Resize, null);
		}

		private void menuResetMargins_ItemClick(object sender, ItemClickEventArgs e)
		{
			Execute("ResetMargins");
		}

		private void uxTimeAreaQuickFormat_ShowingCalendar(object sender, EventArgs e)
		{
			HideMiniToolbars();
			popTimeAreaQuickFormat.HidePopup();
		}

		private void menuTextCopy_ItemClick(object sender, ItemClickEventArgs e)
		{
			uxGanttControl.TextCopy();
		}

		private void menuTextPaste_ItemClick(object sender, ItemClickEventArgs e)
		{
			uxGanttControl.TextPaste();
		}

		private void menuTextCut_ItemClick(object sender, ItemClickEventArgs e)
		{
			uxGanttControl.TextCut();
		}

		private void menuTextSelectAll_ItemClick(object sender, ItemClickEventArgs e)
		{
			uxGanttControl.TextSelectAll();
		}

		private void uxSymbolsMap_Load(object sender, EventArgs e)
		{

		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
