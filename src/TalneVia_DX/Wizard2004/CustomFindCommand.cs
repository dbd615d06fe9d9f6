/*
 * Routes the spreadsheet Find command to a single find-and-replace dialog. If none is open, the
 * base command runs. Otherwise the open dialog is switched to its first tab and focused. Execute
 * does nothing, so only ForceExecute acts.
 */
namespace Wizard2004 {
	using System;
	using System.Linq;
	using System.Windows.Forms;	
	using DevExpress.Utils.Commands;
	using DevExpress.XtraSpreadsheet;
	using DevExpress.XtraSpreadsheet.Commands;
	using DevExpress.XtraSpreadsheet.Forms;
	using DevExpress.XtraTab;
	public class CustomFindCommand : FindCommand {
		public CustomFindCommand(SpreadsheetControl control)
			: base(control) {
		}
		public override void Execute() {
		}
		public override void ForceExecute(ICommandUIState state) {
			if (Application.OpenForms.OfType<FindReplaceForm>().Count() == 0)
				base.ForceExecute(state);
			else {
				FindReplaceForm form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is FindReplaceForm) as FindReplaceForm;
				if (form != null) {
					// Only the form's direct child controls are searched. If no tab control is
					// found, the form is still focused.
					XtraTabControl control = form.Controls.OfType<Control>().FirstOrDefault(c => c is XtraTabControl) as XtraTabControl;
					if (control != null)
						control.SelectedTabPageIndex = 0;
					form.Focus();
				}
			}
		}
	}
}
