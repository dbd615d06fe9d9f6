/*
 * Saves and restores add-in settings as XML, and runs the periodic tick that keeps charts and
 * named ranges in sync. The tick does nothing while the add-in is paused, while a range is being
 * edited in the open chart editor, or while a previous tick is still running. Otherwise it does
 * one of three things: refresh the first marked chart shape on the active worksheet, send the
 * range name and data changes it has collected to PowerPoint and clear them, or rescan the ranges
 * to collect new changes. updateTimerList adds to the same two change lists between ticks. The
 * three ToXML helpers write into a writer the caller supplies and never open or close the
 * document.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using Excel = Microsoft.Office.Interop.Excel;
using Wizard2004;
using DevExpress.Utils;
using DevExpress.LookAndFeel;

using Office = Microsoft.Office.Core;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using SYROREL.Wizard2004.ExcelAddinStructs;
using PriravioProCOMLib;
using DevExpress.XtraBars.Localization;
using SYROREL.Utils.Debugging;
using SYROREL.Utils.ExHandling;
using SYROREL.Utils.Helpers;
using PriravioExcelAddIn;
using PriravioExcelAddIn.Localization;
using PriravioExcelAddIn.Priravio;
using Microsoft.VisualBasic;
using System.Xml;
using System.Xml.XPath;


namespace WizardAddin
{
	public sealed partial class MainExcelAddIn : Microsoft.Office.Tools.AddInBase
	{
		/// <summary>
		/// Сериализация списка MRU цветов и картинок
		/// </summary>
		private void ColorsPatternsMRUToXML(XmlTextWriter xmlWriter)
		{
			// Each key becomes a Button element whose color is written in one of three forms:
			// "Auto" when there is no color, the UI display order for a palette color (Index >=
			// 0), or raw ARGB hex plus intensity.
			foreach (string key in ToolBarManager.MRU_Colors.Keys)
			{
				xmlWriter.WriteStartElement("Button");

				xmlWriter.WriteAttributeString("ID", key);

				WizColor c = ToolBarManager.GetMRUColorFor(key);
				if (c == null)
					xmlWriter.WriteAttributeString("Color", "Auto");
				else if (c.Index >= 0)
					xmlWriter.WriteAttributeString("Color", c.DisplayOrderUI.ToString());
				else
				{
					// The "X" format writes the signed ARGB int as hex, so opaque red (0xFFFF0000)
					// is written as "FFFF0000".
					xmlWriter.WriteAttributeString("aRGB", c.Color.ToArgb().ToString("X"));
					xmlWriter.WriteAttributeString("Intensity", c.Intensity.ToString("d"));
				}

				xmlWriter.WriteEndElement();
			}

			// Pattern entries also use the Button element name, so a reader tells them from color
			// entries only by having a Pattern attribute instead of Color or aRGB.
			foreach (string key in ToolBarManager.MRU_Patterns.Keys)
			{
				xmlWriter.WriteStartElement("Button");

				xmlWriter.WriteAttributeString("ID", key);

				PatternStyle p = ToolBarManager.GetMRUPatternFor(key);
				xmlWriter.WriteAttributeString("Pattern", p == null ? "Auto" : p.DisplayOrderUI.ToString());

				xmlWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// Сериализация MRU списка Custom Colors
		/// </summary>
		private void CustomColorsMRUToXML(XmlTextWriter xmlWriter)
		{
			// Every recent custom color is written as raw ARGB plus intensity, with no
			// palette-index branch as in ColorsPatternsMRUToXML.
			foreach (WizColor c in ColorOptions.RecentCustomColors)
			{
				xmlWriter.WriteStartElement("Color");

				xmlWriter.WriteAttributeString("aRGB", c.Color.ToArgb().ToString("X"));
				xmlWriter.WriteAttributeString("Intensity", c.Intensity.ToString("d"));

				xmlWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// Сериализация расположения панелей
		/// </summary>
		private void DockPanelLayoutToXML(XmlTextWriter xmlWriter, DevExpress.XtraBars.Docking.DockPanel panel)
		{
			// Both the floating geometry and the docked size are stored, so either can be restored
			// whatever the panel's state is; enum values are written by name through ToString.
			xmlWriter.WriteStartElement("DockPanel");

			xmlWriter.WriteAttributeString("Name", panel.Name);
			xmlWriter.WriteAttributeString("DockStyle", panel.Dock.ToString());
			xmlWriter.WriteAttributeString("X", panel.FloatLocation.X.ToString());
			xmlWriter.WriteAttributeString("Y", panel.FloatLocation.Y.ToString());
			xmlWriter.WriteAttributeString("FloatHeight", panel.FloatSize.Height.ToString());
			xmlWriter.WriteAttributeString("FloatWidth", panel.FloatSize.Width.ToString());
			xmlWriter.WriteAttributeString("Height", panel.Height.ToString());
			xmlWriter.WriteAttributeString("Width", panel.Width.ToString());
			xmlWriter.WriteAttributeString("Index", panel.Index.ToString());
			xmlWriter.WriteAttributeString("Visibility", panel.Visibility.ToString());

			xmlWriter.WriteEndElement();
		}

		void PPUpdateTimer_Tick(object sender, EventArgs e)
		{
			//EXCEL WORKSHEET CODE BEHIND

			if (!PriravioOn) return; // кнопка Pause на рибоне
			if (chartEditor != null && chartEditor.IsFormOpened() && ChartEditor.RangeEditing) return; //let me change my range without being interrupted

			// fInTimer is set inside the try and cleared in the finally, so a tick that throws or
			// returns early cannot leave the guard set.
			if (fInTimer) return;//Защита от перезахода необходима - т.к. тик срабатывает каждые 125 мс. Если что то виснет, то наступает переполнение. 

			DateTime exStart = DateTime.Now;

			bool colorCheckDoing = false;//Сейчас выполняется проверка цветов относительно повторений
			try
			{
				fInTimer = true;
				DebugControl.performanceMonitor.StartWatch("TimerPP");
				// A return here still runs the finally, which resets fInTimer and times the tick;
				// an active sheet that is not a worksheet ends the tick.
				if (!(apEx.ActiveSheet is Excel.Worksheet wsh)) return;

				Excel.Workbook book = apEx.ActiveWorkbook;
				Excel.Shape chartShape = null;

				// The selection flags are refreshed on every tick that gets this far, even while
				// the chart editor is open.
				SetPriravioChartSelectedFlag();

				if (chartEditor == null || chartEditor.IsFormOpened() == false)
				{
					// Sheets with too many shapes skip the scan, so chartShape stays null and the
					// tick goes on to range processing.
					if (wsh.Shapes.Count < Settings.Current.MaxExcelShapesPerWorkSheet)
					{
						foreach (Excel.Shape shape in wsh.Shapes)
						{
							// Only the first shape with the marker and without "CreatedInExcel" is
							// kept; every shape checked before it is released at once.
							if (shape.AlternativeText.Contains("mkkoexcel__") && !shape.AlternativeText.Contains("CreatedInExcel"))
							{
								chartShape = shape;
								break;
							}

							PriravioExcelRibbon.ForceReleaseComObject(shape, false);
						}
					}

					//Если мы зашли в Эксель или были в Эксельном документе и там есть мекковская граф диаграмма
					if (chartShape != null)
					{
						try
						{
							// When data can be read from the shape, the chart is updated in place;
							// otherwise the edit path runs through UndoEntry and the tick returns.
							if (ChartEditor.getExcelDataFromShape(chartShape) != null)
							{
								chartEditor.ParentSheet = wsh;
								Excel.Shape source = null;

								// Clearing AlternativeText removes the marker, so the shape no
								// longer matches on later ticks.
								if (!chartEditor.UpdateChart(chartShape, ref source, false, true))
								{
									//i think this bypasses the bug with the chart being put as a TwoCellAnchor because of AlternativeText. BG
									chartShape.AlternativeText = String.Empty;
								}
							}
							else
							{
								UndoEntry.ExecuteMethod(EditChartDo, null, chartShape, book, wsh, true);
								return;
							}
						}
						catch
						{
							//в редких случаях после замены .dll  файлов AddIna гдото когда то могут залезать разные версии .dll
							//поэтому если ляпнул исключение то не страшно, игнорируем на экселе. Вылезет исключение на паверпоинте

						}

						Globals.MainExcelAddIn.TrySubclassSheetWindow(null);
					}
					else
					{
						// Too many names stops all range processing for this tick.
						if (HasTooManyNames == true) return;

						//если юзер поменял диапазоны в зеркальном виде
						if ((globalRangesWithDataChanges != null &&
						     globalRangesWithDataChanges.Count > 0) ||
						    (globalRangesWithNameChanges != null &&
						     globalRangesWithNameChanges.Count > 0))
						{
							// Failures in applying the Excel-side changes are swallowed, so
							// PowerPoint is still told about them.
							try
							{
								try
								{
									if (globalRangesWithDataChanges != null &&
									    globalRangesWithDataChanges.Count > 0)
									{
										Globals.MainExcelAddIn.ExecutePriravioRangesChanges(globalRangesWithDataChanges);
									}
								}
								catch
								{

								}

								dynamic priravioAddIn = PowerPointConnector.getPPPriravioAddIn(false, out _);

								if (priravioAddIn != null && PowerPointConnector.fTestingPPT == false)
								{
									if (globalRangesWithDataChanges != null &&
									    globalRangesWithDataChanges.Count > 0)
									{
										priravioAddIn.ExcelUpdateRangeData(globalRangesWithDataChanges);
									}

									if (globalRangesWithNameChanges != null &&
									    globalRangesWithNameChanges.Count > 0)
									{
										priravioAddIn.ExcelUpdateRangeNames(globalRangesWithNameChanges);
									}
								}
							}
							finally
							{
								// Both lists are cleared even if the PowerPoint calls throw, so a
								// failing change set is not resent on every tick.
								globalRangesWithDataChanges.Clear();
								globalRangesWithNameChanges.Clear();

							}
						}
						else //если же он ничего не менял
						{
							Excel.Workbook xlBook = Application.ActiveWorkbook;

							// Color checking runs at most once every 30 seconds, and only while
							// ExcludeStage is 0; nothing in this handler sets it back to 0 once it
							// becomes 1.
							if (ExcludeStage == 0)
							{
								if ((DateTime.Now - LastColorCheckTime).TotalSeconds > 30)
								{
									colorCheckDoing = true;
									LastColorCheckTime = DateTime.Now;
								}
							}

							// Both change lists are replaced through the out parameters. Example:
							// tick 1 finds changed ranges here, and tick 2 takes the branch above,
							// sends them and clears the lists.
							PriravioRangeManager.RefreshPriravioRanges(RefreshRangeMode.checkValues, xlBook, null, null, out globalRangesWithNameChanges, out globalRangesWithDataChanges, useLightVersion:true, checkColors:colorCheckDoing);
							PriravioRangeManager.CheckExcelNames(xlBook);

							SessionUI.ForceReleaseComObject(xlBook, false);
						}
					}
				}
			}
			catch
			{
				//пока думаем что это не критическая ошибка, когда кол-во точек Мекки переключают.
			}
			finally
			{
				DebugControl.performanceMonitor.FixWatchInLog("TimerPP");

				var time = DateTime.Now - exStart;
				// Example: a tick that checks colors and takes 450 ms sets ExcludeStage to 1,
				// which turns color checking off for later ticks.
				if (colorCheckDoing && time.TotalMilliseconds > 400)
				{
					ExcludeStage = 1; 
					Logger.LogInfo("Timer", "Timer Tick is executing too long (" + time.TotalMilliseconds + " ms). Color checking turned OFF.");
				}

				// Other ticks over 200 ms are logged, but only until LongTimerLogCounter reaches
				// LongTimerLogCounterMAX, which keeps the log from filling.
				if (!colorCheckDoing && time.TotalMilliseconds > 200 && LongTimerLogCounter < LongTimerLogCounterMAX)
				{
					LongTimerLogCounter++;
					Logger.LogInfo("Timer", "Timer Tick is executing too long (" + time.TotalMilliseconds + " ms)");
				}
				fInTimer = false;
			}

		}

		/// <summary>
		/// At most one flag ends up true. Priravio is set for a single selected shape whose text
		/// contains "mkkoexcel" without "UngroupedPriravioChart". Ungrouped is set when it contains
		/// both. Every other case clears both, including an open editor.
		/// </summary>
		public void SetPriravioChartSelectedFlag()
		{
			if (chartEditor == null || !chartEditor.IsFormOpened())
			{
				// Only rectangle or group selections are looked at; cell ranges and other
				// selection types clear both flags.
				if (String.Equals(Information.TypeName(apEx.Selection), "Rectangle") || String.Equals(Information.TypeName(apEx.Selection), "GroupObject"))
				{
					if (apEx.Selection.ShapeRange.Count == 1)
					{
						Excel.Shape selectedShape = apEx.Selection.ShapeRange[1];//hidden bug here, попадали. SHAPERANGE колается также как и ChartObjects
						// The marker checked here is "mkkoexcel" without the trailing underscores,
						// so it matches more text than the tick's scan does.
						if (selectedShape.AlternativeText.Contains("mkkoexcel"))
						{
							if (selectedShape.AlternativeText.Contains("UngroupedPriravioChart"))
							{
								PriravioChartSelected = Office.MsoTriState.msoFalse;
								UngroupedPriravioChartSelected = Office.MsoTriState.msoTrue;
							}
							else
							{
								PriravioChartSelected = Office.MsoTriState.msoTrue;
								UngroupedPriravioChartSelected = Office.MsoTriState.msoFalse;
							}

						}
						else
						{
							PriravioChartSelected = Office.MsoTriState.msoFalse;
							UngroupedPriravioChartSelected = Office.MsoTriState.msoFalse;
						}
					}
					else
					{
						PriravioChartSelected = Office.MsoTriState.msoFalse;
						UngroupedPriravioChartSelected = Office.MsoTriState.msoFalse;
					}

				}
				else
				{
					PriravioChartSelected = Office.MsoTriState.msoFalse;
					UngroupedPriravioChartSelected = Office.MsoTriState.msoFalse;
				}

			}
			else
			{
				PriravioChartSelected = Office.MsoTriState.msoFalse;
				UngroupedPriravioChartSelected = Office.MsoTriState.msoFalse;
			}
			
		}

		/// <summary>
		/// Union drops duplicates and keeps first-seen order. Example: {"A","B"} merged with
		/// {"B","C"} gives {"A","B","C"}.
		/// </summary>
		public void updateTimerList(List<string> rangesWithName, List<string> rangesWithData)
		{
			PPUpdateTimer.Stop();//Чтобы не «летел» обратный вызов пока не обработан PPUpdateTimer_Tick()

			if (rangesWithName != null)
			{
				globalRangesWithNameChanges = globalRangesWithNameChanges.Union(rangesWithName).ToList();
			}

			if (rangesWithData != null)
			{
				globalRangesWithDataChanges = globalRangesWithDataChanges.Union(rangesWithData).ToList();
			}

			PPUpdateTimer.Start();
		}

		//сохранение настроек для перезапуска Excel
		public void SaveLayoutExcelAddIn()
		{
			// The file is overwritten on each save.
			string sFilePath = filesPath + EXCEL_LAYOUT_FILE_NAME;
			XmlTextWriter xmlWriter = null;
			try
			{
				//перезаписивает файл
				xmlWriter = new XmlTextWriter(sFilePath, Encoding.UTF8)
				{
					Formatting = Formatting.Indented
				};

				xmlWriter.WriteStartElement("Layout");

				xmlWriter.WriteStartElement("UserSettings");

				// Load compares this value in upper case, so only "PowerPoint" restores PowerPoint
				// placement.
				xmlWriter.WriteAttributeString("ChartDestination", Globals.MainExcelAddIn.PlaceChartInPP == true ? "PowerPoint" : "Excel");
				xmlWriter.WriteAttributeString("AddInEnabled", PriravioOn.ToString());

				xmlWriter.WriteEndElement();

				xmlWriter.WriteEndElement();
			}
			catch (Exception e)
			{
				Logger.LogError("SaveLayout", e);
			}
			finally
			{
				if (xmlWriter != null)
				{
					// Flush and Close run in the finally, so the file is released even when
					// writing fails partway.
					xmlWriter.Flush();
					xmlWriter.Close();
				}
			}
		}

		internal void LoadLayoutExcelAddIn()
		{
			string sFilePath = filesPath + EXCEL_LAYOUT_FILE_NAME;
			try
			{
				// With no saved file, the current values of PlaceChartInPP and PriravioOn are
				// kept.
				if (!File.Exists(sFilePath))
				{
					return;
				}

				XPathDocument doc = new XPathDocument(sFilePath);
				XPathNodeIterator navi = doc.CreateNavigator().Select("Layout/UserSettings");
				if (navi.MoveNext())
				{
					// Any value other than POWERPOINT after upper-casing, such as "Excel", sets
					// placement to Excel; "POWERPOINT" and true are the defaults passed to Get.
					string s = navi.Current.Get<string>("ChartDestination", "POWERPOINT").ToUpper();
					Globals.MainExcelAddIn.PlaceChartInPP = s == "POWERPOINT";
					PriravioOn = navi.Current.Get<bool>("AddInEnabled", true);
				}
			}
			catch (Exception e)
			{
				// Read or parse errors are only logged; any setting assigned before the error
				// stays in effect.
				Logger.LogError("LoadLayout", e);
			}
		}
	}
}
