using System;
using System.Drawing;
using System.Collections;
using System.Runtime.Serialization;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using System.Globalization;
using System.Diagnostics;
using System.Windows.Input;



namespace Wizard2004
{

   /// <summary>
   /// Represents the running session of the application.
   /// </summary>
   public partial class Session
   {
      #region Fields

      /// <summary>
      /// Any object can serve as a lock. This instance is only used as the shared monitor handed
      /// out by LockObj.
      /// </summary>
      static object lockObj = new List<int>( );

      // Undo stack size.
      const int UndoStackSize = 100;

      // The current presentation.
      static Presentation presentation;

      /// <summary>
      /// Force a refresh of the ribbon in case outside of the Form
      /// </summary>
      public static bool refreshRibbon = true;

      /// <summary>
      /// Application startup form.
      /// </summary>
      static IAppWindow appWindow;

      /// <summary>
      /// Control to draw the charts.
      /// </summary>
      static IChartView chartView;

      /// <summary>
      /// Spread sheet.
      /// </summary>
      static ISpreadSheet spreadSheet;

      /// <summary>
      /// Undo stack.
      /// </summary>
      static IUndoStack undoStack;

      /// <summary>
      /// Graphics object for measuring strings logically 1:1.
      /// </summary>
      static MetafileGraphics metafileGraphics;

      /// <summary>
      /// Is the application closing.
      /// </summary>
      public static bool isApplicationClosing = false;

      /// <summary>
      /// So messagebox fir chart colors changes or printing changes is not intrusive
      /// </summary>
      public static bool doNotResizeChartForm = false;

      /// <summary>
      /// Update only borders flag.
      /// </summary>
      static private bool updateOnlyBorders = false;

      /// <summary>
      /// Autofit column header flag.
      /// </summary>
      static private bool autoFitColumnHeaders = false;

      /// <summary>
      /// Main window is main form flag.
      /// </summary>
      static private bool mainWindowIsMainForm = false;

      /// <summary>
      /// Use EMF metafiles instead of BitmPap for drawing.
      /// </summary>
      static private bool drawingToEmfMetafile = false;

      /// <summary>
      /// Legacy converter
      /// </summary>
      static private ILegacyConverter legacyConverter = null;

      /// <summary>
      /// The thread whose culture is switched.
      /// </summary>
      public static Thread thisThread;

      /// <summary>
      /// The culture of the thread before it was made local.
      /// </summary>
      static CultureInfo originalCulture;

      /// <summary>
      /// Spell checker.
      /// </summary>
      static ISpellChecker spellChecker;

      /// <summary>
      /// The current chart policy.
      /// </summary>
      static IChartPolicy chartPolicy;

      /// <summary>
      /// The current gantt chart policy.
      /// </summary>
      public static IChartPolicyBase ganttChartPolicy;

      /// <summary>
      /// Undo or redo operation in progress flag.
      /// </summary>
      static bool isUndoOperationInProgress = false;

      /// <summary>
      /// Undo prohibited flag.
      /// </summary>
      static bool undoProhibited = false;

      /// <summary>
      /// Function usage counts.
      /// </summary>
      static SortedList functionUsage = new SortedList( );

      #endregion

      /// <summary>
      /// Gets the session lock object.
      /// </summary>
      public static object LockObj
      {
         get { return lockObj; }
      }

      /// <summary>
      /// Gets the modifier keys pressed in the chart view.
      /// </summary>
      public static Key ModifierKeys
      {
         get
         {
            if( chartView != null )
               return chartView.GetModifierKeys( );

            return Key.None;
         }
      }

      /// <summary>
      /// Get or set the update only borders flag.
      /// </summary>
      public static bool UpdateOnlyBorders
      {
         get { return updateOnlyBorders; }
         set { updateOnlyBorders = value; }
      }

      /// <summary>
      /// Get or set the autofit column header flag.
      /// </summary>
      public static bool AutoFitColumnHeaders
      {
         get { return autoFitColumnHeaders; }
         set { autoFitColumnHeaders = value; }
      }

      /// <summary>
      /// Get or set the main window is main form flag.
      /// </summary>
      public static bool MainWindowIsMainForm
      {
         get { return mainWindowIsMainForm; }
         set { mainWindowIsMainForm = value; }
      }

      /// <summary>
      /// Get or set the EMF metafile drawing flag.
      /// </summary>
      public static bool DrawingToEmfMetafile
      {
         get { return drawingToEmfMetafile; }
         set { drawingToEmfMetafile = value; }
      }

      /// <summary>
      /// Get or set the legacy converter.
      /// </summary>
      public static ILegacyConverter LegacyConverter
      {
         get { return legacyConverter; }
         set { legacyConverter = value; }
      }

      /// <summary>
      /// Notify the chart view that the selected object changed.
      /// </summary>
      /// <param name="selectedObject">The selected object.</param>
      public static void SelectedObjectChanged( object selectedObject )
      {
         ChartView.OnSelectedObjectChanged( selectedObject );
      }

      /// <summary>
      /// A delegate to handle the object selection event.
      /// </summary>
      public delegate void SegmentSelectionChangedHandler( );

      /// <summary>
      /// Event that is raised when segment selection changed.
      /// </summary>
      public static event SegmentSelectionChangedHandler SegmentSelectionChanged;

      /// <summary>
      /// Raise the segment selection changed event.
      /// </summary>
      protected static void OnSegmentSelectionChanged( )
      {
         // Notify the application window.
         if( appWindow != null )
            appWindow.OnSegmentSelectionChanged( );

         // Distribute the notification.
         if( SegmentSelectionChanged != null )
            SegmentSelectionChanged( );
      }

      /// <summary>
      /// Raise the segment selection changed event.
      /// </summary>
      /// <param name="sender">The sender.</param>
      public static void RaiseSegmentSelectionChanged( object sender )
      {
         OnSegmentSelectionChanged( );
      }

      /// <summary>
      /// Event that is raised when none of the objects are selected.
      /// </summary>
      public static event EventHandler<EventArgs> NoChartObjectsSelected;

      /// <summary>
      /// Raise the none of the objects are selected.
      /// </summary>
      /// <param name="sender">The sender (chart)</param>
      public static void RaiseNoChartObjectsSelected( object sender )
      {
         OnNoChartObjectsSelected( sender, new EventArgs( ) );
      }

      /// <summary>
      /// Raise the none of the objects are selected.
      /// </summary>
      /// <param name="sender">The sender (chart).</param>
      /// <param name="e">Event args.</param>
      protected static void OnNoChartObjectsSelected( object sender, EventArgs e )
      {
         if( NoChartObjectsSelected != null )
            NoChartObjectsSelected( sender, e );
      }

      /// <summary>
      /// Event that is raised when label selection is changed.
      /// </summary>
      public static event LabelSelectionChangedHandler LabelSelectionChanged;

      /// <summary>
      /// A delegate to handle the label selection event.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">Event args.</param>
      public delegate void LabelSelectionChangedHandler( object sender, EventArgs e );

      /// <summary>
      /// Raise the label selection changed event.
      /// </summary>
      /// <param name="sender">The sender (label manager).</param>
      /// <param name="e">Event args.</param>
      protected static void OnLabelSelectionChanged( object sender, EventArgs e )
      {
         if( LabelSelectionChanged != null )
            LabelSelectionChanged( sender, e );
      }

      /// <summary>
      /// Raise the label selection is changed event.
      /// </summary>
      /// <param name="sender">The sender.</param>
      public static void RaiseLabelSelectionChanged( object sender )
      {
         OnLabelSelectionChanged( sender, new EventArgs( ) );
      }

      /// <summary>
      /// Event that is raised when the label (text object) are chainged.
      /// </summary>
      public static event LabelsChangedHandler LabelsChanged;

      /// <summary>
      /// A delegate to handle the labels changed event.
      /// </summary>
      /// <param name="sender">The sender (label manager).</param>
      /// <param name="e">Event args.</param>
      public delegate void LabelsChangedHandler( object sender, EventArgs e );

      /// <summary>
      /// Internal var to hold if I want to ignore raising the label changed events for paste
      /// </summary>
      private static bool _ignoreOnLabelsChanged = false;
      public static bool IgnoreOnLabelsChanged
      {
         get { return _ignoreOnLabelsChanged; }
         set { _ignoreOnLabelsChanged = value; }
      }

      /// <summary>
      /// Raise the labels changed event.
      /// </summary>
      /// <param name="sender">The sender (label manager).</param>
      /// <param name="e">Event args.</param>
      protected static void OnLabelsChanged( object sender, EventArgs e )
      {
         if( LabelsChanged != null )
            LabelsChanged( sender, e );
      }

      /// <summary>
      /// Deselects every label of the chart.
      /// </summary>
      public static void ClearLabelSelection( IChartPolicy chart )
      {
         LabelManager.ClearAllSelectedLabels( );
      }

      /// <summary>
      /// Raise the labels changed event.
      /// </summary>
      /// <param name="sender">The sender.</param>
      public static void RaiseLabelsChanged( object sender )
      {
         // While a paste sets this flag, label changes raise no event at all. They are not queued
         // for later.
         if ( !IgnoreOnLabelsChanged )
         { 
            OnLabelsChanged( sender, new EventArgs( ) );
         }
      }

      /// <summary>
      /// Event that is raised when chart data is changed.
      /// </summary>
      public static event ChartDataChangedHandler ChartDataChanged;

      /// <summary>
      /// A delegate to handle the chart data changed event.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">Event args.</param>
      public delegate void ChartDataChangedHandler( object sender, EventArgs e );

      /// <summary>
      /// Raise the chart data changed event.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">Event args.</param>
      protected static void OnChartDataChanged( object sender, EventArgs e )
      {
         if( ChartDataChanged != null )
            ChartDataChanged( sender, e );
      }

      /// <summary>
      /// Raise the chart data is changed event.
      /// </summary>
      /// <param name="sender">The sender.</param>
      public static void RaiseChartDataChanged( object sender )
      {
         OnChartDataChanged( sender, new EventArgs( ) );
      }

      /// <summary>
      /// Event that is raised when Undo Stack changes.
      /// </summary>
      public static event EventHandler<EventArgs> UndoStackChanged;

      /// <summary>
      /// Event that is raised when Undo/Redo Stack changes.
      /// </summary>
      public static event EventHandler<ChartPolicyEventArgs> UndoRedoChanged;

      /// <summary>
      /// Raise the undo redo changed event.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The undo chart policy.</param>
      protected static void OnUndoRedoChanged( object sender, ChartPolicyEventArgs e )
      {
         if( UndoRedoChanged != null )
            UndoRedoChanged( sender, e );
      }

      /// <summary>
      /// Raise the undo stack event.
      /// </summary>
      public static void RaiseUndoStackChanged( object sender = null )
      {
         // The window updates its undo menus before the other listeners are told.
         if ( appWindow != null )
         {
            // Enable disable menu items
            appWindow.EnableDisableUndoOptions( );
            appWindow.UpdateMenus();
         }

         if( UndoStackChanged != null )
            UndoStackChanged( sender, new EventArgs() );
      }

      /// <summary>
      /// Add an opertion to the undo stack.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="chart">The chart policy.</param>
      /// <param name="operation">The undo operation.</param>
      public static void AddToUndoStack( object sender, IChartPolicy chart, UndoOperationEnum operation )
      {
         UndoStack.Add( chart, operation, sender );
      }

      /// <summary>
      /// Gets the time the color palette was changed.
      /// </summary>
      static DateTime _criticalChangeTime;
      public static DateTime ColorPaletteChangedTime
      {
         get
         {
            return _criticalChangeTime;
         }
         protected set
         {
            _criticalChangeTime = value;
         }
      }


      /// <summary>
      /// Delegate handler for the color pallet changed event.
      /// </summary>
      public delegate void ColorPaletteChangedHandler( );

      /// <summary>
      /// Raised when the color pallet is changed
      /// </summary>
      public static event ColorPaletteChangedHandler ColorPaletteChanged;

      /// <summary>
      /// Method called by the palette editor window when a change has been made. This
      /// method raises the ColorPaletteChanged event to which charts can synchronize.
      /// </summary>
      public static void OnColorPaletteChanged( )
      {
         // Record the date/time of the change.
         ColorPaletteChangedTime = DateTime.Now;

         // Fire the event. 
         if( ColorPaletteChanged != null )
            ColorPaletteChanged( );
      }

      /// <summary>
      /// Called by the owning form when the chart policy is restored to an
      /// older copy held in the Undo Stack.
      /// </summary>
      /// <param name="sender">The owning form.</param>
      public static void ChartPolicyRestore( string sender, bool refresh )
      {
         object chartPolicy = null;

         // Restore hands back a stored copy by ref. If the copy is not an IChartPolicy, chart is
         // null and ChangeChartPolicy is called with null.
         undoStack.Restore( ref chartPolicy );

         IChartPolicy chart = chartPolicy as IChartPolicy;
         ChangeChartPolicy( sender, chart, UndoOperationEnum.NoOp, refresh, ChartPolicyChangeReasonEnum.SomeChanges );
      }

      /// <summary>
      /// Called by the owning form when the chart policy undo operation is called.
      /// </summary>
      /// <param name="sender">The owning form.</param>
      public static void ChartPolicyUndo( string sender )
      {
         // This check is only on the single-step overload. The counted overload does not look at
         // CanUndo itself.
         if( undoStack.CanUndo == false )
            return;

         ChartPolicyUndo( sender, 1, false );
      }

      /// <summary>
      /// Called by the owning form when the chart policy undo operation is called.
      /// </summary>
      /// <param name="sender">The owning form.</param>
      /// <param name="count">The number of undo operations.</param>
      /// <param name="remove">A value indicating whether to remove all operations up to the current one.</param>
      public static void ChartPolicyUndo( string sender, int count, bool remove )
      {
         // Re-entrant calls return at once, which stops an undo that was started by listener code
         // during another undo or redo.
         if( IsUndoOperationInProgress == true )
            return;

         // The view is disabled and the in-progress flag set before any stack work. The finally
         // block always restores both, even when a step throws.
         EnableChartView( false );
         IsUndoOperationInProgress = true;

         try
         {
            object chartPolicy = null;
            UndoOperationEnum operation;

            do
            {
               // Perform the operation and get the chart policy to restore.
               operation = undoStack.Undo( ref chartPolicy );

            } while( --count > 0 );

            // Remove anything after current operation (if necessary).
            if( remove == true )
               undoStack.RemoveAfterCurrent( );

            IChartPolicy chart = chartPolicy as IChartPolicy;

            // A NoOp result leaves chart as it came back from the stack, so there is nothing here
            // to refresh from the sheet.
            if( operation != UndoOperationEnum.NoOp )
            {
               // Update from chart as only sheet data change op OR Excel link ops updated object only (see cdChartFormatterLink)
               if( !Ext2.IsSheetDataChangeOp( operation ) )
               {
                  chart.UpdateChartObjectsFromSpreadSheet();
               }

               // Update excel link menu items in main window menu and data menu to reflect link data
               if ( Ext2.IsExcelLinkOp( operation))
                  chart.UpdateLinkExcelMenuItems( );
            }

            // Change chart policy and notify all listeners.
            ChartPolicyEventArgs undoEventArgs = new ChartPolicyEventArgs( chart, operation, true );
            undoEventArgs.ChangeReason = ChartPolicyChangeReasonEnum.Undo;
            // The listeners of the undo/redo event are told only after the policy swap has
            // finished, so they see the restored chart.
            ChangeChartPolicy( sender, chart, operation, true, ChartPolicyChangeReasonEnum.Undo );
            OnUndoRedoChanged( sender, undoEventArgs );
         }
         finally
         {
            EnableChartView( true );
            isUndoOperationInProgress = false;
         }
      }

      /// <summary>
      /// Called by the owning form when the chart policy redo operation is called.
      /// </summary>
      /// <param name="sender">The owning form.</param>
      public static void ChartPolicyRedo( string sender )
      {
         if( IsUndoOperationInProgress == true )
            return;

         // Checked after the in-progress guard, so a nested redo returns without asking the stack.
         if( undoStack.CanRedo == false )
            return;

         EnableChartView( false );
         IsUndoOperationInProgress = true;

         try
         {
            // Perform the operation and get the chart policy to restore.
            object chartPolicy = null;
            UndoOperationEnum operation = undoStack.Redo( ref chartPolicy );

            IChartPolicy chart = chartPolicy as IChartPolicy;

            if( operation != UndoOperationEnum.NoOp )
            {
               // Update from chart as only sheet data change op OR Excel link ops updated object only (see cdChartFormatterLink)
               if( !Ext2.IsSheetDataChangeOp( operation) )
               {
                  chart.UpdateChartObjectsFromSpreadSheet( );
               }
               // Update excel link menu items in data menu to reflect link data
               if( Ext2.IsExcelLinkOp( operation ) )
                  chart.UpdateLinkExcelMenuItems( );
            }

            // Change chart policy and notify all listeners
            ChartPolicyEventArgs redoEventArgs = new ChartPolicyEventArgs( chart, operation, true );
            redoEventArgs.ChangeReason = ChartPolicyChangeReasonEnum.Redo;
            ChangeChartPolicy( sender, chart, operation, true, ChartPolicyChangeReasonEnum.Redo );
            OnUndoRedoChanged( sender, redoEventArgs );
         }
         finally
         {
            EnableChartView( true );
            IsUndoOperationInProgress = false;
         }
      }

      /// <summary>
      /// Called by the owning form when there's a change in the chart policy.
      /// </summary>
      /// <param name="sender">The owning form.</param>
      /// <param name="chartPolicy">The chart policy.</param>
      /// <param name="undoOp">The undo operation.</param>
      /// <param name="refresh">Refresh all objects.</param>
      public static void ChangeChartPolicyInstance( string sender, IChartPolicy chartPolicy, UndoOperationEnum undoOp, bool refresh )
      {
         ChangeChartPolicy( sender, chartPolicy, undoOp, refresh, ChartPolicyChangeReasonEnum.SomeChanges );
      }

      /// <summary>
      /// Gets the original culture of the thread.
      /// </summary>
      /// <returns>The default culture.</returns>
      public static CultureInfo OriginalCulture
      {
         get { return originalCulture; }
      }

      /// <summary>
      /// Make the thread local.
      /// </summary>
      /// <returns>The default culture.</returns>
      public static CultureInfo MakeThreadLocal( )
      {
         Session.thisThread = Thread.CurrentThread;
         CultureInfo savedCulture = thisThread.CurrentCulture;

         // Only the first call records the original culture. Later calls would otherwise store the
         // already-switched en-US culture.
         if( originalCulture == null )
         { 
            originalCulture = savedCulture;
            DataCell.OriginalCulture = originalCulture;
         }

         try
         {
            // Number and date parsing run under a fixed en-US culture. If that culture cannot be
            // created, the thread keeps its previous culture.
            thisThread.CurrentCulture = new CultureInfo( "en-US" );
         }
         catch
         {
            thisThread.CurrentCulture = savedCulture;
         }

         // The caller passes this value back to ResumeThreadLocal, so nested calls each restore
         // the culture that was in effect before them.
         return savedCulture;
      }

      /// <summary>
      /// Resume the thread context.
      /// </summary>
      /// <param name="anOriginalCulture">The original culture.</param>
      public static void ResumeThreadLocal( CultureInfo anOriginalCulture )
      {
         // ResumeThreadLocal uses thisThread, which is set by MakeThreadLocal. Any failure while
         // restoring the culture is ignored.
         try
         {
            thisThread.CurrentCulture = anOriginalCulture;
         }
         catch
         {
         }
      }

      /// <summary>
      /// Custom serialization method for session level state, not decissions made in chart.
      /// </summary>
      /// <param name="f">The formatter.</param>
      /// <param name="s">The stream.</param>
      public static void Serialize( IFormatter f, Stream s )
      {
         // Save only output font settings from presentation.
         if ( !Settings.Current.isUseDefaultOutputFontName )
            presentation.OutputFontName = Settings.Current.OutputFontName;
         if ( !Settings.Current.isUseDefaultFarEastOutputFontName )
            presentation.FarEastOutputFontName = Settings.Current.FarEastOutputFontName;
         // Deserialize reads these three objects back in the same order, so the order of the
         // writes must not change.
         f.Serialize( s, presentation );

         f.Serialize( s, NumberFormat.CustomCurrencies );
         f.Serialize( s, NumberFormat.CustomUnits );
      }

      /// <summary>
      /// Custom deserialization method.
      /// </summary>
      /// <param name="f">The formatter.</param>
      /// <param name="s">The stream.</param>
      public static void Deserialize( IFormatter f, Stream s )
      {
         // The field is cleared first, so a failed read leaves presentation null rather than
         // keeping the old one.
         presentation = null;
         presentation = ( Presentation )f.Deserialize( s );

         NumberFormat.CustomCurrencies =
            ( NumberFormat.WizardCurrencies )f.Deserialize( s );
         NumberFormat.CustomUnits =
            ( NumberFormat.WizardUnits )f.Deserialize( s );
      }

      /// <summary>
      /// Get spell checker
      /// </summary>
      public static ISpellChecker SpellChecker
      {
         get { return spellChecker; }
      }

      /// <summary>
      /// Initialize the session.
      /// </summary>
      /// <param name="iLogger">The logger.</param>
      /// <param name="iSysMessage">System message box interface.</param>
      /// <param name="iToolbarManager">The toolbar manager interface.</param>
      /// <param name="iSpellChecker">The spell checker interface.</param>
      /// <param name="iLegacyConverter">Legacy converter</param>
      /// <param name="primaryScreenBounds">The primary screen bounds</param>
      public static void Initialize( 
         ILogger iLogger, 
         ISysMessage iSysMessage, 
         IToolbarManager iToolbarManager,
         ISpellChecker iSpellChecker,
         ILegacyConverter iLegacyConverter,
         Size primaryScreenBounds )
      {
         Shell.Init( iSysMessage, iToolbarManager, iLogger );

         spellChecker = iSpellChecker;

         // Initialize the metafile
         metafileGraphics = MetafileGraphics.CreateMetafileGraphics( primaryScreenBounds );

         LegacyConverter = iLegacyConverter;

         undoStack = new UndoStack( UndoStackSize );
      }

      /// <summary>
      /// Get or set the chart policy.
      /// </summary>
      static public IChartPolicy ChartPolicy
      {
         get 
         { 
            // Whatever policy the view holds wins over the field, so the two can differ after
            // ResetChartPolicy or outside ChangeChartPolicy.
            if( ChartView != null && ChartView.ChartPolicy as IChartPolicy != null)
            {
               return ChartView.ChartPolicy as IChartPolicy;
            }
            else
            {
               return chartPolicy as IChartPolicy; 
            }
         }
         set 
         {
            // Unsubscribe from the previous policy's label events before it is replaced, so it
            // stops raising them.
            if( chartPolicy != null )
            {
               chartPolicy.LabelManager.UnsubscribeToEvents( );
            }

            chartPolicy = value;

            if( chartPolicy != null )
            {
               
               // Only when a view exists is the new policy shown and a fresh undo stack created,
               // seeded with a NoOp entry for it. Without a view, the old undo stack is kept.
               if ( ChartView != null )
               {
                  ChartView.ChartPolicy = value;
                  chartPolicy.LabelManager.SubscribeToEvents();
                  appWindow.SetChart(null);
                  undoStack = new UndoStack(UndoStackSize);
                  undoStack.Add(value, UndoOperationEnum.NoOp, null);
               }


            }
            else
            {
               // Clearing the policy also discards all undo history.
               undoStack = new UndoStack( UndoStackSize );
            }
         }
      }

      /// <summary>
      /// Called to set the chart policy instance back to the original one
      /// if user cancelled out of a modal dialog opened by ok/cancel button
      /// </summary>
      /// <param name="chart"></param>
      static public void ResetChartPolicy( IChartPolicy chart )
      {
         // Unlike the ChartPolicy setter, this leaves the undo stack and the app window untouched,
         // so cancelling a dialog keeps the history.
         if( chartPolicy != null )
         {
            chartPolicy.LabelManager.UnsubscribeToEvents( );
         }  
         chartPolicy = chart;
         if( chartPolicy != null && ChartView != null )
         {
            ChartView.ChartPolicy = chart;
            chartPolicy.LabelManager.SubscribeToEvents( );
         }
      }


      //#ganttcharts
      /// <summary>
      /// Get or set the gantt chart. 
      /// little bit of a hack. Making it NonPriravio policy base
      /// </summary>
      static public IChartPolicyBase GanttChartPolicy
      {
         get
         {
            // Every chart policy here is accepted as an IChartPolicyBase, so this returns whatever
            // the view holds, not only Gantt charts.
            if ( ChartView != null &&  ChartView.ChartPolicy as IChartPolicyBase != null )
            {
               return ChartView.ChartPolicy as IChartPolicyBase;
            }
            else
            {
               return ganttChartPolicy;
            }
         }
         set
         {
            ganttChartPolicy = value;

            if( ganttChartPolicy != null )
            {

               if( ChartView != null )
               {
                  ChartView.ChartPolicy = value;

                  // appWindow is used without a null check, so a view must only exist together
                  // with an app window.
                  appWindow.SetChart(null);

                  undoStack = new UndoStack( UndoStackSize );
                  undoStack.Add( value, UndoOperationEnum.NoOp, null );
               }


            }
            else
            {
               undoStack = new UndoStack( UndoStackSize );
            }
         }
      }

      /// <summary>
      /// Get or set the current chart, whether a chart policy or a gantt chart policy.
      /// </summary>
      static public IChartPolicyBase Chart
      {
         get
         {
            // A regular chart policy is checked before a Gantt one.
            if (ChartPolicy != null )
            {
               return ChartPolicy;
            }

            if ( GanttChartPolicy != null )
            {
               return GanttChartPolicy;
            }

            return null;
         }
         set
         {
            // Anything that is not an IChartPolicy, null included, goes to the Gantt setter.
            // Setting null therefore resets the undo stack but leaves chartPolicy as it is.
            if( value is IChartPolicy )
            {
               ChartPolicy = value as IChartPolicy;
            }
            else 
               GanttChartPolicy = value;
         }
         
      }
         

      /// <summary>
      /// Shut down the session.
      /// </summary>
      public static void ShutDown( )
      {
         if( metafileGraphics != null )
         {
            if( metafileGraphics.Graphics != null )
            {
               // Only the Graphics object is disposed here. The whole metafile wrapper is then
               // dropped.
               metafileGraphics.Graphics.Dispose( );
            }
            metafileGraphics = null;
         }
         if( spreadSheet != null )
         {
            spreadSheet.Dispose( );
         }
         if( chartView != null )
         {
            chartView.Dispose( );
         }

         if( SpellChecker != null )
         {
            SpellChecker.QuitSpellCheck( );
         }
      }
         

      /// <summary>
      /// Reload default Colors and Fonts
      /// </summary>
      public static void ReloadDefaults(bool reloadFont = true)
      {
         Settings.Current.ReloadMachineDefaults();
         Settings.Current.ReloadColorsAndFonts( reloadFont );
      }

      /// <summary>
      /// Initialize the chart form with new values from presentation template.
      /// </summary>
      /// <param name="office">The office.</param>
      /// <param name="presentationType">The presentation type.</param>
      /// <param name="paperSize">Size of the paper.</param>
      /// <param name="backgroundRGB">The background RGB.</param>
      /// <param name="backgroundIntensity">The background intensity.</param>
      /// <param name="width">The width.</param>
      /// <param name="height">The height.</param>
      /// <param name="lLanguageID">The language to use for the spell checker</param>
      /// <param name="fullName">The full name of the presentation file to which the chart belongs.
      /// This argument is for tracing only (optional.)</param>
      public static void InitNewChartInfoFromPPT( 
         string office, 
         string presentationType, 
         string paperSize, 
         int backgroundRGB, 
         string backgroundIntensity, 
         float width, 
         float height,
         long lLanguageID,
         string fullName,
         string xmlFormat = null )
      {
         // Load presentation.
         Presentation = new Presentation( 
            office, 
            presentationType, 
            paperSize, 
            backgroundRGB, 
            backgroundIntensity, 
            width, 
            height );

         // The settings are loaded from the new presentation's type and office, so the
         // presentation must be assigned first.
         Settings.Current.LoadSettingsFor(Presentation.PresentationType, Presentation.Office, xmlFormat);
         
         WizColor.SetFieldColor(Presentation.WizardBackgroundColor);

         // Initialize the spell checker
         if( SpellChecker != null )
         {
            // Convert.ToInt32 throws OverflowException when the language ID is outside the Int32
            // range.
            SpellChecker.SetLanguage( Convert.ToInt32( lLanguageID ) );
         }
      }

      /// <summary>
      /// Merge the chart info.  Only the presentation is effected.
      /// </summary>
      /// <param name="office">The office ProgID.</param>
      /// <param name="presentationType">The presentation type.</param>
      /// <param name="paperSize">Size of the paper.</param>
      /// <param name="backgroundRGB">The background RGB.</param>
      /// <param name="backgroundIntensity">The background intensity.</param>
      /// <param name="width">The width.</param>
      /// <param name="height">The height.</param>
      public static void MergeChartInfo( 
         string office, 
         string presentationType,
         string paperSize, 
         int backgroundRGB, 
         string backgroundIntensity, 
         float width, 
         float height, 
         string xmlFormat)
      {
         Presentation.MergePresentation(office, presentationType, paperSize, backgroundRGB, backgroundIntensity, width, height); 
         Settings.Current.LoadSettingsFor( Presentation.PresentationType, Presentation.Office, xmlFormat);
         WizColor.SetFieldColor(Presentation.WizardBackgroundColor);
      }

      /// <summary>
      /// Called when the presentation changes to reset the default fit test settings.
      /// </summary>
      /// <param name="fitTestParams"></param>
      public static void SetDefaultFitTest( IFitTestParameters fitTestParams )
      {
         // The defaults are chosen by the generalized type of the parameters passed in, and are
         // then written back onto the same object.
         FitTestParameters fitTestParameters = Settings.Current.GetFitTestParameters(fitTestParams.GeneralizedType);
         fitTestParams.SetDefaultFitTestParameters( fitTestParameters );
      }

      /// <summary>
      /// Get the presentation.
      /// </summary>
      static public Presentation Presentation
      {
         get { return presentation; }
         set { presentation = value; }
      }

      /// <summary>
      /// Gets the undo stack.
      /// </summary>
      static public IUndoStack UndoStack
      {
         get 
         { 
            // The stack is created lazily, so a stack of the fixed size of 100 exists even before
            // Initialize has run.
            if( undoStack == null )
               undoStack = new UndoStack( UndoStackSize ); 

            return undoStack; 
         }
      }

      /// <summary>
      /// Gets a value indicating whether an undo or redo operation is in progress.
      /// </summary>
      static public bool IsUndoOperationInProgress
      {
         get { return isUndoOperationInProgress; }
         set { isUndoOperationInProgress = value; }
      }

      public static bool UndoProhibited
      {
         get { return undoProhibited; }
         set { undoProhibited = value; }
      }
      /// <summary>
      /// Get the spreadsheet object.
      /// </summary>
      static public ISpreadSheet SpreadSheet
      {
         get { return spreadSheet; }
         set { spreadSheet = value; }
      }

      /// <summary>
      /// Get the metafile graphic object for measuring text.
      /// </summary>
      static public MetafileGraphics MetafileGraphics
      {
         get { return metafileGraphics; }
      }

      /// <summary>
      /// Set the color substitution bool if running BW.
      /// </summary>
      static public bool ColorSubstitution
      {
         set { WizDrawingUtilities.UseBWSubstitution = value; }
      }

      /// <summary>
      /// Set the chart cursor.
      /// </summary>
      static public void SetChartControlCursor( MGCursor cursor )
      {
         if( chartView != null )
         chartView.SetCursor( cursor );
      }

      /// <summary>
      /// Get the chart view.
      /// </summary>
      static public IChartView ChartView
      {
         get { return chartView; }
      }

      /// <summary>
      /// Set the application window object.
      /// </summary>
      static public IAppWindow AppWindow
      {
         set 
         { 
            appWindow = value;
            // The chart view always comes from the app window, so clearing the window also clears
            // the view.
            if( appWindow != null )
               chartView = appWindow.ChartView;
            else
               chartView = null;
         }
         get
         {
            return appWindow;
         }
      }

      /// <summary>
      /// Called to enable or disable the chart view.
      /// </summary>
      /// <param name="enable">True to enable the chart view.</param>
      static private void EnableChartView( bool enable )
      {
         if( chartView != null )
         chartView.IsEnabled = enable;
      }

      /// <summary>
      /// Call to invalidate the chart.
      /// </summary>
      public static void InvalidateChart()
      {
         if(chartView != null)
            chartView.InvalidateChart();
      }

      /// <summary>
      /// Count the function usage. This is a debugging method.
      /// </summary>
      public static void CountFunctionUsage()
      {
      }

      /// <summary>
      /// Dump the function usage. This is a debugging method.
      /// </summary>
      public static void DumpFunctionUsage()
      {
      }

      /// <summary>
      /// Event triggered when selected labels changed
      /// </summary>
      public static event EventHandler<EventArgs> SelectedLabelsCollectionChanged;

      /// <summary>
      /// Trigger selecting labels changed event
      /// </summary>
      private static void OnSelectedLabelsCollectionChanged( object a, EventArgs b )
      {
         if( SelectedLabelsCollectionChanged != null )
            SelectedLabelsCollectionChanged( a, b );
      }

      /// <summary>
      /// Change the chart policy instance.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="chartPolicy">The chart policy.</param>
      /// <param name="operation">The undo operation.</param>
      /// <param name="refresh">Refresh all chart elements.</param>
      /// <param name="changeReason">The reason of the change.</param>
      protected static void ChangeChartPolicy( string sender, IChartPolicy chartPolicy, UndoOperationEnum operation ,bool refresh, ChartPolicyChangeReasonEnum changeReason)
      {
         bool numCellsChanged = false;

         // Through the ChartPolicy property this reads the policy the view currently holds, which
         // can differ from the chartPolicy field.
         if( ChartPolicy != null )
         {
            ChartPolicy.DeselectAll( );

            // Unsubscribe from currect chart policy
            ChartPolicy.LabelManager.UnsubscribeToEvents( );
            ChartPolicy.LabelManager.SelectedLabelsCollectionChanged -= new EventHandler( OnSelectedLabelsCollectionChanged );
            // This is compared before the view and field are switched, because afterwards
            // ChartPolicy returns the new policy and the sizes would always match. When true, the
            // spreadsheet is refilled further down.
            if( ChartPolicy.ChartDataSize != chartPolicy.ChartDataSize )
            {
               numCellsChanged = true;
            }
         }

         // Change the reference and the views.
         ChartView.ChartPolicy = chartPolicy;
         // The view is switched before the field. The ChartPolicy getter prefers the view's
         // policy, so every later ChartPolicy read in this method returns the new instance.
         Session.chartPolicy = chartPolicy;
         ChartPolicy.LabelManager.SubscribeToEvents( );
         // The handler is removed before it is added so that switching to the same policy again
         // does not subscribe it twice. Removing an EventHandler that was never added does
         // nothing.
         ChartPolicy.LabelManager.SelectedLabelsCollectionChanged -= new EventHandler( OnSelectedLabelsCollectionChanged );
         ChartPolicy.LabelManager.SelectedLabelsCollectionChanged += new EventHandler( OnSelectedLabelsCollectionChanged );
         ChartPolicy.LabelManager.UpdateContextMenuItems( );
         ChartPolicy.InPreview = false;

         // The tool is enabled only while labels are locked and shown checked only while they are
         // unlocked, so the two states always show opposite values.
         Shell.Window.SetToolEnabled( "LayoutEditor.UnlockLabels", ChartPolicy.LabelsLocked );
         Shell.Window.SetToolChecked( "LayoutEditor.UnlockLabels", !ChartPolicy.LabelsLocked );

         // Update the window (to update undo/redo menu items).
         appWindow.EnableDisableUndoOptions( );
         appWindow.ReplaceChartPolicy( ChartPolicy );

         if (spreadSheet != null)
            spreadSheet.ReplaceChartPolicy(ChartPolicy, Ext2.IsSheetDataChangeOp(operation) || operation == UndoOperationEnum.Change_Chart_Type, changeReason );

         if( sender != null )
         {
            if( operation == UndoOperationEnum.NoOp ||
                sender == "GanttChartInitialization" )
            {
               ChartPolicy.LabelManager.InitializeUI( );
               ChartPolicy.MergeMenus();
               appWindow.ConfigureChartMenu();
               appWindow.SetChartCaption();

               ChartPolicy.ChartLayout.Initialize( ChartPolicy.ChartType, ChartPolicy.Size );

               if ( SpreadSheet != null )
               {
                  bool isGanttChart = ChartPolicy.ChartType == ChartSubTypeEnum.Gantt;

                  if ( numCellsChanged || isGanttChart )
                  {
                     Shell.Logger.LogInfo(
                        "SettingTheSheetUpdateFlagToFalse",
                        string.Format( "Sender : {0}\nOp : {1}",
                        sender,
                        operation ) );

                     ChartPolicy.UpdateSpreadSheet( );
                     if ( isGanttChart )
                        SpreadSheet.SetSpreadSheetFormat( SpreadSheetFormatEnum.GanttCharts, true, false );
                  }

                  // Needed to be sure the formatting is applied AFTER all data are input
                  // (and MUST be since it's dependent on the number of columns and will crash with too few).
                  SpreadSheet.SetSpreadSheetFormat( false );
               }
            }

            // The undo and redo paths pass their own sender, so only these two named senders
            // record the new policy on the undo stack here.
            if( sender == "Rollback" || sender == "Resize the Window" )
            { 
               UndoStack.Add( chartPolicy, operation, null );
            }
         }

         if( refresh == true )
         {
            // Refresh all chart elements on the chart.
            if( operation == UndoOperationEnum.Zoom_In || operation == UndoOperationEnum.Zoom_Out )
               appWindow.UpdateZoomPercentCombo( ChartPolicy.ZoomPercentage );

            // Updating stays true only around the policy refresh. If UpdateChartPolicy throws, the
            // flag is never reset, because there is no finally.
            if( SpreadSheet != null )
               SpreadSheet.Updating = true;

            ChartPolicy.UpdateChartPolicy( false );

            if( SpreadSheet != null )
               SpreadSheet.Updating = false;

            // The refresh above can rebuild the labels, so the selection is restored only after it
            // finishes.
            ChartPolicy.LabelManager.RetainSelectedLabels( );

            appWindow.UpdateMenus();
         }

         // This can run even when sender is null, so a NoOp change always rebuilds the main menu.
         if( operation == UndoOperationEnum.NoOp || sender == "Load Existing File" )
         {
            appWindow.SetUpMainMenu( );
         }
      }

      /// <summary>
      /// Safe call to action. This can help in debugging by unnested shotgun producing exceptions and
      /// let thing continue.
      /// </summary>
      /// <param name="action">The call to make.</param>
      public static void SafeCall( Action action)
      {
         // Every exception is logged and swallowed. Frame 1 of the stack trace taken here is the
         // method that called SafeCall.
         try { action( ); }
         catch( Exception e )
         {
            StackTrace st = new StackTrace( );
            Shell.Logger.LogError( "In SafeCall from " + st.GetFrame( 1 ).GetMethod( ).Name, e );
         }
      }


   }
}
