/*
 * Provides two Windows Forms dialogs for linking to an Excel workbook. LinkToExcelDialog shows a
 * workbook path and that workbook's named ranges, read either through LinkToExcel add-in helpers
 * or by opening the file in a separate Excel instance over COM interop. The user either picks an
 * existing range or types a name and address for a new one, which is added to the workbook and
 * saved before the dialog closes with OK. The sorted list of range names is the shared state:
 * updateNameRanges clears and refills it, UpdateDialog copies its keys into the combo box, and the
 * OK and selection handlers read it. SelectOpenExcelDialog lists the workbook names it is given
 * and returns the chosen one in SelectedFile.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SYROREL.Utils.Debugging;
using Wizard2004;

namespace Wizard2004
{
	/// <summary>
	/// Results are read through ExcelPath, NamedRange and NamedRangeAddress; the list passed to the
	/// constructor is cloned, so refilling it here leaves the caller's own SortedList untouched.
	/// </summary>
	public class LinkToExcelDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox textBoxSelectionRange;
		private System.Windows.Forms.ComboBox comboBoxNamedRanges;
		private System.Windows.Forms.Button buttonBrowse;
		private System.Windows.Forms.TextBox textBoxPath;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Starts empty so the OK check on the path box has something to test before any workbook
		/// is chosen.
		/// </summary>
		private string excelPath = "";
		private string namedRange;
		/// <summary>
		/// Keys are range names; values are whatever the add-in returns or, when read over COM,
		/// strings of the form path~~name~~~~value.
		/// </summary>
		private SortedList namedRangesAddress;
		private System.Windows.Forms.RadioButton radioButtonNamedRange;
		private System.Windows.Forms.RadioButton radioButtonNewRange;
		private System.Windows.Forms.TextBox textBoxNewNameAddress;
		private System.Windows.Forms.TextBox textBoxNewName;
		private System.Windows.Forms.Label labelAddress;
		private System.Windows.Forms.Label labelNamedRange;
		private System.Windows.Forms.Label labelNewAddress;
		private System.Windows.Forms.Label labelNewName;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// This constructor loads neither string resources nor names; it only supplies an empty
		/// list so later Contains calls have a list to check.
		/// </summary>
		public LinkToExcelDialog()
		{
			InitializeComponent();
			namedRangesAddress = new SortedList();
		}
		public LinkToExcelDialog(string excelPath, string namedRange, SortedList namedRangesAddress, 
			ExcelData excelData)
		{
			InitializeComponent();
			this.excelPath = excelPath;
			this.namedRange = namedRange;
			// A null list is replaced by an empty one so the Contains checks in ProposeNameRange
			// and the OK handler always have a list to run against.
			if (namedRangesAddress == null)
				this.namedRangesAddress = new SortedList();
			else
				this.namedRangesAddress = (SortedList)namedRangesAddress.Clone();

			LoadStringResources();
			try
			{
				// Update the data if already linked to an instance of the excel add-in.
				string fileName = LinkToExcel.GetLinkedExcelWorkbookUsingAddIn(excelData);

				// A workbook reported by the add-in takes precedence over the path passed in; null
				// or empty keeps the given path.
				if ( fileName != null && fileName != "")
					this.excelPath = fileName;

				// Uses the possibly replaced path, but the caller's original range name for
				// preselection.
				UpdateDialog (this.excelPath , namedRange);
			}
			catch(Exception ex)
			{
				// Failures are only logged, so the dialog still opens with whatever was filled
				// before the exception.
				Logger.LogError("Link To Excel",ex);
			}
			// Lets pending window messages be processed before the constructor returns.
			Application.DoEvents();
		}
		private void LoadStringResources()
		{
			// One failing lookup skips every assignment after it, leaving designer text on the
			// remaining controls.
			try{
				this.Text            = WizardResourceManager.String("LinkToExcelDialog");
				this.label1.Text     = WizardResourceManager.String("LinkToExcelDialogLabel1");

				this.groupBox1.Text  = WizardResourceManager.String("LinkToExcelDialogGroupBox1");
				this.labelNewName.Text  = WizardResourceManager.String("LinkToExcelDialogLabelNewName");
				this.labelNamedRange.Text  = WizardResourceManager.String("LinkToExcelDialogLabelNamedRange");
				this.labelAddress.Text  = WizardResourceManager.String("LinkToExcelDialogLabelAddress");
				this.labelNewAddress.Text  = WizardResourceManager.String("LinkToExcelDialogLabelNewAddress");
				this.radioButtonNamedRange.Text  = WizardResourceManager.String("LinkToExcelDialogRadioButtonNamedRange");
				this.radioButtonNewRange.Text  = WizardResourceManager.String("LinkToExcelDialogRadioButtonNewRange");
				this.buttonBrowse.Text = WizardResourceManager.String("LinkToExcelDialogButtonBrowse");

				buttonOK.Text         = WizardResourceManager.String("buttonOK");
				buttonCancel.Text     = WizardResourceManager.String("buttonCancel");
			}
			catch{};
		}
		/// <summary>
		/// Matches sheet names exactly and case-sensitively; an empty name gives null, any
		/// exception gives null, and when no sheet matches the loop ends holding the last sheet
		/// visited.
		/// </summary>
		private Microsoft.Office.Interop.Excel.Worksheet GetNameWorksheet(Microsoft.Office.Interop.Excel.Workbook xlBook, string sheetName)
		{
			if (sheetName.Length == 0)
				return null;
			
			Microsoft.Office.Interop.Excel.Worksheet xlSheet = null;
			try
			{
				// first check all the current sheets in the workbook
				if (null != xlBook)
				{
					// COM collections are 1-based, hence sheetIndex+1.
					for (int sheetIndex = 0; sheetIndex < xlBook.Sheets.Count; sheetIndex++)
					{
						xlSheet = (Microsoft.Office.Interop.Excel.Worksheet)xlBook.Sheets[sheetIndex+1];

						// if we find the worksheet, then break
						if (true == xlSheet.Name.Equals(sheetName))
							break;
					}

					return xlSheet;
				}
			}
			catch(Exception)
			{
			}
			finally
			{
				if (xlSheet != null)
					Marshal.ReleaseComObject (xlSheet);
			}
			return null;
		}
		//	Create a name for the new range.
		//  This is the sheet name followed by a sequential number indicating the number of ranges already created 
		//  on the worksheet
		private string CreateName(string sheet,string id)
		{
			// Names built this way are sheet name + "Priravio" + number, for example
			// Sheet1Priravio3.
			string PriravioConst = "Priravio"; // arbitrary, used to differentiate names created by ME
			System.Text.StringBuilder sb = new System.Text.StringBuilder(sheet);
			sb.Append(PriravioConst);
			sb.Append(id);
			return sb.ToString();
		}
		/// <summary>
		/// Only meaningful after updateNameRanges has filled namedRangesAddress, since that list is
		/// the only record of names already taken.
		/// </summary>
		private string ProposeNameRange(Microsoft.Office.Interop.Excel.Range  selRange)
		{
			// Numbers are tried from 1 until the name is free in the loaded list. For example,
			// Sheet1Priravio1 is taken, so Sheet1Priravio2 is proposed.
			int nameIncr = 1;
			string name = CreateName(selRange.Worksheet.Name, nameIncr.ToString());
			while (namedRangesAddress.Contains(name))
			{
				nameIncr++;
				name = CreateName(selRange.Worksheet.Name, nameIncr.ToString());
			}
			return name;
		}
		// Read the named ranges in the Workbook.
		// Use the LinkToExcel add-in if we are linked to an instance, otherwise
		// Open, Read and Close the workbook.
		// if "newRangeName" is not empty, create a new named range with "newRangeName" and
		// "newRangeAddress".
		private void updateNameRanges(ref string WorkBookName, string newRangeName = "", string newRangeAddress = "")
		{
			// Becomes true only after a new name is added, so Close saves the workbook in that
			// case alone.
			bool saveBook = false;
			// Clearing through the property empties the same list the field holds, so every exit
			// leaves only freshly read names, or none when the file can't be found.
			NamedRangeAddress.Clear();
			// if there is no full path attached to the name then try using the addin and getting the
			// workbook name from the excel instance using that add-in:
			if (WorkBookName.IndexOf("\\") < 0)
			{
				// A name without a backslash is treated as a workbook open in Excel, so only the
				// add-in is asked; a null answer leaves the list empty and no new range is created
				// on this path.
				System.Collections.Generic.SortedList<string, string> iNames = LinkToExcel.GetWorkbookNamesUsingAddIn(WorkBookName);
				if (iNames != null)
				{
					foreach (System.Collections.Generic.KeyValuePair<string, string> iNameAddress in iNames)
						NamedRangeAddress.Add(iNameAddress.Key, iNameAddress.Value);
				}
				return;
			}
			// a path is attached, make sure the file exist, and then try to open the file.
			// if linking to a remote document, a local version will exist.
			if (System.IO.File.Exists(WorkBookName) == false)
			{
				// if a local location of the remote file exists then use it...
				string fileLocalLocation = LinkToExcel.GetFileLocalLocation(WorkBookName);
				// Because WorkBookName is passed by ref, the caller's variable now holds the local
				// copy's path.
				if (System.IO.File.Exists(fileLocalLocation))
					WorkBookName = fileLocalLocation;
				else
					return;
			}
			// the following ALWAYS come from a file not the add-in, so we only select the
			// stuff we are creating.
			System.Collections.Generic.SortedList<string, string> innerNames = null;
			// test this new add-in open which returns existing names.
			if (newRangeName == "")
				innerNames = LinkToExcel.GetWorkbookNamesUsingAddIn(WorkBookName);

			// When a new range is requested innerNames is still null here, so control falls
			// through to the COM route that can add it.
			if (innerNames != null)
			{
				foreach (System.Collections.Generic.KeyValuePair<string, string> iNameAddress in innerNames)
					NamedRangeAddress.Add(iNameAddress.Key, iNameAddress.Value);
				return;
			}

			Microsoft.Office.Interop.Excel.Application xlApp = null;
			Microsoft.Office.Interop.Excel.Workbooks xlWbooks = null;
			Microsoft.Office.Interop.Excel.Workbook xlBook = null;
			Microsoft.Office.Interop.Excel.Names xlNames = null;
			try
			{
				// A separate Excel instance is started, and every COM object taken from it is
				// released in the finally block.
				xlApp = new Microsoft.Office.Interop.Excel.Application();
				xlWbooks = xlApp.Workbooks;
				xlBook = xlWbooks.Open(WorkBookName, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
				xlNames = (Microsoft.Office.Interop.Excel.Names)xlBook.Names;
				// If the add-in answers now, the return still runs finally, which closes the book
				// with saveBook false, so no new name is added on this path.
				innerNames = LinkToExcel.GetWorkbookNamesUsingAddIn(WorkBookName);
				if (innerNames != null)
				{
					foreach (System.Collections.Generic.KeyValuePair<string, string> iNameAddress in innerNames)
						NamedRangeAddress.Add(iNameAddress.Key, iNameAddress.Value);
					return;
				}

				Microsoft.Office.Interop.Excel.Name xlName = null;

				// Names.Item is also 1-based.
				for (int nameCount = 0; nameCount < xlNames.Count; nameCount++)
				{
					try
					{
						xlName = xlNames.Item(nameCount + 1, Missing.Value, Missing.Value);
						// For path C:\d\a.xls, name Sales and value =Sheet1!$A$1 this builds
						// C:\d\a.xls~~Sales~~~~=Sheet1!$A$1; the doubled separator leaves an empty
						// third field, putting the value at index 3, where the combo handler reads
						// it.
						string tvalue = WorkBookName+"~~"+xlName.Name + "~~"
							+ "~~" + xlName.Value;
						// A duplicate key makes SortedList.Add throw; the empty catch skips that
						// name and the finally still releases it.
						this.namedRangesAddress.Add(xlName.Name, tvalue);
					}
					catch{}
					finally
					{
						SessionUI.ForceReleaseComObject (xlName, true);
						xlName = null;
					}
				}

				// Checked against the names just read, so an existing name is never added twice.
				if (newRangeName != "" &&
					namedRangesAddress.ContainsKey(newRangeName) == false)
				{
					xlNames.Add(newRangeName, // Name
									newRangeAddress, // RefersTo
									Missing.Value,	// Visible
									Missing.Value,	// MacroType
									Missing.Value,	// ShortcutKey
									Missing.Value,	// category
									Missing.Value,	// NameLocal
									Missing.Value,	// RefersToLocal
									Missing.Value,	// CategoryLocal
									Missing.Value,	// RefersToR1C1
									Missing.Value);	// RefersToR1C1Local
					saveBook = true;
				}
			}
			catch(Exception e)
			{
				Logger.LogError("Error Retrieving names", e);
				// Rethrown only when creating a range so the OK handler can show an error and keep
				// the dialog open; plain loading just logs.
				if (newRangeName != "")
					throw;
			}
			finally
			{
				// Clean up 
				SessionUI.ForceReleaseComObject (xlNames, true);
				xlNames = null;

				// Close and Quit are each guarded so one failure doesn't stop the later releases;
				// the book is closed before Quit so Excel can exit.
				try
				{
					if (xlBook != null)
						xlBook.Close(saveBook, Missing.Value, Missing.Value);
				}
				catch{}
				SessionUI.ForceReleaseComObject (xlBook, true);
				xlBook = null;

				SessionUI.ForceReleaseComObject (xlWbooks, true);
				xlWbooks = null;

				try {
					if (xlApp != null)
						xlApp.Quit();
				} catch{}
				SessionUI.ForceReleaseComObject (xlApp, true);
				xlApp = null;
			}
		}
		public string ExcelPath
		{
			get {return excelPath;}
		}
		public string NamedRange
		{
			get {return namedRange;}
		}
		/// <summary>
		/// Returns the live list, not a copy.
		/// </summary>
		public SortedList NamedRangeAddress
		{
			get {return namedRangesAddress;}
		}
		/// <summary>
		/// textBoxPath shows the excelPath field, not a substituted local path, because
		/// updateNameRanges only changes this method's own parameter.
		/// </summary>
		private void UpdateDialog(string WorkBookName, string rangeName)
		{
			try
			{
				updateNameRanges(ref WorkBookName);
				textBoxPath.Text = excelPath;

				comboBoxNamedRanges.Items.Clear();
				textBoxSelectionRange.Text="";

				// SortedList enumerates keys in key order, so the combo box lists names sorted.
				foreach (string name in namedRangesAddress.Keys)
				{
					comboBoxNamedRanges.Items.Add(name.ToString());
				}
				
				if (rangeName != "")
				{
					// FindString is a case-insensitive prefix match returning the first hit or -1;
					// setting the index raises SelectedIndexChanged, which fills the address box.
					comboBoxNamedRanges.SelectedIndex = 
						comboBoxNamedRanges.FindString(rangeName);
				}
				// Setting Checked raises CheckedChanged, which runs SetEnableMode to enable the
				// matching group of controls.
				if (comboBoxNamedRanges.Items.Count > 0)
				{
					radioButtonNamedRange.Checked = true;
				}
				else
				{
					radioButtonNewRange.Checked = true;
				}
			}
			catch(Exception e)
			{
				Logger.LogError("Link To Excel", e);
			}
		}

		/// <summary>
		/// Names are reloaded only when the user confirms a file; the empty range name means
		/// nothing is preselected.
		/// </summary>
		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				excelPath = openFileDialog.FileName;
				UpdateDialog(excelPath, "");
			}
		}

		/// <summary>
		/// buttonOK has DialogResult None in the designer, so the dialog closes only at the end of
		/// this handler, after every check passes.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if (textBoxPath.Text.Length  == 0)
			{
				RuntimeUserMessage.DisplayInformationMessage(this,Wizard2004.Properties.Resources.Please_specify_the_path_of_the);
				return;
			}
			// Existing-range mode needs a selection; new-range mode needs a name, an address and a
			// name not already loaded.
			if (radioButtonNewRange.Checked == false)
			{
				if (comboBoxNamedRanges.SelectedIndex == -1)
				{
					RuntimeUserMessage.DisplayInformationMessage(this,Wizard2004.Properties.Resources.Please_select_a_Named_Range);
					return;
				}
			}
			else
			{
				if (textBoxNewName.Text.Length  == 0)
				{
					RuntimeUserMessage.DisplayInformationMessage(this,Wizard2004.Properties.Resources.Please_specify_a_new_name_for_);
					return;
				}
				if (textBoxNewNameAddress.Text.Length  == 0)
				{
					RuntimeUserMessage.DisplayInformationMessage(this,Wizard2004.Properties.Resources.Please_specify_the_address_of_);
					return;
				}
				if (this.namedRangesAddress.Contains(textBoxNewName.Text))
				{
					RuntimeUserMessage.DisplayInformationMessage(this,Wizard2004.Properties.Resources.The_name_you_selected_is_alrea);
					return;
				}
				else
				{
					try
					{
						// A local is needed because the argument is passed by ref; any substituted
						// local path is discarded.
						string path = textBoxPath.Text;
						// On success the list is refilled with the names read before the new one
						// was added, and the workbook is saved.
						updateNameRanges(ref path, textBoxNewName.Text, textBoxNewNameAddress.Text);
					}
					catch(Exception ex)
					{
						RuntimeUserMessage.DisplayInformationMessage(this,Wizard2004.Properties.Resources.Error_creating_named_range);
						Logger.LogError("CreateNewNamedRange", ex);
						return;
					}
				}
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void comboBoxNamedRanges_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// namedRange follows the combo selection, so it holds the last range picked.
			namedRange = (comboBoxNamedRanges.Items[ comboBoxNamedRanges.SelectedIndex]).ToString();
			// Immediately overwritten below by the parsed field or an empty string.
			textBoxSelectionRange.Text = (string)this.namedRangesAddress[namedRange];
			string[] values = Ext.SplitSpecial((string)this.namedRangesAddress[namedRange], "~~");
			// Values with fewer than four "~~" fields show an empty address.
			if (values.Length > 3)
				textBoxSelectionRange.Text = values [3];
			else
				textBoxSelectionRange.Text = "";
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinkToExcelDialog));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButtonNewRange = new System.Windows.Forms.RadioButton();
			this.textBoxNewNameAddress = new System.Windows.Forms.TextBox();
			this.labelNewAddress = new System.Windows.Forms.Label();
			this.labelNewName = new System.Windows.Forms.Label();
			this.radioButtonNamedRange = new System.Windows.Forms.RadioButton();
			this.textBoxSelectionRange = new System.Windows.Forms.TextBox();
			this.labelAddress = new System.Windows.Forms.Label();
			this.comboBoxNamedRanges = new System.Windows.Forms.ComboBox();
			this.labelNamedRange = new System.Windows.Forms.Label();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.textBoxPath = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxNewName = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "*.xls";
			resources.ApplyResources(this.openFileDialog, "openFileDialog");
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.radioButtonNewRange);
			this.groupBox1.Controls.Add(this.textBoxNewNameAddress);
			this.groupBox1.Controls.Add(this.labelNewAddress);
			this.groupBox1.Controls.Add(this.labelNewName);
			this.groupBox1.Controls.Add(this.radioButtonNamedRange);
			this.groupBox1.Controls.Add(this.textBoxSelectionRange);
			this.groupBox1.Controls.Add(this.labelAddress);
			this.groupBox1.Controls.Add(this.comboBoxNamedRanges);
			this.groupBox1.Controls.Add(this.labelNamedRange);
			this.groupBox1.Controls.Add(this.buttonBrowse);
			this.groupBox1.Controls.Add(this.textBoxPath);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.textBoxNewName);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// radioButtonNewRange
			// 
			resources.ApplyResources(this.radioButtonNewRange, "radioButtonNewRange");
			this.radioButtonNewRange.Name = "radioButtonNewRange";
			this.radioButtonNewRange.CheckedChanged += new System.EventHandler(this.radioButtonNewRange_CheckedChanged);
			// 
			// textBoxNewNameAddress
			// 
			resources.ApplyResources(this.textBoxNewNameAddress, "textBoxNewNameAddress");
			this.textBoxNewNameAddress.Name = "textBoxNewNameAddress";
			// 
			// labelNewAddress
			// 
			resources.ApplyResources(this.labelNewAddress, "labelNewAddress");
			this.labelNewAddress.Name = "labelNewAddress";
			// 
			// labelNewName
			// 
			resources.ApplyResources(this.labelNewName, "labelNewName");
			this.labelNewName.Name = "labelNewName";
			// 
			// radioButtonNamedRange
			// 
			resources.ApplyResources(this.radioButtonNamedRange, "radioButtonNamedRange");
			this.radioButtonNamedRange.Checked = true;
			this.radioButtonNamedRange.Name = "radioButtonNamedRange";
			this.radioButtonNamedRange.TabStop = true;
			this.radioButtonNamedRange.CheckedChanged += new System.EventHandler(this.radioButtonNamedRange_CheckedChanged);
			// 
			// textBoxSelectionRange
			// 
			resources.ApplyResources(this.textBoxSelectionRange, "textBoxSelectionRange");
			this.textBoxSelectionRange.Name = "textBoxSelectionRange";
			this.textBoxSelectionRange.ReadOnly = true;
			// 
			// labelAddress
			// 
			resources.ApplyResources(this.labelAddress, "labelAddress");
			this.labelAddress.Name = "labelAddress";
			// 
			// comboBoxNamedRanges
			// 
			resources.ApplyResources(this.comboBoxNamedRanges, "comboBoxNamedRanges");
			this.comboBoxNamedRanges.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxNamedRanges.Name = "comboBoxNamedRanges";
			this.comboBoxNamedRanges.SelectedIndexChanged += new System.EventHandler(this.comboBoxNamedRanges_SelectedIndexChanged);
			// 
			// labelNamedRange
			// 
			resources.ApplyResources(this.labelNamedRange, "labelNamedRange");
			this.labelNamedRange.Name = "labelNamedRange";
			// 
			// buttonBrowse
			// 
			resources.ApplyResources(this.buttonBrowse, "buttonBrowse");
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// textBoxPath
			// 
			resources.ApplyResources(this.textBoxPath, "textBoxPath");
			this.textBoxPath.Name = "textBoxPath";
			this.textBoxPath.ReadOnly = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// textBoxNewName
			// 
			resources.ApplyResources(this.textBoxNewName, "textBoxNewName");
			this.textBoxNewName.Name = "textBoxNewName";
			// 
			// LinkToExcelDialog
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LinkToExcelDialog";
			this.ShowInTaskbar = false;
			this.Tag = "178";
			this.Load += new System.EventHandler(this.LinkToExcelDialog_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.LinkToExcelDialog_HelpRequested);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void LinkToExcelDialog_Load(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Both radio handlers pass "named-range mode is on", so the two control groups always end
		/// up in opposite enabled states.
		/// </summary>
		private void radioButtonNamedRange_CheckedChanged(object sender, System.EventArgs e)
		{
			SetEnableMode(radioButtonNamedRange.Checked);
		}
		/// <summary>
		/// true enables the existing-range picker and disables the new-range fields; false does the
		/// reverse.
		/// </summary>
		void SetEnableMode(bool isChecked)
		{
			this.labelNamedRange.Enabled = isChecked;
			this.labelAddress.Enabled = isChecked;
			this.comboBoxNamedRanges.Enabled = isChecked;
			this.textBoxSelectionRange.Enabled = isChecked;

			this.labelNewName.Enabled = !isChecked;
			this.labelNewAddress.Enabled = !isChecked;
			this.textBoxNewName.Enabled = !isChecked;
			this.textBoxNewNameAddress.Enabled = !isChecked;

		}
		private void radioButtonNewRange_CheckedChanged(object sender, System.EventArgs e)
		{
			SetEnableMode(!radioButtonNewRange.Checked);
		}

		/// <summary>
		/// Sets Cancel explicitly, matching the button's designer DialogResult.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void LinkToExcelDialog_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			try
			{
				// Tag is set in the designer and parsed as an integer help topic; parse or help
				// failures are ignored.
				SessionUI.ShowHelpTopic(this, Convert.ToInt32(this.Tag));
			}
			catch{}
			// Marking the event handled stops it from being passed on to a parent control.
			hlpevent.Handled = true;
		}
	}

	/// <summary>
	/// Modal picker over a list of workbook names; the caller reads SelectedFile after an OK
	/// result.
	/// </summary>
	public class SelectOpenExcelDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox listBoxWorkbooks;
		private System.ComponentModel.Container components;

		public SelectOpenExcelDialog()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Items are stored here and added to the list box on Load, so Load needs this constructor,
		/// since the parameterless one leaves arrItems null.
		/// </summary>
		public SelectOpenExcelDialog(ArrayList items)
		{
			InitializeComponent();

			LoadStringResources();
			arrItems = items;

		}
		/// <summary>
		/// Unlike the other dialog this is not wrapped in try, so an exception from a lookup leaves
		/// the constructor.
		/// </summary>
		private void LoadStringResources()
		{
			this.Text            = WizardResourceManager.String("SelectOpenExcelDialog");
			this.label1.Text     = WizardResourceManager.String("SelectOpenExcelDialogLabel1");

			buttonOK.Text         = WizardResourceManager.String("buttonOK");
			buttonCancel.Text     = WizardResourceManager.String("buttonCancel");
		}
		/// <summary>
		/// Null until OK or a double-click stores the selection.
		/// </summary>
		private string selectedFile;
		public string SelectedFile
		{
			get {return selectedFile;}
		}
		private ArrayList arrItems;
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectOpenExcelDialog));
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.listBoxWorkbooks = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// listBoxWorkbooks
			// 
			resources.ApplyResources(this.listBoxWorkbooks, "listBoxWorkbooks");
			this.listBoxWorkbooks.Name = "listBoxWorkbooks";
			this.listBoxWorkbooks.DoubleClick += new System.EventHandler(this.listBoxWorkbooks_DoubleClick);
			// 
			// SelectOpenExcelDialog
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.listBoxWorkbooks);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectOpenExcelDialog";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.SelectOpenExcelDialog_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			SaveAndClose();
		}

		private void SelectOpenExcelDialog_Load(object sender, System.EventArgs e)
		{
			// The foreach casts each element to string, so a non-string item throws
			// InvalidCastException.
			foreach(string item in arrItems)
			{
				listBoxWorkbooks.Items.Add(item);
			}
		}
		/// <summary>
		/// Shared by OK and double-click; with nothing selected, SelectedFile becomes null while
		/// the result is still OK.
		/// </summary>
		private void SaveAndClose()
		{
			selectedFile = (string)listBoxWorkbooks.SelectedItem;
			DialogResult = DialogResult.OK;
			Close();
		}
		private void listBoxWorkbooks_DoubleClick(object sender, System.EventArgs e)
		{
			SaveAndClose();
		}
	}	
}
