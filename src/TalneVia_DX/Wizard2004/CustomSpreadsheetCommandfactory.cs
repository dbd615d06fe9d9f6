/*
 * Spreadsheet commands that either run their base behavior or do nothing, chosen when they are
 * created. Cut, copy, clear contents and paste take a skip flag that turns Execute into a no-op.
 * Undo, redo and the skipping paste-special command never execute. The paste-special variant
 * pastes with the given option flags through the plain paste command.
 */
namespace Wizard2004 {
	using DevExpress.XtraSpreadsheet;
	using DevExpress.XtraSpreadsheet.Commands;
	using DevExpress.XtraSpreadsheet.Model;

	public class CustomPasteSelection : PasteSelectionCommand {

		/// <summary>
		/// Fixed at construction; Execute checks it on each run.
		/// </summary>
		bool skip;

		public CustomPasteSelection(ISpreadsheetControl control, bool skipCommand, bool pasteValues = false)
			: base(control) {
			skip = skipCommand;
			// Options are set only for a paste that will run. With pasteValues, the paste is
			// limited to cell values.
			if(!skip) {
				if(pasteValues) {
					ModelPasteSpecialOptions tempPasteOptions = new ModelPasteSpecialOptions();
					tempPasteOptions.InnerFlags = ModelPasteSpecialFlags.Values;
					PasteOptions = tempPasteOptions;
				}
			}
		}

		public override void Execute() {
			if(!skip) {
				base.Execute();
			}
		}
	}

	/// <summary>
	/// Handles the paste-special id by pasting directly with the given flags, because it derives
	/// from the selection paste command rather than the paste-special form command.
	/// </summary>
	public class CustomPasteSpecialCommand : PasteSelectionCommand {

		public CustomPasteSpecialCommand(ISpreadsheetControl control, ModelPasteSpecialFlags pasteSpecialFlags) : base(control) {
			ModelPasteSpecialOptions tempPasteOptions = new ModelPasteSpecialOptions();
			tempPasteOptions.InnerFlags = pasteSpecialFlags;
			PasteOptions = tempPasteOptions;
		}
	}
	public class SkipPasteSpecialCommand : PasteSpecialCommand
	{
		public SkipPasteSpecialCommand(ISpreadsheetControl control)
			: base(control) {
		}

		public override void Execute() {
		}
	}

	public class CustomUndoCommand : UndoCommand {
		public CustomUndoCommand(SpreadsheetControl control)
			: base(control) {
		}
		public override void Execute() {
		}
	}

	public class CustomRedoCommand : RedoCommand {
		public CustomRedoCommand(SpreadsheetControl control)
			: base(control) {
		}
		public override void Execute() {
		}
	}

	public class CustomCutSelectionCommand : CutSelectionCommand {

		bool skip;

		public CustomCutSelectionCommand(ISpreadsheetControl control, bool skipCommand)
			: base(control) {
			skip = skipCommand;
		}

		public override void Execute() {
			if(!skip) {
				base.Execute();
			}
		}
	}

	public class CustomCopySelectionCommand : CopySelectionCommand {

		bool skip;

		public CustomCopySelectionCommand(ISpreadsheetControl control, bool skipCommand)
			: base(control) {
			skip = skipCommand;
		}

		public override void Execute() {
			if(!skip) {
				base.Execute();
			}
		}
	}

	public class CustomFormatClearContentsCommand : FormatClearContentsCommand {

		bool skip;

		public CustomFormatClearContentsCommand(ISpreadsheetControl control, bool skipCommand)
			: base(control) {
			skip = skipCommand;
		}

		public override void Execute() {
			if(!skip) {
				base.Execute();
			}
		}
	}
}
