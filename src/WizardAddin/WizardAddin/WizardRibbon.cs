/*
 * Builds the custom ribbon XML for the add-in and answers the ribbon's label, tip, image and
 * visibility callbacks. GetPriravioWizardRibbon and GetDeactivatedPriravioRibbon load a base
 * structure from resources, merge tab fragments into it and strip unused nodes.
 * getSamplesFileInformation scans a sample charts folder and fills two dictionaries and a
 * description document. The insert-chart callbacks then look up those dictionaries and that
 * document by control tag, so the scan has to run first. MsGraphToPriravioGraphics converts charts
 * from the selection, the current slide or every slide. While it navigates slides, it sets flags
 * on MainAddIn.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Xml;
using System.IO;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Linq.Expressions;
using DevExpress.XtraEditors;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.PowerPoint;
using ppt = Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Interop.Excel;
using SYROREL.Utils.Debugging;
using RenreTra;
using Wizard2004;

namespace WizardAddin
{
	[ComVisible(true)]
	public partial class WizardRibbon : IRibbonExtensibility
	{
		/// <summary>
		/// Maps a sample id, the file name text before the first hyphen, to the full path of a
		/// non-xml file. It stays null until getSamplesFileInformation runs.
		/// </summary>
		private Dictionary<string, string> SampleChartImages;
		/// <summary>
		/// Maps a sample id to the full path of its ".xml" data file. It is keyed the same way as
		/// SampleChartImages.
		/// </summary>
		private Dictionary<string, string> SampleChartXmls;
		/// <summary>
		/// Holds the loaded description.xml, whose root "xml" holds "item" elements with an "id"
		/// attribute and Label, ToolTip and SuperTip children. It is null if no such file was
		/// found.
		/// </summary>
		private XmlDocument xmlDescriptions;
		private const int xlNone = -4142;
		private const int xlCustom = -4111;
		private SortedList<int, SortedList<int, WizColor>> colorlist;
		public const float GRAPH_LEFT = 41.375f;
		public const float GRAPH_TOP = 98f;
		public const float GRAPH_WIDTH = 694.375f;
		public const float GRAPH_HEIGHT = 432f;
		public const string PRIRAVIO_PROG_ID = "GraphicsWizardChart";
		public const string PRIRAVIO_PROG_ID_1 = "ChartWizardChart";
		private const string SAMPLE_SHORT_NAME = "Priravio Graphics Example Charts";
		private const string GETTINGSTARTED_SHORT_NAME = "Getting Started with Priravio Graphics";
		private const string HELP_FILE_NAME = "Priravio_Graphics_Help.chm";
		/// <summary>
		/// PowerPoint application whose ActivePresentation and ActiveWindow
		/// MsGraphToPriravioGraphics drives, alongside MainAddIn.ap.
		/// </summary>
		public Microsoft.Office.Interop.PowerPoint.Application ppt;
		private IRibbonUI ribbon;
		public SortedList languages;
		public int selectedLanguageIndex;
		/// <summary>
		/// Resource XML is written with this namespace and is rewritten to OfficeCustomUINameSpace
		/// when loaded.
		/// </summary>
		private const string Office07CustomUINameSpace = "http://schemas.microsoft.com/office/2006/01/customui";
		private const string Office10CustomUINameSpace = "http://schemas.microsoft.com/office/2009/07/customui";

		/// <summary>
		/// Returns the full ribbon: tabs, then contextual tab sets, with contextMenus removed. On
		/// any failure the error is logged and the exception message is returned in place of XML.
		/// </summary>
		private string GetPriravioWizardRibbon()
		{
			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				// Replacing the namespace literal lets one resource serve whichever customUI
				// schema OfficeCustomUINameSpace selects.
				xmlDocument.LoadXml(this.GetResourceText("RibbonStructure.xml").Replace("http://schemas.microsoft.com/office/2006/01/customui", this.OfficeCustomUINameSpace));
				// Runs before the merges so the gallery callbacks Office raises later find filled
				// dictionaries.
				this.getSamplesFileInformation();
				this.mergeRibbonXml(ref xmlDocument, "tabPriravio.xml", "tab", "tabs");
				// Table and drawing contextual tabs are merged only when loadDrawingTools is set.
				// Picture tools are merged regardless.
				if (this.MainAddIn.loadDrawingTools)
				{
					this.mergeRibbonXml(ref xmlDocument, "tabContextualTable.xml", "tabSet", "contextualTabs");
					this.mergeRibbonXml(ref xmlDocument, "tabContextualDrawing.xml", "tabSet", "contextualTabs");
				}
				this.mergeRibbonXml(ref xmlDocument, "TabContextualPictureTools.xml", "tabSet", "contextualTabs");
				this.RemoveNodeFromXml(ref xmlDocument, "contextMenus");
				return xmlDocument.OuterXml;
			}
			catch (System.Exception ex)
			{
				SYROREL.Utils.Debugging.Logger.LogError("Get Custom UI Ribbon", ex);
				return ex.Message;
			}
		}

		/// <summary>
		/// Reduced ribbon that carries only the deactivated tab. It drops both context menus and
		/// contextual tabs and never scans samples.
		/// </summary>
		private string GetDeactivatedPriravioRibbon()
		{
			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.LoadXml(this.GetResourceText("RibbonStructure.xml").Replace("http://schemas.microsoft.com/office/2006/01/customui", this.OfficeCustomUINameSpace));
				this.mergeRibbonXml(ref xmlDocument, "tabDeactivatedPriravio.xml", "tab", "tabs");
				this.RemoveNodeFromXml(ref xmlDocument, "contextMenus");
				this.RemoveNodeFromXml(ref xmlDocument, "contextualTabs");
				return xmlDocument.OuterXml;
			}
			catch (System.Exception ex)
			{
				SYROREL.Utils.Debugging.Logger.LogError("Get Custom UI Ribbon", ex);
				return ex.Message;
			}
		}

		public string getHarveyBallLabelName(IRibbonControl control)
		{
			return Resources.Harvey_Balls;
		}

		/// <summary>
		/// Dynamic menu content for ResizeChart, where each paper size uses a tag pair with full
		/// even and half odd: A4 2/1, Letter 4/3, Widescreen 6/5. The button ids repeat across the
		/// menus, so getLabelById gives them the same labels.
		/// </summary>
		public string menuResizeA4_GetContent(IRibbonControl control)
		{
			StringBuilder stringBuilder = new StringBuilder("<menu xmlns=\"" + this.OfficeCustomUINameSpace + "\" >");
			stringBuilder.Append("<button id=\"btnFull\" getLabel=\"getLabelById\" tag=\"2\" onAction=\"ResizeChart\" />");
			stringBuilder.Append("<button id=\"btnHalf\" getLabel=\"getLabelById\" tag=\"1\" onAction=\"ResizeChart\" />");
			stringBuilder.Append("</menu>");
			return stringBuilder.ToString();
		}

		public string menuResizeLetter_GetContent(IRibbonControl control)
		{
			StringBuilder stringBuilder = new StringBuilder("<menu xmlns=\"" + this.OfficeCustomUINameSpace + "\" >");
			stringBuilder.Append("<button id=\"btnFull\" getLabel=\"getLabelById\" tag=\"4\" onAction=\"ResizeChart\" />");
			stringBuilder.Append("<button id=\"btnHalf\" getLabel=\"getLabelById\" tag=\"3\" onAction=\"ResizeChart\" />");
			stringBuilder.Append("</menu>");
			return stringBuilder.ToString();
		}

		public string menuResizeWidescreen_GetContent(IRibbonControl control)
		{
			StringBuilder stringBuilder = new StringBuilder("<menu xmlns=\"" + this.OfficeCustomUINameSpace + "\" >");
			stringBuilder.Append("<button id=\"btnFull\" getLabel=\"getLabelById\" tag=\"6\" onAction=\"ResizeChart\" />");
			stringBuilder.Append("<button id=\"btnHalf\" getLabel=\"getLabelById\" tag=\"5\" onAction=\"ResizeChart\" />");
			stringBuilder.Append("</menu>");
			return stringBuilder.ToString();
		}

		public void getSamplesFileInformation()
		{
			// Prefers a subfolder named by the two-letter UI language, for example SampleCharts\de
			// for German, when it exists. Otherwise it uses SampleCharts itself.
			string samplesPath = System.IO.Path.Combine(Settings.Current.InstallationPath, "SampleCharts");
			if (System.IO.Directory.Exists(System.IO.Path.Combine(samplesPath, System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName)))
			{
				samplesPath = System.IO.Path.Combine(samplesPath, System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
			}
			DirectoryInfo directoryInfo = new DirectoryInfo(samplesPath);
			// Both dictionaries are recreated on every scan. xmlDescriptions is replaced only when
			// a description.xml is found, so an earlier one otherwise stays.
			this.SampleChartImages = new Dictionary<string, string>();
			this.SampleChartXmls = new Dictionary<string, string>();
			// When the folder does not exist, the error is logged and both dictionaries stay
			// empty.
			if (directoryInfo == null || !System.IO.Directory.Exists(samplesPath))
			{
				if (directoryInfo == null)
				{
					SYROREL.Utils.Debugging.Logger.LogError("Sample Charts Information", "Invalid directory information: " + samplesPath);
					return;
				}
				SYROREL.Utils.Debugging.Logger.LogError("Sample Charts Information", "Sample Charts directory doesn't exist: " + samplesPath);
				return;
			}
			else
			{
				try
				{
					FileInfo[] files = directoryInfo.GetFiles();
					for (int i = 0; i < files.Length; i++)
					{
						FileInfo fileInfo = files[i];
						string name = fileInfo.Name;
						// The hyphen must not be the first character. For example,
						// "Bar-Stacked.png" gets key "Bar", and only the first file seen per key
						// is kept. Files without such a hyphen are ignored unless named
						// description.xml in any case.
						if (name.IndexOf("-") > 0)
						{
							string[] parts = name.Split(new char[]
							{
								'-'
							});
							// The extension test is case-sensitive, so only the exact ".xml" goes
							// to the data dictionary.
							if (fileInfo.Extension == ".xml")
							{
								if (!this.SampleChartXmls.ContainsKey(parts[0]))
								{
									this.SampleChartXmls.Add(parts[0], fileInfo.FullName);
								}
							}
							else
							{
								if (!this.SampleChartImages.ContainsKey(parts[0]))
								{
									this.SampleChartImages.Add(parts[0], fileInfo.FullName);
								}
							}
						}
						else
						{
							if (name.ToLower() == "description.xml")
							{
								this.xmlDescriptions = new XmlDocument();
								this.xmlDescriptions.Load(fileInfo.FullName);
								SYROREL.Utils.Debugging.Logger.LogInfo("Sample Charts Information", "Charts description loaded");
							}
						}
					}
					SYROREL.Utils.Debugging.Logger.LogInfo("Sample Charts Information", string.Format("Sample charts information loaded ({0} Xml files and {1} chart images)", this.SampleChartXmls.Count, this.SampleChartImages.Count));
				}
				catch (System.Exception ex)
				{
					SYROREL.Utils.Debugging.Logger.LogError("Sample Charts Information", ex);
				}
				return;
			}
		}

		public bool IsTabDrawingToolsFormatVisible(IRibbonControl control)
		{
			return !this.MainAddIn.chartEditor.HideTabDrawingToolsFormat;
		}

		public bool IsPriravioChartInactive(IRibbonControl control)
		{
			// Returns true only when MainAddIn reports the selection state as msoTrue.
			// IsPriravioChartInactive1 does the same.
			return this.MainAddIn.PriravioChartSelected == Microsoft.Office.Core.MsoTriState.msoTrue;
		}

		public bool IsPriravioChartInactive1(IRibbonControl control)
		{
			return this.MainAddIn.PriravioChartSelected == Microsoft.Office.Core.MsoTriState.msoTrue;
		}

		public bool IsPriravioChartAndNewGantt(IRibbonControl control)
		{
			// Returns true when a chart is selected and IsNewGantt is false.
			return this.MainAddIn.PriravioChartSelected == Microsoft.Office.Core.MsoTriState.msoTrue && !this.MainAddIn.IsNewGantt;
		}

		public bool IsPriravioChartInactiveAndLite(IRibbonControl control)
		{
			return false;
		}

		public bool IsPriravioChartRegroup(IRibbonControl control)
		{
			return this.MainAddIn.UngroupedPriravioChartSelected == Microsoft.Office.Core.MsoTriState.msoTrue;
		}

		/// <summary>
		/// Visibility callback with side effects. While the editor form is open, it activates the
		/// edit tab and, once, sets HideTabDrawingToolsFormat and refreshes the ribbon so
		/// IsTabDrawingToolsFormatVisible turns false. The flag check keeps the refresh from
		/// repeating on every callback.
		/// </summary>
		public bool IsTabDrawingToolsEditChartVisible(IRibbonControl control)
		{
			if (this.MainAddIn.chartEditor.IsFormOpened())
			{
				this.ActivateEditTab();
				if (!this.MainAddIn.chartEditor.HideTabDrawingToolsFormat)
				{
					this.MainAddIn.chartEditor.HideTabDrawingToolsFormat = true;
					this.RefreshRibbon(false);
				}
				return true;
			}
			return false;
		}

		public bool IsInsertChartTypeVisible(IRibbonControl control)
		{
			string tag = control.Tag;
			return this.SampleChartImages.ContainsKey(tag);
		}

		public string getInsertPriravioChartTypeLabel(IRibbonControl control)
		{
			return this.getInsertChartInfoFromTag(control.Tag, "Label");
		}

		public string getInsertPriravioChartTypeScreentip(IRibbonControl control)
		{
			return this.getInsertChartInfoFromTag(control.Tag, "ToolTip");
		}

		public string getInsertPriravioChartScreentip(IRibbonControl control)
		{
			return this.getInsertChartInfoFromTag(control.Tag, "SuperTip");
		}

		public string getInserPriravioChartMenuSupertip(IRibbonControl control)
		{
			return this.getInsertChartInfoFromTag(control.Tag, "SuperTip");
		}

		/// <summary>
		/// Loads the sample image for the tag. A missing key or a load failure returns null, so the
		/// control shows no image.
		/// </summary>
		public Bitmap getInserPriravioChartSubTypeimage(IRibbonControl control)
		{
			Bitmap result;
			try
			{
				if (this.SampleChartImages.ContainsKey(control.Tag))
				{
					result = new Bitmap(this.SampleChartImages[control.Tag]);
				}
				else
				{
					result = null;
				}
			}
			catch
			{
				result = null;
			}
			return result;
		}

		public Bitmap getInserPriravioChartTypeimage(IRibbonControl control)
		{
			Bitmap result;
			try
			{
				if (this.SampleChartImages.ContainsKey(control.Tag))
				{
					result = new Bitmap(this.SampleChartImages[control.Tag]);
				}
				else
				{
					result = null;
				}
			}
			catch
			{
				result = null;
			}
			return result;
		}

		public bool getChartSubTypeVisible(IRibbonControl control)
		{
			string tag = control.Tag;
			return this.SampleChartImages.ContainsKey(tag);
		}

		public string getInsertPriravioChartSubTypeLabel(IRibbonControl control)
		{
			return this.getInsertChartInfoFromTag(control.Tag, "Label");
		}

		/// <summary>
		/// Looks for the description item whose id equals the tag and returns its propName child
		/// text. An absent item returns "" at once. An empty child, a missing child or a missing
		/// document raises or falls through, and the name is then cut from the image path.
		/// </summary>
		private string getInsertChartInfoFromTag(string tag, string propName)
		{
			try
			{
				XmlNode xmlNode = this.xmlDescriptions.SelectSingleNode("xml").SelectSingleNode("item[@id='" + tag + "']");
				if (xmlNode == null)
				{
					return "";
				}
				XmlNode propNode = xmlNode.SelectSingleNode(propName);
				if (propNode.InnerText != "")
				{
					return propNode.InnerText;
				}
			}
			catch
			{
			}
			if (this.SampleChartImages.ContainsKey(tag))
			{
				string imagePath = this.SampleChartImages[tag];
				// Takes the text between the last hyphen and the last dot. For example,
				// "...\Bar-Stacked Bar.png" gives "Stacked Bar".
				return imagePath.Substring(imagePath.LastIndexOf("-") + 1, imagePath.LastIndexOf(".") - imagePath.LastIndexOf("-") - 1);
			}
			return "";
		}

		/// <summary>
		/// Reverse lookup that finds the first item whose Label text exactly equals ChartType, then
		/// returns that id's sample xml path. It returns null when nothing matches or when any step
		/// throws, such as an item lacking an id attribute.
		/// </summary>
		public string GetDataFileNameOnTypeName(string ChartType)
		{
			string result = null;
			string itemId = null;
			try
			{
				foreach (XmlNode xmlNode in this.xmlDescriptions.SelectSingleNode("xml"))
				{
					if (xmlNode.Name == "item")
					{
						XmlNode labelNode = xmlNode.SelectSingleNode("Label");
						if (labelNode != null && labelNode.InnerText == ChartType)
						{
							itemId = xmlNode.Attributes["id"].Value;
							break;
						}
					}
				}
				if (itemId != null && this.SampleChartXmls.ContainsKey(itemId))
				{
					result = this.SampleChartXmls[itemId];
				}
			}
			catch
			{
			}
			return result;
		}

		public string getEdtChartLabel(IRibbonControl control)
		{
			// The version string, for example "15.0", is parsed with the invariant culture. Only
			// major version 15 gets the upper-cased tab name.
			double version = System.Convert.ToDouble(Globals.MainAddIn.Application.Version, CultureInfo.InvariantCulture);
			if (version >= 15.0 && version < 16.0)
			{
				return WizardRibbon.EDIT_CHART_TAB_NAME.ToUpper();
			}
			return WizardRibbon.EDIT_CHART_TAB_NAME;
		}

		public string getPriravioGraphicsLabel(IRibbonControl control)
		{
			double version = System.Convert.ToDouble(Globals.MainAddIn.Application.Version, CultureInfo.InvariantCulture);
			if (version >= 15.0 && version < 16.0)
			{
				return WizardRibbon.PRIRAVIO_GRAPHICS_TAB_NAME.ToUpper();
			}
			return WizardRibbon.PRIRAVIO_GRAPHICS_TAB_NAME;
		}

		/// <summary>
		/// Reads resource "label_" plus the control id and returns the text before the first "(".
		/// For example, "Full (A4)" becomes "Full " with its trailing space kept. A missing
		/// resource returns null.
		/// </summary>
		public string getLabelById(IRibbonControl control)
		{
			string label = Resources.ResourceManager.GetString("label_" + control.Id);
			if (label != null)
			{
				return label.Split(new char[]
				{
					'('
				})[0];
			}
			return null;
		}

		public string getSupertipById(IRibbonControl control)
		{
			return Resources.ResourceManager.GetString("supertip_" + control.Id);
		}

		public string getScreentipById(IRibbonControl control)
		{
			return Resources.ResourceManager.GetString("screentip_" + control.Id);
		}

		public string getRibbonScreentipById(IRibbonControl control)
		{
			return Resources.ResourceManager.GetString("label_" + control.Id);
		}

		/// <summary>
		/// With no editor form open, the bars-and-series label is the default. Otherwise that label
		/// is used only when the session's chart policy implements both IFormatBars and
		/// ISeriesChart.
		/// </summary>
		public string getScreenTipFormatBarsSeries(IRibbonControl control)
		{
			if (this.MainAddIn.chartEditor.PriravioForm == null)
			{
				return Resources.label_wmf_FormatBarsSeries;
			}
			IChartPolicy chartPolicy = Session.ChartPolicy;
			IFormatBars formatBars = chartPolicy as IFormatBars;
			ISeriesChart seriesChart = chartPolicy as ISeriesChart;
			if (formatBars != null && seriesChart != null)
			{
				return Resources.label_wmf_FormatBarsSeries;
			}
			return Resources.label_wmf_FormatSeries;
		}

		public string getKeytipById(IRibbonControl control)
		{
			return Resources.ResourceManager.GetString("keytip_" + control.Id);
		}

		public string getDescriptionById(IRibbonControl control)
		{
			return Resources.ResourceManager.GetString("description_" + control.Id);
		}

		/// <summary>
		/// The tag selects the mode: "selected" converts each selected shape, "presentation" walks
		/// every slide, and any other tag converts the current slide. bRunAlready stays set for the
		/// whole run and is cleared in the outer finally. Errors reaching the outer catch are
		/// swallowed.
		/// </summary>
		public void MsGraphToPriravioGraphics(IRibbonControl control)
		{
			Microsoft.Office.Interop.PowerPoint.Application application = this.MainAddIn.ap;
			Microsoft.Office.Interop.PowerPoint.ShapeRange shapeRange = null;
			Microsoft.Office.Interop.PowerPoint.Slide slide = null;
			Microsoft.Office.Interop.PowerPoint.Presentation presentation = null;
			try
			{
				WizardRibbon.bRunAlready = true;
				string mode = control.Tag.ToLower();
				if (!(mode == "selected"))
				{
					if (!(mode == "presentation"))
					{
						try
						{
							if (this.ppt.ActivePresentation.Slides.Count == 0)
							{
								return;
							}
							// These flags mark the selection and slide changes caused by the
							// navigation below. The inner finally resets them.
							this.MainAddIn.selectionchanging = true;
							this.MainAddIn.slidechanging = true;
							if (this.MainAddIn.chartEditor != null && this.MainAddIn.chartEditor.IsFormOpened())
							{
								// An open chart editor is saved and closed through
								// SaveAndClose(false, false) before any import.
								this.MainAddIn.chartEditor.SaveAndClose(false, false);
							}
							if (this.ppt.ActivePresentation.Slides.Count > 0)
							{
								// Activating the slide pane makes ActiveWindow.View.Slide refer to
								// the slide being shown.
								foreach (Microsoft.Office.Interop.PowerPoint.Pane pane in this.ppt.ActiveWindow.Panes)
								{
									if (pane.ViewType == Microsoft.Office.Interop.PowerPoint.PpViewType.ppViewSlide)
									{
										pane.Activate();
										break;
									}
								}
							}
							slide = (Microsoft.Office.Interop.PowerPoint.Slide)this.ppt.ActiveWindow.View.Slide;
							this.ImportAllMsGraphFromSlide(slide);
						}
						catch (System.Exception ex)
						{
							SYROREL.Utils.Debugging.Logger.LogError("Import MSGraph from current slide", ex);
						}
						finally
						{
							this.MainAddIn.selectionchanging = false;
							this.MainAddIn.slidechanging = false;
						}
					}
					else
					{
						// The current view type and slide number are remembered so the finally
						// block can restore them. slideNumber stays -1 outside slide or normal
						// view.
						Microsoft.Office.Interop.PowerPoint.PpViewType viewType = application.ActiveWindow.ViewType;
						int slideNumber = -1;
						if (viewType == Microsoft.Office.Interop.PowerPoint.PpViewType.ppViewSlide || viewType == Microsoft.Office.Interop.PowerPoint.PpViewType.ppViewNormal)
						{
							slideNumber = ((Microsoft.Office.Interop.PowerPoint.Slide)this.ppt.ActiveWindow.View.Slide).SlideNumber;
						}
						try
						{
							presentation = this.ppt.ActivePresentation;
							if (presentation == null)
							{
								return;
							}
							this.MainAddIn.selectionchanging = true;
							this.MainAddIn.slidechanging = true;
							// Slide view is forced so View.Slide follows each slide selected in
							// the loop.
							application.ActiveWindow.ViewType = Microsoft.Office.Interop.PowerPoint.PpViewType.ppViewSlide;
							foreach (Microsoft.Office.Interop.PowerPoint.Slide slide2 in presentation.Slides)
							{
								int attempts = 0;
								// Pumps messages until the view shows slide2, capped at 10000
								// tries. After the cap, the import still runs on slide2.
								while (this.ppt.ActiveWindow.View.Slide != slide2 && attempts < 10000)
								{
									slide2.Select();
									System.Windows.Forms.Application.DoEvents();
									attempts++;
								}
								this.ImportAllMsGraphFromSlide(slide2);
							}
						}
						catch (System.Exception ex2)
						{
							SYROREL.Utils.Debugging.Logger.LogError("Import MSGraph from Presentation", ex2);
						}
						finally
						{
							// Restores the view type, reselects the original slide by number when
							// known, and reactivates the application.
							application.ActiveWindow.ViewType = viewType;
							if (slideNumber != -1)
							{
								presentation.Slides[slideNumber].Select();
							}
							application.Activate();
							this.MainAddIn.selectionchanging = false;
							this.MainAddIn.slidechanging = false;
						}
					}
				}
				else
				{
					// The single-shape branch and the multi-shape branch both call MGFromMSGraph
					// on each shape, using the 1-based COM indexing of ShapeRange.
					shapeRange = application.ActiveWindow.Selection.ShapeRange;
					if (shapeRange != null && shapeRange.Count == 1)
					{
						this.MGFromMSGraph(shapeRange[1]);
					}
					else
					{
						for (int i = 1; i <= shapeRange.Count; i++)
						{
							this.MGFromMSGraph(shapeRange[i]);
						}
					}
				}
			}
			catch
			{
			}
			finally
			{
				presentation = null;
				application = null;
				slide = null;
				shapeRange = null;
				WizardRibbon.bRunAlready = false;
			}
		}
	}
}
