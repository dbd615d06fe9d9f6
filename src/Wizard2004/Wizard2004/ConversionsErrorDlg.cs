/*
 * Shows a list of conversion errors between two types, one row per error, and shows the selected
 * error's type and help text in a label. The constructor stores the error list and builds the
 * title from the two types, and the Load handler passes that list to PopulateData. Each row gets a
 * 1-based number, the path, the short names of the source and destination types, and their values.
 * Each row's Tag keeps a clone of its ErrorInfo, which the selection handler reads back to fill
 * the help label.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using System.Text;

namespace Wizard2004 {
	/// <summary>
	/// Summary description for ConversionsErrorDlg.
	/// </summary>
	public class ConversionsErrorDlg : System.Windows.Forms.Form {
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.ColumnHeader chCount;
		private System.Windows.Forms.ListView listViewErrors;
		private System.Windows.Forms.ColumnHeader chPath;
		private System.Windows.Forms.ColumnHeader chSourceType;
		private System.Windows.Forms.ColumnHeader chSourceValue;
		private System.Windows.Forms.ColumnHeader chDestinationType;
		private System.Windows.Forms.ColumnHeader chDestinationValue;
		private System.Windows.Forms.Label lblErrorHelpString;
		private System.Windows.Forms.Label lblTitle;
		private System.ComponentModel.Container components;

		/// <summary>
		/// Held from construction until Load, when it is handed to PopulateData.
		/// </summary>
		private ArrayList _errorList;

		public ConversionsErrorDlg() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		public ConversionsErrorDlg(ArrayList errorList, Type convertFrom, Type convertTo) {
			_errorList = errorList;

			InitializeComponent();

			// Must follow InitializeComponent, because the controls it sets text on are created
			// there.
			this.LoadStringResources();

			StringBuilder str = new StringBuilder("Converion from ");
			str.Append(convertFrom.ToString());
			str.Append(" To ");
			str.Append(convertTo.ToString());

			lblTitle.Text = str.ToString();
		}
		#region LoadStringResources
		private void LoadStringResources()  {
			this.Text = WizardResourceManager.String("ConversionsErrorDlg");
			this.btnClose.Text = WizardResourceManager.String("ConversionsErrorDlgBtnClose");
		}
		#endregion
		#region Dispose
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region InitializeComponent
		#region InitializeComponent
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConversionsErrorDlg));
			this.listViewErrors = new System.Windows.Forms.ListView();
			this.chCount = new System.Windows.Forms.ColumnHeader();
			this.chPath = new System.Windows.Forms.ColumnHeader();
			this.chSourceType = new System.Windows.Forms.ColumnHeader();
			this.chSourceValue = new System.Windows.Forms.ColumnHeader();
			this.chDestinationType = new System.Windows.Forms.ColumnHeader();
			this.chDestinationValue = new System.Windows.Forms.ColumnHeader();
			this.btnClose = new System.Windows.Forms.Button();
			this.lblErrorHelpString = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// listViewErrors
			// 
			resources.ApplyResources(this.listViewErrors, "listViewErrors");
			this.listViewErrors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chCount,
            this.chPath,
            this.chSourceType,
            this.chSourceValue,
            this.chDestinationType,
            this.chDestinationValue});
			this.listViewErrors.FullRowSelect = true;
			this.listViewErrors.GridLines = true;
			this.listViewErrors.Name = "listViewErrors";
			this.listViewErrors.UseCompatibleStateImageBehavior = false;
			this.listViewErrors.View = System.Windows.Forms.View.Details;
			this.listViewErrors.SelectedIndexChanged += new System.EventHandler(this.listViewErrors_SelectedIndexChanged);
			// 
			// chCount
			// 
			resources.ApplyResources(this.chCount, "chCount");
			// 
			// chPath
			// 
			resources.ApplyResources(this.chPath, "chPath");
			// 
			// chSourceType
			// 
			resources.ApplyResources(this.chSourceType, "chSourceType");
			// 
			// chSourceValue
			// 
			resources.ApplyResources(this.chSourceValue, "chSourceValue");
			// 
			// chDestinationType
			// 
			resources.ApplyResources(this.chDestinationType, "chDestinationType");
			// 
			// chDestinationValue
			// 
			resources.ApplyResources(this.chDestinationValue, "chDestinationValue");
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblErrorHelpString
			// 
			resources.ApplyResources(this.lblErrorHelpString, "lblErrorHelpString");
			this.lblErrorHelpString.BackColor = System.Drawing.SystemColors.Control;
			this.lblErrorHelpString.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblErrorHelpString.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblErrorHelpString.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblErrorHelpString.Name = "lblErrorHelpString";
			// 
			// lblTitle
			// 
			resources.ApplyResources(this.lblTitle, "lblTitle");
			this.lblTitle.BackColor = System.Drawing.SystemColors.Control;
			this.lblTitle.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Name = "lblTitle";
			// 
			// ConversionsErrorDlg
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblErrorHelpString);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.listViewErrors);
			this.Name = "ConversionsErrorDlg";
			this.Load += new System.EventHandler(this.ConversionsErrorDlg_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

		private string GetShortAssembly(string assembly) {
			string[] tmp = assembly.Split(new Char[] {'.'});
			// Returns the last dot-separated segment, so "System.Int32" gives "Int32"; a name with
			// no dot is returned whole.
			return (string) tmp.GetValue(tmp.GetUpperBound(0));
		}

		public void PopulateData(ArrayList errorList) {
			int count = 1;
			// foreach casts each element to ErrorInfo, so an element of another type throws
			// InvalidCastException.
			foreach(WizConverter.ErrorInfo errorInfo in errorList) {
				ListViewItem listViewItem = this.listViewErrors.Items.Add(count.ToString());

				listViewItem.SubItems.Add(errorInfo.path);
				// Null fields are shown as the text NULL, so every row fills all six columns.
				if (errorInfo.sourceType == null) {
					listViewItem.SubItems.Add("NULL");
				} else {
					listViewItem.SubItems.Add(GetShortAssembly(errorInfo.sourceType.ToString()));
				}
				
				if (errorInfo.sourceValue == null) {
					listViewItem.SubItems.Add("NULL");
				} else {
					listViewItem.SubItems.Add(errorInfo.sourceValue.ToString());
				}
				
				if (errorInfo.destinationType == null) {
					listViewItem.SubItems.Add("NULL");
				} else {
					listViewItem.SubItems.Add(GetShortAssembly(errorInfo.destinationType.ToString()));
				}
				
				if (errorInfo.destinationValue == null) {
					listViewItem.SubItems.Add("NULL");
				} else {
					listViewItem.SubItems.Add(errorInfo.destinationValue.ToString());
				}

				// The clone returned is typed as object, which is why the selection handler checks
				// its type before casting.
				listViewItem.Tag = errorInfo.Clone();

				count ++;
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e) {
			this.Close();
		}

		private void ConversionsErrorDlg_Load(object sender, System.EventArgs e) {
			this.PopulateData(this._errorList);

		}

		private void listViewErrors_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Cleared first so the label is empty when the selection is removed and no row is
			// selected.
			this.lblErrorHelpString.Text = "";
			if (this.listViewErrors.SelectedItems.Count > 0) {
				ListViewItem selectedItem = this.listViewErrors.SelectedItems[0];

				if (selectedItem != null) {
					object errorInfoTag = selectedItem.Tag;
					if (errorInfoTag != null && errorInfoTag is WizConverter.ErrorInfo) {
						WizConverter.ErrorInfo errorInfo = (WizConverter.ErrorInfo) errorInfoTag;
						// Shows the error type in brackets followed by the help text, as in
						// "[errorType] helpString".
						this.lblErrorHelpString.Text = "[" + errorInfo.errorType.ToString() + "] " + errorInfo.helpString;
					}
				}
			}
		}
	}
}
