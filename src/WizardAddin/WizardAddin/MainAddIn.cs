using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Wizard2004;
using WizardAddin.Forms;

using SYROREL.Utils;
using SYROREL.Utils.Debugging;
using Application = Microsoft.Office.Interop.PowerPoint.Application;
using Point = System.Drawing.Point;
using Shape = Microsoft.Office.Interop.PowerPoint.Shape;
using Excel = Microsoft.Office.Interop.Excel;
using Win32 = Wizard2004.Win32;
using Bitmap = System.Drawing.Bitmap;
using Presentation = Microsoft.Office.Interop.PowerPoint.Presentation;
using NumberFormatInfo = System.Globalization.NumberFormatInfo;
using Microsoft.Office.Tools;
using SecurityLibrary;

namespace WizardAddin
{
	public sealed partial class MainAddIn
	{
		/// <summary>
		/// These are Win32 values: -4 is the window-procedure index for SetWindowLongPtr, and the
		/// WM_ constants are the message ids that the window procedures below react to.
		/// </summary>
		private const int GWL_WNDPROC = -4;
		private const int WM_ACTIVATE = 0x0006;
		private const int WM_SETFOCUS = 0x0007;
		private const int WM_MOUSEACTIVATE = 0x0021;
		private const int WM_KEYDOWN = 0x0100;
		private const int WM_MOUSEMOVE = 0x0200;
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_LBUTTONDBLCLK = 0x0203;

		#region Subclassing
		/// <summary>
		/// Moves the hook to a new MDI client window. The previously hooked window gets its saved
		/// procedure back first, so at most one window carries this hook at a time. Passing
		/// IntPtr.Zero only removes the hook, and passing the handle that is already hooked returns
		/// at once.
		/// </summary>
		public void SubclassMdiClass(IntPtr hWnd)
		{
			if (SubclassedMdiclassHwnd == hWnd)
				return;
			if (oldMdiclassWndProc != IntPtr.Zero)
			{
				Win32.SetWindowLongPtr(SubclassedMdiclassHwnd, GWL_WNDPROC, oldMdiclassWndProc);
				oldMdiclassWndProc = IntPtr.Zero;
				SubclassedMdiclassHwnd = IntPtr.Zero;
			}
			if (hWnd != IntPtr.Zero)
			{
				// The delegate is kept in a field so the garbage collector cannot reclaim it while
				// native code still calls through the pointer that SetWindowLongPtr installed. The
				// returned previous procedure is what CallWindowProc forwards to and what is put
				// back when the hook is removed.
				newMdiclassWndProc = PriravioMdiclassWndProc;
				oldMdiclassWndProc = Win32.SetWindowLongPtr(hWnd, GWL_WNDPROC, newMdiclassWndProc);
				SubclassedMdiclassHwnd = hWnd;
			}
		}

		/// <summary>
		/// Uses the same hook pattern for the slide editing window. TrySubclassSlideWindow chooses
		/// the handle, and the procedure stays installed until another handle or IntPtr.Zero is
		/// passed.
		/// </summary>
		public void SubclassSlideWindowClass(IntPtr hWnd)
		{
			if (SubclassedSlideWindowclassHwnd == hWnd)
				return;
			if (oldSlideWindowclassWndProc != IntPtr.Zero)
			{
				Win32.SetWindowLongPtr(SubclassedSlideWindowclassHwnd, GWL_WNDPROC, oldSlideWindowclassWndProc);
				oldSlideWindowclassWndProc = IntPtr.Zero;
				SubclassedSlideWindowclassHwnd = IntPtr.Zero;
			}

			if (hWnd != IntPtr.Zero)
			{
				newSlideWindowclassWndProc = PriravioSlideWindowclassWndProc;
				oldSlideWindowclassWndProc = Win32.SetWindowLongPtr(hWnd, GWL_WNDPROC, newSlideWindowclassWndProc);
				SubclassedSlideWindowclassHwnd = hWnd;
			}
		}

		/// <summary>
		/// While the chart editor form is open and no Excel insert is pending, a mouse activation
		/// of the MDI client is answered with 1 and not passed on, so PowerPoint's own handling of
		/// that click does not run. Every other message goes to the saved original procedure.
		/// </summary>
		private int PriravioMdiclassWndProc(IntPtr hWnd, int Msg, int wParam, IntPtr lParam)
		{
			if (Msg == WM_MOUSEACTIVATE && chartEditor.IsFormOpened() && !inInserExcelChartMode)
			{
				return 1;
			}
			return Win32.CallWindowProc(oldMdiclassWndProc, hWnd, Msg, wParam, lParam);
		}

		/// <summary>
		/// Handles the slide window's messages. While the editor is open, focus goes to the data
		/// editor spreadsheet. Double clicks open charts, mouse moves swap the cursor, Esc cancels
		/// insert mode and a left click places an Excel chart. Cases that return 0 swallow the
		/// message; a break hands it to the original procedure at the end.
		/// </summary>
		private int PriravioSlideWindowclassWndProc(IntPtr hWnd, int Msg, int wParam, IntPtr lParam)
		{
			DocumentWindow docWin;
			switch (Msg)
			{
			case WM_SETFOCUS:
				if (chartEditor.IsFormOpened())
					if (Session.SpreadSheet != null)
						Session.SpreadSheet.ActivateFocus();
				break;
			case WM_MOUSEACTIVATE:
				// Only PowerPoint 15 and later hook the document window itself (see
				// TrySubclassSlideWindow), so mouse activation is swallowed here only for those
				// versions; earlier versions get the same effect through the MDI client hook. A
				// version string such as "16.0" parses to 16 with the invariant culture.
				if (Convert.ToDouble(Globals.MainAddIn.Application.Version, CultureInfo.InvariantCulture) >= 15)
				{
					if (chartEditor.IsFormOpened() && !inInserExcelChartMode)
					{
						return 1;
					}
				}
				break;
			case WM_LBUTTONDBLCLK:
				try
				{
					// While the editor is opening, the selection is changing or an Excel insert is
					// pending, a double click is swallowed whole, so PowerPoint does not act on it
					// either.
					docWin = ap.ActiveWindow;
					if (selectionchanging) return 0;
					if (openingInProgress) return 0;
					if (inInserExcelChartMode) return 0;
					if (docWin.Selection.Type == PpSelectionType.ppSelectionShapes ||
					    docWin.Selection.Type == PpSelectionType.ppSelectionText)
					{
						// A double click with several shapes selected is also swallowed rather
						// than passed to PowerPoint.
						if (docWin.Selection.ShapeRange.Count != 1)
						{
							return 0;
						}
						Shape sel = docWin.Selection.ShapeRange[1];
						Slide cSlide = docWin.Selection.SlideRange[1];
						// Three ways of recognising a chart: an embedded object of one of two
						// ProgIDs, a tag-marked shape, or alternative text containing the
						// spreadsheet marker. The Tags.Count > 2 check runs before reading the
						// "Priravio" tag, so shapes with few tags are skipped without the lookup.
						if ((sel.Type == MsoShapeType.msoEmbeddedOLEObject && (sel.OLEFormat.ProgID == "GraphicsWizardChart" || sel.OLEFormat.ProgID == "ChartWizardChart")) ||
							(sel.Tags.Count > 2 && sel.Tags["Priravio"] == "PriravioChart") ||
						    sel.AlternativeText.Contains("mkkoexcel"))
						{
							// For mouse messages, lParam carries client coordinates, with x in the
							// low 16 bits and y in the high 16 bits; 0x00C80064 gives (100, 200).
							// ClientToScreen moves the point into the same screen-pixel space that
							// PointsToScreenPixelsX/Y produce, so it can be tested against the
							// shape's rectangle.
							Point pt = new Point(lParam.ToInt32());
							Win32.POINT clPt;
							clPt.x = pt.X;
							clPt.y = pt.Y;           
							Win32.ClientToScreen(hWnd, ref clPt);
							pt = new Point(clPt.x,clPt.y);
							// PointsToScreenPixelsX/Y convert positions, not lengths, so the pixel
							// width and height are the differences between the converted right and
							// left edges and between the bottom and top edges.
							int cWidth = docWin.PointsToScreenPixelsX(sel.Left + sel.Width)-
							             docWin.PointsToScreenPixelsX(sel.Left);  
							int cHeight = docWin.PointsToScreenPixelsY(sel.Top + sel.Height)-
							              docWin.PointsToScreenPixelsY(sel.Top); 
							Rectangle reg = new Rectangle(docWin.PointsToScreenPixelsX(sel.Left),
							                              docWin.PointsToScreenPixelsY(sel.Top),
							                              cWidth,
							                              cHeight
							);
							// Only a double click that lands inside the selected chart opens it; a
							// click outside falls through to PowerPoint.
							if (reg.Contains(pt))
							{
								// Embedded OLE charts with the two listed ProgIDs go through
								// EditFromOleChartDo, which converts them first, and that path
								// returns 0. Shapes marked by tag or alternative text go to
								// EditChartDo, after which the double click still reaches the
								// original procedure. Both paths run through
								// UndoEntry.ExecuteMethod with the shape and its slide as
								// parameters.
								if (sel.Type == MsoShapeType.msoEmbeddedOLEObject)
								{
									if (sel.OLEFormat.ProgID == "GraphicsWizardChart" || sel.OLEFormat.ProgID == "ChartWizardChart")
									{
										UndoEntry.ExecuteMethod(EditFromOleChartDo, null, new object[] { sel, cSlide });
										return 0;
									}
								} 
								UndoEntry.ExecuteMethod(EditChartDo, null, new object[] { sel, cSlide });
							}
						}
					}
				}
				catch (Exception anyExc)
				{
					// Any COM failure while reading the selection is logged and the double click
					// is swallowed.
					Logger.LogError("Double Click", anyExc);
					return 0;
				}
                break;
			case WM_MOUSEMOVE:
				try
				{
					docWin = ap.ActiveWindow;
					// In Excel insert mode the slide area shows the insert cursor, and returning 0
					// skips the original procedure for that move.
					if (inInserExcelChartMode)
					{
						// Get new mouse cursor position

						if (docWin.View.Type == PpViewType.ppViewSlide ||
						    docWin.View.Type == PpViewType.ppViewNormal)
						{
							Point pt = new Point(lParam.ToInt32());
							Win32.POINT clPt;
							clPt.x = pt.X;
							clPt.y = pt.Y;           
							Win32.ClientToScreen(hWnd, ref clPt);
							pt = new Point(clPt.x,clPt.y);
							Slide curSlide = docWin.View.Slide;
							// The rectangle starts at the converted slide origin and spans the
							// master slide's size in screen pixels, so a point on the area around
							// the slide misses it.
							int realHeight = docWin.PointsToScreenPixelsX(0+curSlide.Master.Width) -
							                 docWin.PointsToScreenPixelsX(0);
							int realWidth = docWin.PointsToScreenPixelsY(0+curSlide.Master.Height) -
							                docWin.PointsToScreenPixelsY(0);
							Rectangle reg = new Rectangle(docWin.PointsToScreenPixelsX(0.01f),
							                              docWin.PointsToScreenPixelsY(0.05f),
							                              realHeight,
							                              realWidth
							);
							if (reg.Contains(pt))
							{
								// GetCursor caches the cursor, so repeated moves reuse the same
								// handle instead of reloading the resource.
								Cursor.Current = GetCursor("mekkocursor");
								return 0;
							}
						}
					}
					// ap_SelectionChangedDo sets OutdatedChartMode when the single selected chart
					// carries an outdated-data tag, and hovering that shape then shows the flag
					// cursor. The shape is read from the current selection at each move.
					if (OutdatedChartMode)
					{
						// Get new mouse cursor position

						if (docWin.View.Type == PpViewType.ppViewSlide ||
						    docWin.View.Type == PpViewType.ppViewNormal)
						{
							Point pt = new Point(lParam.ToInt32());
							Win32.POINT clPt;
							clPt.x = pt.X;
							clPt.y = pt.Y;           
							Win32.ClientToScreen(hWnd, ref clPt);
							pt = new Point(clPt.x,clPt.y);
							Shape curShape = docWin.Selection.ShapeRange[1];
							int cWidth = docWin.PointsToScreenPixelsX(curShape.Left + curShape.Width)-
							             docWin.PointsToScreenPixelsX(curShape.Left);  
							int cHeight = docWin.PointsToScreenPixelsY(curShape.Top + curShape.Height)-
							              docWin.PointsToScreenPixelsY(curShape.Top); 
							Rectangle reg = new Rectangle(docWin.PointsToScreenPixelsX(curShape.Left),
							                              docWin.PointsToScreenPixelsY(curShape.Top),
							                              cWidth,
							                              cHeight
							);
							if (reg.Contains(pt))
							{
								Cursor.Current = GetCursor(@"excelFlag");
								return 0;
							}
						}
					}
				}
				catch (Exception anyExc)
				{
					Logger.LogError("MouseMove Click", anyExc);
					return 0;
				}
                break;
            case WM_KEYDOWN:
				 if (inInserExcelChartMode && wParam == 27)  //Esc was pressed
				 {
					 // Clearing the flag ends insert mode; the key still goes on to the original
					 // procedure.
					 inInserExcelChartMode = false;    
				 }
				 break;
            case WM_LBUTTONDOWN:
				try
				{
					docWin = ap.ActiveWindow;
					// A click places a chart only while insert mode is on and CreateChartInPP has
					// loaded a chart definition into excelChartFileData.
					if (inInserExcelChartMode && excelChartFileData != "")
					{
						// Get new mouse cursor position

						if (docWin.View.Type == PpViewType.ppViewSlide ||
						    docWin.View.Type == PpViewType.ppViewNormal)
						{
							Point pt = new Point(lParam.ToInt32());
							Win32.POINT clPt;
							clPt.x = pt.X;
							clPt.y = pt.Y;           
							Win32.ClientToScreen(hWnd, ref clPt);
							pt = new Point(clPt.x,clPt.y);
							Slide curSlide = docWin.View.Slide;
							int realHeight = docWin.PointsToScreenPixelsX(0+curSlide.Master.Width) -
							                 docWin.PointsToScreenPixelsX(0);
							int realWidth = docWin.PointsToScreenPixelsY(0+curSlide.Master.Height) -
							                docWin.PointsToScreenPixelsY(0);
							Rectangle reg = new Rectangle(docWin.PointsToScreenPixelsX(0.01f),
							                              docWin.PointsToScreenPixelsY(0.05f),
							                              realHeight,
							                              realWidth
							);
							if (reg.Contains(pt))
							{
								// Insert mode is cleared before inserting, so messages that arrive
								// during the insert are not taken as another placement. The true
								// parameter leaves the new chart open in the editor (see
								// InsertChartFromExcel).
								inInserExcelChartMode = false;
								UndoEntry.ExecuteMethod(InsertChartFromExcel, null, new object[] {curSlide, true});
								return 0;
							}
						}
					}
				}
				catch (Exception anyExc)
				{
					Logger.LogError("Mouse up", anyExc);
					// On failure the click is passed on to PowerPoint, unlike in the double click
					// handler, which swallows it.
					return Win32.CallWindowProc(oldSlideWindowclassWndProc, hWnd, Msg, wParam, lParam);
				}
				break;
			}
			// Every message not swallowed above, including the handled ones that reach a break,
			// goes to PowerPoint's original slide window procedure.
			return Win32.CallWindowProc(oldSlideWindowclassWndProc, hWnd, Msg, wParam, lParam);
        }
		/// <summary>
		/// Converts an embedded OLE chart into a native chart shape and opens it in the editor.
		/// openingInProgress blocks re-entry from further double clicks while this runs, and
		/// finally clears it even when conversion fails. OLEDataCanBeConverted is checked before
		/// TryConvertShape is tried; a failure at either step is logged and shows the conversion
		/// error dialog.
		/// </summary>
		public void EditFromOleChartDo  (IRibbonControl control, object[] prms)
		{
			if (openingInProgress)
				return;
			openingInProgress = true;
			try
			{
			Shape sel = (Shape)prms[0];
			Slide cSlide = (Slide)prms[1];
			OLEConversionEnum convRes = ChartEditor.OLEDataCanBeConverted(sel);
			if (convRes != OLEConversionEnum.ced_NoErrors)
			{
				Logger.LogInfo("Ole Conversion Error", convRes.ToString());
				OLEConversionErrorMessage errDlg = new OLEConversionErrorMessage();
				errDlg.ShowDialog();
				openingInProgress = false;
				return;
			}
			Shape newSel = null;
			convRes = ChartEditor.TryConvertShape(sel, ref newSel);
			if (convRes != OLEConversionEnum.ced_NoErrors)
			{
				Logger.LogInfo("Ole Conversion Error", convRes.ToString());
				OLEConversionErrorMessage errDlg = new OLEConversionErrorMessage();
				errDlg.ShowDialog();
				openingInProgress = false;
				return;
			}
			try
			{
				// A failure to select the shape is ignored; the editor opens either way.
				newSel.Select(MsoTriState.msoTrue);
			}
			catch
			{
			}

			if (!chartEditor.IsFormOpened())
				chartEditor.OpenChart(newSel, cSlide, false, false, false);   
			}
			finally
			{
				openingInProgress = false;
			}
		}

		/// <summary>
		/// Opens a chart shape that is already native in the editor. It has the same
		/// openingInProgress guard as EditFromOleChartDo, and the performance monitor times the
		/// open call.
		/// </summary>
		public void EditChartDo (IRibbonControl control, object[] prms)
		{
			if (openingInProgress)
				return;
			openingInProgress = true;
			try
			{
			Shape sel = (Shape)prms[0];
			Slide cSlide = (Slide)prms[1];
			try
			{
				sel.Select(MsoTriState.msoTrue);
			}
			catch
			{
			}

			if (!chartEditor.IsFormOpened())
			{
				Wizard2004.DebugControl.performanceMonitor.StartWatch("OpenChart (EditChartDo)");
				chartEditor.OpenChart(sel, cSlide, false, false, false);   
				Wizard2004.DebugControl.performanceMonitor.StopWatchAndLog("OpenChart (EditChartDo)");
			}
			}
			finally
			{
				openingInProgress = false;
			}
		}

		/// <summary>
		/// Builds a new chart on a slide from the range Excel sent and opens it in the editor.
		/// prms[0] is the target slide. prms[1] true keeps the editor shown with its resize timer
		/// running (click placement), and false saves and closes it at once (CreateChartInPP). Any
		/// open editor is saved and closed first, failures end silently, and finally always clears
		/// the flags, releases the COM objects and ends the Excel session.
		/// </summary>
		public void InsertChartFromExcel(IRibbonControl control, object[] prms)
		{
			if (openingInProgress)
				return;
			openingInProgress = true;
			dynamic excelPriravioAddIn = null;
			Excel.Range excelActiveRange = null;
			bool ExcelAppOpened = false;
			try
			{
				if (Globals.MainAddIn.chartEditor != null && Globals.MainAddIn.chartEditor.IsFormOpened())
				{
					Globals.MainAddIn.chartEditor.SaveAndClose(false, false);
				}
				// Starts Excel if it is not running and connects its add-in if needed.
				// ExcelAppOpened tells CloseSessionWithExcel in finally whether to quit Excel
				// afterwards.
				excelPriravioAddIn = getExcelPriravioAddIn(true, out ExcelAppOpened, true);
				if (excelPriravioAddIn == null)
				{
					return;
				}
				// excelRangeName holds the range description set by
				// CreateChartFromExcelImmediately. Its first five "~~"-separated parts become the
				// ExcelData fields, and fewer than five parts end the insert without a chart.
				string[] xdata = excelRangeName.SplitSpecial("~~");
				if (xdata.Length < 5)
				{
					return;
				}
				ExcelData eData = new ExcelData(xdata[0], xdata[1], xdata[2],xdata[3],xdata[4]);
				ChartData chData = null;
				// A false result means no chart data came back for the range, so no shape is
				// created.
				bool IsChartCreated = LinkToExcel.GetLinkedExcelDataUsingAddIn(ref chData, ref eData, excelPriravioAddIn);
				if (!IsChartCreated)
					return;
				// creatingchart makes the selection and slide-selection handlers return early
				// while shapes are added and selected below; finally resets it.
				Globals.MainAddIn.creatingchart = true;
				Globals.MainAddIn.Application.ActiveWindow.Selection.Unselect();
				int i;
				Shape scatch = null;
				// The first body placeholder on the slide master sets the default chart rectangle.
				// When the master has none, a fixed rectangle in points is used.
				for(i=1; i<=Globals.MainAddIn.Application.ActivePresentation.SlideMaster.Shapes.Placeholders.Count; i++)
				{
					Shape forCheck = Globals.MainAddIn.Application.ActivePresentation.SlideMaster.Shapes.Placeholders[i];
					if (forCheck.PlaceholderFormat.Type == PpPlaceholderType.ppPlaceholderBody)
					{
						scatch = forCheck;
						break;
					}
				}
				Slide sld = (Slide) prms[0];
				Shape pictMek = null;
				string forImage = Settings.Current.ChartImageFileName;
				float picTop;
				float picLeft;
				float picWidth;
				float picHeight;
				if (scatch == null)
				{
					picTop = 98;
					picLeft = 41.375F;
					picWidth = 694.375F;
					picHeight = 432F;
				}
				else
				{
					picTop = scatch.Top;
					picLeft = scatch.Left;
					picWidth = scatch.Width;
					picHeight = scatch.Height;
				}
				// FindLocationForInsertion may move top and left; width and height are passed by
				// value and keep their size.
				Globals.MainAddIn.wizRibbon.FindLocationForInsertion(sld,  ref picTop, ref picLeft, picWidth, picHeight);
				string format = Settings.Current.DefaultOutputFormat;
				// SaveChartAsGrouped forces a format name without "wmf", which takes the grouped
				// branch below.
				if (Settings.Current.SaveChartAsGrouped==true)
					format = "PowerPoint";
				Shape rect = null;
				Shape shapeGroup = null;
				// For formats without "wmf", a fully transparent rectangle 0.1 point larger on
				// each side is grouped with the picture. With picLeft 41.375 and picWidth 694.375,
				// it spans 41.275 to 735.85.
				if (format.IndexOf("wmf") == -1)
				{
					rect = sld.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, picLeft - 0.1F, picTop - 0.1F,
						picWidth + 0.2F, picHeight + 0.2F);
					rect.Fill.Solid();
					rect.Fill.Transparency = 1;
					rect.Line.Transparency = 1;
				}

				// The picture comes from the file named by ChartImageFileName and is brought in
				// front of the rectangle, so it shows inside the group.
				pictMek = ChartEditor.AddPicture(sld, forImage, picLeft, picTop, picWidth, picHeight);
				pictMek.ZOrder(MsoZOrderCmd.msoBringToFront);
				pictMek.BlackWhiteMode = MsoBlackWhiteMode.msoBlackWhiteBlackTextAndLine;
				string excelData = Globals.MainAddIn.excelChartFileData;
				pictMek.Tags.Add("PriravioChartImage", "Yes");
				if (format.IndexOf("wmf") == -1)
				{
					string[] nameRange = { rect.Name, pictMek.Name };
					rect.Select(MsoTriState.msoTrue);
					System.Windows.Forms.Application.DoEvents();//Fix PowerPoint2013 issue: sometime if call Range without DoEvents selection included in group will be lost.
					// Group is called on a range built from the two shape names, and the group
					// becomes the chart shape.
					shapeGroup = sld.Shapes.Range(nameRange).Group();
					// PriravioShape records the picture's name inside the group. It is empty when
					// the picture itself is the chart shape.
					shapeGroup.Tags.Add("PriravioShape", pictMek.Name); 
				}
				else
				{
					// With a "wmf" format, the picture itself becomes the chart shape and no
					// rectangle exists.
					shapeGroup = pictMek;
					shapeGroup.Tags.Add("PriravioShape", "");                
				}
				// These tags mark the shape as a chart and store its definition. The double click
				// handler and the refresh loops look for the "Priravio" tag.
				shapeGroup.Tags.Add("PriravioXMLTags", "1");
				shapeGroup.Tags.Add("PriravioXML1", excelData); // so it can be found later.
				shapeGroup.Tags.Add("Priravio", "PriravioChart"); // so it can be found later.
				// The shape CreateChart returns is the one selected, opened and used from here on.
				shapeGroup = Globals.MainAddIn.chartEditor.CreateChart(shapeGroup, false);
				shapeGroup.Select(MsoTriState.msoTrue);
				// open for edit
				Globals.MainAddIn.chartEditor.OpenChart(shapeGroup, sld, false,false, true);
				// The Excel data is pushed into the chart only when the open session chart
				// implements IChartPolicy.
				if (Session.Chart is IChartPolicy)
					Globals.MainAddIn.chartEditor.setChartData(chData, eData);
				if (prms.Length > 1)
				{
					if ( (bool) prms[1] == false)
					{
						Globals.MainAddIn.chartEditor.SaveAndClose(false, false);
					}
					else
					{
						Globals.MainAddIn.chartEditor.ChartForm.Show();
						Globals.MainAddIn.chartEditor.ChartForm.Activate();
						Globals.MainAddIn.chartEditor.StartResizeTimer();
					}
				}
				return;
			}
			catch
			{
				return;
			}
			finally
			{
				// This runs on every exit, including the early returns after a missing add-in or
				// too few range parts.
				Globals.MainAddIn.creatingchart = false;
				openingInProgress = false;
				SessionUI.ForceReleaseComObject(excelActiveRange);
				SessionUI.ForceReleaseComObject(excelPriravioAddIn);
				CloseSessionWithExcel(ExcelAppOpened);
			}

		}
		/// <summary>
		/// EnumChildWindows callback used before PowerPoint 15. It looks for a child window of the
		/// class in SubClassedWindowClassName whose screen rectangle touches a shape on
		/// currentSlide, and hooks it. Returning false stops the enumeration; returning true moves
		/// on to the next child window.
		/// </summary>
		private bool DocumentWindowEnumProc(IntPtr hwnd, int lParam)
		{
			StringBuilder clsName = new StringBuilder(256);
			Win32.GetClassName(hwnd, clsName, 256);
			// Class names are compared in upper case against the stored name, so children of any
			// other class are skipped.
			if (clsName.ToString().ToUpper() != SubClassedWindowClassName)
				return true;
			DocumentWindow docWin = ap.ActiveWindow;
			// Outside slide view, or on an empty slide, any existing hook is removed and the
			// enumeration ends.
			if (docWin.ActivePane.ViewType != PpViewType.ppViewSlide || currentSlide.Shapes.Count==0)
			{
				SubclassSlideWindowClass(IntPtr.Zero);
				return false;
			}
			foreach (Shape shp in currentSlide.Shapes)
			{
				Rectangle shpRect = new Rectangle(
					docWin.PointsToScreenPixelsX(shp.Left),
					docWin.PointsToScreenPixelsY(shp.Top),
					docWin.PointsToScreenPixelsX(shp.Left + shp.Width) - docWin.PointsToScreenPixelsX(shp.Left),
					docWin.PointsToScreenPixelsY(shp.Top + shp.Height) - docWin.PointsToScreenPixelsY(shp.Top));
				Win32.RECT winRect;
				Win32.GetWindowRect(hwnd, out winRect);
				Rectangle winin = new Rectangle(
					winRect.left,
					winRect.top,
					winRect.right - winRect.left,
					winRect.bottom - winRect.top);
				// The first child window that overlaps any shape is taken as the slide window and
				// hooked.
				if (winin.Contains(shpRect) || winin.IntersectsWith(shpRect))
				{
					SubclassSlideWindowClass(hwnd);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Chooses and hooks the window that receives slide mouse messages for sld, or removes the
		/// hook when that slide needs none. currentSlide is reset first and set only when a hook is
		/// wanted, because DocumentWindowEnumProc reads it. Errors are only logged.
		/// </summary>
		public void TrySubclassSlideWindow(Slide sld)
		{
			try
			{
				currentSlide = null;
				DocumentWindow docWin = ap.ActiveWindow;
				// In insert mode the slide pane is activated and moved to sld, so the click that
				// places the chart arrives in that pane. DoEvents lets the activation finish
				// before GotoSlide runs.
				if (inInserExcelChartMode)
				{
					if (docWin.View.Type == PpViewType.ppViewNormal || docWin.View.Type == PpViewType.ppViewSlide)
					{
						for (int j = 1; j <= docWin.Panes.Count; j++)
						{
							if (docWin.Panes[j].ViewType == PpViewType.ppViewSlide)
							{
								docWin.Panes[j].Activate();
								System.Windows.Forms.Application.DoEvents();
								docWin.View.GotoSlide(sld.SlideIndex);
								break;
							}
						}
					}
				}
				// In insert mode an empty slide still gets the hook, since the click then places a
				// chart rather than opening one.
				if (docWin.ActivePane.ViewType == PpViewType.ppViewSlide && (sld.Shapes.Count > 0 || inInserExcelChartMode))
				{
					currentSlide = sld;
					// Before version 15 the slide area is a child window of class PANECLASSDC
					// found by enumeration. From 15 on, the document window's own handle is
					// hooked.
					if (Convert.ToDouble(Globals.MainAddIn.Application.Version, CultureInfo.InvariantCulture) < 15)
					{
						// find window handle for our subclass
						Win32.WindowEnumDelegate proc = DocumentWindowEnumProc;
						SubClassedWindowClassName = @"PANECLASSDC";
						Win32.EnumChildWindows((IntPtr)docWin.HWND, proc, 0);
					}
					else
					{
						SubclassSlideWindowClass((IntPtr)docWin.HWND);
					}
				}
				else
				{
					SubclassSlideWindowClass(IntPtr.Zero);
				}
			}
			catch (Exception anyExc)
			{
				Logger.LogError("Get chatrts on slide", anyExc);
			}
		}

		/// <summary>
		/// Turns an image into a cursor. GetIconInfo fills IconInfo from the icon handle, the hot
		/// spot is set to the given pixel, and fIcon false makes CreateIconIndirect build a cursor
		/// instead of an icon. GetCursor uses the Icon overload with hot spot (3, 3).
		/// </summary>
		public static Cursor CreateCursor(Bitmap bmp, int xHotSpot, int yHotSpot)
		{
			Win32.IconInfo tmp = new Win32.IconInfo();
			Win32.GetIconInfo(bmp.GetHicon(), ref tmp);
			tmp.xHotspot = xHotSpot;
			tmp.yHotspot = yHotSpot;
			tmp.fIcon = false;
			return new Cursor(Win32.CreateIconIndirect(ref tmp));
		}
		public static Cursor CreateCursor(Icon bmp, int xHotSpot, int yHotSpot)
		{
			Win32.IconInfo tmp = new Win32.IconInfo();
			Win32.GetIconInfo(bmp.Handle, ref tmp);
			tmp.xHotspot = xHotSpot;
			tmp.yHotspot = yHotSpot;
			tmp.fIcon = false;
			return new Cursor(Win32.CreateIconIndirect(ref tmp));
		}
		/// <summary>
		/// Keeps one cached cursor in cur. Asking for a different name disposes the old cursor and
		/// loads the named icon from the resources; asking for the same name returns the cached
		/// one. If the resource is missing or is not an Icon, the I-beam cursor is returned and
		/// nothing is cached.
		/// </summary>
		public Cursor GetCursor(string cursorname)
		{
			if (cur != null)
				if (cursorname != cursorName)
				{
					cur.Dispose();
					cur = null;
				}
			if (cur == null)
				try
				{
					Icon ic = (Icon)WizardAddin.Properties.Resources.ResourceManager.GetObject(cursorname);
					cur = CreateCursor(ic, 3, 3);
					cursorName = cursorname;
				}
				catch (Exception)
				{
					return Cursors.IBeam;
				}
			return cur;
		}
		/// <summary>
		/// Registers tme so Windows posts a hover message to hWnd once the mouse rests there for
		/// 3000 ms. cbSize must equal the marshalled struct size for TrackMouseEvent to accept the
		/// struct.
		/// </summary>
		public void setTme(IntPtr hWnd)
		{
			tme = new Win32.TRACKMOUSEEVENT();
			tme.hWnd = hWnd;
			tme.cbSize = Marshal.SizeOf(typeof (Win32.TRACKMOUSEEVENT));
			tme.dwFlags = Win32.TMEFlags.TME_HOVER;
			tme.dwHoverTime = 3000;
			Win32.TrackMouseEvent(ref tme);
		}
		#endregion

		/// <summary>
		/// Before printing and before saving, the editor is saved and closed so its changes are in
		/// the slides, and then every linked chart is refreshed from LinkedRanges.
		/// </summary>
		private void ap_PresentationPrint(Presentation Pres)
		{
			SaveAnClose();
			RefreshAutoUpdatedCharts(Pres);
			
		}
		
		private void ap_PresentationBeforeSave(Presentation Pres, ref bool Cancel)
		{
			SaveAnClose();
			RefreshAutoUpdatedCharts(Pres);
			
		}
		/// <summary>
		/// On open, linked charts take the data currently held in LinkedRanges.
		/// </summary>
		private void ap_AfterPresentationOpen(Presentation Pres)
		{
			RefreshAutoUpdatedCharts(Pres);
			
		}

		/// <summary>
		/// Walks every shape on every slide, counting slides, shapes and chart shapes, and updates
		/// each chart whose link key is in LinkedRanges. An error on one shape or slide skips only
		/// that shape or slide. finally logs the counts and stops the timer whatever happened.
		/// </summary>
		private void RefreshAutoUpdatedCharts(Presentation Pres)
		{
			int slideCount = 0;
			int shapeCount = 0;
			int priravioCount = 0;
			int updatedCount = 0;
			try
			{
                SYROREL.Utils.Debugging.DebugControl.performanceMonitor.StartWatch("RefreshCharts", $"Refresh AutoupdatedCharts in {Pres.FullName}");
				foreach (Slide sl in Pres.Slides)
				{
					slideCount++;
					int i = 1;
					try
					{
						// Shapes.Count is re-read on every pass. The index advances when a shape
						// is skipped or UpdateShapeExcelData returns false; after a successful
						// update, position i is read again and shapeCount counts it again.
						while (i <= sl.Shapes.Count)
						{
							try
							{
								shapeCount++;
								Shape sh = sl.Shapes[i];
								// PriravioExcel3 holds the key into LinkedRanges. An empty key
								// means the chart is not linked.
								if (sh.Tags.Count > 2 && sh.Tags["Priravio"] == "PriravioChart")
                                {
                                    string key = sh.Tags["PriravioExcel3"];
								    priravioCount++;
								    if (key != "" && LinkedRanges.ContainsKey(key))
								    {
								        ExcelData eD = LinkedRanges[key];

								        if (!chartEditor.UpdateShapeExcelData(ref sh, eD)) i++;
								        else updatedCount++;
								    }
								    else i++;
								}
								else i++;
							}
							catch
							{
								// A failing shape is skipped, so one broken shape does not stop
								// the rest of the slide.
								i++;
							}
						}
					}
					catch
					{
					}
				}
			}
			catch
			{
			}
			finally
			{
                Logger.LogDebugMessage($"Refresh {slideCount} slides, {shapeCount} shapes, {priravioCount} Priravio charts. Updated {updatedCount} charts");
                SYROREL.Utils.Debugging.DebugControl.performanceMonitor.StopWatchAndLog("RefreshCharts");
            }
			
		}

		/// <summary>
		/// Ends any editing session. The editor timer is stopped before SaveAndClose, the static
		/// chart, window and label state is cleared, and AddInUtilities.CallGC runs after those
		/// references are dropped.
		/// </summary>
		public void SaveAnClose()
        {
		    ChartEditorTimer.Stop();
            chartEditor.SaveAndClose(false, false);
			Session.ChartPolicy = null;
			Session.GanttChartPolicy = null;
            SessionUI.MainWindow = null;
            LabelManager.ClearStatic();
            AddInUtilities.CallGC();
		}

		/// <summary>
		/// Errors while closing are ignored so the presentation still closes.
		/// </summary>
		private void ap_PresentationClose(Presentation Pres)
		{
			try
			{
				SaveAnClose();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Ranges whose Parent is null are ignored.
		/// </summary>
		public void ap_SlideSelectionChanged(SlideRange SldRange)
		{
			if (SldRange.Parent != null)
				ap_SlideSelectionChangedDo(null, new object[] { SldRange });
		}

		/// <summary>
		/// Handles a slide selection change; it does nothing while another slide change or a chart
		/// insert is running. With the editor closed, it hooks the slide window and refreshes
		/// linked charts on a single selected slide. With the editor open, it keeps the editor when
		/// the chart's own slide is selected; otherwise it saves and closes it. finally clears
		/// slidechanging.
		/// </summary>
		public void ap_SlideSelectionChangedDo(IRibbonControl control, object[] prms)
		{
			if (slidechanging || creatingchart)
				return;
			try
			{
				slidechanging = true;
				SlideRange SldRange = (SlideRange)prms[0];
				if (!chartEditor.IsFormOpened())
				{
					if (SldRange.Count == 1)
					{
						TrySubclassSlideWindow(SldRange[1]);
						// This uses the same update loop as RefreshAutoUpdatedCharts, limited to
						// this slide and to charts with a non-empty link key; the index stays put
						// after a successful update.
						if (!Settings.Current.DisableShapesOnSlideSelection)
						{
							int index = 1;
							while (index <= SldRange[1].Shapes.Count)
							{
								Microsoft.Office.Interop.PowerPoint.Shape sh = SldRange[1].Shapes[index];
								if (sh.Tags.Count > 2 && sh.Tags["Priravio"] == "PriravioChart" && sh.Tags["PriravioExcel3"] != "")
								{
									string key = sh.Tags["PriravioExcel3"];
									if (LinkedRanges.ContainsKey(key))
									{
										ExcelData eD = LinkedRanges[key];

										if (!chartEditor.UpdateShapeExcelData(ref sh, eD)) index++;
									}
									else index++;
								}
								else index++;
							}
						}
					}

					return;
				}
				try
				{
					if (SldRange.Count == 1)
					{
						Slide selectedSlide = SldRange[1];
						// ParentShape.Parent is the slide holding the edited chart. A failure
						// reading it falls through to closing the editor.
						if (selectedSlide == (Slide)chartEditor.ParentShape.Parent)
						{
							return; //Нет смысла пересоздавать форму, если выделить слайд с диаграммой
						}
					}
				}
				catch
				{
				}
				SaveAnClose();
				// After closing, the presentation's first window is activated and the same slides
				// are selected again, and a single slide is hooked as in the closed-editor path.
				if (SldRange.Count > 0)
				{
					((Presentation)SldRange[1].Parent).Windows[1].Activate();
					SldRange.Select();
					if (SldRange.Count == 1)
						TrySubclassSlideWindow(SldRange[1]);
				}
			}
			catch
			{
				return;
			}
			finally
			{
				slidechanging = false;
			}
			
		}

		/// <summary>
		/// Modifier keys and mouse buttons are read now, while the input that changed the selection
		/// is current, and passed on in prms.
		/// </summary>
		public void ap_SelectionChanged(Selection sel)
		{
			Keys key = Control.ModifierKeys;
			MouseButtons but = Control.MouseButtons;
			ap_SelectionChangedDo(null, new object[] {sel, key, but});
		}

		/// <summary>
		/// Runs when the shape selection changes. With the editor open, selecting anything other
		/// than the edited chart saves and closes it. Selecting a single chart shape updates the
		/// outdated-chart flag and the ribbon state. PriravioChartSelected and
		/// UngroupedPriravioChartSelected are committed in finally. The ribbon is refreshed only
		/// when one of them changed.
		/// </summary>
		public void ap_SelectionChangedDo(IRibbonControl control, object[] prms)
		{
			if (slidechanging || selectionchanging || creatingchart)
				return;
			// Cleared on each handled selection change, so the flag cursor shows only while the
			// current selection is a chart with outdated data.
			OutdatedChartMode = false;
			MsoTriState cur = MsoTriState.msoFalse;
			MsoTriState cur1 = MsoTriState.msoFalse;
			try
			{
				Selection sel = (Selection)prms[0];
				selectionchanging = true;
				Keys key = (Keys)prms[1];
				MouseButtons but = (MouseButtons)prms[2];
                bool chartSelectionMode = ((key & (Keys.Shift | Keys.Control)) == (Keys.Shift | Keys.Control)) && ((but & MouseButtons.Left) == MouseButtons.Left);
                chartSelectionMode = true;
				if (chartEditor != null && chartEditor.IsFormOpened())
				{
					try
					{
						string[] nameShapes = null;
						Slide newSlide = null;
						if (sel.Type != PpSelectionType.ppSelectionNone &&
						    sel.Type != PpSelectionType.ppSelectionSlides &&
							sel.ShapeRange.Count > 0 && 
							sel.SlideRange.Count == 1)
						{
							// Reselecting the edited chart itself keeps the editor open; cur stays
							// true so the ribbon keeps its chart state.
							if (sel.Type != PpSelectionType.ppSelectionNone && sel.Type != PpSelectionType.ppSelectionSlides && sel.ShapeRange.Count == 1)
								if (sel.ShapeRange[1] == chartEditor.ParentShape)
								{
									cur = MsoTriState.msoTrue;
									return;
								}
							// Shape names are captured before SaveAnClose, and after closing each
							// is looked up again on the slide by name. If that lookup fails,
							// needToProc stays true.
							nameShapes = new string[sel.ShapeRange.Count];
							for (int i = 0; i < sel.ShapeRange.Count; i++) 
								nameShapes[i] = sel.ShapeRange[i+1].Name;
							newSlide = sel.SlideRange[1];
						}
						SaveAnClose();
						bool needToProc = true;
						if (nameShapes != null)
						{
							try
							{
								for (int k = 0; k < nameShapes.Length; k++)
									nameShapes[k] = newSlide.Shapes[nameShapes[k]].Name;
								// After the editor closes, only a single selected chart shape goes
								// on to the chart handling below; any other selection stops here.
								if (nameShapes.Length == 1 && newSlide.Shapes[nameShapes[0]].Tags["Priravio"]=="PriravioChart")
								{
									needToProc = false;
								}
							}
							catch
							{
							}
						}
						if (needToProc)
							return;
					}
					catch
					{
						// If anything in this block fails, the editor is still closed.
						SaveAnClose();
						return;
					}
				}
				// From here on only a single selected shape is handled; text, multi-shape and
				// empty selections leave both ribbon flags false.
				if (sel.Type == PpSelectionType.ppSelectionText)
				{
					return;
				}
				if (sel.Type != PpSelectionType.ppSelectionShapes) return;
				if (sel.ShapeRange == null) return;
				if (sel.ShapeRange.Count > 1) return;
				if (!chartSelectionMode) return;
				ChartEditorTimer.Stop();
				Shape newSelShape = sel.ShapeRange[1];
				if (newSelShape.Tags["Priravio"] == "PriravioChart")
				{
					// PriravioExcel8 or PriravioExcel7 set to "True" marks the linked data as
					// outdated, which turns on the flag cursor in the slide window procedure.
					if  ((newSelShape.Tags["PriravioExcel8"] == "True") || (newSelShape.Tags["PriravioExcel7"] == "True"))
					{
						OutdatedChartMode = true;
					}
					else
					{
						OutdatedChartMode = false;
					}
					cur = MsoTriState.msoTrue;
					if (chartEditor.IsSelectShapeCalled(newSelShape))
						return;
				}
			    else
			        OutdatedChartMode = false;

				// IsNewGantt follows the selected shape's Gantt tag on every single-shape
				// selection, chart or not.
				IsNewGantt = newSelShape.Tags["PriravioGantt"] == "True";

                if (newSelShape.Tags["Priravio"] == "UngroupedPriravioChart")
					cur1 = MsoTriState.msoTrue;
				// A shape carrying both alternative-text markers is converted via UpdateChart, and
				// any failure is ignored.
				if (newSelShape.AlternativeText.Contains("mkkoexcel__") && newSelShape.AlternativeText.Contains("CreatedInExcel"))
				{
					try
					{
						Shape transformedShape = null; 
						chartEditor.UpdateChart(newSelShape, ref transformedShape, false, false, true);
						newSelShape = transformedShape;
					}
					catch
					{
					}
				}
				return;
			}
			catch(Exception anyExc)
			{
                Logger.LogError("Change Selection", anyExc);
				return;
			}
			finally
			{
				if (PriravioChartSelected != cur || UngroupedPriravioChartSelected != cur1)
				{
					PriravioChartSelected = cur;
					UngroupedPriravioChartSelected = cur1;
					if (!Settings.Current.DisableRefreshAfterWindowsSelection)
					wizRibbon.RefreshRibbon(false);
				}
				selectionchanging = false;
			}

		}

		/// <summary>
		/// On window activation, before version 15 the activated window's MDI client is hooked. The
		/// ribbon is refreshed unless settings disable it, and in slide or normal view the linked
		/// charts on the shown slide are refreshed from LinkedRanges. All errors are logged and
		/// swallowed.
		/// </summary>
		public void ap_windowActivate(Presentation pres, DocumentWindow d)
		{
			try
			{
				// find window handle for our subclass when switching windows'
				if (Convert.ToDouble(Globals.MainAddIn.Application.Version, CultureInfo.InvariantCulture) < 15)
				{
					SubclassMdiClass((IntPtr)d.HWND);
				}

				if (!Settings.Current.DisableRefreshAfterWindowsActivate)
				wizRibbon.RefreshRibbon(true);
				if (d.View.Type == PpViewType.ppViewSlide || d.View.Type == PpViewType.ppViewNormal)
				{
					Slide sld = d.View.Slide;
					int i = 1;
					while (i <= sld.Shapes.Count)
					{
						Microsoft.Office.Interop.PowerPoint.Shape sh = sld.Shapes[i];
						if (sh.Tags.Count > 2 && sh.Tags["Priravio"] == "PriravioChart" && sh.Tags["PriravioExcel3"] != "")
						{
							string key = sh.Tags["PriravioExcel3"];
							if (LinkedRanges.ContainsKey(key))
							{
								ExcelData eD = LinkedRanges[key];

								if (!chartEditor.UpdateShapeExcelData(ref sh, eD)) i++;
							}
							else i++;
						}
						else i++;
					}
				}
			}
			catch(Exception anyExc)
			{
				Logger.LogError("ActivateWindow", anyExc);
			}
		}

		#region region Launch Priravio Graphics
		/// <summary>
		/// When the product is already active, shows the licence dialog and runs activation for
		/// choice 1 or registration for choice 2; any other choice does nothing. Otherwise it runs
		/// the licence check, stores the result on the ribbon, warns when the tab is disabled but
		/// the check passed, and looks for a newer version right after an activation.
		/// </summary>
		public void RegisterPriravioGraphics(bool priravioTabIsDisable)
		{
        	Security secur = new Security();
        	UpdateLicense updForm = null;
        	if (secur.IsProductActive(false))
        	{
        		updForm = new UpdateLicense(secur.IsProductRegistered(), secur.GetSerialNumber());
        		Helper.SecurityShowForm(updForm);
				switch (updForm.selection)
				{
					case 1:
        			  secur.DoActivationProcess(true, true, false);
        			  break;
					case 2:
        			  secur.RegisterProduct(false);
        			  break;
				}
        	}
        	else
        	{
				wizRibbon.passSecurityCheck = secur.CheckLicense(false, false);
				if (priravioTabIsDisable && wizRibbon.passSecurityCheck)
				{
					MessageBox.Show(Resources.The_Priravio_Graphics_toolbar_is_, Resources.label_deact_tabPriravioDeact, 
				                          MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				if (secur.JustActivated)
				{
					UpdatesManager.CheckNewerVersion(true);
				}
        	}
		}
		#endregion

		/// <summary>
		/// ForcedUILanguage -1 keeps the current UI culture, 0 takes Office's UI language id, and
		/// any other value is used as an LCID, so 1031 gives de-DE. If the culture cannot be built,
		/// the exception is swallowed and DocsPath and the help file stay as they were.
		/// </summary>
		public void SetPriravioUICulture()
		{
			int lang = Settings.Current.ForcedUILanguage;
			if (lang != -1)
			{
				if (lang == 0)
				{
					lang = ap.LanguageSettings[MsoAppLanguageID.msoLanguageIDUI];
				}
				try
				{
					Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
					Settings.Current.DocsPath = Settings.Current.GetDocsPath(); //Refresh DocsPath cause DocsPath depends from Culture
					SessionUI.SetHelpFile();
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// The object returned here is what other COM clients receive as this add-in's
		/// COMAddIn.Object; it is also kept in CommunicationObject.
		/// </summary>
		protected override object RequestComAddInAutomationService()
		{
			CommunicationObject = new AddInUtilities();
			return CommunicationObject;
		}

		/// <summary>
		/// VSTO calls this before the Startup event, so the loading location and SessionUI are set
		/// up here, ahead of the ribbon that uses them. A LoadingLocation that is already set is
		/// kept.
		/// </summary>
		protected override Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject()
		{
			if (String.IsNullOrEmpty(Settings.LoadingLocation))
			{
				Settings.LoadingLocation = AddInLoadingLocation;
			}
			SessionUI.Initialize();
			wizRibbon = new WizardRibbon();
			wizRibbon.MainAddIn = this;
			return wizRibbon;
		}

		/// <summary>
		/// FinishInitialization calls this before OnStartup, so the handlers are attached before
		/// the Startup event is raised.
		/// </summary>
		private void InternalStartup()
		{
			Startup += CydafenAddIn_Startup;
			Shutdown += CydafenAddIn_Shutdown;
			
		}

		/// <summary>
		/// Sets the trace level and diagnostics file from settings and switches the performance
		/// monitor on or off; a failure to set the monitor is ignored. Any other failure is written
		/// to the Windows application event log and reported as false, and access denial gets its
		/// own message.
		/// </summary>
		private static bool StartLogger()
		{
			try
			{
				string diagnosticsFile = Settings.Current.CustomDataPath + "\\WizardDiagnostics.txt";
				//Debug mode and following performance monitor will be enabled depending on ini settings
				Logger.SetTraceLevel(Settings.Current.LogLevel);
				Logger.AppendDiagnosticsFile(diagnosticsFile);
                try
                {
                    Wizard2004.DebugControl.performanceMonitor.Enabled = Settings.Current.PerformanceMonitorMode;
                }
                catch
                {
                }
            }
			catch(UnauthorizedAccessException)
            {
				Logger.LogWindowsApplicationEvent("Priravio Graphics: Could not start logger. Access Denied", EventLogEntryType.Error);
				return false;
			}
			catch(Exception e)
			{
				Logger.LogWindowsApplicationEvent("Priravio Graphics: Could not start logger. " + e.GetType(), EventLogEntryType.Error);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Gives the directory of the executing assembly from its CodeBase URI, with escapes such
		/// as %20 turned back into characters. It returns an empty string on any failure.
		/// </summary>
		public string AddInLoadingLocation
		{
			get
			{
				try
				{
					string ep = Assembly.GetExecutingAssembly().CodeBase;
					return Uri.UnescapeDataString(Path.GetDirectoryName(new Uri(ep).AbsolutePath));
				}
				catch ( Exception )
				{
					return String.Empty;
				}
			}
		}

		#region TaskPanes

		/// <summary>
		/// Records a pane's dock position and size in taskPanesLocations and creates the entry if
		/// needed; nothing is saved unless the editor form exists. A floating pane stores its
		/// position relative to the host window's top-left corner, read from the command bar with
		/// the pane's title or, failing that, from the MsoCommandBar window found by title; with
		/// host left 100 and pane left 350, X becomes 250. Docked panes store (0, 0).
		/// </summary>
		private void SaveLocation(TaskPaneEnum id, CustomTaskPane pane)
		{
			try
			{
				if (chartEditor == null || chartEditor.PriravioForm == null)
					return;
				TaskPaneLocation tp;
				if (taskPanesLocations.ContainsKey(id))
				{
					tp = taskPanesLocations[id];
				}
				else
				{
					tp = new TaskPaneLocation();
					tp.TaskPaneID = id;
					taskPanesLocations.Add(id, tp);
				}

				tp.DockPosition = (int)pane.DockPosition;
				tp.Size = new Size(pane.Width, pane.Height);

				if (pane.DockPosition == MsoCTPDockPosition.msoCTPDockPositionFloating)
				{
					Win32.RECT lpRect = new Win32.RECT();
					Win32.GetWindowRect((IntPtr)Globals.MainAddIn.Application.HWND, out lpRect);
					int newtop;
					int newleft;
					try
					{
						Microsoft.Office.Core.CommandBar tpCommandBar = Application.CommandBars[pane.Title];
						newtop = tpCommandBar.Top;
						newleft = tpCommandBar.Left;
					}
					catch
					{
						IntPtr paneWindow = FindTaskPaneWindow(pane.Title);
						if (paneWindow == IntPtr.Zero)
						{
							return;
						}
						Win32.RECT rect3;
						Win32.GetWindowRect(paneWindow, out rect3);
						newtop = rect3.top;
						newleft = rect3.left;
					}
					tp.Location.X = newleft - lpRect.left;
					tp.Location.Y = newtop - lpRect.top;
				}
				else
				{
					tp.Location.X = 0;
					tp.Location.Y = 0;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Closes the first pane whose key contains "Excel" and saves its location first. If no key
		/// matches, key stays empty and nothing is removed.
		/// </summary>
		public void CloseExcelLinkManager()
		{
			TaskPaneEnum enm = TaskPaneEnum.Excel;
			string key = "";
			foreach (KeyValuePair<string, CustomTaskPane> pane in taskPanes)
			{
				if (pane.Key.IndexOf(enm.ToString()) >= 0)
				{
					SaveLocation(enm, pane.Value);
					key = pane.Key;
					break;
				}
			}
			try
			{
				if (taskPanes.ContainsKey(key))
				{
					CustomTaskPanes.Remove(taskPanes[key]);
					taskPanes.Remove(key);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Closes all task panes. Unless onStart is set, each pane's location is saved and its key
		/// collected; the data editor pane is closed in every case, and the collected panes are
		/// then removed. Panes still registered afterwards that are docked and visible get their
		/// chart policy cleared, and any that throw while doing so are removed.
		/// </summary>
		public void CloseAllTaskPanes(DocumentWindow chartEditorWindow, bool onStart = false)
		{
			List<String> lst = new List<String>();
			try
			{
				int hwnd = Application.ActiveWindow.HWND;
				hwnd.ToString(NumberFormatInfo.InvariantInfo);
				if (chartEditorWindow != null)
				{
					hwnd = chartEditorWindow.HWND;
					hwnd.ToString(NumberFormatInfo.InvariantInfo);
				}
			}
			catch
			{
			}
			try
			{
				//Save location
				if (!onStart)
				{
					foreach (KeyValuePair<String, CustomTaskPane> pane in taskPanes)
					{
						TaskPaneEnum enm;
						if (TaskPaneEnum.TryParse(pane.Key, out enm))
							SaveLocation(enm, pane.Value);
						try
						{
							lst.Add(pane.Key);
						}
						catch
						{
							lst.Add(pane.Key);
						}
					}
					if (dataEditorPane != null)
					SaveLocation(TaskPaneEnum.DataEditor, dataEditorPane);
				}

				CloseDataEditorPane();
			}
			catch
			{
			}
			try
			{
				foreach (string st in lst)
				{
					if (taskPanes.ContainsKey(st))
					{
						CustomTaskPanes.Remove(taskPanes[st]);
						taskPanes.Remove(st);
					}
				}
			}
			catch
			{
			}
			try
			{
				// With onStart true no keys were collected above, so panes remain registered and
				// this pass detaches them from the chart instead.
				lst = new List<string>();
				foreach (KeyValuePair<string, CustomTaskPane> pane in taskPanes)
				{
					string key = pane.Key;
					CustomTaskPane panel = pane.Value;
					try
					{
						if (panel.DockPosition != MsoCTPDockPosition.msoCTPDockPositionFloating && panel.Visible)
						{
							IChartEditorTaskPaneControl act = panel.Control as IChartEditorTaskPaneControl;
							if (act != null)
								act.SetChartPolicy(null, TaskPaneEnum.None);							
						}
					}
					catch
					{
						lst.Add(pane.Key);
					}
				}
				try
				{
					foreach (string st in lst)
					{
						if (taskPanes.ContainsKey(st))
						{
							CustomTaskPanes.Remove(taskPanes[st]);
							taskPanes.Remove(st);
						}
					}
				}
				catch
				{
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns where a pane should appear. The Excel pane always gets a fresh floating entry of
		/// 730 by 300 near the host window's top-right corner: with a 1920-pixel-wide host, left is
		/// 1920 - 730 = 1190 and top is 10. Other panes return their saved entry, or null when the
		/// editor form is closed or nothing is saved.
		/// </summary>
		private TaskPaneLocation GetLocation(Wizard2004.TaskPaneEnum id)
		{
			TaskPaneLocation tp;
			if (id == Wizard2004.TaskPaneEnum.Excel)
			{
				tp = new TaskPaneLocation();
				tp.TaskPaneID = Wizard2004.TaskPaneEnum.Excel;
				tp.Size.Width = 730;
				tp.Size.Height = 300;
				Win32.RECT hostRect;
				Win32.GetWindowRect((IntPtr)Globals.MainAddIn.Application.HWND, out hostRect);
				int excelTop = 10;
				int excelLeft = hostRect.right - hostRect.left - tp.Size.Width;
				tp.Location = new Point(excelLeft, excelTop);
				tp.DockPosition = (int)MsoCTPDockPosition.msoCTPDockPositionFloating;
				return tp;
			}
			else
			{
				if (chartEditor.PriravioForm == null || taskPanesLocations == null || !taskPanesLocations.ContainsKey(id))
					return null;
				tp = taskPanesLocations[id];
			}
			// A saved floating position is checked against every screen. It is kept if the point
			// 20 right and 10 below the top-left corner lies on a screen together with that
			// corner, or the point 40 left and 10 below the top-right corner does. Otherwise the
			// entry is dropped and null is returned, so callers fall back to default placement.
			if (tp.DockPosition == (int)MsoCTPDockPosition.msoCTPDockPositionFloating)
			{
				Win32.RECT lpRect = new Win32.RECT();
				Win32.GetWindowRect((IntPtr)Application.HWND, out lpRect);
				Point topleft = new Point(lpRect.left + tp.Location.X, lpRect.top + tp.Location.Y);
				Point topleftOrg = topleft;
				topleft.Offset(20, 10);
				Point bottomright = new Point(lpRect.left + tp.Location.X + tp.Size.Width, lpRect.top + tp.Location.Y);
				Point bottomrightOrg = bottomright;
				bottomright.Offset(-40, 10);
				foreach (Screen cscr in Screen.AllScreens)
				{
					if ((cscr.Bounds.Contains(topleft) && cscr.Bounds.Contains(topleftOrg)) ||
					    (cscr.Bounds.Contains(bottomright) && cscr.Bounds.Contains(bottomrightOrg)))
					{
						return tp;
					}
				}
				if (taskPanesLocations.ContainsKey(id))
					taskPanesLocations.Remove(id);
				return null;
			}
			return tp;
		}
		#region Editor
			/// <summary>
			/// Passed to the sheet control as ShowHideMethod so it can show or hide its own pane.
			/// When the pane does not exist, this only pumps pending messages.
			/// </summary>
			internal void ShowHideDataEditor(bool show)
		{
			if (dataEditorPane != null)
				dataEditorPane.Visible = show;
			System.Windows.Forms.Application.DoEvents();
		}

		/// <summary>
		/// Creates the data editor pane once and reuses it on later calls, making it visible each
		/// time. The sheet control is nested as pane control, then PanelControl, then editor, and
		/// both the return value and EndDataEditorCellEdit reach it as Controls[0].Controls[0], so
		/// changing the nesting breaks both. Returns null when the sheet control cannot be loaded.
		/// </summary>
		public ISheetControl ShowDataEditorPane(int mode)
		{
			if (dataEditorPane == null)
			{
				Control editor = null;

				ISheetControl sheetControl = DataEditorLoader.Load("SG");
				if (sheetControl == null)
				{
					Shell.Logger.LogError("DataEditorLoader.Load", "Can't load SG Data Editor");
					return null;
				}
				editor = sheetControl as Control;
				SessionUI.InitStatusBar(sheetControl.StatusBarPanel);
				string data = Resources.Data_Editor;
				UserControl ucForm = new UserControl();
				DevExpress.XtraEditors.PanelControl pnl = new DevExpress.XtraEditors.PanelControl();
				pnl.Dock = DockStyle.Fill;
				ucForm.Controls.Add(pnl);
				editor.Dock = DockStyle.Fill;
				pnl.Controls.Add(editor);

				(editor as ISheetControl).CloseClicked += sheetControl_CloseClicked;
				(editor as ISheetControl).MoveToTaskPaneRequest += MoveToTaskPaneRequest;
				(editor as ISheetControl).ShowHideMethod = ShowHideDataEditor;
				dataEditorPane = CustomTaskPanes.Add(ucForm, data);
				// The pane starts floating; a saved dock position from GetLocation is applied only
				// after the pane is shown.
				dataEditorPane.DockPosition = MsoCTPDockPosition.msoCTPDockPositionFloating;
				dataEditorPane.VisibleChanged += dataEditorPane_VisibleChanged;

				TaskPaneLocation tp = GetLocation(TaskPaneEnum.DataEditor);
				// Without a saved location, GetEditorSize gives the size and the pane is placed in
				// the host's bottom-right corner: a 1600 by 900 host and an 800 by 300 editor give
				// the offset (800, 600).
				if (tp == null)
				{
					Win32.RECT lpRect = new Win32.RECT();
					Win32.GetWindowRect((IntPtr)Application.HWND, out lpRect);

					Size size = GetEditorSize(lpRect);
					dataEditorPane.Width = size.Width;
					dataEditorPane.Height = size.Height;

					dataEditorPane.DockPositionRestrict =
						MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNoVertical;

					dataEditorPane.Visible = true;
					MoveTaskPane(dataEditorPane, new Point(lpRect.right - lpRect.left - size.Width, lpRect.bottom - lpRect.top - size.Height));
				}
				else
				{
					dataEditorPane.Width = tp.Size.Width;
					dataEditorPane.Height = tp.Size.Height;
					dataEditorPane.DockPositionRestrict =
						MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNoVertical;
					dataEditorPane.Visible = true;
					dataEditorPane.DockPosition = (MsoCTPDockPosition)tp.DockPosition;
					if (dataEditorPane.DockPosition == MsoCTPDockPosition.msoCTPDockPositionFloating)
						MoveTaskPane(dataEditorPane, tp.Location);
				}

				// The pane's window is hooked so that a pending cell edit ends when the window is
				// deactivated (see PriravioTaskPaneclassWndProc).
				SubclassTaskPaneWindowClass(FindTaskPaneWindow(dataEditorPane.Title));
			}
			else
			{
				dataEditorPane.Visible = true;
			}
			System.Windows.Forms.Application.DoEvents();
			return dataEditorPane.Control.Controls[0].Controls[0] as ISheetControl;
		}

		/// <summary>
		/// Hiding the pane, whether by the user or by sheetControl_CloseClicked, saves the column
		/// widths, ends any cell edit and stores the pane's location.
		/// </summary>
		private void dataEditorPane_VisibleChanged(object sender, EventArgs e)
		{
			if (dataEditorPane.Visible == false)
			{
				SaveColumnWidths();
				EndDataEditorCellEdit(IntPtr.Zero);
				SaveLocation(TaskPaneEnum.DataEditor, dataEditorPane);
			}
		}

		#endregion Editor

		IntPtr FindTaskPaneWindow(string taskPaneTitle)
		{
			// find task pane message window handle by title
			return Win32.FindWindow("MsoCommandBar", taskPaneTitle);
		}

		/// <summary>
		/// Scales the host window size, less a 30-pixel indent, by the DataEditorSize fractions,
		/// with a 250-pixel minimum that never exceeds the available space. For a 1630-wide host,
		/// 0.5 gives 800 and 0.1 gives 160, which is raised to 250; with only 200 pixels available,
		/// the minimum is cut to 200.
		/// </summary>
		public Size GetEditorSize(Win32.RECT lprect)
		{
			int indent = 30;
			int minHeight = 250;
			int minWidth = 250;
			int ursWidth = lprect.right - lprect.left - indent;
			int ursHeight = lprect.bottom - lprect.top - indent;
			SizeF size = Settings.Current.DataEditorSize;
			int width = (int)(ursWidth * size.Width);
			if (width < minWidth)
			{
				width = minWidth;
				if (width > ursWidth)
					width = ursWidth;
			}
			int height = (int)(ursHeight * size.Height);
			if (height < minHeight)
			{
				height = minHeight;
				if (height > ursHeight)
					height = ursHeight;
			}
			return new Size(width, height);
		}

		/// <summary>
		/// Moves a floating pane to pos, relative to the host window's top-left corner, keeping the
		/// command bar's current width and height. A hidden pane is first shown at size 0 so its
		/// window exists to be found, and its size is restored after the move.
		/// </summary>
		private void MoveTaskPane(CustomTaskPane panel, Point pos)
		{
			Size? newSize = null;
			if (!panel.Visible)
			{
				newSize = new Size(panel.Width, panel.Height);
				panel.Height = 0;
				panel.Width = 0;
				panel.Visible = true;
				System.Windows.Forms.Application.DoEvents();
			}
			string taskPaneTitle = panel.Title;

			IntPtr handle = FindTaskPaneWindow(taskPaneTitle);
			Win32.RECT rect;
			Win32.GetWindowRect(handle, out rect);

			Application app = Globals.MainAddIn.Application;
			Win32.RECT lpRect = new Win32.RECT();
			Win32.GetWindowRect((IntPtr)app.HWND, out lpRect);

            Microsoft.Office.Core.CommandBar bar = app.CommandBars[taskPaneTitle];
            Win32.MoveWindow(handle, lpRect.left + pos.X,
                lpRect.top + pos.Y, bar.Width, bar.Height, true);
            if (newSize != null)
            {
                panel.Height = newSize.Value.Height;
                panel.Width = newSize.Value.Width;
            }
			Win32.GetWindowRect(handle, out rect);
		}

		/// <summary>
		/// Close only hides the pane. dataEditorPane_VisibleChanged then saves its state, and the
		/// next ShowDataEditorPane reuses the pane.
		/// </summary>
		private void sheetControl_CloseClicked(object sender, EventArgs e)
		{
			try
			{
				if (dataEditorPane != null)
				dataEditorPane.Visible = false;
			}
			catch
			{
			}
		}


		/// <summary>
		/// Tears down the data editor pane. State is saved, the window hook is removed and the
		/// VisibleChanged handler is detached before the pane is removed, so the removal cannot run
		/// dataEditorPane_VisibleChanged. The spreadsheet is disposed, and finally clears
		/// dataEditorPane even after an error, so the next ShowDataEditorPane builds a new pane.
		/// </summary>
		public void CloseDataEditorPane()
		{
			try
			{
				if (dataEditorPane != null)
				{
					SaveColumnWidths();
					EndDataEditorCellEdit(IntPtr.Zero);
					SubclassTaskPaneWindowClass(IntPtr.Zero);
					dataEditorPane.VisibleChanged -= dataEditorPane_VisibleChanged;
					SaveLocation(TaskPaneEnum.DataEditor, dataEditorPane);
					CustomTaskPanes.Remove(dataEditorPane);
					if (Session.SpreadSheet != null)
					{
						Session.SpreadSheet.Dispose();
						Session.SpreadSheet = null;
					}
				}
				return;
			}
			catch
			{
				return;
			}
			finally
			{
				dataEditorPane = null;
			}
		}

		/// <summary>
		/// Saves the label manager pane's location before removing it; errors are swallowed.
		/// </summary>
		public void CloseLabelManagerPane()
		{
			// close label manager
			try
			{
				string key = TaskPaneEnum.LabelManager.ToString();
				if (taskPanes.ContainsKey(key))
				{
					CustomTaskPane pane = taskPanes[key];
					SaveLocation(TaskPaneEnum.LabelManager, pane);
					CustomTaskPanes.Remove(pane);
					taskPanes.Remove(key);
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Creates the Format pane ahead of time only when a saved location exists, says the pane
		/// is docked, and no pane is registered yet. Floating or unsaved Format panes are left for
		/// ShowTaskPane.
		/// </summary>
		public void CreateFormatPanel()
		{
			TaskPaneEnum id = TaskPaneEnum.Format;

			string key = TaskPaneEnum.Format.ToString();
			TaskPaneLocation tp = GetLocation(id);
			if (tp != null)
			{
				if ((tp.DockPosition != (int)MsoCTPDockPosition.msoCTPDockPositionFloating) &&
					!taskPanes.ContainsKey(key))
				{
					CustomTaskPane pane = CreateTaskPane(id);
					if (pane == null)
						return;
					taskPanes[key] = pane;
				}
			}
		}

		/// <summary>
		/// Shows the pane for a page and returns its control, or null on failure. Several page ids
		/// share one pane: the listed chart type, series and format pages open in the Format pane,
		/// and the Gantt time chart and decision tree pages open in FormatBarsSeries, while id
		/// keeps the requested page for SetChartPolicy. EditChartType, for example, shows the
		/// Format pane set to that page. None only refreshes the open panes.
		/// </summary>
		public Control ShowTaskPane(TaskPaneEnum taskPane, bool onlyIfVisible = false)
		{
			try
			{
				if (taskPane == TaskPaneEnum.None)
				{
					UpdateTaskPanes();
					return null;
				}

				// Without an IChartPolicy chart, the bars page becomes the series collection page,
				// which also maps to the Format pane below.
				if (taskPane == TaskPaneEnum.BarsSeries && !(Session.Chart is IChartPolicy))
					taskPane = TaskPaneEnum.SeriesColl;

				TaskPaneEnum id = taskPane;
				switch (taskPane)
				{
					case TaskPaneEnum.BarsSeries:
					case TaskPaneEnum.SeriesColl:
					case TaskPaneEnum.EditChartType:
					case TaskPaneEnum.EditSeriesAndColor:
					case TaskPaneEnum.EditForecastSeriesAndColor:
					case TaskPaneEnum.EditForecastChartType:
					case TaskPaneEnum.FormatATC:
					case TaskPaneEnum.FormatMonteCarlo:
					case TaskPaneEnum.FormatDecisionTree:
					case TaskPaneEnum.FormatIndex:
					case TaskPaneEnum.FormatGantt:
						taskPane = TaskPaneEnum.Format;
						break;
					case TaskPaneEnum.GanttTimeChart:
					case TaskPaneEnum.DecisionTreeProbs:
						taskPane = TaskPaneEnum.FormatBarsSeries;
						break;
				}

				// With onlyIfVisible, the pane is updated only if it is already showing, and it is
				// neither created nor focused.
				if (onlyIfVisible && !TaskPaneIsVisible(taskPane))
				{
					return null;
				}

				bool freshpane = false;
				CustomTaskPane pane = null;
				string key = taskPane.ToString();
				if (!taskPanes.ContainsKey(key))
				{
					pane = CreateTaskPane(taskPane);
					if (pane == null)
						return null;
					taskPanes[key] = pane;
					freshpane = true;
				}
				else
				{
					pane = taskPanes[key];
				}

				if (pane == null)
				{
					return null;
				}

				IChartEditorTaskPaneControl act = pane.Control as IChartEditorTaskPaneControl;
				if (act != null)
				{
					act.SetChartPolicy(Session.Chart, id);
					act.TaskPaneID = taskPane;
				}
				// A newly created floating pane is moved to its saved or default location;
				// existing panes stay where they are.
				if (freshpane && pane.DockPosition == MsoCTPDockPosition.msoCTPDockPositionFloating)
				{
					TaskPaneLocation tp = GetLocation(taskPane);
					MoveTaskPane(pane, tp.Location);
				}
				pane.Visible = true;
				if (!onlyIfVisible)
				{
					System.Windows.Forms.Application.DoEvents();
					IChartEditorTaskPaneControlEx ex = pane.Control as IChartEditorTaskPaneControlEx;

					if (ex != null) ex.SetFocus();
				}
                // The Excel link manager is initialised each time it is shown.
                if (pane.Control is Link2ExcelManagerctl)
				((Link2ExcelManagerctl) pane.Control).Init();

				return pane.Control;
			}
			catch (Exception anyExc)
			{
				Logger.LogError("ShowTaskPane", anyExc);
				return null;
				
			}
		}
		/// <summary>
		/// True only if a visible pane is registered under this id's key and its control reports
		/// the same TaskPaneID.
		/// </summary>
		private bool TaskPaneIsVisible(TaskPaneEnum taskPaneID)
		{
            bool result = false;
			foreach (CustomTaskPane panel in CustomTaskPanes)
			{
				if (TaskPaneExistInPresentation(taskPaneID, panel) && panel.Visible)
				{
					IChartEditorTaskPaneControl taskPane = panel.Control as IChartEditorTaskPaneControl;
					if (taskPane != null && taskPane.TaskPaneID == taskPaneID)
					{
						result = true;
						break;
					}
				}
			}
            return result;
		}

		// function to check task pane-presentation binding
		private bool TaskPaneExistInPresentation(TaskPaneEnum taskPane, CustomTaskPane pane)
		{
			string key = taskPane.ToString();
			if (taskPanes.ContainsKey(key))
			{
				try
				{
					if (taskPanes[key] == pane)
						return true;
				}
				catch
				{
					return false;
				}
			}
			return false;
		}

		/// <summary>
		/// Points every visible chart pane at the current session chart. Changed colour styles are
		/// pushed to the Format pane once and the change flag is cleared, and a pane whose
		/// SetChartPolicy returns false is hidden.
		/// </summary>
		public void UpdateTaskPanes()
		{
			foreach (KeyValuePair<string, CustomTaskPane> pane in taskPanes)
			{
				CustomTaskPane panel = pane.Value;
				if (panel.Visible && panel.Control is IChartEditorTaskPaneControl)
				{
					if (panel.Control is Wizard2004.TaskPane.Chart._Format)
					{
						Wizard2004.TaskPane.Chart._Format formatCtrl = panel.Control as Wizard2004.TaskPane.Chart._Format;
						if (SessionUI.chartColorStylesChanged)
						{
							formatCtrl.ChartColorStyles = SessionUI.chartColorStyles;
							formatCtrl.PaletteForDisplay = chartEditor.ChartForm.paletteForDisplay;
							SessionUI.chartColorStylesChanged = false;
						}
					}
					if (!((IChartEditorTaskPaneControl) panel.Control).SetChartPolicy(Session.Chart, TaskPaneEnum.None))
						panel.Visible = false;
				}
			}
		}
		/// <summary>
		/// Creates the control and custom task pane for Format, FormatBarsSeries, LabelManager or
		/// Excel; any other id returns null. A missing location gets a default entry that is added
		/// to taskPanesLocations, so later saves update it. Floating panes take the stored size,
		/// and docked panes keep the size the host gives them.
		/// </summary>
		private CustomTaskPane CreateTaskPane(TaskPaneEnum taskPane)
		{
			TaskPaneLocation tp = GetLocation(taskPane);

			CustomTaskPane pane = null;
			UserControl editor = null;
			string data = "";
			MsoCTPDockPositionRestrict restrict = MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNoHorizontal;

			switch (taskPane)
			{
				case TaskPaneEnum.FormatBarsSeries:
					// The title names bars and series only when the chart policy supports both.
					if (Session.ChartPolicy is IFormatBars && Session.ChartPolicy is ISeriesChart)
					{
						data = Resources.Format_Bars_and_Series0;
					}
					else
					{
						data = Resources.Format_Series;
					}
					editor = new Wizard2004.TaskPane.BarsSeries.FormatBarsSeries();
					if (tp == null)
					{
						tp = new TaskPaneLocation();
						tp.TaskPaneID = taskPane;
						tp.Size = editor.Size;
						tp.Location = new Point(50, 150);
						taskPanesLocations.Add(taskPane, tp);
					}
					// This pane is always floating and cannot be docked, even when a different
					// position was saved.
					tp.DockPosition = (int) MsoCTPDockPosition.msoCTPDockPositionFloating;
					restrict = MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNoChange;
					break;
				case TaskPaneEnum.Format:
					data = Resources.label_wmf_FormatPriravio;
					editor = new Wizard2004.TaskPane.Chart._Format {ChartColorStyles = SessionUI.chartColorStyles, PaletteForDisplay = chartEditor.ChartForm.paletteForDisplay};
					if (tp == null)
					{
						tp = new TaskPaneLocation();
						tp.TaskPaneID = taskPane;
						tp.Size = editor.Size;
						tp.DockPosition = (int) MsoCTPDockPosition.msoCTPDockPositionRight;
						taskPanesLocations.Add(taskPane, tp);
					}
					restrict = MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNoHorizontal;
					break;
				case TaskPaneEnum.LabelManager:
					data = Resources.label_wmf_openLabelManager.Replace("- ", "-");
					editor = new LabelManagerCtrl2();
					((LabelManagerCtrl2) editor).MoveToTaskPaneRequest += MoveToTaskPaneRequest;
					
					DevExExtender.ApplyStyle(editor);
					if (tp == null)
					{
						tp = new TaskPaneLocation();
						tp.TaskPaneID = TaskPaneEnum.LabelManager;
						tp.Size.Width = editor.Width;
						Win32.RECT lprect;
						Win32.GetWindowRect((IntPtr)Application.HWND, out lprect);

						// The label manager defaults to 80% of the host height, so 900 pixels give
						// 720.
						int height = (int) ((lprect.bottom-lprect.top) * 0.8);

						tp.Size.Height = height;
						tp.Location = new Point(50, 100);
						tp.DockPosition = (int) MsoCTPDockPosition.msoCTPDockPositionFloating;
						taskPanesLocations.Add(taskPane, tp);
					}
					restrict = MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNoHorizontal;
					break;
				case TaskPaneEnum.Excel:
					data = Resources.label_button2;
					editor = new Link2ExcelManagerctl();

					DevExExtender.ApplyStyle(editor);
					if (tp == null)
					{
						tp = new TaskPaneLocation();
						tp.TaskPaneID = TaskPaneEnum.Excel;
						tp.Size = editor.Size;
						tp.Location = new Point(50, 100);
						tp.DockPosition = (int) MsoCTPDockPosition.msoCTPDockPositionFloating;
						taskPanesLocations.Add(taskPane, tp);
					}
					restrict = MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNoChange;
                    break;
				}
			if (editor == null) return pane;
			{
				// Controls that implement the interface have their open, command and close
				// requests routed to this class, and those with the extended interface also route
				// MoveToTaskPaneRequest.
				var chartEditorTaskPaneControl1 = editor as IChartEditorTaskPaneControl;
				if (chartEditorTaskPaneControl1 != null)
					{
					chartEditorTaskPaneControl1.OpenTaskPaneRequest += MainAddIn_OpenTaskPaneRequest;
					chartEditorTaskPaneControl1.CommandRequest += MainAddIn_CommandRequest;
					chartEditorTaskPaneControl1.CloseTaskPaneRequest += MainAddIn_CloseTaskPaneRequest;
					var chartEditorTaskPaneControlEx1 = chartEditorTaskPaneControl1 as IChartEditorTaskPaneControlEx;
					if (chartEditorTaskPaneControlEx1 != null) chartEditorTaskPaneControlEx1.MoveToTaskPaneRequest += MoveToTaskPaneRequest;
					}
					
				pane = CustomTaskPanes.Add(editor, data);
				pane.VisibleChanged += pane_VisibleChanged;

				MsoCTPDockPosition dockPosition = (MsoCTPDockPosition) tp.DockPosition;
				{
					// The dock position is set only when it differs from the pane's current one.
					if (pane.DockPosition != dockPosition) pane.DockPosition = dockPosition;
				}
				pane.DockPositionRestrict = restrict;

				if (dockPosition == MsoCTPDockPosition.msoCTPDockPositionFloating)
				{
					pane.Height = tp.Size.Height;
					pane.Width = tp.Size.Width;
				}
			}
			return pane;
		}

		/// <summary>
		/// Looks up a visible pane by name. Returns null when it is
		/// missing or hidden.
		/// </summary>
		private CustomTaskPane GetPane(String name)
		{
			if (taskPanes.ContainsKey(name))
			{
				CustomTaskPane pane = taskPanes[name];
				if (pane.Visible)
					return pane;
			}
			return null;
		}

		/// <summary>
		/// The panels form a fixed cycle: chart form 0, Format 1, data editor 2, label manager 3,
		/// bars and series 4. The sender's slot decides where the next or previous move starts, and
		/// an unknown sender counts as the chart form.
		/// </summary>
		private void MoveToTaskPaneRequest(object sender, MoveToTaskPaneRequestEventArgs e)
		{
			int pos = 0;
			if (sender is IChartForm) pos = 0;
			else if (sender is Wizard2004.TaskPane.Chart._Format) pos = 1;
			else if (sender is ISheetControl) pos = 2;
			else if (sender is LabelManagerCtrl2) pos = 3;
			else if (sender is Wizard2004.TaskPane.BarsSeries.FormatBarsSeries) pos = 4;
			if (e.Next) 
				MoveToNextPanel(pos);
			else 
				MoveToPrevPanel(pos);
		}

		/// <summary>
		/// Picks the first visible panel after afterPos in the cycle and falls back to the chart
		/// form. From the data editor (2) it tries the label manager, then the bars and series
		/// pane, then the chart form.
		/// </summary>
		private void MoveToNextPanel(int afterPos)
		{
			CustomTaskPane pane = null;
			if (afterPos < 1)
			{
				pane = GetPane("Format");
			}
			if (afterPos < 2 && pane == null && dataEditorPane != null && dataEditorPane.Visible)
			{
				pane = dataEditorPane;
			}
			if (afterPos < 3 && pane == null)
			{
				pane = GetPane("LabelManager");
			}
			if (afterPos < 4 && pane == null)
			{
				pane = GetPane("FormatBarsSeries");
			}
			if (pane != null)
			{
				pane.Control.Focus();
				var ex = pane.Control as IChartEditorTaskPaneControlEx;
				if (ex != null) ex.SetFocus();
			}
			else
			{
				chartEditor.PriravioForm.Activate();
			}
		}

		/// <summary>
		/// Reverses the cycle by mapping afterPos to 5 - afterPos and checking panels from the end.
		/// From the label manager (3), afterPos becomes 2, so the data editor is tried, then
		/// Format, then the chart form. From Format (1) it becomes 4 and goes straight to the chart
		/// form, and from the chart form (0) the bars and series pane is tried first.
		/// </summary>
		private void MoveToPrevPanel(int afterPos)
		{
			CustomTaskPane pane = null;
			if (afterPos > 0) afterPos = 5 - afterPos;
			if (afterPos < 1 && pane == null)
			{
				pane = GetPane("FormatBarsSeries");
			}
			if (afterPos < 2 && pane == null)
			{
				pane = GetPane("LabelManager");
			}
			if (afterPos < 3 && pane == null && dataEditorPane != null && dataEditorPane.Visible)
			{
				pane = dataEditorPane;
			}
			if (afterPos < 4 && pane == null)
			{
				pane = GetPane("Format");
			}
			if (pane != null)
			{
				pane.Control.Focus();
				var ex = pane.Control as IChartEditorTaskPaneControlEx;
				if (ex != null) ex.SetFocus();
			}
			else
			{
				chartEditor.PriravioForm.Activate();
			}
		}

		/// <summary>
		/// Hiding any task pane while the editor form exists returns focus to the chart form.
		/// </summary>
		private void pane_VisibleChanged(object sender, EventArgs e)
		{
			if (sender is CustomTaskPane && (!(sender as CustomTaskPane).Visible && chartEditor.PriravioForm != null))
				chartEditor.ChartForm.SetFocus();
		}

		/// <summary>
		/// Removes the pane whose control raised the request and drops its taskPanes entry under
		/// the control's TaskPaneID.
		/// </summary>
		private void MainAddIn_CloseTaskPaneRequest(object sender, EventArgs e)
		{
			var ctp = CustomTaskPanes.Where(p => p.Control == sender).FirstOrDefault();
			if (ctp != null)
			{
				var ctc = ctp.Control as IChartEditorTaskPaneControl;
				if (ctc != null)
				{
					string key = ctc.TaskPaneID.ToString();
					if (taskPanes.ContainsKey(key))
					{
						taskPanes.Remove(key);
					}
				}
				CustomTaskPanes.Remove(ctp);
			}
		}

		private void MainAddIn_OpenTaskPaneRequest(object sender, OpenTaskPaneRequestEventArgs e)
		{
			ShowTaskPane(e.TaskPane);
		}

		/// <summary>
		/// Passes the command to the chart form; commands whose text contains '%' also refresh the
		/// chart colours.
		/// </summary>
		private void MainAddIn_CommandRequest(object sender, CommandRequestEventArgs e)
		{
			chartEditor.ChartForm.PriravioChartRibbonCommands(e.Command.ToString(), true); // force re-generation of series palette chart
           
			if (e.Command is string && e.Command.ToString().Contains('%'))
			chartEditor.UpdatePriravioColors();
		}

		#endregion

		#region Subclassing TaskPane class
		/// <summary>
		/// Uses the same hook pattern as SubclassMdiClass, for the data editor pane's window.
		/// </summary>
		public void SubclassTaskPaneWindowClass(IntPtr hWnd)
		{
			if (SubclassedTaskPaneClassHwnd == hWnd)
				return;
			if (oldTaskPaneWndProc != IntPtr.Zero)
			{
				Win32.SetWindowLongPtr(SubclassedTaskPaneClassHwnd, GWL_WNDPROC, oldTaskPaneWndProc);
				oldTaskPaneWndProc = IntPtr.Zero;
				SubclassedTaskPaneClassHwnd = IntPtr.Zero;
			}

			if (hWnd != IntPtr.Zero)
			{
				newTaskPaneClassWndProc = PriravioTaskPaneclassWndProc;
				oldTaskPaneWndProc = Win32.SetWindowLongPtr(hWnd, GWL_WNDPROC, newTaskPaneClassWndProc);
				SubclassedTaskPaneClassHwnd = hWnd;
			}
		}
		private int PriravioTaskPaneclassWndProc(IntPtr hWnd, int Msg, int wParam, IntPtr lParam)
		{
			// WM_ACTIVATE with wParam 0 means the pane window is being deactivated; lParam then
			// names the window being activated and is handed on to EndEdit.
			if (Msg == WM_ACTIVATE && wParam == 0)
			{
				EndDataEditorCellEdit(lParam);
			}
			return Win32.CallWindowProc(oldTaskPaneWndProc, hWnd, Msg, wParam, lParam);
		}
		#endregion

		#region ExcelLink and another features
		private void SaveColumnWidths()
		{
			if (Session.SpreadSheet != null)
			{
				Session.SpreadSheet.SaveColumnWidths();
			}
		}

		/// <summary>
		/// Finds the sheet control at Controls[0].Controls[0], the nesting ShowDataEditorPane
		/// builds, and ends its edit unless the pane, that nesting or the control is gone.
		/// </summary>
		private void EndDataEditorCellEdit(IntPtr lParam)
		{
			if (dataEditorPane != null)
			{
				if (dataEditorPane.Control.Controls.Count > 0)
				{
					if (dataEditorPane.Control.Controls[0].Controls.Count > 0)
					{
						ISheetControl edit = dataEditorPane.Control.Controls[0].Controls[0] as ISheetControl;
						if (edit != null && !edit.IsDisposed)
						{
							edit.EndEdit(lParam);
						}
					}
				}
			}
		}
		#region File methods

		/// <summary>
		/// Writes the layout file: a Layout element with view attributes, the Windows list of pane
		/// locations, the custom colour MRU and the toolbar colour and pattern MRU. Errors are
		/// logged, and finally flushes and closes the writer even after an error.
		/// </summary>
		public void SaveLayoutM6()
		{
			string fileName = Settings.Current.MGFiles.LayoutFileNameM6;
			XmlTextWriter xmlWriter = null;
			try
			{
				xmlWriter = new XmlTextWriter(fileName, Encoding.UTF8);
				xmlWriter.Formatting = Formatting.Indented;
				xmlWriter.WriteStartElement("Layout");

				// The open chart view's resize mode is saved when there is one; otherwise
				// SessionUI.ResizeMode is saved.
				xmlWriter.WriteAttributeString("ShowMargins", (SessionUI.ChartView?.ResizeMode ?? SessionUI.ResizeMode).ToString());
				xmlWriter.WriteAttributeString("ShowLinksConnector", SessionUI.ShowManualLinkConnectors.ToString());

				var spr = SessionUI.SpreadSheet as ISheetControl;

				if (spr != null && spr.Functions != null)
					xmlWriter.WriteAttributeString("Functions", spr.Functions);



				xmlWriter.WriteStartElement("Windows");
				foreach (TaskPaneLocation tp in taskPanesLocations.Values)
				{
					tp.ToXML(xmlWriter);
				}
				xmlWriter.WriteEndElement();

				xmlWriter.WriteStartElement("CustomColorsMRU");
				CustomColorsMRUToXML(xmlWriter);
				xmlWriter.WriteEndElement();

				xmlWriter.WriteStartElement("ColorsPatternsMRU");
				ColorsPatternsMRUToXML(xmlWriter);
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
					xmlWriter.Flush();
					xmlWriter.Close();
				}
			}
		}

		/// <summary>
		/// Reads the layout file written by SaveLayoutM6. ResizeMode is first reset to the setting,
		/// so a missing file or Layout element leaves that value. Any error is logged and stops the
		/// rest of the load.
		/// </summary>
		public void LoadLayoutM6()
		{
			string fileName = Settings.Current.MGFiles.LayoutFileNameM6;
			SessionUI.ResizeMode = Settings.Current.ShowMargins;
			try
			{
				if (!File.Exists(fileName))
					return;

				XPathDocument doc;
				// DTDs are ignored and no resolver is set, so the reader loads no external
				// documents.
				XmlReaderSettings readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
				using (XmlReader reader = XmlReader.Create(fileName, readerSettings))
				{
					doc = new XPathDocument(reader);
				}
				//   XPathDocument for XPath queries over static data
				XPathNavigator navigator = doc.CreateNavigator();
				//   XPathNavigator for traversing the XPathDocument
				XPathNodeIterator iterator = navigator.Select("Layout");
				if (iterator.MoveNext())
				{
					SessionUI.ResizeMode = iterator.Current.Get("ShowMargins", Settings.Current.ShowMargins);
					SessionUI.ShowManualLinkConnectors = iterator.Current.Get("ShowLinksConnector", true);
					var spr = SessionUI.SpreadSheet as ISheetControl;
					if (spr != null)
					spr.Functions = iterator.Current.GetAttribute("Functions", "");
				}
				ToolBarManager.SetToolChecked("menuMargins", SessionUI.ResizeMode);
				ToolBarManager.SetToolChecked("menuMargins2", SessionUI.ResizeMode);
				iterator = navigator.Select("Layout/Windows/TaskPane");
				while (iterator.MoveNext())
				{
					TaskPaneLocation tp = TaskPaneLocation.FromXML(iterator.Current);
					if (tp != null)
					{
						// Existing locations are not replaced, and the first entry for a pane id
						// in the file wins.
						if (!taskPanesLocations.ContainsKey(tp.TaskPaneID))
							taskPanesLocations.Add(tp.TaskPaneID, tp);
					}
				}

				iterator = navigator.Select("Layout/CustomColorsMRU/Color");
				// The recent colour list is cleared only when the file has at least one Color
				// entry; an empty section keeps the current list. Each aRGB value is hex as
				// written by CustomColorsMRUToXML, so "FFFF0000" parses to -65536, opaque red.
				// Unparsable values become 0 and unknown intensities become Normal.
				if (iterator.Count > 0)
				{
					ColorOptions.RecentCustomColors.Clear();
					while (iterator.MoveNext())
					{
						string attribute = iterator.Current.GetAttribute("aRGB", string.Empty);
						int argb = 0;
						try
						{
							argb = int.Parse(attribute, NumberStyles.AllowHexSpecifier);
						}
						catch
						{
						}
						attribute = iterator.Current.GetAttribute("Intensity", string.Empty);
						ColorIntensityEnum cie = ColorIntensityEnum.Normal;
						try
						{
							cie = (ColorIntensityEnum)Enum.Parse(typeof(ColorIntensityEnum), attribute);
						}
						catch
						{
						}
						WizColor wc = new WizColor(argb);
						wc.Intensity = cie;
						wc.Name = WizColor.GetCustomColorName(wc);
						ColorOptions.RecentCustomColors.Add(wc);
					}
				}
				ColorOptions.InitCustomColorsList();

				// As SaveLayoutM6 writes them, each Button holds one of Pattern, Color, or aRGB
				// with Intensity, checked in that order. Pattern and Color hold the UI display
				// order, which is mapped back to the item's name; "Auto" stores null.
				iterator = navigator.Select("Layout/ColorsPatternsMRU/Button");
				while (iterator.MoveNext())
				{
					string id = iterator.Current.GetAttribute("ID", string.Empty);
					string attribute = iterator.Current.GetAttribute("Pattern", string.Empty);
					if (attribute.Trim() != string.Empty)
					{
						if (attribute == "Auto")
						{
							ToolBarManager.MRU_Patterns[id] = null;
						}
						else
						{
							int i;
							if (int.TryParse(attribute, out i))
							{
								try
								{
									var ps = PatternStyle.WizardPatterns.GetByDisplayOrderUI(i);
									ToolBarManager.MRU_Patterns[id] = ps.Name; //UI order to Ini order
								}
								catch
								{
								}
							}
						}
					}
					else
					{
						attribute = iterator.Current.GetAttribute("Color", string.Empty);
						if (attribute.Trim() != String.Empty)
						{
							if (attribute == "Auto")
							{
								ToolBarManager.MRU_Colors[id] = null;
							}
							else
							{
								int i = -1;
								if (int.TryParse(attribute, out i))
								{
									WizColor wc = WizColor.WizardColors.GetByDisplayOrderUI(i);
									ToolBarManager.MRU_Colors[id] = wc.Name; //UI order to Ini order
								}
							}
						}
						else
						{
							attribute = iterator.Current.GetAttribute("aRGB", string.Empty);
							int argb = 0;
							try
							{
								argb = int.Parse(attribute, NumberStyles.AllowHexSpecifier);
							}
							catch
							{

							}
							attribute = iterator.Current.GetAttribute("Intensity", string.Empty);
							ColorIntensityEnum cie = ColorIntensityEnum.Normal;
							try
							{
								cie = (ColorIntensityEnum)Enum.Parse(typeof(ColorIntensityEnum), attribute);
							}
							catch
							{
							}
							var wc = new WizColor(argb);
							wc.Intensity = cie;
							wc.Name = WizColor.GetCustomColorName(wc);
							ToolBarManager.MRU_Colors[id] = wc.Name;
						}
					}
				}
			}
			catch (Exception e)
			{
				Logger.LogError("LoadLayout", e);
			}
		}

		/// <summary>
		/// Writes a Window element with position and size as invariant-culture numbers.
		/// </summary>
		void WindowPosToXML(XmlTextWriter xmlWriter, string name, Point location, Size size)
		{
			xmlWriter.WriteStartElement("Window");
			xmlWriter.WriteAttributeString("Name", name);
			xmlWriter.WriteAttributeString("X", location.X.ToString(NumberFormatInfo.InvariantInfo));
			xmlWriter.WriteAttributeString("Y", location.Y.ToString(NumberFormatInfo.InvariantInfo));
			xmlWriter.WriteAttributeString("Height", size.Height.ToString(NumberFormatInfo.InvariantInfo));
			xmlWriter.WriteAttributeString("Width", size.Width.ToString(NumberFormatInfo.InvariantInfo));
			xmlWriter.WriteEndElement();
		}

		/// <summary>
		/// Saves each colour MRU button as "Auto" when it is null, as its UI display order for a
		/// palette colour (Index &gt;= 0), or as hex ARGB plus numeric intensity for a custom
		/// colour. Pattern buttons store "Auto" or their display order.
		/// </summary>
		void ColorsPatternsMRUToXML(XmlTextWriter xmlWriter)
		{
			foreach (string key in ToolBarManager.MRU_Colors.Keys)
			{
				xmlWriter.WriteStartElement("Button");
				xmlWriter.WriteAttributeString("ID", key);
				WizColor color = ToolBarManager.GetMRUColorFor(key);
				if (color == null)
				{
					xmlWriter.WriteAttributeString("Color", "Auto");
				}
				else if (color.Index >= 0)
				{
					xmlWriter.WriteAttributeString("Color", color.DisplayOrderUI.ToString(NumberFormatInfo.InvariantInfo)); //make it independent from "white color channging" feature
				}
				else
				{
					xmlWriter.WriteAttributeString("aRGB", color.Color.ToArgb().ToString("X"));
					xmlWriter.WriteAttributeString("Intensity", color.Intensity.ToString("d"));
				}
				xmlWriter.WriteEndElement();
			}
			foreach (string key in ToolBarManager.MRU_Patterns.Keys)
			{
				xmlWriter.WriteStartElement("Button");
				xmlWriter.WriteAttributeString("ID", key);
				PatternStyle p = ToolBarManager.GetMRUPatternFor(key);
				xmlWriter.WriteAttributeString("Pattern", (p == null) ? "Auto" : p.DisplayOrderUI.ToString(NumberFormatInfo.InvariantInfo));
				xmlWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// ToArgb is written as hex, so opaque red, -65536, becomes "FFFF0000"; intensity is
		/// written as its number.
		/// </summary>
		void CustomColorsMRUToXML(XmlTextWriter xmlWriter)
		{
			foreach (WizColor c in ColorOptions.RecentCustomColors)
			{
				xmlWriter.WriteStartElement("Color");
				xmlWriter.WriteAttributeString("aRGB", c.Color.ToArgb().ToString("X"));
				xmlWriter.WriteAttributeString("Intensity", c.Intensity.ToString("d"));
				xmlWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// Writes a DockPanel element with dock style, floating and docked sizes, index and
		/// visibility as invariant-culture values.
		/// </summary>
		void DockPanelLayoutToXML(XmlTextWriter xmlWriter, DevExpress.XtraBars.Docking.DockPanel panel)
		{
			xmlWriter.WriteStartElement("DockPanel");
			xmlWriter.WriteAttributeString("Name", panel.Name);
			xmlWriter.WriteAttributeString("DockStyle", panel.Dock.ToString());
			xmlWriter.WriteAttributeString("X", panel.FloatLocation.X.ToString(NumberFormatInfo.InvariantInfo));
			xmlWriter.WriteAttributeString("Y", panel.FloatLocation.Y.ToString(NumberFormatInfo.InvariantInfo));
			xmlWriter.WriteAttributeString("FloatHeight", panel.FloatSize.Height.ToString(NumberFormatInfo.InvariantInfo));
			xmlWriter.WriteAttributeString("FloatWidth", panel.FloatSize.Width.ToString(NumberFormatInfo.InvariantInfo));
			xmlWriter.WriteAttributeString("Height", panel.Height.ToString(NumberFormatInfo.InvariantInfo));
			xmlWriter.WriteAttributeString("Width", panel.Width.ToString(NumberFormatInfo.InvariantInfo));
			xmlWriter.WriteAttributeString("Index", panel.Index.ToString(NumberFormatInfo.InvariantInfo));
			xmlWriter.WriteAttributeString("Visibility", panel.Visibility.ToString());
			xmlWriter.WriteEndElement();
		}
		#endregion File methods
		#region Excel Link

		/// <summary>
		/// fInExcelTimer skips a tick while the previous one is still running. Mode 1 is consumed
		/// and ShowPP is posted to the thread that owns txtCtl; any other mode is simply reset to
		/// 0.
		/// </summary>
		private void ExcelServerTimer_Tick(object sender, EventArgs e)
		{
			try
			{
				if (fInExcelTimer)
					return;
				fInExcelTimer = true;
				
				int tmp = excelServerMode;
				if (tmp == 1) //Activate PowerPoint
				{
					excelServerMode = 0;
					Globals.MainAddIn.txtCtl.BeginInvoke(new InvokeCommandDelegateNoParams(ShowPP));
				}
				else
				{
					excelServerMode = 0;
				}
				fInExcelTimer = false;
			}
			catch
			{
			}
		}

		/// <summary>
		/// In normal view, re-hooks the slide window for the shown slide; ExcelServerTimer_Tick
		/// posts this call.
		/// </summary>
		public void ShowPP()
		{
			try
			{
				DocumentWindow docWin = Globals.MainAddIn.Application.ActiveWindow;
				if (docWin.View.Type == PpViewType.ppViewNormal)
				{
					TrySubclassSlideWindow(docWin.View.Slide);
				}
			}
			catch (Exception anyExc)
			{
				Logger.LogError("Show PP from Excel", anyExc);
			}

		}

		/// <summary>
		/// Runs only after startup and only when chart data is kept in alternative text. With the
		/// editor closed, the first shape on the shown slide whose alternative text has both Excel
		/// markers is converted via UpdateChart; all errors are ignored.
		/// </summary>
		public void PasteFromExcelControl(IRibbonControl control, object[] prms)
		{
			if (!StartupFinished)
			{
				return;
			}
			if (!Settings.Current.SaveChartDataInAlternativeText) return;
			try
			{
				DocumentWindow docWin = ap.ActiveWindow;
				Slide curslide = docWin.View.Slide;
				Shape curShapes = null;
				if (!chartEditor.IsFormOpened())
				{
					foreach (Shape sh in curslide.Shapes)
					{
						if (sh.AlternativeText.Contains("mkkoexcel__") && sh.AlternativeText.Contains("CreatedInExcel"))
						{
							curShapes = sh;
							break;
						}
					}
				if (curShapes != null)
				{
					try
					{
						Shape shp = null;
						chartEditor.UpdateChart(curShapes, ref shp, false, false, true);
						curShapes = shp;
					}
					catch
					{
					}
				}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Создание мекко из excel
		/// </summary>
		/// <param name="chartType">Тип диаграммы</param>
		/// <param name="RangeName">Имя диапазона</param>
		/// <returns>Готовность к созданию диаграммы</returns>
		public bool CreateChartFromExcelImmediately(string chartType, string RangeName)
		{
			// Stores the request in fields and posts CreateChartInPP to txtCtl's thread; true is
			// returned before the chart exists.
			excelRangeName = RangeName;
			excelChartType = chartType;
			txtCtl.BeginInvoke(new InvokeCommandDelegateNoParams(CreateChartInPP));
			return true;
		}
		/// <summary>
		/// Создание мекко с присвоением заранее выбранного диапазона
		/// </summary>
		public void CreateChartInPP()
		{
			// Loads the chart definition file for excelChartType into excelChartFileData, removing
			// each line break followed by four spaces. In normal view it then inserts the chart on
			// the shown slide with prms[1] false, so the editor saves and closes it right away. An
			// unknown type returns with nothing changed.
			try
			{
				string fileName = null;
				fileName = wizRibbon.GetDataFileNameOnTypeName(excelChartType);
				if (fileName == null)
				{
					return;
				}
				excelChartFileData = File.ReadAllText(fileName);
				excelChartFileData = excelChartFileData.Replace("\r\n    ", "");
				DocumentWindow docWin = ap.ActiveWindow;
				if (docWin.View.Type == PpViewType.ppViewNormal && excelChartFileData != "") //PowerPoint 2013
				{
					if (docWin.View.Type == PpViewType.ppViewSlide ||
					    docWin.View.Type == PpViewType.ppViewNormal)
					{
						Slide curSlide = docWin.View.Slide;
						UndoEntry.ExecuteMethod(InsertChartFromExcel, null, new object[] {curSlide, false});
					}
				}
			}
			catch (Exception anyExc)
			{
				Logger.LogError("Create Chart in PP from Excel", anyExc);
			}	
		}
		#endregion Excel Link
		#region Excel Priravio Restore COM
		/// <summary>
		/// Finds the Excel COM add-in whose ProgID is one of PossibleExcelAddInNames and returns
		/// its automation object, or null. A running Excel is used; otherwise one is started only
		/// when startExcelifNeeded is true, and ExcelAppOpened reports that. With bConnect set, an
		/// unconnected add-in is connected and put into passive mode, and bOffNeeding records that
		/// CloseSessionWithExcel must disconnect it; with bConnect false, an unconnected add-in
		/// yields null. apEx, cmds and c stay in static fields until CloseSessionWithExcel releases
		/// them.
		/// </summary>
		public object getExcelPriravioAddIn(bool startExcelifNeeded, out bool ExcelAppOpened, bool bConnect=true)
		{
			ExcelAppOpened = false;
			dynamic ExcelPriravioAddin = null;
			string failMessage =
				string.Format(Resources._0_cannot_perform_this_action_,
				              BaseResourceStrings.ProductName);
			try
			{
				apEx = (Excel.Application) Marshal.GetActiveObject("Excel.Application");
			}
			catch (COMException e)
			{
				Logger.LogError("Get Excel Priravio Graphics Addin", e);
				if (startExcelifNeeded)
				{
					apEx = (Excel.Application) Activator.CreateInstance(
						Marshal.GetTypeFromCLSID(
							new Guid("00024500-0000-0000-C000-000000000046")));
				ExcelAppOpened = true;
				}
				else
				{
					return null;
				}
			}
			// fTestingExcel is still set when an earlier probe thread has not finished, so Excel
			// is treated as busy.
			if (fTestingExcel)
			{
				MessageBox.Show(failMessage, BaseResourceStrings.ProductName);
				return null;
			}
			// The probe runs on its own thread so that this call does not wait on Excel; if there
			// is no answer within 5000 ms, the failure message is shown and null is returned.
			Thread testExcel = new Thread(TestExcel);
			testExcel.Start();
			if (!testExcel.Join(5000))
			{
				MessageBox.Show(failMessage, BaseResourceStrings.ProductName);
				return null;
			}
			try
			{
				cmds = apEx.COMAddIns;
				// COM collections are 1-based, and each non-matching add-in object is released
				// before the next one is read.
				for (int i = 1; i <= cmds.Count; i++)
				{
					bOffNeeding = false;
					try
					{
						object target = i;
						c = cmds.Item(ref target);
						foreach (string cName in PossibleExcelAddInNames)
						{
							bOffNeeding = false;
							if (c.ProgId == cName)
							{
								if (!c.Connect)
								{
									if (bConnect)
									{
										c.Connect = true;
										bOffNeeding = true;
										System.Windows.Forms.Application.DoEvents();
										ExcelPriravioAddin = c.Object;
										ExcelPriravioAddin.SetPassiveMode(true);
									}
								}
								else
								{
									ExcelPriravioAddin = c.Object;
								}
								return ExcelPriravioAddin;
							}
						}
						SessionUI.ForceReleaseComObject(c);
						c = null;
					}
					catch
					{
						// If a failure follows setting Connect to true, the add-in is disconnected
						// again before it is released.
						if (bOffNeeding)
						{
							bOffNeeding = false;
							try
							{
								c.Connect = false;
							}
							catch
							{
							}
						}
						SessionUI.ForceReleaseComObject(c);
						c = null;
					}
				}
				return null;
			}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// Undoes getExcelPriravioAddIn: it disconnects the add-in if that call connected it,
		/// releases the add-in and the collection, quits Excel when excelOpenedbyUs is true, and
		/// releases the application. Every step runs inside one try, so an error skips the rest.
		/// </summary>
		public void CloseSessionWithExcel(bool excelOpenedbyUs = false)
		{
			try
			{
			if (bOffNeeding)
			{
				bOffNeeding = false;
				try
				{
					if (c != null)
						c.Connect = false;
				}
				catch
				{
				}
			}
			SessionUI.ForceReleaseComObject(c);
			c = null;
			SessionUI.ForceReleaseComObject(cmds);
			cmds = null;
			if (excelOpenedbyUs)
				apEx.Quit();
			SessionUI.ForceReleaseComObject(apEx, false);
			apEx = null;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Runs on the probe thread. It reads Workbooks and COMAddIns from the running Excel, so
		/// the join in getExcelPriravioAddIn times out while Excel does not answer, and finally
		/// clears fTestingExcel once the calls return.
		/// </summary>
		private void TestExcel()
		{
			try
			{
				fTestingExcel = true;
				Excel.Application testApp = (Excel.Application)Marshal.GetActiveObject("Excel.Application");
				int i = testApp.Workbooks.Count;
				i = testApp.COMAddIns.Count;
			}
			catch
			{
			}
			finally
			{
				fTestingExcel = false;
			}
		}

		#endregion Excel Priravio Restore COM
		#endregion ExcelLink and another features
	}
}
