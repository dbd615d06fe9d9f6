// Stand-in for DevExpress.XtraSpreadsheet.Commands: command ids and the commands a SpreadsheetControl runs (clipboard, clear, find/replace, fill, sort, insert/remove, select, decimals).
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Commands;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.XtraSpreadsheet.Model;

namespace DevExpress.XtraSpreadsheet.Commands
{
    public enum SpreadsheetCommandId
    {
        CopySelection, CutSelection, PasteSelection, ShowPasteSpecialForm,
        FileUndo, FileRedo, EditingFind, EditingReplace,
        EditingFillDown, EditingFillUp, EditingFillLeft, EditingFillRight,
        DataSortAscending, DataSortDescending,
        InsertSheetRows, InsertSheetColumns, RemoveSheetRows, RemoveSheetColumns,
        SelectAll, SelectActiveRow, SelectActiveColumn, InplaceBeginEdit,
        FormatCellsNumber, FormatClearContents, FormatNumberIncreaseDecimal, FormatNumberDecreaseDecimal
    }

    /// <summary>A command of a control: Execute runs it (through ForceExecute).</summary>
    public class SpreadsheetCommand
    {
        protected SpreadsheetCommand(ISpreadsheetControl control) { Control = control; }

        public ISpreadsheetControl Control { get; private set; }
        internal SpreadsheetControl Owner { get { return (SpreadsheetControl)Control; } }

        public virtual void Execute() { ForceExecute(null); }

        public virtual void ForceExecute(ICommandUIState state) { }
    }

    /// <summary>The command of an id the control carries out itself (fill, sort, insert, select ...).</summary>
    sealed class ControlCommand : SpreadsheetCommand
    {
        readonly SpreadsheetCommandId id;
        internal ControlCommand(ISpreadsheetControl control, SpreadsheetCommandId id) : base(control) { this.id = id; }
        public override void ForceExecute(ICommandUIState state) { Owner.Run(id); }
    }

    public class CopySelectionCommand : SpreadsheetCommand
    {
        public CopySelectionCommand(ISpreadsheetControl control) : base(control) { }
        public override void ForceExecute(ICommandUIState state) { Owner.CopyToClipboard(false); }
    }

    public class CutSelectionCommand : SpreadsheetCommand
    {
        public CutSelectionCommand(ISpreadsheetControl control) : base(control) { }
        public override void ForceExecute(ICommandUIState state) { Owner.CopyToClipboard(true); }
    }

    /// <summary>Pastes the clipboard at the selection; PasteOptions limit what is written (values, formulas, formats).</summary>
    public class PasteSelectionCommand : SpreadsheetCommand
    {
        public PasteSelectionCommand(ISpreadsheetControl control) : base(control) { }
        public ModelPasteSpecialOptions PasteOptions { get; set; } = new ModelPasteSpecialOptions();
        public override void ForceExecute(ICommandUIState state) { Owner.PasteFromClipboard(PasteOptions.InnerFlags); }
    }

    /// <summary>Paste special without a form: the clipboard's values only.</summary>
    public class PasteSpecialCommand : SpreadsheetCommand
    {
        public PasteSpecialCommand(ISpreadsheetControl control) : base(control) { }
        public override void ForceExecute(ICommandUIState state) { Owner.PasteFromClipboard(ModelPasteSpecialFlags.Values); }
    }

    /// <summary>The control keeps no undo history of its own (the program keeps one), so undo and redo change nothing.</summary>
    public class UndoCommand : SpreadsheetCommand
    {
        public UndoCommand(ISpreadsheetControl control) : base(control) { }
    }

    public class RedoCommand : SpreadsheetCommand
    {
        public RedoCommand(ISpreadsheetControl control) : base(control) { }
    }

    public class FormatClearContentsCommand : SpreadsheetCommand
    {
        public FormatClearContentsCommand(ISpreadsheetControl control) : base(control) { }
        public override void ForceExecute(ICommandUIState state) { Owner.ClearContents(); }
    }

    /// <summary>Opens the find/replace form on its Find tab (or brings an open one forward).</summary>
    public class FindCommand : SpreadsheetCommand
    {
        public FindCommand(ISpreadsheetControl control) : base(control) { }
        public override void ForceExecute(ICommandUIState state) { FindReplaceForm.Open(Owner, false); }
    }

    public class ReplaceCommand : SpreadsheetCommand
    {
        public ReplaceCommand(ISpreadsheetControl control) : base(control) { }
        public override void ForceExecute(ICommandUIState state) { FindReplaceForm.Open(Owner, true); }
    }
}
