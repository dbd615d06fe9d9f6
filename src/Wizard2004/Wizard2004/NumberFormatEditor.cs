/*
 * A user control that edits one NumberFormat. It keeps a cloned working copy in _nformat, writes
 * that copy into radio buttons, check boxes, a numeric box and unit and currency combos, and its
 * event handlers write user edits back into the copy and raise ValueChange. InitializeFormatEditor
 * or RefreshNumberFormat must supply a format before the handlers run, because they dereference
 * _nformat. Code that sets controls from the format first unhooks the matching handlers so those
 * settings are not written back or reported. The unit and currency lists are shared with the
 * caller, and the custom-format dialog can add entries to them.
 */
namespace Wizard2004 {
	using System;
	using System.Windows;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class NumberFormatEditor : System.Windows.Forms.UserControl {
		private System.Windows.Forms.GroupBox gbNumber;
		
		// NUMBER FORMATTING
		private System.Windows.Forms.Button btnCustom;
		private System.Windows.Forms.ComboBox cmbCurrency;
		private System.Windows.Forms.ComboBox cmbUnit;
		private System.Windows.Forms.Label lblCurrency;
		private System.Windows.Forms.Label lblUnit;
		private System.Windows.Forms.RadioButton rdNormal;
		private System.Windows.Forms.RadioButton rdPercent;
		private System.Windows.Forms.GroupBox gbStyle;

		// NUMBER SPECIFIC FORMATS
		private System.Windows.Forms.CheckBox chkThousand;
		private System.Windows.Forms.CheckBox chkAuto;
		/// <summary>
		/// Working copy of the format being edited. It is cloned on the way in and out, so the
		/// caller's objects are never changed by the control.
		/// </summary>
		private NumberFormat _nformat;
		/// <summary>
		/// Text of the first combo entry in both combos, meaning no unit or currency. The handlers
		/// treat index 0 as this entry.
		/// </summary>
		private static string _curNoneText;
		private System.Windows.Forms.Label lblDecimal;
		private System.Windows.Forms.NumericUpDown txtDecimalPlaces;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Caller's custom unit list, held by reference. Units added through the custom dialog go
		/// into this same list, so the caller sees them.
		/// </summary>
		private System.Collections.SortedList _units;
		private System.Windows.Forms.CheckBox chkExtraPercent;
		private System.Collections.SortedList _currencies;

		public delegate void ValueChanged(object sender, System.EventArgs e);

		/// <summary>
		/// Raised after a user edit has changed the working format; read the NumberFormat property
		/// to get the result.
		/// </summary>
		public event ValueChanged ValueChange;

		static NumberFormatEditor()
		{
			_curNoneText = string.Format("{0}", Resources.none0);
		}

		protected virtual void OnValueChanged()
		{
			if (ValueChange != null)
			{
				ValueChange(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Fills both combos without setting a format, so _nformat stays as it was.
		/// </summary>
		public void InitializeFormatEditor(ref System.Collections.SortedList units, ref System.Collections.SortedList currencies)
		{
			_units = units;
			_currencies = currencies;
			InitializeUnitCombo();
			InitializeCurrencyCombo();
		}

		/// <summary>
		/// When percents are disabled, the show-as controls are turned off and the combos are not
		/// refilled, so they keep whatever items they already had.
		/// </summary>
		public void InitializeFormatEditor(NumberFormat format, ref System.Collections.SortedList units, ref System.Collections.SortedList currencies, bool enablePercents)
		{
			_units = units;
			_currencies = currencies;

			_nformat = (NumberFormat)format.Clone();

			if (!enablePercents)
			{
				EnableDisableShowAsFeatures(false);
			}
			else
			{
				InitializeUnitCombo();
				InitializeCurrencyCombo();
			}
			
			ApplyNumberFormat();
			ApplyCustomFormatCheckbox();
		}

		public void EnableDisableShowAsFeatures(bool enabled)
		{
			btnCustom.Enabled = enabled;
			rdNormal.Enabled = enabled;
			rdPercent.Enabled = enabled;
			chkExtraPercent.Enabled = enabled;
			cmbUnit.Enabled = enabled;
			cmbCurrency.Enabled = enabled;
		}
		
		private void ApplyNumberFormat()
		{
			// Each handler is removed here and added back in finally, which keeps exactly one
			// subscription per handler even if an assignment throws.
			rdNormal.CheckedChanged -= new System.EventHandler(ShowAsChanged);
			rdPercent.CheckedChanged -= new System.EventHandler(ShowAsChanged);
			chkExtraPercent.CheckedChanged -= new System.EventHandler(CheckExtraPercent_CheckedChanged);
			txtDecimalPlaces.ValueChanged -= new System.EventHandler(txtDecimalPlaces_ValueChanged);
			chkAuto.CheckedChanged -= new System.EventHandler(chkAuto_CheckedChanged);
			chkThousand.CheckedChanged -= new System.EventHandler(chkThousand_CheckedChanged);
			
			try
			{
				if (_nformat != null)
				{
					// rdNormal's checked state mirrors ShowAsPercentage and rdPercent holds the
					// opposite; ShowAsChanged and ApplyCustomFormatCheckbox read it the same way.
					rdNormal.Checked = _nformat.ShowAsPercentage;
					rdPercent.Checked = !_nformat.ShowAsPercentage;
					chkExtraPercent.Checked = _nformat.ShowSign;
					chkAuto.Checked = _nformat.UseAutoFormat;
					txtDecimalPlaces.Enabled = ! _nformat.UseAutoFormat;
					// With auto format on, the box is disabled and shows the computed place count
					// instead of the stored DecimalPlaces.
					if (!_nformat.UseAutoFormat)
					{
						txtDecimalPlaces.Value = (decimal)_nformat.DecimalPlaces;				
					}
					else
					{
						txtDecimalPlaces.Value = _nformat.CalculatedDecimalPlaces;
					}
					chkThousand.Checked = _nformat.UseThousandSeparator;
					SelectCurrency(_nformat.CurrencyInfo);
					SelectUnit(_nformat.UnitInfo);
				}
			}
			catch (Exception ex)
			{
				// A NumericUpDown throws if Value falls outside its range; the error is shown and
				// the remaining assignments, including the combo selections, are skipped.
				RuntimeUserMessage.DisplayErrorMessage(this, ex);
			}
			finally
			{
				rdNormal.CheckedChanged += new System.EventHandler(ShowAsChanged);
				rdPercent.CheckedChanged += new System.EventHandler(ShowAsChanged);
				chkExtraPercent.CheckedChanged += new System.EventHandler(CheckExtraPercent_CheckedChanged);
				chkAuto.CheckedChanged += new System.EventHandler(chkAuto_CheckedChanged);
				txtDecimalPlaces.ValueChanged += new System.EventHandler(txtDecimalPlaces_ValueChanged);
				chkThousand.CheckedChanged += new System.EventHandler(chkThousand_CheckedChanged);
			}
		}

		public void RefreshNumberFormat(NumberFormat nf, bool allowChangeShowAs)
		{
			_nformat = (NumberFormat)nf.Clone();
			ApplyNumberFormat();
			// Order matters: ApplyCustomFormatCheckbox reads rdNormal.Enabled and may then
			// re-enable or disable the combos and button that were just set.
			EnableDisableShowAsFeatures(allowChangeShowAs);

			ApplyCustomFormatCheckbox();
		}

		public void RefreshCombos()
		{
			InitializeUnitCombo();
			InitializeCurrencyCombo();
			// Rebuilding the combos resets each selection to index 0, so the format's unit and
			// currency are selected again afterwards.
			if (_nformat != null)
			{
				SelectCurrency(_nformat.CurrencyInfo);
				SelectUnit(_nformat.UnitInfo);
			}
		}

		private void InitializeUnitCombo()
		{
			cmbUnit.SelectionChangeCommitted -= new System.EventHandler(cmbUnit_SelectionChangeCommitted);

			try
			{
				cmbUnit.Items.Clear();
				// Unsorted, so the none entry stays at index 0 and system items stay ahead of the
				// caller's custom items.
				cmbUnit.Sorted = false;
				cmbUnit.Items.Add(_curNoneText);

				foreach(NumberFormat.Unit _unit in NumberFormat.GetSystemUnits().Values)
				{
					cmbUnit.Items.Add(_unit);
				}

				foreach(NumberFormat.Unit _csumit in _units.Values)
				{
					// FindStringExact ignores case, so a custom unit whose text matches an
					// existing entry in any case is left out.
					if (cmbUnit.FindStringExact(_csumit.Text) == -1)
					{
						cmbUnit.Items.Add(_csumit);
					}
				}

				cmbUnit.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				RuntimeUserMessage.DisplayErrorMessage(this,ex);
			}
			finally
			{
				cmbUnit.SelectionChangeCommitted += new System.EventHandler(cmbUnit_SelectionChangeCommitted);
			}

		}
		
		private void InitializeCurrencyCombo()
		{
			cmbCurrency.SelectionChangeCommitted -= new System.EventHandler(cmbCurrency_SelectionChangeCommitted);

			try
			{
				cmbCurrency.Items.Clear();
				cmbCurrency.Sorted = false;
			
				NumberFormat.Currency[] _cur = NumberFormat.GetCurrentSystemCurrencies();

				cmbCurrency.Items.Add(_curNoneText);
				foreach (NumberFormat.Currency _c in _cur)
				{
					cmbCurrency.Items.Add(_c);
				}

				foreach	(NumberFormat.Currency _cumc in _currencies.Values)
				{
					if (cmbCurrency.FindStringExact(_cumc.Text) == -1)
					{
						cmbCurrency.Items.Add(_cumc);
					}
				}

				cmbCurrency.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				RuntimeUserMessage.DisplayErrorMessage(this, ex);
			}
			finally
			{
				cmbCurrency.SelectionChangeCommitted += new System.EventHandler(cmbCurrency_SelectionChangeCommitted);
			}
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. txtDecimalPlaces is read-only, so its value changes only through the
		/// spin buttons or code.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumberFormatEditor));
			this.gbNumber = new System.Windows.Forms.GroupBox();
			this.chkExtraPercent = new System.Windows.Forms.CheckBox();
			this.btnCustom = new System.Windows.Forms.Button();
			this.cmbCurrency = new System.Windows.Forms.ComboBox();
			this.cmbUnit = new System.Windows.Forms.ComboBox();
			this.lblCurrency = new System.Windows.Forms.Label();
			this.lblUnit = new System.Windows.Forms.Label();
			this.rdNormal = new System.Windows.Forms.RadioButton();
			this.rdPercent = new System.Windows.Forms.RadioButton();
			this.gbStyle = new System.Windows.Forms.GroupBox();
			this.chkThousand = new System.Windows.Forms.CheckBox();
			this.lblDecimal = new System.Windows.Forms.Label();
			this.txtDecimalPlaces = new System.Windows.Forms.NumericUpDown();
			this.chkAuto = new System.Windows.Forms.CheckBox();
			this.gbNumber.SuspendLayout();
			this.gbStyle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDecimalPlaces)).BeginInit();
			this.SuspendLayout();
			// 
			// gbNumber
			// 
			resources.ApplyResources(this.gbNumber, "gbNumber");
			this.gbNumber.Controls.Add(this.chkExtraPercent);
			this.gbNumber.Controls.Add(this.btnCustom);
			this.gbNumber.Controls.Add(this.cmbCurrency);
			this.gbNumber.Controls.Add(this.cmbUnit);
			this.gbNumber.Controls.Add(this.lblCurrency);
			this.gbNumber.Controls.Add(this.lblUnit);
			this.gbNumber.Controls.Add(this.rdNormal);
			this.gbNumber.Controls.Add(this.rdPercent);
			this.gbNumber.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbNumber.Name = "gbNumber";
			this.gbNumber.TabStop = false;
			// 
			// chkExtraPercent
			// 
			resources.ApplyResources(this.chkExtraPercent, "chkExtraPercent");
			this.chkExtraPercent.Name = "chkExtraPercent";
			this.chkExtraPercent.CheckedChanged += new System.EventHandler(this.CheckExtraPercent_CheckedChanged);
			// 
			// btnCustom
			// 
			resources.ApplyResources(this.btnCustom, "btnCustom");
			this.btnCustom.Name = "btnCustom";
			this.btnCustom.Click += new System.EventHandler(this.btnCustom_Click);
			// 
			// cmbCurrency
			// 
			resources.ApplyResources(this.cmbCurrency, "cmbCurrency");
			this.cmbCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCurrency.Name = "cmbCurrency";
			this.cmbCurrency.SelectionChangeCommitted += new System.EventHandler(this.cmbCurrency_SelectionChangeCommitted);
			// 
			// cmbUnit
			// 
			resources.ApplyResources(this.cmbUnit, "cmbUnit");
			this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbUnit.Name = "cmbUnit";
			this.cmbUnit.SelectionChangeCommitted += new System.EventHandler(this.cmbUnit_SelectionChangeCommitted);
			// 
			// lblCurrency
			// 
			resources.ApplyResources(this.lblCurrency, "lblCurrency");
			this.lblCurrency.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblCurrency.Name = "lblCurrency";
			// 
			// lblUnit
			// 
			resources.ApplyResources(this.lblUnit, "lblUnit");
			this.lblUnit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblUnit.Name = "lblUnit";
			// 
			// rdNormal
			// 
			resources.ApplyResources(this.rdNormal, "rdNormal");
			this.rdNormal.Name = "rdNormal";
			this.rdNormal.CheckedChanged += new System.EventHandler(this.ShowAsChanged);
			// 
			// rdPercent
			// 
			resources.ApplyResources(this.rdPercent, "rdPercent");
			this.rdPercent.Name = "rdPercent";
			this.rdPercent.CheckedChanged += new System.EventHandler(this.ShowAsChanged);
			// 
			// gbStyle
			// 
			resources.ApplyResources(this.gbStyle, "gbStyle");
			this.gbStyle.Controls.Add(this.chkThousand);
			this.gbStyle.Controls.Add(this.txtDecimalPlaces);
			this.gbStyle.Controls.Add(this.lblDecimal);
			this.gbStyle.Controls.Add(this.chkAuto);
			this.gbStyle.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbStyle.Name = "gbStyle";
			this.gbStyle.TabStop = false;
			// 
			// chkThousand
			// 
			resources.ApplyResources(this.chkThousand, "chkThousand");
			this.chkThousand.Name = "chkThousand";
			this.chkThousand.CheckedChanged += new System.EventHandler(this.chkThousand_CheckedChanged);
			// 
			// lblDecimal
			// 
			resources.ApplyResources(this.lblDecimal, "lblDecimal");
			this.lblDecimal.Name = "lblDecimal";
			// 
			// txtDecimalPlaces
			// 
			resources.ApplyResources(this.txtDecimalPlaces, "txtDecimalPlaces");
			this.txtDecimalPlaces.Name = "txtDecimalPlaces";
			this.txtDecimalPlaces.ReadOnly = true;
			this.txtDecimalPlaces.ValueChanged += new System.EventHandler(this.txtDecimalPlaces_ValueChanged);
			// 
			// chkAuto
			// 
			resources.ApplyResources(this.chkAuto, "chkAuto");
			this.chkAuto.Name = "chkAuto";
			this.chkAuto.CheckedChanged += new System.EventHandler(this.chkAuto_CheckedChanged);
			// 
			// NumberFormatEditor
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.gbStyle);
			this.Controls.Add(this.gbNumber);
			this.Name = "NumberFormatEditor";
			this.gbNumber.ResumeLayout(false);
			this.gbStyle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtDecimalPlaces)).EndInit();
			this.ResumeLayout(false);

		}

		private void ShowAsChanged(object sender, System.EventArgs e)
		{
			// Both radio buttons raise this event on a switch; the comparison lets only the first
			// mismatch update the format and raise ValueChange.
			if (this.rdNormal.Checked != _nformat.ShowAsPercentage) 
			{
				_nformat.ShowAsPercentage = this.rdNormal.Checked;
				ApplyCustomFormatCheckbox();
				OnValueChanged();
			}
		}

		private void ApplyCustomFormatCheckbox()
		{
			if (_nformat != null)
			{
				if (rdNormal.Enabled)
				{
					// In percentage mode (rdNormal checked), unit and currency are cleared in both
					// the format and the combos, then the combos and the custom button are
					// disabled.
					if (rdNormal.Checked)
					{
						_nformat.UnitInfo = null;
						cmbUnit.SelectedItem = _curNoneText;
						_nformat.CurrencyInfo = null;
						cmbCurrency.SelectedItem = _curNoneText;
					}
					cmbUnit.Enabled = ! _nformat.ShowAsPercentage;
					cmbCurrency.Enabled = ! _nformat.ShowAsPercentage;
					btnCustom.Enabled = ! _nformat.ShowAsPercentage;
				}
				// The extra percent sign box is usable only in percentage mode, whether or not the
				// show-as controls are enabled.
				chkExtraPercent.Enabled = _nformat.ShowAsPercentage;
				txtDecimalPlaces.Enabled = ! chkAuto.Checked;
			}
		}

		public NumberFormat NumberFormat
		{
			get
			{
				// Returns a copy, so changes the caller makes don't reach the editor; this fails
				// with a NullReferenceException if no format has been set yet.
				return (NumberFormat)_nformat.Clone();
			}
		}

		private void btnCustom_Click(object sender, System.EventArgs e)
		{
			try
			{
				CustomNumberFormat _newCustom = new CustomNumberFormat();
				_newCustom.StartPosition = FormStartPosition.CenterParent;
			
				if (_newCustom.ShowDialog(this) == DialogResult.OK) 
				{
					if (_newCustom.NumberFormat.UnitInfo != null)
					{
						// find and select existing item
						string _newUnitText = ((NumberFormat.Unit)_newCustom.NumberFormat.UnitInfo).Text.TrimEnd((char[])null);
						// Unit text was trimmed of trailing whitespace; currency text below is
						// trimmed of leading whitespace instead.
						int _foundIndex = cmbUnit.FindStringExact(_newUnitText);
						// FindStringExact ignores case, so the case-sensitive comparison adds a
						// new entry when only the case differs; SortedList.Add then throws on a
						// duplicate key, and the catch shows that error.
						if (_foundIndex == -1 || ((NumberFormat.Unit)cmbUnit.Items[_foundIndex]).Text != _newUnitText)
						{
							// create and add item
							NumberFormat.Unit _newUnit = new NumberFormat.Unit(0, 0, _newUnitText);
							cmbUnit.Items.Add(_newUnit);
							_units.Add(_newUnit.Text, _newUnit);
							_foundIndex = cmbUnit.Items.Count - 1;
						}

						SelectUnit(_foundIndex);
						_nformat.UnitInfo = _nformat.UnitInfo = cmbUnit.SelectedItem as NumberFormat.Unit;
					}

					if (_newCustom.NumberFormat.CurrencyInfo != null)
					{
						// find and select existing item
						string _newCurrencyText = ((NumberFormat.Currency)_newCustom.NumberFormat.CurrencyInfo).Text.TrimStart((char[])null);
						int _foundIndex = cmbCurrency.FindStringExact(_newCurrencyText);
						// Same find-or-add rule as for units: a new currency goes into the combo
						// and into the shared _currencies list, and its index becomes the one to
						// select.
						if (_foundIndex == -1 || ((NumberFormat.Currency)cmbCurrency.Items[_foundIndex]).Text != _newCurrencyText)
						{
							// create and add item
							NumberFormat.Currency _newCurrency = new NumberFormat.Currency(true, 0, _newCurrencyText);
							cmbCurrency.Items.Add(_newCurrency);
							_currencies.Add(_newCurrency.Text, _newCurrency);
							_foundIndex = cmbCurrency.Items.Count - 1;
						}
						
						SelectCurrency(_foundIndex);
						_nformat.CurrencyInfo = cmbCurrency.SelectedItem as NumberFormat.Currency;
					}
					OnValueChanged();
				}
			}
			catch (Exception ex)
			{
				RuntimeUserMessage.DisplayErrorMessage(this, ex);
			}
		}

		private void chkThousand_CheckedChanged(object sender, System.EventArgs e)
		{
			_nformat.UseThousandSeparator = this.chkThousand.Checked;
			OnValueChanged();
		}

		private void CheckExtraPercent_CheckedChanged(object sender, System.EventArgs e)
		{
			_nformat.ShowSign = this.chkExtraPercent.Checked;
			OnValueChanged();
		}

		private void txtDecimalPlaces_ValueChanged(object sender, System.EventArgs e)
		{
			// Also runs when code sets Value while auto format is on, which stores the computed
			// count as DecimalPlaces.
			_nformat.DecimalPlaces = System.Convert.ToInt32(txtDecimalPlaces.Value);
			OnValueChanged();
		}

		private void cmbUnit_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Index 0 is the none entry and index -1 means no selection; both clear UnitInfo.
			if (cmbUnit.SelectedIndex > 0)
			{
				_nformat.UnitInfo = (NumberFormat.Unit)cmbUnit.SelectedItem;
			} 
			else 
			{
				_nformat.UnitInfo = null;
			}
			OnValueChanged();
		}

		private void SelectUnit(NumberFormat.Unit _u)
		{
			if (_u != null)
			{
				SelectUnit(cmbUnit.FindStringExact(_u.Text));
			}
			else
			{
				SelectUnit(0);
			}
		}

		private void SelectUnit(int selectedIndex)
		{
			cmbUnit.SelectionChangeCommitted -= new System.EventHandler(cmbUnit_SelectionChangeCommitted);
			try
			{
				// -1 is what FindStringExact returns when no entry matches, so an unknown unit
				// falls back to the none entry.
				if (selectedIndex == -1)
				{
					selectedIndex = 0;
				}

				// An index past the end leaves the combo with no selection; an exception does the
				// same.
				if ((cmbUnit.Items.Count >= selectedIndex + 1))
				{
					cmbUnit.SelectedIndex = selectedIndex;
				} 
				else 
				{
					cmbUnit.SelectedIndex = -1;
				}
			}
			catch (Exception)
			{
				cmbUnit.SelectedIndex = -1;
			}
			finally
			{
				cmbUnit.SelectionChangeCommitted += new System.EventHandler(cmbUnit_SelectionChangeCommitted);
			}
		}

		private void SelectCurrency(int selectedIndex)
		{
			cmbCurrency.SelectionChangeCommitted -= new System.EventHandler(cmbCurrency_SelectionChangeCommitted);
			try
			{
				// Same rules as SelectUnit: a miss maps to the none entry, an index out of range
				// clears the selection.
				if (selectedIndex == -1)
				{
					selectedIndex = 0;
				}

				if ((cmbCurrency.Items.Count >= selectedIndex + 1))
				{
					cmbCurrency.SelectedIndex = selectedIndex;
				} 
				else 
				{
					cmbCurrency.SelectedIndex = -1;
				}
			}
			catch (Exception)
			{
				cmbCurrency.SelectedIndex = -1;
			}
			finally
			{
				cmbCurrency.SelectionChangeCommitted += new System.EventHandler(cmbCurrency_SelectionChangeCommitted);
			}
		}

		private void SelectCurrency(NumberFormat.Currency _c)
		{
			if (_c != null)
			{
				SelectCurrency(cmbCurrency.FindStringExact(_c.Text));
			}
			else
			{
				SelectCurrency(0);
			}
		}

		private void cmbCurrency_SelectionChangeCommitted(object sender, System.EventArgs e)
		{	
			if (cmbCurrency.SelectedIndex > 0)
			{
				_nformat.CurrencyInfo = (NumberFormat.Currency)cmbCurrency.SelectedItem;
			} else {
				_nformat.CurrencyInfo = null;
			}
			OnValueChanged();
		}

		private void chkAuto_CheckedChanged(object sender, EventArgs e)
		{
			_nformat.UseAutoFormat = chkAuto.Checked;
			txtDecimalPlaces.Enabled = ! chkAuto.Checked;

			// Unchecking moves focus to the now-enabled box. Checking it sets the computed count,
			// which fires txtDecimalPlaces_ValueChanged when the value differs, so ValueChange can
			// be raised twice.
			if (!chkAuto.Checked)
			{
				txtDecimalPlaces.Select();				
			}
			else
			{
				txtDecimalPlaces.Value = _nformat.CalculatedDecimalPlaces;				
			}
			OnValueChanged();
		}
	}
}
