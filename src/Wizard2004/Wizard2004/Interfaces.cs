using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Wizard2004
{
  /// <summary>
  /// Raised before saving so subscribers can update the chart policy ahead of serialisation.
  /// </summary>
  public delegate void BeforeSavePriravioChartMethod(IChartPolicy cp);
  public delegate void CellEditModeChangedHandler(object sender, bool EditMode);
  public delegate void CloseDataEditorPanelMethod();
  public delegate void EnableDisable(object sender, bool isEnable);
  public delegate void FormatChangesCompletedHandler(object sender, int FormatChangesCount);
  public delegate void LoadLayoutM6Method();
  public delegate ISheetControl OpenDataEditorPanelMethod(int mode);
  /// <summary>
  /// Each byte buffer comes with an explicit length, because only that many leading bytes are valid
  /// and the array may be larger.
  /// </summary>
  public delegate bool SavePriravioChartMethod(
    byte[] metafilebytes,
    long metafileLength,
    byte[] outputData,
    long outputDataLength,
    ExcelData excelData,
    bool isNewGantt);
  public delegate void SaveMenuLayoutMethod();
  public delegate void ShowHideDelegate(bool show);
  /// <summary>
  /// Returns the policy built from the input data; the host must not assume a result that is not
  /// null.
  /// </summary>
  public delegate IChartPolicy StartfullWizardMethod(byte[] inputData, ExcelData excelData);

  public interface IChartEditorTaskPaneControl
  {
    TaskPaneEnum TaskPaneID { get; set; }
    bool SetChartPolicy(object chartPolicy, TaskPaneEnum taskPaneID);

    event EventHandler<OpenTaskPaneRequestEventArgs> OpenTaskPaneRequest;
    event EventHandler<CommandRequestEventArgs> CommandRequest;
    event EventHandler<EventArgs> CloseTaskPaneRequest;
  }

  public interface IChartEditorTaskPaneControlEx : IChartEditorTaskPaneControl
  {
    event EventHandler<MoveToTaskPaneRequestEventArgs> MoveToTaskPaneRequest;

    void SetFocus();
  }

  /// <summary>
  /// Repeats Form and Control members so callers can work with a chart window through this
  /// interface without depending on the concrete form.
  /// </summary>
  public interface IChartForm
  {
    bool FinalizedOpening { get; }

    bool invalidated { get; }

    /// <summary>
    /// Calls must pair: every BeginUpdate needs a matching EndUpdate, or redrawing stays suspended.
    /// </summary>
    void BeginUpdate();
    void EndUpdate();

    string paletteForDisplay { get; }

    IntPtr ParentHWND { get; set; }
    IntPtr PPTHWND { get; set; }
    System.Nullable<System.Drawing.Point> ContextMenuPosition { get; set; }
    System.Drawing.Rectangle OldRectangle { get; set; }

    List<string> ChartLatinFonts { get; }
    List<string> ChartAsianFonts { get; }

    /// <summary>
    /// Set doNotAcivateChartWindow to true to run the command without bringing the chart window to
    /// the front.
    /// </summary>
    void PriravioChartRibbonCommands(string Command, bool doNotAcivateChartWindow = false);

    void OnShowTaskPane(ShowTaskPaneEventArgs e);
    void OnShowTaskPane(TaskPaneEnum task);
    void DeselectAll();
    void OnThemeApplied(string themeFileName);
    void OnUpdatePriravioColors();

    event EventHandler<ShowTaskPaneEventArgs> ShowTaskPane;
    event EventHandler<ThemeAppliedEventArgs> ThemeApplied;
    event EventHandler<MoveToTaskPaneRequestEventArgs> MoveToTaskPaneRequest;

    event StartfullWizardMethod StartfullWizard;
    event SavePriravioChartMethod SavePriravioChart;
    event BeforeSavePriravioChartMethod BeforeSavePriravioChart;
    event SelectPriravioShapeMethod SelectPriravioShape;
    event DeletePriravioShapeMethod DeletePriravioShape;
    /// <summary>
    /// Cut, copy and ungroup reuse the SelectPriravioShapeMethod signature, so one handler type fits
    /// all of them.
    /// </summary>
    event SelectPriravioShapeMethod CutPriravioShape;
    event SelectPriravioShapeMethod CopyPriravioShape;
    event SelectPriravioShapeMethod UngroupPriravioShape;
    event RefreshPriravioRibbonMethod RefreshPriravioRibbon;
    event CloseAllTaskPanes CloseTaskPanes;
    event UpdatePriravioColorsMethod UpdatePriravioColors;
    /// <summary>
    /// Subscribers return the opened sheet; the host keeps the ISheetControl, which is disposable.
    /// </summary>
    event OpenDataEditorPanelMethod OpenDataEditorPanel;
    event CloseDataEditorPanelMethod CloseDataEditorandLabelManagerPanels;
    event LoadLayoutM6Method LoadLayoutM6;
    event SaveMenuLayoutMethod SaveLayoutM6;
    event EventHandler ResizeBegin;
    event EventHandler ResizeEnd;

    void ActivateDataEditor();
    void CleanAndClose();
    void EnableDisableUndoOptions();
    void FinalizeOpening();
    void InitChartTypesGallery();
    void InitColorStyleGallery();
    void SaveAndClose();
    void SetFocus();

    // From Form
    bool Visible { get; set; }
    bool IsDisposed { get; }

    //from Control
    System.Drawing.Point Location { get; set; }
    System.Drawing.Size Size { get; set; }
    int Height { get; set; }
    int Width { get; set; }
    int Top { get; set; }
    int Left { get; set; }
    IntPtr Handle { get; }
    System.Windows.Forms.Padding Padding { get; set; }

    void Activate();
    void Show();
    void Invalidate(bool invalidateChildren);
    void Update();
    void Refresh();
    void Close();
    DialogResult ShowDialog();
    DialogResult ShowDialog(IWin32Window owner);
  }

  public interface IDataEditorFactory
  {
    ISheetControl Create();
  }

  /// <summary>
  /// ITerminateWizard lets the session be ended with a corrupt flag without referencing the full
  /// main form.
  /// </summary>
  public interface IMainForm : ITerminateWizard
  {
    bool ShutDownNoSave { get; set; }

    WizardResultEnum FormResult { get; set; }

    IChartPolicy ChartPolicy { get; }

    /// <summary>
    /// Only the first OutputDataLength bytes are meaningful; the same rule applies to
    /// MetafileBuffer and MetafileBufferLength.
    /// </summary>
    byte[] OutputData { get; }

    long OutputDataLength { get; }

    byte[] MetafileBuffer { get; }

    long MetafileBufferLength { get; }

    void PreInit();

    void WaitCompleted();

    /// <summary>
    /// The length arguments bound the valid data in each buffer and travel in the same order as the
    /// SavePriravioChart parameters.
    /// </summary>
    bool ShowMainForm(
      System.Windows.Forms.FormWindowState formWindowState,
      IChartPolicy chartPolicy,
      long outputDataLength,
      byte[] outputData,
      long metafileBufferLength,
      byte[] metafileBuffer);

    void Shutdown();

    void Destroy();

    void SetChartCaption();

    int DataViewHeight { get; }
  }

  /// <summary>
  /// Disposable; check IsDisposed before calling it after its panel has been closed.
  /// </summary>
  public interface ISheetControl : IDisposable
  {
    void Cut();
    void Paste();
    void Copy();
    void PasteSpecial();
    void PasteValue();
    void EnableColumnOperations(bool enable);

    event CellEditModeChangedHandler CellEditModeChanged;
    event FormatChangesCompletedHandler FormatChangesCompleted;
    event EnableDisable EnablerDisabler;

    void MakeReadonly(bool isReadonly);

    object Tag { get; set; }

    void SetFocus();
    /// <summary>
    /// lParam is passed through as a raw window-message parameter, so it must stay pointer-sized.
    /// </summary>
    void EndEdit(IntPtr lParam);
    bool IsDisposed { get; }
    ISpreadSheet SpreadSheetManager { get; set; }

    event EventHandler<EventArgs> CloseClicked;
    event EventHandler<MoveToTaskPaneRequestEventArgs> MoveToTaskPaneRequest;

    ShowHideDelegate ShowHideMethod { get; set; }

    string Functions { get; set; }

    // for testability
    object StatusBarPanel { get; }
  }

  public interface ITerminateWizard
  {
    void EndSession(bool corrupt);
  }
}
