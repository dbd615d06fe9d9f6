/*
 * Same as CustomFindCommand, but for Replace. If a find-and-replace dialog is already open, it is
 * switched to its second tab and focused instead of opening another one. Execute is a no-op.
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
	public class CustomReplaceCommand : ReplaceCommand {
		public CustomReplaceCommand(SpreadsheetControl control)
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
					XtraTabControl control = form.Controls.OfType<Control>().FirstOrDefault(c => c is XtraTabControl) as XtraTabControl;
					if (control != null)
						control.SelectedTabPageIndex = 1;
					form.Focus();
				}
			}
		}
	}
}
