// Stand-in for DevExpress.XtraSpreadsheet.Services.ISpreadsheetCommandFactoryService: makes the command for a command id; a SpreadsheetControl has a default one that can be replaced with AddService.
using DevExpress.XtraSpreadsheet.Commands;

namespace DevExpress.XtraSpreadsheet.Services
{
    public interface ISpreadsheetCommandFactoryService
    {
        SpreadsheetCommand CreateCommand(SpreadsheetCommandId id);
    }

    sealed class DefaultCommandFactory : ISpreadsheetCommandFactoryService
    {
        readonly SpreadsheetControl control;
        internal DefaultCommandFactory(SpreadsheetControl control) { this.control = control; }

        public SpreadsheetCommand CreateCommand(SpreadsheetCommandId id)
        {
            switch (id) {
                case SpreadsheetCommandId.CopySelection: return new CopySelectionCommand(control);
                case SpreadsheetCommandId.CutSelection: return new CutSelectionCommand(control);
                case SpreadsheetCommandId.PasteSelection: return new PasteSelectionCommand(control);
                case SpreadsheetCommandId.ShowPasteSpecialForm: return new PasteSpecialCommand(control);
                case SpreadsheetCommandId.FileUndo: return new UndoCommand(control);
                case SpreadsheetCommandId.FileRedo: return new RedoCommand(control);
                case SpreadsheetCommandId.EditingFind: return new FindCommand(control);
                case SpreadsheetCommandId.EditingReplace: return new ReplaceCommand(control);
                case SpreadsheetCommandId.FormatClearContents: return new FormatClearContentsCommand(control);
                default: return new ControlCommand(control, id);
            }
        }
    }
}
