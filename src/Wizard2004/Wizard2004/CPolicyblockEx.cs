namespace Wizard2004
{
  /// <summary>
  /// Parameterless callbacks that let the chart window ask its host to act on the embedded shape or
  /// refresh the ribbon.
  /// </summary>
  public delegate void CopyPriravioShapeMethod();
  public delegate void DeletePriravioShapeMethod();
  public delegate void CutPriravioShapeMethod();
  public delegate void SelectPriravioShapeMethod();
  public delegate void RefreshPriravioRibbonMethod();
  public delegate void CloseAllTaskPanes();
  public delegate void UpdatePriravioColorsMethod();
  public delegate void HeaderEventHandler(object sender, HeaderEventArgs e);
  public delegate void DrawHeaderEventHandler(DrawHeaderEventArgs e);
}
