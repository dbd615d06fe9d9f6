/*
 * Intercepts spreadsheet command creation. Paste, paste special, cut, copy, clear contents, find,
 * replace, undo and redo ids get this project's own command classes, configured from this object's
 * flags. Other ids go to the wrapped service. After each CreateCommand call, the skip flags return
 * to true and PasteSpecialFlags returns to Values. A caller therefore sets flags just before
 * creating the one command they should affect.
 */
using System.Windows.Forms;

namespace Wizard2004 {
	using DevExpress.Utils.Commands;
	using DevExpress.XtraSpreadsheet;
	using DevExpress.XtraSpreadsheet.Commands;
	using DevExpress.XtraSpreadsheet.Forms;
	using DevExpress.XtraSpreadsheet.Model;
	using DevExpress.XtraSpreadsheet.Services;
	using DevExpress.XtraTab;
	using DevExpress.Utils;
	public class CustomSpreadsheetCommandFactoryService : ISpreadsheetCommandFactoryService {
		readonly ISpreadsheetCommandFactoryService service;
		readonly SpreadsheetControl control;

		/// <summary>
		/// Not reset after CreateCommand, so once set it applies to every later paste until set
		/// back to false.
		/// </summary>
		public bool PasteValuesOnly { get; set; }
		public bool SkipPasteSpecial { get; set; }
		public bool SkipPaste { get; set; }

		public bool SkipCut { get; set; }
		public bool SkipCopy { get; set; }
		public bool SkipClearContents { get; set; }

		public ModelPasteSpecialFlags PasteSpecialFlags { get; set; }
		
		public CustomSpreadsheetCommandFactoryService(SpreadsheetControl control, ISpreadsheetCommandFactoryService service) {
			Guard.ArgumentNotNull(control, "control");
			Guard.ArgumentNotNull(service, "service");
			
			this.control = control;
			this.service = service;

			PasteValuesOnly = false;
			SkipPaste = true;
			SkipPasteSpecial = true;

			SkipCut = true;
			SkipCopy = true;
			SkipClearContents = true;
			PasteSpecialFlags = ModelPasteSpecialFlags.Values;

		}

		public SpreadsheetCommand CreateCommand(SpreadsheetCommandId id) {
			try {
				if (id == SpreadsheetCommandId.PasteSelection) {
					// PasteValuesOnly only matters when SkipPaste is false, because a skipped
					// paste ignores its options.
					if (PasteValuesOnly) {
						return new CustomPasteSelection(control, SkipPaste, PasteValuesOnly);
					}
					return new CustomPasteSelection(control, SkipPaste);
				}
				else if (id == SpreadsheetCommandId.ShowPasteSpecialForm) {
                    // When SkipPasteSpecial is set it takes precedence, and PasteSpecialFlags is
                    // ignored for that call.
                    if (SkipPasteSpecial) {
						return new SkipPasteSpecialCommand(control);
					}
					return new CustomPasteSpecialCommand(control, PasteSpecialFlags);
				}
                else if (id == SpreadsheetCommandId.CutSelection) {
					return new CustomCutSelectionCommand(control, SkipCut);
				}
                if (id == SpreadsheetCommandId.CopySelection) {
					return new CustomCopySelectionCommand(control, SkipCopy);
                }
                else if (id == SpreadsheetCommandId.EditingFind) {
					return new CustomFindCommand(control);
				}
				else if (id == SpreadsheetCommandId.EditingReplace) {
					return new CustomReplaceCommand(control);
				}
				else if (id == SpreadsheetCommandId.FileUndo) {
					return new CustomUndoCommand(control);
				}
				else if (id == SpreadsheetCommandId.FileRedo) {
					return new CustomRedoCommand(control);
				}
				else if(id == SpreadsheetCommandId.FormatClearContents) {
					return new CustomFormatClearContentsCommand(control, SkipClearContents);
				}
				else if(id == SpreadsheetCommandId.FormatCellsNumber) {
					return null;
				}
				else {
					return service.CreateCommand(id);
				}
			}
			finally {
				SkipPaste = true;
				SkipCut = true;
				SkipCopy = true;
				SkipClearContents = true;
				SkipPasteSpecial = true;
				PasteSpecialFlags = ModelPasteSpecialFlags.Values;
			}
		}
	}
}
