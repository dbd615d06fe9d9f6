/*
 * Keeps the ribbon's color and pattern popups in step with the current chart selection and sends
 * the user's picks back to the controller, using the clicked menu item's name as the command. It
 * also rebuilds the dynamic submenus (a cascade bar's previous bar, the row used for bar widths),
 * wires the main form up at start, tears down static state at the end, and switches the dock panel
 * layouts. The popup handlers read the selection through CP.Controller and the chart policy held
 * by Session, then preload ucColor or ucPattern. The change handlers run Execute and then resync
 * the item menus. Init must run before any of these handlers, because it assigns the popups,
 * editors, delegates and chart display from the given form, and it resets the undo stack.
 * CleanupStatic removes the event subscriptions and static references that build up during a
 * session.
 */
namespace Wizard2004
{
  using System;
  using System.Collections;
  using System.Drawing;
  using System.Threading;
  using System.Timers;
  using System.Windows.Forms;
  using DevExpress.UserSkins;
  using DevExpress.XtraBars;
  using DevExpress.XtraBars.Docking;
  using DevExpress.XtraEditors;
  using DevExpress.XtraTab;

  public partial class MainFormBase
  {
    /// <summary>
    /// Runs when a color popup opens. It finds the bar button that opened the container through the
    /// activator link and preloads ucColor with the matching selection's current color, so the
    /// picker opens on the existing state. An item that matches no branch leaves ucColor as it was.
    /// </summary>
    public void popColor_Popup(object sender, EventArgs e)
    {
      BarButtonItem item = ((sender as PopupControlContainer).Activator as BarButtonItemLink).Item;

      // Area-style branches cast the controller's selected style to AreaStyle and pass both the
      // custom flag and the color, so the picker can show automatic versus a chosen color.
      // Branches that pass one argument give only the color.
      if (item == menuSegmentColor)
        ucColor.SetColor(((AreaStyle)CP.Controller.selectedSegmentsStyle).IsColorCustom, ((AreaStyle)CP.Controller.selectedSegmentsStyle).Color);
      else if (item == menuSegmentBorderColor)
        ucColor.SetColor(((AreaStyle)CP.Controller.selectedSegmentsStyle).Border.IsCustom, ((AreaStyle)CP.Controller.selectedSegmentsStyle).Border.Color);
      else if (item == menuSeriesColor)
        ucColor.SetColor(((AreaStyle)CP.Controller.selectedAreaSeriesStyle).IsColorCustom, ((AreaStyle)CP.Controller.selectedAreaSeriesStyle).Color);
      else if (item == menuSeriesBorderColor)
        ucColor.SetColor(((AreaStyle)CP.Controller.selectedAreaSeriesStyle).Border.IsCustom, ((AreaStyle)CP.Controller.selectedAreaSeriesStyle).Border.Color);
      else if (item == menuFontColor)
        ucColor.SetColor(LabelManager.SelectedLabelsColor);
      else if (item == menuLFontColor)
        ucColor.SetColor(((ILegend)chartPolicy).Legend.Color);
      else if (item == menuBarColor)
        ucColor.SetColor(((AreaStyle)CP.Controller.selectedBarStyle).IsColorCustom, ((AreaStyle)CP.Controller.selectedBarStyle).Color);
      else if (item == menuTLColor)
      {
        // These three checks are separate ifs, not else-ifs. When several kinds are non-null, the
        // last one wins: date line over milestones over timelines.
        if (CP.Controller.selectedTimelinesStyle != null)
          ucColor.SetColor(CP.Controller.selectedTimelinesStyle.Color);
        if (CP.Controller.selectedMilestonesStyle != null)
          ucColor.SetColor(CP.Controller.selectedMilestonesStyle.Color);
        if (CP.Controller.selectedDateLineStyle != null)
          ucColor.SetColor(CP.Controller.selectedDateLineStyle.TimeLineStyle.Color);
      }
      else if (item == menuScatterLineColor)
        ucColor.SetColor(CP.Controller.selectedDataSetSegmentsStyle.Series.Color);
      else if (item == menuScatterRegressionColor)
      {
        // The data-set segments style takes precedence. The regression line style is read only
        // when no data-set segment selection exists.
        if (CP.Controller.selectedDataSetSegmentsStyle != null)
          ucColor.SetColor(CP.Controller.selectedDataSetSegmentsStyle.RegressionLine.Color);
        else if (CP.Controller.selectedRegressionLineStyle != null)
          ucColor.SetColor(CP.Controller.selectedRegressionLineStyle.Color);
      }
      else if (item == menuSelectedLineSeriesColor)
        ucColor.SetColor(CP.Controller.selectedLineSeriesStyle.ColorIsCustom, CP.Controller.selectedLineSeriesStyle.Color);
      else if (item == menuSgmtLineColor && chartPolicy is ISegmentComparisonLines && (chartPolicy as ISegmentComparisonLines).SelectedSegmentComparisonLine != null)
        ucColor.SetColor(((WizardAdornmentLine)(chartPolicy as ISegmentComparisonLines).SelectedSegmentComparisonLine).Style.Color.Value);
      else if (item == menuGrowthLineColor && chartPolicy is IGrowthLines && (chartPolicy as IGrowthLines).SelectedGrowthLine != null)
        ucColor.SetColor(((WizardAdornmentLine)(chartPolicy as IGrowthLines).SelectedGrowthLine).Style.Color.Value);
      else if (item == menuBCLineColor && chartPolicy is IBarComparisonLines && (chartPolicy as IBarComparisonLines).SelectedBarComparisonLine != null)
        ucColor.SetColor(((WizardAdornmentLine)(chartPolicy as IBarComparisonLines).SelectedBarComparisonLine).Style.Color.Value);
      else if (item == menuAverageLineColor)
      {
        // Unlike the comparison and growth line branches above, this branch matches the item
        // before it tests the policy. An average-line item therefore never falls through to later
        // branches, even when the policy lacks IAverageLines or nothing is selected.
        if (chartPolicy is IAverageLines)
        {
          AverageLine averageLine = (chartPolicy as IAverageLines).selectedAverageLine;

          if (averageLine != null)
            ucColor.SetColor(((WizardAdornmentLine)averageLine).Style.Color.Value);
        }
      }
      else if (item == menuAxisColor)
      {
        // When no axis is selected, the picker keeps whatever color it last showed.
        Axis axis = CP.Controller.GetSelectedAxis();
        if (axis != null)
          ucColor.SetColor(axis.AxisLineStyle.Color.IsDefault == false, axis.AxisLineStyle.Color.Value);
      }
      else if (item == menuReferenceBubbleColor)
      {
        ReferenceBubble refBubble = CP.Controller.GetSelectedRefBubble();
        if (refBubble != null)
          ucColor.SetColor(refBubble.IsBubbleColorCustom(), refBubble.GetBubbleColor());
      }
      else if (item == menuReferenceBubbleBorderColor)
      {
        ReferenceBubble refBubble = CP.Controller.GetSelectedRefBubble();
        if (refBubble != null)
          ucColor.SetColor(refBubble.IsBubbleBorderCustom(), refBubble.GetBubbleBorderColor());
      }
      else if (item == menuSegmentLinkColor)
      {
        StackedBarChartPolicy stackedPolicy = chartPolicy as StackedBarChartPolicy;
        if (stackedPolicy != null)
        {
          foreach (SegmentLink segmentLink in stackedPolicy.SegmentLinks)
          {
            if (segmentLink.Selected)
            {
              // A non-default axis or link color counts as custom, so IsDefault == false becomes
              // the custom flag.
              ucColor.SetColor(segmentLink.SegmentLinkStyle.Color.IsDefault == false, segmentLink.SegmentLinkStyle.Color.Value);
              // Only the first selected link supplies the color, even when several links are
              // selected.
              break;
            }
          }
        }
      }
      else if (item == menuVerticalLineColor)
      {
        if (chartPolicy is IVerticalLines)
        {
          VerticalLine verticalLine = (chartPolicy as IVerticalLines).SelectedVerticalLine;

          if (verticalLine != null)
            ucColor.SetColor(((WizardAdornmentLine)verticalLine).Style.Color.Value);
        }
      }
    }

    /// <summary>
    /// Sends the picked color to the controller as the command named after the menu item. For items
    /// that have a dropdown, it then recolors the button icon and closes the dropdown. The last
    /// step resyncs the item menus.
    /// </summary>
    public void ucColor_ColorChanged(BarItem sender, ColorPopup.ColorChangedEventArgs e)
    {
      // A custom choice that carries a color passes the color itself, and a non-custom choice
      // passes "auto". A custom choice with a null color passes "custom". For example,
      // IsColorCustom true with NewColor null sends "custom".
      object val = ((e.IsColorCustom == true) && (e.NewColor != null)) ? (object)e.NewColor : (e.IsColorCustom == false ? "auto" : "custom");
      CP.Controller.Execute(sender.Name, val);
      // Border color changes for segments and series recolor the shared "style all" button rather
      // than the color item, and they are skipped when that button does not exist.
      if (sender == menuSegmentBorderColor)
      {
        if (menuSegmentBorderStyleAll != null)
        {
          ToolBarManager.SetImageColor(menuSegmentBorderStyleAll, e.NewColor);
          ((PopupMenu)menuSegmentBorderStyleAll.DropDownControl).HidePopup();
        }
      }
      else if (sender == menuSeriesBorderColor)
      {
        if (menuSeriesBorderStyleAll != null)
        {
          ToolBarManager.SetImageColor(menuSeriesBorderStyleAll, e.NewColor);
          ((PopupMenu)menuSeriesBorderStyleAll.DropDownControl).HidePopup();
        }
      }
      else if (sender == menuReferenceBubbleColor)
      {
        // The reference bubble fill recolors its own item and closes its PopupControlContainer.
        ToolBarManager.SetImageColor(menuReferenceBubbleColor, e.NewColor);
        ((PopupControlContainer)menuReferenceBubbleColor.DropDownControl).HidePopup();
      }
      else if (sender == menuReferenceBubbleBorderColor)
      {
        // The reference bubble border recolors the border "style all" button and closes that
        // button's PopupMenu.
        ToolBarManager.SetImageColor(menuReferenceBubbleBorderStyleAll, e.NewColor);
        ((PopupMenu)menuReferenceBubbleBorderStyleAll.DropDownControl).HidePopup();
      }
      else if (sender == menuSegmentLinkColor)
      {
        ToolBarManager.SetImageColor(menuSegmentLinkColor, e.NewColor);
        (menuSegmentLinkColor.DropDownControl as PopupControlContainer).HidePopup();
      }

      // Resync the tooltips with the styles.
      CP.Controller.SetSelectedNonLabelItemMenus();
    }

    public void ColorOptions_CustomColorsChanged(object sender, EventArgs e)
    {
      // Only sets a flag on ucColor. No colors are reloaded at this point.
      ucColor.SetReloadColorsFlag();
    }

    public void popPattern_Popup(object sender, EventArgs e)
    {
      // Unlike popColor_Popup, this handler matches the opening button by its Name string rather
      // than by item reference. Each branch also passes the fill color so the pattern preview can
      // draw with it.
      string btnName = ((sender as PopupControlContainer).Activator as BarButtonItemLink).Item.Name;

      if (btnName == "menuSegmentPattern")
        ucPattern.SetPattern(((AreaStyle)CP.Controller.selectedSegmentsStyle).IsPatternCustom, ((AreaStyle)CP.Controller.selectedSegmentsStyle).Pattern, ((AreaStyle)CP.Controller.selectedSegmentsStyle).Color);
      else if (btnName == "menuSeriesPattern")
        ucPattern.SetPattern(((AreaStyle)CP.Controller.selectedAreaSeriesStyle).IsPatternCustom, ((AreaStyle)CP.Controller.selectedAreaSeriesStyle).Pattern, ((AreaStyle)CP.Controller.selectedAreaSeriesStyle).Color);
      else if (btnName == "menuReferenceBubblePattern")
      {
        ReferenceBubble refBubble = CP.Controller.GetSelectedRefBubble();
        if (refBubble != null)
          ucPattern.SetPattern(refBubble.IsBubblePatternCustom(), refBubble.GetBubblePattern(), refBubble.GetBubbleColor());
      }
      else if (btnName == "menuBarPattern")
        ucPattern.SetPattern(((AreaStyle)CP.Controller.selectedBarStyle).IsPatternCustom, ((AreaStyle)CP.Controller.selectedBarStyle).Pattern, ((AreaStyle)CP.Controller.selectedBarStyle).Color);
    }

    public void ucPattern_PatternChanged(BarButtonItem sender, PatternPopup.PatternChangedEventArgs e)
    {
      // A non-custom pattern sends "auto". There is no "custom" placeholder here, unlike the color
      // path.
      object val = e.IsCustom == true ? (object)e.Pattern : "auto";
      CP.Controller.Execute(sender.Name, val);

      // Resync the tooltips with the styles.
      CP.Controller.SetSelectedNonLabelItemMenus();
    }

    /// <summary>
    /// Rebuilds the "set previous bar" submenu for cascade charts. It adds a None entry plus one
    /// check item for every bar displayed before the earliest selected bar. It reads
    /// SelectedBars[0], so at least one bar must be selected. Other policies leave the menu
    /// untouched.
    /// </summary>
    private void SetPreviousBarsList()
    {
      CascadeBarChartPolicy cascadePolicy = chartPolicy as CascadeBarChartPolicy;
      if (cascadePolicy != null)
      {
        menuSetPreviousBar.ItemLinks.Clear();

        // The None entry carries a null Tag, which menuSetPreviousBar_ItemClick treats as a
        // request to remove the previous bar.
        subMenuPreviousBarNone.Tag = null;
        subMenuPreviousBarNone.Checked = false;
        menuSetPreviousBar.ItemLinks.Add(subMenuPreviousBarNone);

        ArrayList barsOrder = cascadePolicy.BarsDisplayOrder;
        // index starts at the first selected bar's display position and is lowered in the loop to
        // the earliest selected position. Only bars before that position are offered.
        int index = barsOrder.IndexOf(cascadePolicy.SelectedBars[0]);

        // Find out which one of the previous bars should be checked.
        // It's checked if all the selected bars have the same previous bar.

        CascadeBar cBar1 = cascadePolicy.SelectedBars[0] as CascadeBar;

        // A bar's effective previous bar is its explicit PreviousBar or, failing that, the bar
        // directly before it in display order.
        Bar previousBar1 = cBar1.PreviousBar;
        Bar effectivePreviousBar1 = previousBar1;

        // Get effective bar's previous bar
        if (previousBar1 == null)
          if (index > 0)
            effectivePreviousBar1 = (Bar)barsOrder[index - 1];

        // Both flags start true or from the first bar and are ANDed over all selected bars, so one
        // disagreeing bar clears them.
        bool allHaveSamePreviousBar = true;
        bool allRemovePreviousBar = cBar1.RemovePreviousBar;

        // This block computes allHaveSamePreviousBar & allRemovePreviousBar
        foreach (CascadeBar b in cascadePolicy.SelectedBars)
        {
          // The loop also visits the first selected bar, so it recomputes that bar's values under
          // the loop's rule.
          int selectedBarIndex = barsOrder.IndexOf(b);
          if (selectedBarIndex < index)
            index = selectedBarIndex;

          Bar previousBar = b.PreviousBar;
          Bar effectivePreviousBar = previousBar;

          // Get effective bar's previous bar
          if (previousBar == null)
            if (selectedBarIndex > 0 && !b.RemovePreviousBar)
              effectivePreviousBar = (Bar)barsOrder[selectedBarIndex - 1];

          // Example: in display order A, B, C, with B and C selected and no explicit previous
          // bars, the effective previous bars are A and B. They differ, so no item is checked, and
          // index ends at 1, so the menu lists only A.
          allHaveSamePreviousBar = allHaveSamePreviousBar && (effectivePreviousBar == effectivePreviousBar1);
          allRemovePreviousBar = allRemovePreviousBar && b.RemovePreviousBar;
        }

        // Use index to build the list of available previous bars.
        for (int i = 0; i < index; i++)
        {
          CascadeBar bar = cascadePolicy.BarsDisplayOrder[i] as CascadeBar;

          // Items are created fresh on every rebuild, named previousBar0, previousBar1 and so on.
          // Each Tag holds its bar.
          BarCheckItem menuItem = new BarCheckItem();
          menuItem.AllowAllUp = true;
          // Sharing the None entry's group index makes the items behave as one radio group.
          // AllowAllUp lets the whole group be unchecked.
          menuItem.GroupIndex = subMenuPreviousBarNone.GroupIndex;

          menuItem.Caption = bar.Description;
          menuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(menuSetPreviousBar_ItemClick);
          menuItem.Name = "previousBar" + i;
          menuItem.Tag = bar;
          // An item is checked only when all selected bars agree and their common effective
          // previous bar is not null.
          if (allHaveSamePreviousBar && effectivePreviousBar1 != null)
            menuItem.Checked = bar == effectivePreviousBar1;

          menuSetPreviousBar.ItemLinks.Add(menuItem);
        }

        // Uncheck subMenuPreviousBarNone if allRemovePreviousBar is false,
        // otherwise toggle it to checked
        if (previousBar1 == null && allRemovePreviousBar)
          subMenuPreviousBarNone.Checked = true;
        else
          subMenuPreviousBarNone.Checked = false;
      }
    }

    /// <summary>
    /// Disables the widths menu when the policy does not implement IBarUserWidths. Otherwise it
    /// rebuilds the menu as Auto plus one check item per series, and each item's Tag is its
    /// zero-based position in Series.Values.
    /// </summary>
    public void SetBarUserWidths()
    {
      IBarUserWidths barPolicy = chartPolicy as IBarUserWidths;
      if (barPolicy == null)
      {
        menuBarsFormatWidths.Enabled = false;
        return;
      }

      menuBarsFormatWidths.Enabled = true;
      menuBarsFormatWidths.ItemLinks.Clear();
      menuBarsFormatWidths.ItemLinks.Add(menuBarFormatWidthsAuto);

      BarCheckItem[] menuItems = new BarCheckItem[barPolicy.Series.Values.Count + 1];
      int i = 0;
      // A null Tag marks the Auto item for menuBarFormatWidth_ItemClick.
      menuBarFormatWidthsAuto.Tag = null;
      foreach (ISeries s in barPolicy.Series.Values)
      {
        BarCheckItem menuItem = new BarCheckItem();
        menuItem.GroupIndex = menuBarFormatWidthsAuto.GroupIndex;

        menuItem.Caption = s.Description;
        menuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(menuBarFormatWidth_ItemClick);
        menuItem.Name = "BarWidth" + i;
        menuBarsFormatWidths.ItemLinks.Add(menuItem);
        menuItem.Tag = i;
        menuItems[i++] = menuItem;
      }

      if (barPolicy.BarWidthType == BarWidthTypeEnum.Automatic)
      {
        menuBarFormatWidthsAuto.Checked = true;
      }
      else
      {
        // BarWidthRowIndex is a key into Series, so IndexOfKey turns it into a menu position. For
        // example, with keys 2, 5 and 7 and BarWidthRowIndex 5, the position is 1 and BarWidth1 is
        // checked.
        int barWidthRowIndex = barPolicy.Series.IndexOfKey(barPolicy.BarWidthRowIndex);
        menuItems[barWidthRowIndex].Checked = true;
      }
    }

    /// <summary>
    /// Applies a bar-width menu choice. In SelectRow mode it first clears UseAsBarWidths on the
    /// previously chosen row, so only the new row carries the flag. It ends by recalculating and
    /// pushing an undo entry.
    /// </summary>
    public void menuBarFormatWidth_ItemClick(object sender, ItemClickEventArgs e)
    {
      IBarUserWidths barPolicy = chartPolicy as IBarUserWidths;
      if (barPolicy != null)
      {
        if (barPolicy.BarWidthType == BarWidthTypeEnum.SelectRow)
          ((StackedBarSeries)barPolicy.Series[barPolicy.BarWidthRowIndex]).UseAsBarWidths = false;

        if (e.Item.Tag == null)
        {
          // The Auto item passes row 0.
          barPolicy.SetUserBarWidthRow(0);
        }
        else
        {
          // The Tag is a menu position, not a row index. GetByIndex resolves the position to its
          // series, and the series' RowIndex is passed on. For example, position 1 over keys 2, 5
          // and 7 gives the series keyed 5.
          int rowNbr = (int)e.Item.Tag;
          ISeries series = (ISeries)barPolicy.Series.GetByIndex(rowNbr);
          barPolicy.SetUserBarWidthRow(series.RowIndex);
        }

        CP.Controller.RecalculateAndPushIntoUndoStack(UndoOperationEnum.BarWidthSelected);
      }
    }

    /// <summary>
    /// Changes the draw order of the first selected bubble series only. Front sets
    /// ExcludedFromSortPosition to -1 and Back sets it to 1, both taking the series out of sorting.
    /// Sorted puts it back with position 0.
    /// </summary>
    public void menuBubbleOrder_ItemClick(object sender, ItemClickEventArgs e)
    {
      DevExpress.XtraBars.BarItem menuItem = e.Item;
      BubbleChartPolicy bcp = this.ChartPolicy as BubbleChartPolicy;
      BubbleSeries bubbleSeries = (bcp.SelectedSegments[0] as BubbleSeries);
      if (bubbleSeries != null)
      {
        switch (menuItem.Name)
        {
          case "menuBubbleOrderFront":
            bubbleSeries.IncludeInSort = false;
            bubbleSeries.ExcludedFromSortPosition = -1;
            break;
          case "menuBubbleOrderBack":
            bubbleSeries.IncludeInSort = false;
            bubbleSeries.ExcludedFromSortPosition = 1;
            break;
          case "menuBubbleOrderSorted":
            bubbleSeries.IncludeInSort = true;
            bubbleSeries.ExcludedFromSortPosition = 0;
            break;
        }
      }
      // Recalculation and the undo entry happen even when the first selected segment is not a
      // BubbleSeries or the item name matches no case.
      CP.Controller.RecalculateAndPushIntoUndoStack(UndoOperationEnum.BubbleOrderSelected);
    }

    /// <summary>
    /// A null Tag comes from the None entry and removes the previous bar from all selected bars.
    /// Any other Tag is the bar that SetPreviousBarsList stored.
    /// </summary>
    private void menuSetPreviousBar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (chartPolicy is CascadeBarChartPolicy)
      {
        if (e.Item.Tag == null)
          CP.Controller.RemovePreviousBarForSelectedBars();
        else
          CP.Controller.SetPreviousBarForSelectedBars((Bar)e.Item.Tag);
      }
    }

    /// <summary>
    /// After a click inside a popup menu, this hides the ribbon toolbar attached to that menu, if
    /// there is one.
    /// </summary>
    public void HideToolbar(object sender, ItemClickEventArgs e)
    {
      if (e.Link.LinkedObject is PopupMenu)
      {
        PopupMenu popupMenu = e.Link.LinkedObject as PopupMenu;
        if (popupMenu.RibbonToolbar != null)
          popupMenu.RibbonToolbar.Hide();
      }
    }

    #region Main Menu Event Handlers

    /// <summary>
    /// Both properties read Session.ChartPolicy on every access, so they follow the session's
    /// current chart rather than a cached one.
    /// </summary>
    public IChartPolicy ChartPolicy { get { return Session.ChartPolicy; } }
    private IChartPolicy chartPolicy { get { return Session.ChartPolicy; } }
    private System.Windows.Forms.Timer closeTimer = new System.Windows.Forms.Timer();
    internal AutoResetEvent completed = new AutoResetEvent(false);

    /// <summary>
    /// Starts as an empty delegate, so it can be invoked without a null check.
    /// </summary>
    internal EventHandler LabelManager_SelectedLabelsCollectionChanged = delegate (object sender, EventArgs e) { };
    public MainFormBase()
    { }

    /// <summary>
    /// Wires this object to the given form. It loads settings, initializes the toolbar manager, bar
    /// items and color menus, takes over the form's popups, editors and combos, and builds the main
    /// menu. The undo stack is reset so that its only starting entry is the opened chart.
    /// </summary>
    public void Init(ChartFormBBS frm)
    {
      frmMainForm = frm;
      // Settings are loaded before any menu or combo is built from them.
      SystemOptions.LoadSettings();
      // Indicate that main menu is ready for the toolbar manager to use - initialize the toolbar manager.
      ToolBarManager.RibbonControl = frm.ribbon;
      InitBarButtonItems(frm);
      InitColorMenus();

      // Set up the other TAB pages
      popColor = frm.popColor;
      popPattern = frm.popPattern;
      ucColor = frm.ucColor;
      ucPattern = frm.ucPattern;

      // Initialize the delegates
      BuildMainFormMenu = new BuildMainFormMenuDelegate(buildMainFormMenu);
      UpdateMenus = new UpdateMenusDelegate(updateMenus);

      chartDisplay = frm.chartDisplay;
      // To have pagefooter do its job.
      chartDisplay.Thumbnail = false;

      // The chart display takes its background from the presentation's wizard background color.
      // The Invalidate at the end repaints it.
      chartDisplay.BackColor = Session.Presentation.WizardBackgroundColor.Color;

      cmbFontSize = frm.cmbFontSize;
      rcmbFontSize = frm.rcmbFontSize;
      cmbLFontSize = frm.cmbLFontSize;
      rcmbLFontSize = frm.rcmbLFontSize;
      InitFontSizeCombo();

      cmbAsianFontName = frm.cmbAsianFontName;
      rcmbAsianFontName = frm.rcmbAsianFontName;
      cmbLAsianFontName = frm.cmbLAsianFontName;
      rcmbLAsianFontName = frm.rcmbLAsianFontName;
      InitAsianFontCombo();

      cmbLanguage = frm.cmbLanguage;
      rcmbLanguage = frm.rcmbLanguage;
      InitLangCombo();

      // After the reset, the Open entry snapshots the current policy and becomes the baseline for
      // undo. The stack's GUID ties it to this chart.
      Session.UndoStack.Reset();
      Session.UndoStack.Add(chartPolicy, UndoOperationEnum.Open, null);
      Session.UndoStack.GUID = chartPolicy.GUID;

      // CleanupStatic removes this handler. Each += adds another handler, so Init should run once
      // per CleanupStatic.
      Session.UndoStackChanged += new EventHandler<EventArgs>(UndoStack_Changed);

      pMenuLabelManagerStatus = frm.pMenuLabelManager;

      parentRect = frm.getParentWindowRelativePosition();

      SetUpMainMenu();
      // Both margin tools show the same ResizeMode state.
      ToolBarManager.SetToolChecked("menuMargins", SessionUI.ChartView.ResizeMode);
      ToolBarManager.SetToolChecked("menuMargins2", SessionUI.ChartView.ResizeMode);

      chartDisplay.Invalidate();
    }

    /// <summary>
    /// Cleanup static item to prevent memory leak.
    /// </summary>
    public void CleanupStatic()
    {
      // Cleanup the MainForm's ToolBarManager references
      ToolBarManager.ItemClickedHandler = null;

      // Cleanup the Session*'s event to prevent memory leak.
      Session.SegmentSelectionChanged -= new Session.SegmentSelectionChangedHandler(CP.Controller.SetSelectedNonLabelItemMenus);
      // Removal with a new delegate instance works because delegates compare equal by target and
      // method.
      Session.UndoStackChanged -= new EventHandler<EventArgs>(UndoStack_Changed);

      // Cleanup the static LabelManager from MainFormBase.
      LabelManager.InitializeLabelManagerUI(null);

      // Cleanup the custom NumberFormat from NumberFormat.cs static member.
      NumberFormat.CustomCurrencies = new NumberFormat.WizardCurrencies();
      // Fresh collections replace the static custom currencies and units, so a later chart does
      // not inherit this session's entries.
      NumberFormat.CustomUnits = new NumberFormat.WizardUnits();

      // Cleanup the event of Session_LabelsChanged()
      Session.LabelsChanged -= new Session.LabelsChangedHandler(Session_LabelsChanged);

      // The null check lets cleanup run even when no chart policy is loaded.
      if (chartPolicy != null)
        chartPolicy.LabelManager.UnsubscribeToEvents();

      if (SessionUI.SpreadSheet != null)
      {
        SessionUI.SpreadSheet.Dispose();
        SessionUI.SpreadSheet = null;
      }

      // The sheet control is disposed and cleared, so a second cleanup call does nothing here.
      if (sheetControl != null)
      {
        sheetControl.Dispose();
        sheetControl = null;
      }
      sheetControl = null;

      // The spell checker's static language list and current language are cleared as well.
      SpellChecker.DisplayLanguages.Clear();
      SpellChecker.CurrentLanguage = null;
    }    

    /// <summary>
    /// Returns null when no texts are given. The first text becomes the title and the second the
    /// body, and any further texts are ignored. With one text, an empty body item is still added.
    /// </summary>
    private DevExpress.Utils.SuperToolTip CreateSuperToolTip(params string[] textes)
    {
      DevExpress.Utils.SuperToolTip sTooltip = null;
      if (textes.Length > 0)
      {
        sTooltip = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem titleItem = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem Item = new DevExpress.Utils.ToolTipItem();
        titleItem.Text = textes[0];
        if (textes.Length > 1)
          Item.Text = textes[1];
        // The indent offsets the body from the title.
        Item.LeftIndent = 6;
        sTooltip.Items.Add(titleItem);
        sTooltip.Items.Add(Item);
      }
      return sTooltip;
    }

    /// <summary>
    /// The closing handler is empty, so it never cancels a panel close.
    /// </summary>
    internal void SubscribePanelsEvents()
    {
      dockSide.VisibilityChanged += new VisibilityChangedEventHandler(dockSide_VisibilityChanged);
      dockExcel.VisibilityChanged += new VisibilityChangedEventHandler(dockExcel_VisibilityChanged);
      dockExcel.ClosingPanel += new DockPanelCancelEventHandler(dockExcel_ClosingPanel);
    }

    /// <summary>
    /// Keeps the undo stack consistent after a batch of spreadsheet format changes. A negative
    /// count undoes that many steps. A count above 1 removes count - 1 entries before the current
    /// one, so a count of 3 removes 2. A count of 0 or 1 leaves the stack alone.
    /// </summary>
    private void sheetControl_FormatChangesCompleted(object sender, int FormatChangesCount)
    {
      if (FormatChangesCount < 0)
      {
        Session.ChartPolicyUndo("Undo", -FormatChangesCount, true);
      }
      else if (FormatChangesCount > 1)
      {
        Session.UndoStack.RemoveBeforeCurrent(FormatChangesCount - 1);
      }
      EnableDisableUndoOptions();
    }

    /// <summary>
    /// While a cell is being edited, Ctrl+Z is detached from the Undo tool and the edit menus are
    /// disabled. Leaving edit mode restores both.
    /// </summary>
    private void sheetControl_CellEditModeChanged(object sender, bool EditMode)
    {
      BarItem ShortcutItem = ToolBarManager.GetTool("menuUndo");
      if (ShortcutItem != null) ShortcutItem.ItemShortcut = new BarShortcut(EditMode ? Shortcut.None : Shortcut.CtrlZ);
      EnableEditMenus(!EditMode);
    }

    /// <summary>
    /// Turns off automatic updating from the Excel data source while the sheet is enabled. The
    /// incoming flag is then replaced: the sheet is made read-only exactly when sheetControl.Tag is
    /// a non-empty string. The sender must implement ISheetControl.
    /// </summary>
    private void EnableSheetControl(object sender, bool isEnabled)
    {
      chartPolicy.ExcelDataSourceAutoUpdate = !isEnabled;
      isEnabled = (string.IsNullOrEmpty(sheetControl.Tag as string));
      ((ISheetControl)sender).MakeReadonly(!isEnabled);
    }

    /// <summary>
    /// Each sheet change records an undo entry, then rebuilds the format-bars and bar-width menus
    /// from the changed data.
    /// </summary>
    private void mgr_SheetChanged(object sender, UndoOperationEnum op)
    {
      Session.UndoStack.Add(chartPolicy, op, null);
      CP.Controller.initFormatBarsMenus();
      SetBarUserWidths();
    }
    #endregion

    #region Window Layout Management

    /// <summary>
    /// Hiding a panel also calls HideImmediately. Showing it only sets its visibility.
    /// </summary>
    private void ShowDockPanel(DevExpress.XtraBars.Docking.DockPanel panel, bool visible)
    {
      if (visible)
      {
        panel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
      }
      else
      {
        panel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
        panel.HideImmediately();
      }
    }

    /// <summary>
    /// Data view hides the side panel and docks the spreadsheet at the bottom at 65% of the client
    /// height. For example, a height of 800 gives 520. BeginUpdate and EndUpdate batch the dock
    /// changes into one relayout.
    /// </summary>
    private void SetDataViewWindowLayout()
    {
      barManager.BeginUpdate();
      dockSide.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
      dockSide.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
      ToolBarManager.SetToolChecked("menuLabelManager", false);
      dockExcel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
      dockExcel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
      ToolBarManager.SetToolChecked("menuViewSpreadsheet", true);
      dockExcel.Height = (int)(frmMainForm.ClientRectangle.Height * 0.65);
      barManager.EndUpdate();
      FormatPanelResize();

      SessionUI.SpreadSheet.ActivateSpreadSheet();
    }

    /// <summary>
    /// Format view shows the side panel and hides the spreadsheet, and it does nothing when
    /// barManager is null.
    /// </summary>
    private void SetFormatViewWindowLayout()
    {
      if (barManager != null)
      {

        barManager.BeginUpdate();
        dockSide.Dock = DockingStyle.Right;
        dockSide.Visibility = DockVisibility.Visible;
        ToolBarManager.SetToolChecked("menuLabelManager", true);
        dockExcel.Visibility = DockVisibility.Hidden;
        dockExcel.Dock = DockingStyle.Bottom;
        ToolBarManager.SetToolChecked("menuViewSpreadsheet", false);
        barManager.EndUpdate();
        FormatPanelResize();

        SessionUI.SpreadSheet.ActivateSpreadSheet();
      }
    }

    /// <summary>
    /// View-all shows both panels, with the spreadsheet first in dock order and at 40% of the
    /// client height. For example, a height of 800 gives 320.
    /// </summary>
    private void SetViewAllWindowLayout()
    {
      if (barManager != null)
      {
        barManager.BeginUpdate();
        dockSide.Dock = DockingStyle.Right;
        dockSide.Visibility = DockVisibility.Visible;
        ToolBarManager.SetToolChecked("menuLabelManager", true);
        dockExcel.Visibility = DockVisibility.Visible;
        dockExcel.Dock = DockingStyle.Bottom;
        // Setting both SavedIndex and Index to 0 places the spreadsheet first now and when it is
        // restored.
        dockExcel.SavedIndex = dockExcel.Index = 0;
        ToolBarManager.SetToolChecked("menuViewSpreadsheet", true);
        dockExcel.Height = (int)(frmMainForm.ClientRectangle.Height * 0.4);
        barManager.EndUpdate();
        FormatPanelResize();

        SessionUI.SpreadSheet.ActivateSpreadSheet();
      }
    }
    #endregion

    #region Dockpanel event handlers

    private void dockSide_VisibilityChanged(object sender, VisibilityChangedEventArgs e)
    {
      // Events are suppressed while the check state is set, so the check can follow the panel's
      // visibility without being handled as a user click.
      ToolBarManager.ToolbarSuppressEvents();
      ToolBarManager.SetToolChecked("menuLabelManager", e.Visibility != DockVisibility.Hidden);
      ToolBarManager.ToolbarResumeEvents();
    }

    private void dockExcel_VisibilityChanged(object sender, VisibilityChangedEventArgs e)
    {
      // Visibility changes are ignored until the form has finished loading.
      if (!formLoaded) return;

      ToolBarManager.ToolbarSuppressEvents();
      ToolBarManager.SetToolChecked("menuViewSpreadsheet", e.Visibility != DockVisibility.Hidden);
      ToolBarManager.ToolbarResumeEvents();
    }

    private void dockExcel_ClosingPanel(object sender, DockPanelCancelEventArgs e)
    {
    }

    #endregion

    internal void Process_Exit()
    { }

    /// <summary>
    /// Disables the chart control and runs Finish. If Finish fails and the user chooses to keep the
    /// wizard open, the control is re-enabled and the method returns false. Success, or a No
    /// answer, returns true with the control left disabled.
    /// </summary>
    private bool DoFinish()
    {
      SessionUI.ChartControlEnable(false);
      bool ret = Finish();
      if (!ret)
      {
        string message = string.Format("{0}{1}{2}",
                          Resources.An_error_occured_during_the_sa,
                          System.Environment.NewLine,
                          Resources.Do_you_want_to_keep_Wizard_ope
                          );
        if (System.Windows.Forms.DialogResult.Yes == RuntimeUserMessage.DisplayUserMessage(message,
                                                                                MessageBoxButtons.YesNo,
                                                                                MessageBoxIcon.Error)
                                                                                )
        {
          SessionUI.ChartControlEnable(true);
          return false;
        }
      }
      return true;
    }

  }
}
