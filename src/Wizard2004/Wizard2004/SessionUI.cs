/*
 * SessionUI is a static hub for UI-wide state in this Windows Forms application. Its static
 * constructor sets up the logger, settings and shared Session before any member is used.
 * Status-bar text is sent to whichever status elements were registered, and chart requests
 * (cursor, zoom, enabling, invalidation) go to Session.ChartView when one exists. The class also
 * wraps the dialogs that create or convert chart policies, saves and loads policies to files, and
 * builds palette preview bitmaps into chartColorStyles. Setting MainWindow to null drops every
 * registered status element, so status calls do nothing until InitStatusBar runs again.
 */
namespace Wizard2004
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Globalization;
  using System.IO;
  using System.Reflection;
  using System.Runtime.InteropServices;
  using System.Runtime.Serialization;
  using System.Runtime.Serialization.Formatters.Binary;
  using System.Runtime.Serialization.Formatters.Soap;
  using System.Text;
  using System.Threading;
  using System.Windows.Forms;
  using DevExpress.XtraBars;
  using SYROREL;
  using SYROREL.Charts.Gantt;
  using Wizard2004.Properties;
  using IWin32Window = System.Windows.Forms.IWin32Window;

  public class SessionUI
    {
        /// <summary>
        /// Matches the '%' written into the style keys built in SetChartColorStyles, such as
        /// "ShadesPalettes%" followed by a palette name, which splits a key into its group and its
        /// display name.
        /// </summary>
        public const char NameSeparator = '%';
        private static ITerminateWizard terminateWizard;
        /// <summary>
        /// Stays empty until SetHelpFile finds the help file in the docs folder; ShowHelpTopic does
        /// nothing while it is empty.
        /// </summary>
        private static string HelpFile;
        private static string HelpFileName;
        /// <summary>
        /// Status slots: slot 1 shows selection info, slot 2 the cell sum and slot 3 warnings. Bar
        /// items and tool strip labels can both be registered, and every update checks each field
        /// for null.
        /// </summary>
        private static BarStaticItem panel1;
        private static BarStaticItem panel2;
        private static BarStaticItem panel3;
        private static ToolStripStatusLabel label1;
        private static ToolStripStatusLabel label2;
        private static ToolStripStatusLabel label3;
        public static Thread thisThread;
        public static CultureInfo originalCulture;
        private static SortedList functionCounter;
        private static Form mainWindow;
        private static SysDisplayMessage sysMessage;

    /// <summary>
    /// Runs before the first use of any SessionUI member, so Settings.Current and the Session
    /// members are ready for every other method here.
    /// </summary>
    static SessionUI()
    {
      terminateWizard = null;
      HelpFile = "";
      HelpFileName = "Priravio_Graphics_Help.chm";
      panel1 = null;
      panel2 = null;
      panel3 = null;
      label1 = null;
      label2 = null;
      label3 = null;
      functionCounter = new SortedList();
      mainWindow = null;
      sysMessage = new SysDisplayMessage();
      chartColorStyles = new List<SortedList<string, Bitmap>>();
      chartColorStylesChanged = false;
      SysLogger logger = new SysLogger();
      Shell.Logger = logger;
      Settings.InitializeUsing<WinXmlFileSettings, WinWizardPath>();
      Session.Initialize(logger, sysMessage, new SysToolbarManager(), new SpellChecker(), new LegacyConverter(),
        Screen.PrimaryScreen.Bounds.Size);
    }

    /// <summary>
    /// Repeats the static constructor's setup with a new logger, toolbar manager, spell checker and
    /// converter, but keeps the same sysMessage instance.
    /// </summary>
    public static void InitializeSession()
    {
      SysLogger logger = new SysLogger();
      Shell.Logger = logger;
      Settings.InitializeUsing<WinXmlFileSettings, WinWizardPath>();
      Session.Initialize(logger, sysMessage, new SysToolbarManager(), new SpellChecker(), new LegacyConverter(),
        Screen.PrimaryScreen.Bounds.Size);
    }

    /// <summary>
    /// Only resolves the help file, which reads Settings.Current.DocsPath as set during static
    /// initialization.
    /// </summary>
    public static void Initialize() { SetHelpFile(); }

    public static void InitStatusBar(ToolStripStatusLabel item1, ToolStripStatusLabel item2,
      ToolStripStatusLabel item3)
    {
      label1 = item1;
      label2 = item2;
      label3 = item3;
    }

    public static void InitStatusBar(BarStaticItem item1, BarStaticItem item2, BarStaticItem item3)
    {
      panel1 = item1;
      panel2 = item2;
      panel3 = item3;
    }

    /// <summary>
    /// This overload fills only slot 2, the cell-sum slot, and leaves slots 1 and 3 alone; an
    /// object of any other type is ignored.
    /// </summary>
    public static void InitStatusBar(object item)
    {
      if (item is BarStaticItem)
      {
        panel2 = item as BarStaticItem;
      }
      else if (item is ToolStripStatusLabel)
      {
        label2 = item as ToolStripStatusLabel;
      }
    }

    /// <summary>
    /// HelpFile changes only when the file exists, so a missing file leaves the earlier value in
    /// place, which starts out empty.
    /// </summary>
    public static void SetHelpFile()
    {
      string DocsFolder = Settings.Current.DocsPath;

      if (File.Exists(Path.Combine(DocsFolder, HelpFileName))) HelpFile = Path.Combine(DocsFolder, HelpFileName);
    }

    public static void ShutDown() { Session.ShutDown(); }

    /// <summary>
    /// MainWindow must be set, because its type gives the assembly holding the icon. The resource
    /// name is that assembly's name plus ".Error.ico". If loading the icon fails, the message is
    /// still shown with no image.
    /// </summary>
    public static void ShowStatusBarWarning(string message)
    {
      Assembly currentAssembly = MainWindow.GetType().Assembly;
      AssemblyName assemblyName = currentAssembly.GetName();
      Bitmap warningBitMap = null;
      try
      {
        warningBitMap = new Bitmap(currentAssembly.GetManifestResourceStream(assemblyName.Name + ".Error.ico"));
      }
      catch
      {
      }
      if (panel3 != null)
      {
        panel3.Caption = message;
        panel3.Hint = message;
        panel3.Glyph = warningBitMap;
      }
      if (label3 != null)
      {
        label3.Text = message;
        label3.ToolTipText = message;
        label3.Image = warningBitMap;
      }
    }

    public static void ClearStatusBarWarning()
    {
      if (panel3 != null)
      {
        panel3.Caption = "";
        panel3.Hint = "";
        panel3.Glyph = null;
      }
      if (label3 != null)
      {
        label3.Text = "";
        label3.ToolTipText = "";
        label3.Image = null;
      }
    }

    /// <summary>
    /// A null object leaves slot 1 unchanged; use ClearStatusBarInfo to empty it.
    /// </summary>
    public static void ShowStatusBarInfo(ISelectable obj)
    {
      if (obj != null)
      {
        if (panel1 != null)
        {
          panel1.Caption = obj.ToString();
        }
        if (label1 != null)
        {
          label1.Text = obj.ToString();
        }
      }
    }

    public static void ClearStatusBarInfo()
    {
      if (panel1 != null)
      {
        panel1.Caption = "";
      }
      if (label1 != null)
      {
        label1.Text = "";
      }
    }

    /// <summary>
    /// The caption is shown only beside non-empty text: caption "Sum: " with text "42" gives "Sum:
    /// 42", and empty text gives "", which clears slot 2. A null text throws.
    /// </summary>
    public static void ShowStatusBarCellSum(string caption, string text)
    {
      string statusText = (text.Length > 0 ? caption : "") + text;
      if (panel2 != null) panel2.Caption = statusText;
      if (label2 != null) label2.Text = statusText;
    }

    /// <summary>
    /// Needs MainWindow to be set first; otherwise mainWindow is null.
    /// </summary>
    public static void SetMouseCursor(Cursor cursor) { mainWindow.Cursor = cursor; }

    public static void SetChartControlCursor(MGCursor cursor)
    {
      if (Session.ChartView != null) Session.ChartView.SetCursor(cursor);
    }

    /// <summary>
    /// Falls back to 1 when no chart view is attached.
    /// </summary>
    public static double ChartControlZoomPercentage
    {
        get { return Session.ChartView?.ZoomPercentage ?? 1; }
    }

    public static void ChartControlEnable(bool enable)
    {
      if (Session.ChartView != null) Session.ChartView.IsEnabled = enable;
    }

    public static void InvalidateChart()
    {
      if (Session.ChartView != null) Session.ChartView.InvalidateChart();
    }

    /// <summary>
    /// Calls should come in pairs. Passing true suspends layout, and false resumes it with
    /// ResumeLayout(true), which also runs any layout that was put off. Nothing happens when the
    /// chart view is not a Control.
    /// </summary>
    public static void SuspendChartLayout(bool suspend)
        {
            if (MainChartControl == null)
            {
                return;
            }
            if (suspend)
            {
                MainChartControl.SuspendLayout();
            }
            else
            {
                MainChartControl.ResumeLayout(true);
            }
        }

        public static bool ResizeMode { get; set; }

        public static ITerminateWizard Terminator
        {
            get { return terminateWizard; }
            set { terminateWizard = value; }
        }

        /// <summary>
        /// Null when there is no chart view or when the view is not a Control.
        /// </summary>
        public static Control MainChartControl => Session.ChartView as Control;

        /// <summary>
        /// Null and non-COM objects are ignored. With allReferences, ReleaseComObject is called
        /// again and again until the returned reference count reaches 0, which releases every
        /// reference the runtime wrapper holds.
        /// </summary>
        public static void ForceReleaseComObject(object COMObject, bool allReferences = true)
        {
            if (COMObject == null)
            {
                return;
            }
            if (!Marshal.IsComObject(COMObject)) return;
            if (allReferences)
            {
                while (Marshal.ReleaseComObject(COMObject) > 0) { }
            }
            else
            {
                Marshal.ReleaseComObject(COMObject);
            }
        }

        /// <summary>
        /// The file path is the folder, then the prefix in brackets, then the type name. For
        /// example, prefix "A" and type Foo give [A]Foo.dat or [A]Foo.xml. The overwrite prompt
        /// checks only for the .dat file, and only when the folder already existed.
        /// </summary>
        public static void SerializeObject(string fileNamePrefix, object objectToSerialize, Type objectType, bool asXML)
        {
            string filePath = @"c:\SerializedObjects\";
            string destinationFile = filePath + "[" + fileNamePrefix + "]" + objectType.Name.ToString();
            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);
            }
            else if (File.Exists(destinationFile + ".dat"))
            {
                StringBuilder sb = new StringBuilder(Resources.A_file_with_the_same_name_alre);
                sb.Append(Environment.NewLine);
                sb.Append(Resources.Select_Yes_To_override_the_fil + Environment.NewLine);
                sb.Append(Resources.Select_No_To_Cancel_the_save + Environment.NewLine);
                if (RuntimeUserMessage.DisplayUserMessage(MainWindow, sb.ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

            }

            // The binary branch uses FileMode.Create, which replaces an existing .dat file once
            // the user has agreed.
            if (!asXML)
            {
                //Binary Format
                FileStream fs = new FileStream(destinationFile + ".dat", FileMode.Create);
                //Construct a BinaryFormatter and use it to serialize the data to the stream.
                BinaryFormatter formatter = new BinaryFormatter();
                try
                {
                    formatter.Serialize(fs, objectToSerialize);
                }
                catch (SerializationException ex)
                {
                    Console.WriteLine(Resources.Failed_to_serialize_Reason + ex.Message);
                    // The error is written to the console, then rethrown with its stack intact so
                    // the caller still sees the failure.
                    throw;
                }
                finally
                {
                    fs.Close();
                }
            }
            else
            {
                //XML Format.
                try
                {
                    SoapFormatter soapFormatter = new SoapFormatter();
                    // CreateNew throws an IOException here if the .xml file already exists; no
                    // prompt is shown for it.
                    using (FileStream fs = new FileStream(destinationFile + ".xml", FileMode.CreateNew))
                    {
                        soapFormatter.Serialize(fs, objectToSerialize);
                    }
                }
                catch (SerializationException ex)
                {
                    Console.WriteLine(Resources.Failed_to_serialize_Reason + ex.Message);
                    throw;
                }
            }
        }

        /// <summary>
        /// Remembers the calling thread in thisThread and, only on the first call, its culture in
        /// originalCulture. It then switches the thread to InvariantCulture and returns the culture
        /// it replaced, which is meant to be passed to ResumeThreadLocal.
        /// </summary>
        public static CultureInfo MakeThreadLocal()
        {
            thisThread = Thread.CurrentThread;
            CultureInfo currCulture = thisThread.CurrentCulture;
            if (originalCulture == null)
            {
                originalCulture = currCulture;
            }
            try
            {
                thisThread.CurrentCulture = CultureInfo.InvariantCulture;
            }
            catch
            {
                thisThread.CurrentCulture = currCulture;
            }
            return currCulture;
        }

        /// <summary>
        /// Restores the culture on thisThread, which is the last thread that called MakeThreadLocal
        /// and not always the caller. Any failure is ignored.
        /// </summary>
        public static void ResumeThreadLocal(CultureInfo anOriginalCulture)
        {
            try
            {
                thisThread.CurrentCulture = anOriginalCulture;
            }
            catch { }
        }

        /// <summary>
        /// Reads the "debug" value from the wizard's registry key, under the current-user hive for
        /// per-user installations and the local-machine hive otherwise. A missing key or value
        /// gives false. A string value must parse to an integer above 0 for true; a non-numeric
        /// string makes Convert.ToInt32 throw.
        /// </summary>
        public static bool ConversionValidationEnabled()
        {
            Object DebugKey = (Settings.WizardPath.IsPerUserInstallation ? Registry.CurrentUser : Registry.LocalMachine).OpenSubKey(Settings.WizardPath.REGISTRY_PATH, false)?.GetValue("debug", null);
            return (DebugKey != null) && (DebugKey is string) && (Convert.ToInt32(DebugKey) > 0);
        }

        /// <summary>
        /// Uses the same [prefix]TypeName.dat naming as SerializeObject. A missing file shows a
        /// warning and returns null, and a SerializationException is logged and also gives null.
        /// Only that exception is caught, so a stream holding some other type fails the cast with
        /// an InvalidCastException.
        /// </summary>
        public static IChartPolicy DeserializeObject(string fileNamePrefix, Type objectType)
        {

            string filePath = @"c:\SerializedObjects\";
            string destinationFile = filePath + "[" + fileNamePrefix + "]" + objectType.Name.ToString();
            IChartPolicy chartSettings = null;

            if (!File.Exists(destinationFile + ".dat"))
            {
                RuntimeUserMessage.DisplayWarningMessage(MainWindow, Resources.Could_not_find_Template_for_re);
                return null;
            }
            FileStream fs = new FileStream(destinationFile + ".dat", FileMode.Open);
            try
            {
                BinaryFormatter formatter = new BinaryFormatter();
                chartSettings = (IChartPolicy)formatter.Deserialize(fs);
            }
            catch (SerializationException ex)
            {
                Console.WriteLine(Resources.Failed_to_deserialize_Reason + ex.Message);
            }
            finally
            {
                // Closes the stream whether or not deserialization succeeded.
                fs.Close();
            }
            return chartSettings;
        }


        public static void CountFunctionUsage() { }

        public static void DumpFunctionUsage() { }

        public static void ShowHelpTopic(Control pt, object topicID)
        {
            if (HelpFile != "")
            {
                System.Windows.Forms.Help.ShowHelp(pt, HelpFile, HelpNavigator.TopicId, topicID);
            }
        }

        /// <summary>
        /// The selector is modal and kept on top; a chart is built from the selected subtype only
        /// when the dialog ends with OK, otherwise null is returned.
        /// </summary>
        public static IChartPolicy CreateNewChart()
        {
            ChartSelectorForm Selector = new ChartSelectorForm();

            Selector.TopMost = true;
            Selector.ShowDialog();

            if (Selector.DialogResult == DialogResult.OK)
                return ChartPolicyFactory.CreateNewChart(Selector.SelectedChartSubType);
            else
                return null;
        }

        public static IChartPolicy ConvertExistingChart(IChartPolicy chartPolicy)
        {
            ChartSelectorForm selector = new ChartSelectorForm(chartPolicy.ChartType, false);

            if (selector.ShowDialog() != DialogResult.OK)
                return null;

            // The selected subtype is converted to GeneralizedType by name, so its name must match
            // a GeneralizedType member or Enum.Parse throws an ArgumentException.
            GeneralizedType newSubType = (GeneralizedType)Enum.Parse(typeof(GeneralizedType), selector.SelectedChartSubType.ToString());
            Dictionary<string, object> additionalImportInfo = new Dictionary<string, object>();

            // Gantt chart - prompt to select a start date.
            if (chartPolicy is IRelativeDates && newSubType == GeneralizedType.HorizontalBarChart)
            {
                // The default start date is today at midnight, moved to the closest working day.
                // The dialog's SelectedDate is then passed to the factory under the "minDate" key.
                DateTime dtMinDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0, 0);
                dtMinDate = RelAbsConverter.GetClosestWorkingDay(dtMinDate, true);    // correct to the closest working day
                var dateSelectorDialog = new ConversionDateSelectionDlg
                {
                    SelectedDate = dtMinDate
                };
                dateSelectorDialog.ShowDialog(MainWindow);
                dtMinDate = dateSelectorDialog.SelectedDate;
                additionalImportInfo.Add("minDate", dtMinDate);
            }

            return ChartPolicyFactory.ConvertExistingChart(chartPolicy, newSubType, additionalImportInfo);
        }

        public static bool ShowManualLinkConnectors { get; set; } = true;

        public static SysDisplayMessage SysMessage => sysMessage;

        /// <summary>
        /// Setting the window also publishes it to Session.AppWindow, or null there if it is not an
        /// IAppWindow. Session.MainWindowIsMainForm is set only when the window's Name is
        /// "MainForm". Assigning null clears all six status slots.
        /// </summary>
        public static Form MainWindow
        {
            get { return mainWindow; }
            set
            {
                mainWindow = value;
                Session.AppWindow = mainWindow as IAppWindow;
                Session.MainWindowIsMainForm = mainWindow != null && mainWindow.Name == "MainForm";
                if (value == null)
                {
                    label3 = null;
                    label2 = null;
                    label1 = null;
                    panel3 = null;
                    panel2 = null;
                    panel1 = null;
                }
            }
        }

        public static IChartView ChartView => Session.ChartView;

        public static ISpreadSheet SpreadSheet
        {
            get { return Session.SpreadSheet; }
            set { Session.SpreadSheet = value; }
        }

        public static IChartPolicy ChartPolicy
        {
            get { return Session.ChartPolicy; }
            set { Session.ChartPolicy = value; }
        }

        /// <summary>
        /// Each entry is a one-item sorted list that maps a style key to its preview bitmap, kept
        /// in the order SetChartColorStyles adds them.
        /// </summary>
        public static List<SortedList<string, Bitmap>> chartColorStyles;

        /// <summary>
        /// Set to true every time SetChartColorStyles runs; nothing here resets it.
        /// </summary>
        public static bool chartColorStylesChanged;

        public static FileInfo[] Palettes { get; set; }

        /// <summary>
        /// The bitmap is (12+2)*6+5 = 89 by 14 pixels. Six 12-pixel boxes start at x = 1 and step
        /// 15 pixels: 1, 16, 31, 46, 61, 76. Names come from DrawOrder, as WizColor names or
        /// ToString, and are looked up in currentData's colors or, when it is null, in
        /// WizColor.WizardColors. Names not found are skipped.
        /// </summary>
        private static System.Drawing.Bitmap GetImageForColorPalette(PreferenceData currentData, SortedList DrawOrder)
        {
            const int numRectangles = 6;
            const int rectangleSide = 12;
            Size size = new Size(rectangleSide, rectangleSide);
            System.Drawing.Bitmap memoryImage = new System.Drawing.Bitmap((rectangleSide + 2) * numRectangles + 5, rectangleSide + 2);
            Rectangle rectangle = new Rectangle(new Point(1, 1), size);
            List<Color> colors = new List<Color>();
            for (int i = 0; i < DrawOrder.Count; i++)
            {
                var item = DrawOrder.GetByIndex(i);
                string name = (item is WizColor) ? (item as WizColor).Name : item.ToString();
                if (currentData != null)
                {
                    var color = currentData.Colors.GetByName(name);
                    if (color != null)
                        colors.Add(color.Color);
                }
                else if (WizColor.WizardColors != null)
                {
                    var wizardColor = WizColor.WizardColors.GetByName(name);
                    if (wizardColor != null)
                        colors.Add(wizardColor.Color);
                }
            }
            using (Graphics graphics = Graphics.FromImage(memoryImage))
            using (Pen pen = new Pen(Color.FromArgb(160, 160, 160), 0))
            {
                for (int i = 0; i < numRectangles; i++)
                {
                    // Colors repeat across the six boxes: two colors A and B give A, B, A, B, A,
                    // B. With no colors, only the grey outlines are drawn.
                    if (colors.Count > 0)
                    {
                        using (var brush = new SolidBrush(colors[i % colors.Count]))
                            graphics.FillRectangle(brush, rectangle);
                    }

                    graphics.DrawRectangle(pen, rectangle);
                    rectangle.Offset(size.Width + 3, 0);
                }
            }
            return memoryImage;
        }

        /// <summary>
        /// Wraps the preview bitmap in a one-entry list under styleName and appends it, so calls
        /// add styles in the order they are made.
        /// </summary>
        private static void AddChartColorStyle(PreferenceData currentData, SortedList DrawOrder, string styleName)
        {
            Bitmap memoryImage = GetImageForColorPalette(currentData, DrawOrder);
            SortedList<string, Bitmap> colorStyle = new SortedList<string, Bitmap> { { styleName, memoryImage } };
            chartColorStyles.Add(colorStyle);
        }

        /// <summary>
        /// Rebuilds chartColorStyles in this order: the default palette, one entry per visible
        /// theme file, Black and White unless the client release is Normal, and always No Shading.
        /// Because No Shading is always added, true means no exception occurred. On any exception
        /// it returns false, possibly leaving the list partly filled.
        /// </summary>
        public static bool SetChartColorStyles(string themeFileName = null, string noShadingColor = null)
        {
            try
            {
                Palettes = Settings.Current.Themes.VisibleThemeFiles;
                chartColorStylesChanged = true;
                chartColorStyles.Clear();
                bool currentThemeExists = false;
                if (Palettes != null && Palettes.Length != 0)
                {
                    foreach (FileInfo palette in Palettes)
                    {
                        // This is an exact, case-sensitive match against the file name without its
                        // extension, so a null themeFileName never matches.
                        if (Path.GetFileNameWithoutExtension(palette.Name) == themeFileName)
                        {
                            currentThemeExists = true;
                            break;
                        }
                    }
                }
                // currentData is also used later for the Black and White entry, even when no theme
                // file was imported into it.
                PreferenceData currentData = new PreferenceData(false);
                if (currentThemeExists)
                {
                    // First add the current chart theme, if any. If there is no current chart theme(empty string) it will be ok, 
                    // as we deal with it in the next step - we get the default PreferenceData palette.
                    if (!string.IsNullOrEmpty(Settings.Current.DefaultThemeFilePath))
                        currentData.ImportFromThemeFile(Settings.Current.DefaultThemeFilePath, false);
                    AddChartColorStyle(currentData, currentData.DrawOrder, "ShadesPalettes%" + Resources.Default_Palette);
                }
                else if (Settings.Current.ShapesRegistryDrawOrders[RegistryDrawOrderEnum.ShadesPalettes] != null)
                    AddChartColorStyle(null, ((ShapesRegistryDrawOrder)Settings.Current.ShapesRegistryDrawOrders[RegistryDrawOrderEnum.ShadesPalettes]).Colors, "ShadesPalettes%" + Resources.Default_Palette);

                if (Palettes != null && Palettes.Length != 0)
                {   // add a shades palette drop-down item for each theme file
                    foreach (var palette in Palettes)
                    {
                        string shadesName = Path.GetFileNameWithoutExtension(palette.Name);
                        PreferenceData paletteData = new PreferenceData(false);
                        paletteData.ImportFromThemeFile(palette.FullName, false);
                        AddChartColorStyle(paletteData, paletteData.DrawOrder, "ShadesPalettes%" + shadesName);
                    }
                }

                if (Settings.Current.ClientRelease != MGClientRelease.Normal)
                    AddChartColorStyle(currentData, currentData.DrawOrderBW, "ColorStyle%" + Resources.Black_and_White);

                // A single-entry draw order, under key 0, holding either the given color name or
                // WizColor.NoShadingColor's name; if that color is found, all six preview boxes
                // are filled with it.
                SortedList noShadingDrawOrder = new SortedList();
                noShadingDrawOrder.Add(0, string.IsNullOrEmpty(noShadingColor) ? WizColor.NoShadingColor.Name : noShadingColor);
                AddChartColorStyle(null, noShadingDrawOrder, "ColorStyle%" + Resources.No_Shading);

                return (chartColorStyles.Count > 0);
            }
            catch
            {
                return false;
            }
        }
    }
}
