/*
 * Edits a NumberFormat through an embedded NumberFormatEditor, with a checkbox choosing between a
 * custom format and a default one. The constructor loads either the given or the default format
 * into the editor and passes it the unit and currency lists by reference. Callers read the result
 * through NumberFormat and IsCustom.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Wizard2004
{
	public class NumberFormatEditorDlg : Form
	{
		#region private
		private NumberFormatEditor _numberFormatEditor;
		private Button _okButton;
		private Button _cancelButton;
		private SortedList _toBaseCache;
		private SortedList _toJavaCache;
		private bool _showClosingDelimiter;
		private CheckBox _useDefault;
		private NumberFormat _numberFormat;
		private System.ComponentModel.Container components = null;

		private void SetControlText()
		{
			this.Text = WizardResourceManager.String("NumberFormatDialog_NewTitle");
			_okButton.Text = WizardResourceManager.String("Buttons_OK");
			_cancelButton.Text = WizardResourceManager.String("Buttons_Cancel");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region initialization
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumberFormatEditorDlg));
			this._numberFormatEditor = new NumberFormatEditor();
			this._okButton = new System.Windows.Forms.Button();
			this._cancelButton = new System.Windows.Forms.Button();
			this._useDefault = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// _numberFormatEditor
			// 
			resources.ApplyResources(this._numberFormatEditor, "_numberFormatEditor");
			this._numberFormatEditor.Name = "_numberFormatEditor";
			// 
			// _okButton
			// 
			resources.ApplyResources(this._okButton, "_okButton");
			this._okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._okButton.Name = "_okButton";
			// 
			// _cancelButton
			// 
			resources.ApplyResources(this._cancelButton, "_cancelButton");
			this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._cancelButton.Name = "_cancelButton";
			// 
			// _useDefault
			// 
			resources.ApplyResources(this._useDefault, "_useDefault");
			this._useDefault.Name = "_useDefault";
			this._useDefault.UseVisualStyleBackColor = true;
			// 
			// NumberFormatEditorDlg
			// 
			this.AcceptButton = this._okButton;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this._cancelButton;
			this.Controls.Add(this._useDefault);
			this.Controls.Add(this._cancelButton);
			this.Controls.Add(this._okButton);
			this.Controls.Add(this._numberFormatEditor);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NumberFormatEditorDlg";
			this.ShowInTaskbar = false;
			this.Tag = "44";
			this.HelpRequested += new HelpEventHandler(this.OnHelpRequested);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region constructors
		public NumberFormatEditorDlg()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Edits numberFormat; with isCustom false the dialog starts on "use default", which shows
		/// defaultNumberFormat. Units and currencies the user adds go into the two lists.
		/// </summary>
		public NumberFormatEditorDlg(NumberFormat numberFormat, bool isCustom, NumberFormat defaultNumberFormat, SortedList units, SortedList currencies, bool showClosingDelimiter)
			: this()
		{
			// _numberFormat keeps the default format, not the one being edited, so the default can
			// be reloaded into the editor later.
			_numberFormat = defaultNumberFormat;
			_toBaseCache = units;
			_toJavaCache = currencies;
			_showClosingDelimiter = showClosingDelimiter;
			_useDefault.Checked = !isCustom;
			// The editor starts on numberFormat only when isCustom is true and numberFormat is
			// non-null. With isCustom true and a null format, the editor shows the default while
			// IsCustom still reports true. The lists go by ref, so the editor may replace the
			// lists these fields hold.
			_numberFormatEditor.InitializeFormatEditor(isCustom && numberFormat != null ? numberFormat : defaultNumberFormat, ref _toBaseCache, ref _toJavaCache, _showClosingDelimiter);
		}
		#endregion

		#region public properties
		public NumberFormat NumberFormat
		{
			// Returns whatever the editor currently holds, whether that is the default or a custom
			// format.
			get{ return _numberFormatEditor.NumberFormat; }
		}
		public bool IsCustom
		{
			get{ return !_useDefault.Checked; }
		}
		#endregion

		#region private event handlers
		private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			try
			{
				// Tag is "44" from InitializeComponent. Conversion or help errors are swallowed,
				// and Handled is always set.
				SessionUI.ShowHelpTopic(this, Convert.ToInt32(Tag));
			}
			catch{}
			finally
			{
				hlpevent.Handled = true;
			}
		}
		private void OnCheckChanged(object sender, EventArgs e)
		{
			if (_useDefault.Checked)
			{
				// Checking the box discards edits by reloading the stored default into the editor.
				_numberFormatEditor.InitializeFormatEditor(_numberFormat, ref _toBaseCache, ref _toJavaCache, _showClosingDelimiter);
			}
		}
		private void OnCancelClicked(object sender, EventArgs e)
		{
			_useDefault.Checked = false;
		}
		#endregion
	}
}
