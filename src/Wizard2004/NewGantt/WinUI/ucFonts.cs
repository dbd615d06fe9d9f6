/*
 * Lets the user pick the chart's default Western and Asian fonts, turn Asian fonts on or off,
 * rotate and flip Asian characters, and choose one text size. SetControls fills the font lists and
 * the size list from chartPolicy and its StyleController. Each control's handler then writes a
 * user change back into the policy and calls OnChanged. Guards on init and IsModified keep values
 * set by code from counting as user edits. A saved font that is not installed appears as its
 * family name plus "?", a highlighted combo and a warning panel that the handlers and
 * CheckFontStyle show or hide.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using SYROREL.Utils.Debugging;
using Wizard2004;

namespace NewGantt.WinUI
{
	/// <summary>
	/// Settings panel for the default Western and Asian fonts, the Asian options and the text size.
	/// It writes each user change straight into chartPolicy and calls OnChanged.
	/// </summary>
	public class ucFonts : GanttUserControlBase
	{
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private DevExpress.XtraEditors.CheckEdit uxRotateFlipJapanese;
		private DevExpress.XtraEditors.PanelControlEx panelFontWarning;
		private DevExpress.XtraEditors.LabelControl labelWarning;
		private DevExpress.XtraEditors.ComboBoxEditEx uxDefaultFontAsian;
		private DevExpress.XtraEditors.ComboBoxEditEx uxDefaultFont;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.CheckEdit uxLatinFontIsDefault;
		private DevExpress.XtraEditors.CheckEdit uxAsianEnabled;
		private DevExpress.XtraEditors.CheckEdit uxAsianFontIsDefault;
		private DevExpress.XtraEditors.ComboBoxEditEx uxFontSize;
		private DevExpress.XtraEditors.LabelControl labelSize;

		/// <summary>
		/// Back color for a font combo whose chosen font is missing or flagged. Color.Empty
		/// restores the normal look.
		/// </summary>
		private Color fontWarningHighlight=Color.LightCoral;

        /// <summary>
        /// Record whether each stored family was found installed when the controls were last loaded
        /// from the policy.
        /// </summary>
        private bool initialWesternFontFamilyFound;
        private bool initialAsianFontFamilyFound;
		/// <summary>
		/// The raw stored family names, not the localized display text. Each font handler updates
		/// its own name after a change it applies, so the name is both the "?" entry's target and
		/// the value that later picks are compared against.
		/// </summary>
		private string initialWesternFontFamily;
		private string initialAsianFontFamily;

		/// <summary>
		/// Handlers are attached only after InitializeComponent, so the designer's property setup
		/// raises none of them. The size combo is right-aligned because it shows numbers.
		/// </summary>
		public ucFonts()
		{
			InitializeComponent();
			uxFontSize.Properties.Appearance.Options.UseTextOptions=true;
            uxFontSize.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

			uxDefaultFont.EditValueChanged += new EventHandler(uxDefaultFont_EditValueChanged);
			uxLatinFontIsDefault.CheckedChanged += new EventHandler(uxLatinFontIsDefault_CheckedChanged);

			uxDefaultFontAsian.EditValueChanged += new EventHandler(uxDefaultFontAsian_EditValueChanged);
			uxAsianFontIsDefault.CheckedChanged += new EventHandler(uxAsianFontIsDefault_CheckedChanged);

			uxAsianEnabled.CheckedChanged +=new EventHandler(uxAsianEnabled_CheckedChanged);
			uxRotateFlipJapanese.CheckedChanged +=new EventHandler(uxRotateFlipJapanese_CheckedChanged);
			uxFontSize.EditValueChanged +=new EventHandler(uxFontSize_EditValueChanged);
		}

		#region event callbacks

        /// <summary>
        /// The init and IsModified guards skip values set by code, so only a user edit marks the
        /// size as custom.
        /// </summary>
        private void uxFontSize_EditValueChanged(object sender, EventArgs e)
        {
            if (init || !uxFontSize.IsModified)
                return;

            if (uxFontSize.EditValue != null)
            {
                // One chosen size is applied to the tasks list, the timeline area and the header
                // together.
                int fontSize;
                // The size combo accepts typed text up to two characters, so its value may not be
                // a number. A value such as "1a" fails TryParse and leaves every size unchanged.
                if (!int.TryParse(Convert.ToString(uxFontSize.EditValue), out fontSize))
                    return;
                styleController.FontSizetIsCustom = true;
                styleController.TasksListFontSize = styleController.TimelinesAreaFontSize = fontSize;
                styleController.HeaderFontSize = fontSize;
                OnChanged();
            }
        }

		#endregion

		#region abstract implementation

		/// <summary>
		/// Loads the font controls first and the size list second. Each step clears and refills its
		/// own combo, so calling this again rebuilds the lists.
		/// </summary>
		protected override void SetControls()
		{
			InitDefaultFonts();
            InitFontSize();
		}
		#endregion

		#region UI controls initialization
		
		private void InitDefaultFonts()
		{
			// Clear the warning and highlights first, because SetDefaultFontsControls only ever
			// turns them on.
			panelFontWarning.Visible = false;
			uxDefaultFont.Properties.Appearance.BackColor=Color.Empty;
			uxDefaultFontAsian.Properties.Appearance.BackColor=Color.Empty;

            // Clearing keeps repeated calls from duplicating entries and drops any "?" entry left
            // from an earlier load.
            uxDefaultFont.Properties.Items.Clear();
            uxDefaultFontAsian.Properties.Items.Clear();
            // The graphics object comes from this control, is used only to enumerate the installed
            // Western and Asian fonts, and is disposed at the end of the block.
            using (Graphics g = this.CreateGraphics())
            {
                uxDefaultFont.Properties.Items.AddRange(FontEnumerator.GetAnsiFonts(g).ToArray());
                uxDefaultFontAsian.Properties.Items.AddRange(FontEnumerator.GetAsianFonts(g).ToArray());
            }
            // Must run after the lists are filled so a missing saved font can be appended as an
            // extra "?" entry.
            SetDefaultFontsControls();
            // Sizes each drop-down after its final item set, which includes any "?" entry.
            uxDefaultFont.SetDropDownRows();
            uxDefaultFontAsian.SetDropDownRows();
		}

		/// <summary>
		/// Fills the size list and shows the current header size.
		/// </summary>
		private void InitFontSize()
		{
            uxFontSize.Properties.Items.Clear();

            // Sizes step by 1 below 12, by 2 from 12 and by 4 from 20. For example, after 12 comes
            // 14, after 18 comes 20, and after 20 comes 24. The maximum itself is never listed.
            for(int i=(int)WizLabel.MinimumFontSize; i<(int)WizLabel.MaximumFontSize; i++)
            {
                // The value is added before the extra increments, so each listed size is the loop
                // value on entry to that pass.
                uxFontSize.Properties.Items.Add(i);
                if(i>=12)
                    i++;
                if(i>=20)
                    i=i+2;
            }

            uxFontSize.SetDropDownRows();
            // Only the header size is shown, although the handler above writes the same size to
            // all three areas.
            uxFontSize.EditValue = chartPolicy.StyleController.HeaderFontSize;
        }

		/// <summary>
		/// Copies the policy into the font controls and records the stored family names that the
		/// selection properties and change checks depend on. The lists must already be filled.
		/// </summary>
		private void SetDefaultFontsControls()
		{
			// IsModified is cleared before each Checked assignment so the CheckedChanged handlers,
			// which return when it is false, ignore values set by code.
			uxAsianEnabled.IsModified=false;
			uxAsianEnabled.Checked=chartPolicy.EnableAsianFont;

			// The default checkbox is checked when the policy does not mark the font as custom.
			initialWesternFontFamily = chartPolicy.DefaultFontName;
			uxLatinFontIsDefault.IsModified=false;
			uxLatinFontIsDefault.Checked = !chartPolicy.FontIsCustom;

			initialAsianFontFamily = chartPolicy.DefaultAsianFontName;
			uxAsianFontIsDefault.IsModified=false;
			uxAsianFontIsDefault.Checked = !chartPolicy.AsianFontIsCustom;

			// An uninstalled font is shown as its stored name plus "?" and flagged. Installed
			// fonts are shown under their localized name.
			initialWesternFontFamilyFound=FontFamilySubstitution.IsFontFamilyInstalled(initialWesternFontFamily);
			string initialWesternFontName;
			if(initialWesternFontFamilyFound)
			{
				initialWesternFontName
					=Localization.GetLocalizedFontName(initialWesternFontFamily);
			}
			else
			{
				initialWesternFontName=initialWesternFontFamily+"?";
				uxDefaultFont.Properties.Items.Add(initialWesternFontName);
				panelFontWarning.Visible = true;
				uxDefaultFont.Properties.Appearance.BackColor=fontWarningHighlight;
				labelWarning.Text=WizardResourceManager.String("LabelFontDialogLabelFontWarningWrapped");
			}

			initialAsianFontFamilyFound=FontFamilySubstitution.IsFontFamilyInstalled(initialAsianFontFamily);
			string initialAsianFontName;
			if(initialAsianFontFamilyFound)
			{
				initialAsianFontName
					=Localization.GetLocalizedFontName(initialAsianFontFamily);
			}
			else
			{
				initialAsianFontName=initialAsianFontFamily+"?";
				uxDefaultFontAsian.Properties.Items.Add(initialAsianFontName);
				// Both missing-font cases share one warning text, so setting it again here is
				// harmless.
				if(!panelFontWarning.Visible) panelFontWarning.Visible = true;
				uxDefaultFontAsian.Properties.Appearance.BackColor=fontWarningHighlight;
				labelWarning.Text=WizardResourceManager.String("LabelFontDialogLabelFontWarningWrapped");
			}

			// Set after any "?" item is added, so the value matches a list entry and SelectedIndex
			// can find it.
			uxDefaultFont.EditValue=initialWesternFontName;
			uxDefaultFontAsian.EditValue=initialAsianFontName;

            // Reflects the policy's rotate-and-flip setting for Asian characters.
            uxRotateFlipJapanese.Checked = chartPolicy.RotateAndFlipAsianCharacters;
		}
        
		#endregion

		#region properties

		/// <summary>
		/// Turns the Western combo's display text back into a family name, or returns null with no
		/// selection.
		/// </summary>
		private string SelectedWesternFontFamily
		{
			get
			{
				// With nothing selected this returns null and the handlers leave the policy
				// untouched.
				if(uxDefaultFont.SelectedIndex==-1) return null;
                string fontFamilyName = (string)uxDefaultFont.EditValue;
				// A "?" entry is the saved but uninstalled font, so it maps back to the stored
				// family name instead of being converted.
				if(fontFamilyName.IndexOf('?')==-1)
				{
					// An installed entry is shown under its localized name, so it is converted
					// back with GetAnsiFontName before being stored.
					return Localization.GetAnsiFontName(fontFamilyName);
				}
				else
				{
					return initialWesternFontFamily;
				}
			}
		}

		/// <summary>
		/// Same mapping as SelectedWesternFontFamily, applied to the Asian combo. Installed entries
		/// also go through GetAnsiFontName, and a "?" entry returns the stored Asian family.
		/// </summary>
		private string SelectedAsianFontFamily
		{
			get
			{
				if(uxDefaultFontAsian.SelectedIndex==-1) return null;
                string asianFontFamily = (string)uxDefaultFontAsian.EditValue;
				if(asianFontFamily.IndexOf('?')==-1)
				{
					return Localization.GetAnsiFontName(asianFontFamily);
				}
				else
				{
					return initialAsianFontFamily;
				}
			}
		}

		#endregion

        /// <summary>
        /// Returns true when the family has a Regular style and a 10-point Regular Font can be
        /// built from it. On success the warning panel is hidden and both combo highlights are
        /// cleared. Otherwise the style message is shown.
        /// </summary>
        private bool CheckFontStyle(string fontFamilyName)
		{
			try
			{
				FontFamily fontFamily=new FontFamily(fontFamilyName);
				if(fontFamily.IsStyleAvailable(FontStyle.Regular))
				{
					// Creating a real Font checks that the family can actually be built. A failure
					// lands in the catch and shows the style warning.
					using(Font font=new Font(fontFamilyName, 10f, FontStyle.Regular))
					{
					}
					if(panelFontWarning.Visible)
					{
						panelFontWarning.Visible = false;
						uxDefaultFont.Properties.Appearance.BackColor=Color.Empty;
						uxDefaultFontAsian.Properties.Appearance.BackColor=Color.Empty;
					}
					return true;
				}
				else
				{
					// This style message differs from the missing-font text, so the label shows
					// whichever problem was found last.
					labelWarning.Text=Resources.Style_is_not_supported_by_sele;
					if(!panelFontWarning.Visible)
						panelFontWarning.Visible = true;
					return false;
				}
			}
			catch(Exception ex)
			{
                // An invalid family name or a failed Font construction is logged and handled the
                // same way as a missing Regular style.
                Logger.LogError("Text Font",ex);
				labelWarning.Text=Resources.Style_is_not_supported_by_sele;
				if(!panelFontWarning.Visible)
					panelFontWarning.Visible = true;
				return false;
			}
		}

		#region callbacks

		/// <summary>
		/// Handles a user pick in the Western combo. The steps run in this order: clear the default
		/// checkbox, reset the highlights, check the new font or flag a "?" entry, then store the
		/// family only if it changed.
		/// </summary>
		private void uxDefaultFont_EditValueChanged(object sender, System.EventArgs e)
		{
			if(init || !uxDefaultFont.IsModified) return;
			// Clearing IsModified first keeps the default checkbox handler from resetting the font
			// to the default we just moved away from.
			uxLatinFontIsDefault.IsModified=false;
			uxLatinFontIsDefault.Checked=false;
			
			if(panelFontWarning.Visible)
			{
				uxDefaultFont.Properties.Appearance.BackColor=Color.Empty;
				uxDefaultFontAsian.Properties.Appearance.BackColor=Color.Empty;
			}
            // Font combos take no typed text, so a user-modified value is a list entry, either an
            // installed name or the "?" entry.
            string value = (string)uxDefaultFont.EditValue;
			if(value.IndexOf('?')==-1)
			{
				CheckFontStyle(value);
			}
            else
            {
                if (!panelFontWarning.Visible)
                    panelFontWarning.Visible = true;
                uxDefaultFont.Properties.Appearance.BackColor = fontWarningHighlight;
                labelWarning.Text = WizardResourceManager.String("LabelFontDialogLabelFontWarningWrapped");       
            }
			// Example: with "Times" stored, picking "Arial" stores Arial, marks the font custom
			// and signals a change. Picking the "?" entry maps back to the stored family and
			// signals nothing.
			string family=SelectedWesternFontFamily;
			// Only a real change is stored. Updating initialWesternFontFamily makes the next
			// comparison use the last applied family.
			if(family!=null && !family.Equals(initialWesternFontFamily))
			{
				chartPolicy.DefaultFontName = family; 
				chartPolicy.FontIsCustom = true;
				initialWesternFontFamily=family;
				OnChanged();
			}
		}

        /// <summary>
        /// Asian version of the Western handler. It works on the Asian combo and checkbox and
        /// writes DefaultAsianFontName and AsianFontIsCustom.
        /// </summary>
        private void uxDefaultFontAsian_EditValueChanged(object sender, System.EventArgs e)
		{
			if(init || !uxDefaultFontAsian.IsModified) return;
			uxAsianFontIsDefault.IsModified=false;
			uxAsianFontIsDefault.Checked=false;
			if(panelFontWarning.Visible)
			{
				uxDefaultFont.Properties.Appearance.BackColor=Color.Empty;
				uxDefaultFontAsian.Properties.Appearance.BackColor=Color.Empty;
			}
            string value = (string)uxDefaultFontAsian.EditValue;
			if(value.IndexOf('?')==-1)
			{
				CheckFontStyle(value);
				if(((string)uxDefaultFontAsian.EditValue).IndexOf('?')==-1 
					&& panelFontWarning.Visible)
				{
					panelFontWarning.Visible = false;
				}
			}
			else
			{
				if(!panelFontWarning.Visible)
					panelFontWarning.Visible = true;
				uxDefaultFontAsian.Properties.Appearance.BackColor=fontWarningHighlight;
				labelWarning.Text=WizardResourceManager.String("LabelFontDialogLabelFontWarningWrapped");
			}
			// Same rule as for the Western font: store and signal only when the family differs
			// from the last applied one.
			string family=SelectedAsianFontFamily;
			if(family!=null && !family.Equals(initialAsianFontFamily))
			{
				chartPolicy.DefaultAsianFontName = family; 
				chartPolicy.AsianFontIsCustom=true;
				initialAsianFontFamily=family;
				OnChanged();
			}
		}

		/// <summary>
		/// Unchecking only marks the font custom and keeps the current name. Checking copies the
		/// style controller's default name into the policy, then reloads the controls, which also
		/// clears IsModified and resets the stored family.
		/// </summary>
		private void uxLatinFontIsDefault_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!uxLatinFontIsDefault.IsModified) return;
			chartPolicy.FontIsCustom=!uxLatinFontIsDefault.Checked;
			// Going back to the default reloads the controls so the combo shows the default font
			// and any missing-font warning.
			if(uxLatinFontIsDefault.Checked)
			{
				chartPolicy.DefaultFontName=chartPolicy.StyleController.DefaultFontName;
				SetDefaultFontsControls();
			}
			OnChanged();
		}

		/// <summary>
		/// Asian counterpart of the Western default checkbox. Checking it restores
		/// StyleController.DefaultAsianFontName and reloads the controls.
		/// </summary>
		private void uxAsianFontIsDefault_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!uxAsianFontIsDefault.IsModified) return;
			chartPolicy.AsianFontIsCustom=!uxAsianFontIsDefault.Checked;
			// Reloads the controls so the Asian combo shows the default font and its warning
			// state.
			if(uxAsianFontIsDefault.Checked)
			{
				chartPolicy.DefaultAsianFontName=chartPolicy.StyleController.DefaultAsianFontName;
				SetDefaultFontsControls();
			}
			OnChanged();
		}

		/// <summary>
		/// Writes only the enable flag. The Asian font combo and its default checkbox are handled
		/// separately.
		/// </summary>
		private void uxAsianEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!uxAsianEnabled.IsModified) return;
			chartPolicy.EnableAsianFont=uxAsianEnabled.Checked;
			OnChanged();
		}

		/// <summary>
		/// Writes the rotate-and-flip flag straight into the policy.
		/// </summary>
		private void uxRotateFlipJapanese_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!uxRotateFlipJapanese.IsModified) return;
			chartPolicy.RotateAndFlipAsianCharacters=uxRotateFlipJapanese.Checked;
			OnChanged();
		}

		#endregion

		#region Construction destruction

		#region Component Designer generated code
        #region Form Designer Generated Code2
		/// <summary>
		/// Disposes the designer's component container, then lets the base class release the
		/// control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer container for components. InitializeComponent does not create it, so it can be
		/// null when Dispose runs.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Builds the table layout from resources. The two font combos disable the text editor, so
		/// only list entries can be chosen. The size combo is editable, limited to two characters,
		/// and delays EditValueChanged by 1200 ms while the user types.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucFonts));
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.uxRotateFlipJapanese = new DevExpress.XtraEditors.CheckEdit();
            this.panelFontWarning = new DevExpress.XtraEditors.PanelControlEx();
            this.labelWarning = new DevExpress.XtraEditors.LabelControl();
            this.uxDefaultFontAsian = new DevExpress.XtraEditors.ComboBoxEditEx();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.uxLatinFontIsDefault = new DevExpress.XtraEditors.CheckEdit();
            this.uxAsianFontIsDefault = new DevExpress.XtraEditors.CheckEdit();
            this.uxFontSize = new DevExpress.XtraEditors.ComboBoxEditEx();
            this.labelSize = new DevExpress.XtraEditors.LabelControl();
            this.uxAsianEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.uxDefaultFont = new DevExpress.XtraEditors.ComboBoxEditEx();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxRotateFlipJapanese.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFontWarning)).BeginInit();
            this.panelFontWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDefaultFontAsian.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLatinFontIsDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAsianFontIsDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFontSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAsianEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDefaultFont.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.uxRotateFlipJapanese, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.panelFontWarning, 1, 7);
            this.tableLayoutPanel2.Controls.Add(this.uxDefaultFontAsian, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelControl3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl4, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.uxLatinFontIsDefault, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.uxAsianFontIsDefault, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.uxFontSize, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.labelSize, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.uxAsianEnabled, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.uxDefaultFont, 1, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // uxRotateFlipJapanese
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.uxRotateFlipJapanese, 2);
            resources.ApplyResources(this.uxRotateFlipJapanese, "uxRotateFlipJapanese");
            this.uxRotateFlipJapanese.Name = "uxRotateFlipJapanese";
            this.uxRotateFlipJapanese.Properties.Appearance.Options.UseTextOptions = true;
            this.uxRotateFlipJapanese.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.uxRotateFlipJapanese.Properties.AutoWidth = true;
            this.uxRotateFlipJapanese.Properties.Caption = resources.GetString("uxRotateFlipJapanese.Properties.Caption");
            this.uxRotateFlipJapanese.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxRotateFlipJapanese.Properties.GlyphAlignment")));
            // 
            // panelFontWarning
            // 
            this.panelFontWarning.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelFontWarning.Appearance.BackColor")));
            this.panelFontWarning.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelFontWarning, "panelFontWarning");
            this.panelFontWarning.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFontWarning.Controls.Add(this.labelWarning);
            this.panelFontWarning.Name = "panelFontWarning";
            // 
            // labelWarning
            // 
            this.labelWarning.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelWarning.Appearance.ForeColor")));
            this.labelWarning.Appearance.Options.UseForeColor = true;
            this.labelWarning.Appearance.Options.UseTextOptions = true;
            this.labelWarning.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelWarning.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelWarning, "labelWarning");
            this.labelWarning.Name = "labelWarning";
            // 
            // uxDefaultFontAsian
            // 
            resources.ApplyResources(this.uxDefaultFontAsian, "uxDefaultFontAsian");
            this.uxDefaultFontAsian.Name = "uxDefaultFontAsian";
            this.uxDefaultFontAsian.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxDefaultFontAsian.Properties.Buttons")))),
            });
            this.uxDefaultFontAsian.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // uxLatinFontIsDefault
            // 
            resources.ApplyResources(this.uxLatinFontIsDefault, "uxLatinFontIsDefault");
            this.uxLatinFontIsDefault.Name = "uxLatinFontIsDefault";
            this.uxLatinFontIsDefault.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxLatinFontIsDefault.Properties.Appearance.ForeColor")));
            this.uxLatinFontIsDefault.Properties.Appearance.Options.UseForeColor = true;
            this.uxLatinFontIsDefault.Properties.AutoWidth = true;
            this.uxLatinFontIsDefault.Properties.Caption = resources.GetString("uxLatinFontIsDefault.Properties.Caption");
            this.uxLatinFontIsDefault.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxLatinFontIsDefault.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxAsianFontIsDefault
            // 
            resources.ApplyResources(this.uxAsianFontIsDefault, "uxAsianFontIsDefault");
            this.uxAsianFontIsDefault.Name = "uxAsianFontIsDefault";
            this.uxAsianFontIsDefault.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxAsianFontIsDefault.Properties.Appearance.ForeColor")));
            this.uxAsianFontIsDefault.Properties.Appearance.Options.UseForeColor = true;
            this.uxAsianFontIsDefault.Properties.AutoWidth = true;
            this.uxAsianFontIsDefault.Properties.Caption = resources.GetString("uxAsianFontIsDefault.Properties.Caption");
            this.uxAsianFontIsDefault.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxAsianFontIsDefault.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxFontSize
            // 
            resources.ApplyResources(this.uxFontSize, "uxFontSize");
            this.uxFontSize.Name = "uxFontSize";
            this.uxFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxFontSize.Properties.Buttons")))),
            });
            this.uxFontSize.Properties.EditValueChangedDelay = 1200;
            this.uxFontSize.Properties.MaxLength = 2;
            this.uxFontSize.Properties.ValidateOnEnterKey = true;
            // 
            // labelSize
            // 
            resources.ApplyResources(this.labelSize, "labelSize");
            this.labelSize.Name = "labelSize";
            // 
            // uxAsianEnabled
            // 
            resources.ApplyResources(this.uxAsianEnabled, "uxAsianEnabled");
            this.uxAsianEnabled.Name = "uxAsianEnabled";
            this.uxAsianEnabled.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxAsianEnabled.Properties.Appearance.ForeColor")));
            this.uxAsianEnabled.Properties.Appearance.Options.UseForeColor = true;
            this.uxAsianEnabled.Properties.AutoWidth = true;
            this.uxAsianEnabled.Properties.Caption = resources.GetString("uxAsianEnabled.Properties.Caption");
            this.uxAsianEnabled.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxAsianEnabled.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxDefaultFont
            // 
            resources.ApplyResources(this.uxDefaultFont, "uxDefaultFont");
            this.uxDefaultFont.Name = "uxDefaultFont";
            this.uxDefaultFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxDefaultFont.Properties.Buttons")))),
            });
            this.uxDefaultFont.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ucFonts
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "ucFonts";
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxRotateFlipJapanese.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFontWarning)).EndInit();
            this.panelFontWarning.ResumeLayout(false);
            this.panelFontWarning.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDefaultFontAsian.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLatinFontIsDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAsianFontIsDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFontSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAsianEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDefaultFont.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
        #endregion
		#endregion
		#endregion
	}
}
