/*
 * Provides static extension helpers that choose a DevExpress skin and apply it across a WinForms
 * UI, plus small helpers for tabs, combo dropdowns and bar items. The skin name is shared static
 * state computed on demand: the first read of SkinName calls SetColorScheme, which picks a name
 * from high-contrast mode, OfficeVersion and, below version 15, the user's Office theme in the
 * registry, then installs a DefaultLookAndFeel for it. The ApplyStyle overloads read that shared
 * name and the Office 2013 check to set each control's look and feel, colours and caption case,
 * and the Control overload walks the control tree recursively. Setting OfficeVersion registers the
 * custom and bonus skin assemblies once before storing the version.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraBars;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraBars.Navigation;

namespace Wizard2004
{
    public static class DevExExtender
    {
        /// <summary>
        /// Skin names handed to the DevExpress look-and-feel; the two MGSkin names are the ones
        /// SkinIsOffice13 treats as Office 2013 styling.
        /// </summary>
        public const string SKIN_0FFICE2013 = "MGSkin Office 2013";
        public const string SKIN_0FFICE2013PM = "MGSkin Office 2013PM";
        public const string SKIN_0FFICE2010_BLUE = "Office 2010 Blue";
        public const string SKIN_0FFICE2010_SILVER = "Office 2010 Silver";
        public const string SKIN_0FFICE2010_BLACK = "Office 2010 Black";
        public const string SKIN_0FFICE2007_BLUE = "Office 2007 Blue";
        public const string SKIN_0FFICE2007_SILVER = "Office 2007 Silver";
        public const string SKIN_0FFICE2007_BLACK = "Office 2007 Black";
        public const string SKIN_HIGH_CONTRAST = "High Contrast";

        private static bool SkinIsOffice13
        {
            get
            {
                // Reading SkinName can trigger SetColorScheme when no skin has been chosen yet, so
                // this check may itself pick and install the skin.
                return SkinName == SKIN_0FFICE2013 || SkinName == SKIN_0FFICE2013PM;
            }
        }

        /// <summary>
        /// Write-only switch: true selects the PM variant of the Office 2013 skin, false passes an
        /// empty name so SetColorScheme falls back to the skin derived from OfficeVersion.
        /// </summary>
        public static bool PMSkin { set { SetColorScheme(value ? SKIN_0FFICE2013PM : string.Empty); } }

        private static bool skinRegistered = false;
        /// <summary>
        /// Defaults to 15, which makes GetOfficeSkinName return the Office 2013 skin without
        /// consulting the registry.
        /// </summary>
        private static double officeVersion = 15.0;
        
        public static double OfficeVersion
        {
            get { return officeVersion; }
            set
            {
                // Custom and bonus skins must be registered once before use.
                if (!skinRegistered)
                {
                    // skinRegistered is static, so registration runs on the first assignment only;
                    // later assignments just store the version.
                    SkinManager.Default.RegisterAssembly(typeof(DevExpress.UserSkins.CymeTo).Assembly);
                    DevExpress.UserSkins.BonusSkins.Register();
                    skinRegistered = true;
                }
                officeVersion = value;
            }
        }
        
        /// <summary>
        /// Add or remove tab 
        /// </summary>
        /// <param name="uxTabControl"></param>
        /// <param name="tabPage"></param>
        /// <param name="add"></param>
        public static void AddOrRemoveTab(this XtraTabControl uxTabControl, XtraTabPage tabPage, bool add)
        {
            // Removal is guarded by Contains, so asking to remove a page that is not in the
            // control does nothing.
            if (add)
                uxTabControl.TabPages.Add(tabPage);
            else
                if (uxTabControl.TabPages.Contains(tabPage))
                    uxTabControl.TabPages.Remove(tabPage);
        }
        public static bool IsVisibile(this BarItem item)
        {
            // Only Always counts as visible; every other visibility value reports false.
            return item.Visibility == BarItemVisibility.Always;
        }

        public static bool SetVisibility(this BarItem item, object visible)
        {
            if (item == null)
                return false;
            // Only a boxed bool true makes the item visible; null, false or any other value such
            // as the string "true" or the integer 1 hides it. The return value reports the
            // visibility actually set.
            item.Visibility = (visible != null && visible.Equals(true)) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            return item.Visibility == DevExpress.XtraBars.BarItemVisibility.Always;
        }
        #region adjust dropdown size

        public static void SetDropDownRows(this ComboBoxEdit cmb)
        {
            // Caps the dropdown at 20 rows: 35 items give 20 rows, 7 items give 7, an empty list
            // gives 0.
            cmb.Properties.DropDownRows = cmb.Properties.Items.Count > 20 ? 20 : cmb.Properties.Items.Count;
        }

        public static void SetDropDownRows(this LookUpEdit cmb)
        {
            // When DataSource is not an IList (including null), the count defaults to 1, so the
            // dropdown shows one row.
            int nCount = (cmb.Properties.DataSource as System.Collections.IList)?.Count ?? 1;
            cmb.Properties.DropDownRows = nCount > 20 ? 20 : nCount;
        }

        public static void SetDropDownRows(this DevExpress.XtraEditors.Repository.RepositoryItemComboBox cmb)
        {
            cmb.DropDownRows = cmb.Items.Count > 20 ? 20 : cmb.Items.Count;
        }
        #endregion

        public static void Init(this ComboBoxEdit cmb, ValueDescriptionPair[] items, bool lowerValues = false)
        {
            // BeginUpdate and EndUpdate batch the clear and refill into one update of the editor's
            // item list.
            cmb.Properties.BeginUpdate();
            cmb.Properties.Items.Clear();
            // Each pair becomes an item showing its Description; with lowerValues only string
            // values are lower-cased, so non-string values are stored unchanged.
            foreach (ValueDescriptionPair item in items)
                cmb.Properties.Items.Add(new ImageComboBoxItem(item.Description,
                    lowerValues && item.Value is string ? (item.Value as string).ToLower() : (object)item.Value));
            cmb.Properties.EndUpdate();
            // Rows are sized after the items are in place, because SetDropDownRows reads the new
            // item count.
            cmb.SetDropDownRows();
        }

        #region style
        /// <summary>
        /// Caption colour shared by group box captions, accordion items and labels forced through
        /// ApplyStyle.
        /// </summary>
        private static Color CaptionColor { get { return Color.FromArgb(210, 71, 38); } }

        /// <summary>
        /// Used only for the accordion background: light grey under the Office 2013 skins,
        /// near-white otherwise.
        /// </summary>
        private static Color BackColor
        {
            get
            {
                // Skin office 2013 manage
                return SkinIsOffice13 ? Color.FromArgb(230, 230, 230) : Color.FromArgb(252, 252, 252);
            }
        }

        private static Color ControlForegroudColor { get { return Color.FromArgb(59, 59, 59); } }

        
        /// <summary>
        /// An empty value means no skin has been chosen yet; the SkinName getter uses that to
        /// compute it on demand.
        /// </summary>
        private static string skinName = string.Empty;
        private static string SkinName
        {
            get
            {
                // GetOfficeSkinName never returns an empty string, so this on-demand setup runs
                // once unless skinName is reset.
                if (skinName == string.Empty)
                    SetColorScheme();
                return skinName;
            }
        }
        /// <summary>
        /// Holds the application-wide DefaultLookAndFeel component; SetColorScheme replaces it
        /// whenever the chosen skin name changes.
        /// </summary>
        private static DefaultLookAndFeel defaultLookAndFeel1 = null;

        public static void SetColorScheme(string sName = "")
        {
            // An empty or null name means "derive from OfficeVersion"; any other name is used as
            // given.
            skinName = string.IsNullOrEmpty(sName) ? GetOfficeSkinName(OfficeVersion) : sName;
            // A new component is created only when none exists or the skin differs, so repeating
            // the same skin name leaves the current one in place.
            if (defaultLookAndFeel1 == null || defaultLookAndFeel1.LookAndFeel.SkinName != skinName)
            {
                defaultLookAndFeel1 = new DefaultLookAndFeel();
                defaultLookAndFeel1.LookAndFeel.SkinName = skinName;
                defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
                defaultLookAndFeel1.LookAndFeel.UseDefaultLookAndFeel = false;
                defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = false;
            }
        }

        private static string GetOfficeSkinName(double oVersion)
        {
            // Builds the per-user Office key from the version with one decimal, e.g. 14 gives
            // Software\Microsoft\Office\14.0\Common.
            string regEntry = string.Format("Software\\Microsoft\\Office\\{0}\\Common", oVersion.ToString("0.0"));
            string valueName = "Theme";
            // High contrast handling.
            if (System.Windows.Forms.SystemInformation.HighContrast)
                return SKIN_HIGH_CONTRAST;
            
            // Office 2013 management.

            if (oVersion >= 15)
                return SKIN_0FFICE2013;
            // End Office 2013.
            
            try
            {
                // If the key is missing, key is null and the GetValue call throws; the empty catch
                // below then falls through to the default skin.
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regEntry, false))
                {
                    object v = key.GetValue(valueName);
                    int t = 0;
                    // A Theme value that is not an int leaves t at 0, which matches no case and
                    // also reaches the default.
                    if (v != null) try { t = (int)v; } catch { t = 0; }
                    // Theme 1, 2 and 3 map to blue, silver and black; version 14 picks the Office
                    // 2010 variant, anything else the 2007 variant. For example version 14 with
                    // Theme 3 gives Office 2010 Black, version 12 with Theme 2 gives Office 2007
                    // Silver.
                    switch (t)
                    {
                        case 1: return oVersion == 14 ? SKIN_0FFICE2010_BLUE : SKIN_0FFICE2007_BLUE;
                        case 2: return oVersion == 14 ? SKIN_0FFICE2010_SILVER : SKIN_0FFICE2007_SILVER;
                        case 3: return oVersion == 14 ? SKIN_0FFICE2010_BLACK : SKIN_0FFICE2007_BLACK;
                    }
                }
            }
            catch { }
            // Fallback when no theme could be read: Office 2010 Silver for version 14, Office 2007
            // Blue for any other version.
            return oVersion == 14 ? SKIN_0FFICE2010_SILVER : SKIN_0FFICE2007_BLUE;
        }
        public static Font MakeBold(this Font font)
        {
            // Returns a new bold Font with the same family and size; any other style flags of the
            // source font are dropped.
            return new Font(font.FontFamily, font.Size, FontStyle.Bold);
        }

        public static void ApplyStyle(this BarAndDockingController ctl)
        {
            // Each look-and-feel setting is written only when it differs, so a controller already
            // on the current skin is left as it is.
            if (ctl.LookAndFeel.UseDefaultLookAndFeel)
                ctl.LookAndFeel.UseDefaultLookAndFeel = false;
            if (ctl.LookAndFeel.Style != DevExpress.LookAndFeel.LookAndFeelStyle.Skin)
                ctl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            if (ctl.LookAndFeel.SkinName != SkinName)
                ctl.LookAndFeel.SkinName = SkinName;
            ctl.PaintStyleName = "Skin";
        }

        public static void ApplyStyle(this XtraTabControl ctl)
        {
            ctl.AppearancePage.Header.Options.UseTextOptions = true;
            ctl.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // MakeBold builds a new Font on every call, so each run creates a fresh bold header
            // font from the current one.
            ctl.AppearancePage.HeaderActive.Font = ctl.AppearancePage.HeaderActive.Font.MakeBold();
            ctl.AppearancePage.HeaderActive.Options.UseFont = true;

            if (ctl.LookAndFeel.UseDefaultLookAndFeel)
                ctl.LookAndFeel.UseDefaultLookAndFeel = false;
            if (ctl.LookAndFeel.Style != DevExpress.LookAndFeel.LookAndFeelStyle.Skin)
                ctl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            if (ctl.LookAndFeel.SkinName != SkinName)
                ctl.LookAndFeel.SkinName = SkinName;
            ctl.PaintStyleName = "Skin";
            foreach (XtraTabPage page in ctl.TabPages)
            {
                // Page captions are upper-cased only for the Office 2013 skins when the Office
                // version is below 16.
                if (SkinIsOffice13 && officeVersion < 16)
                    page.Text = page.Text.ToUpper();
                page.Padding = new System.Windows.Forms.Padding(0);
            }
        }

        public static void ApplyStyle(this GroupBox ctl)
        {
            ctl.FlatStyle = FlatStyle.Flat;
            // A Tag of "NoSkin" opts the group box out of the caption styling; it still gets the
            // flat style above.
            if (!"NoSkin".Equals(ctl.Tag))
                if (SkinIsOffice13)
                {
                    ctl.Font = ctl.Font.MakeBold();
                    ctl.ForeColor = CaptionColor;
                    ctl.Text = ctl.Text.ToUpper();
                }
        }

        public static void ApplyStyle(this LabelControl ctl, bool forceColor = false)
        {
            // The caption colour is forced only when asked, under an Office 2013 skin, and when
            // the label is not white; every other case takes the skin's text colour.
            if (forceColor && SkinIsOffice13 && !ctl.ForeColor.Equals(Color.White))
                ctl.ForeColor = CaptionColor;
            else
                SetForeColor(ctl);
        }

        private static void SetForeColor(BaseControl ctl)
        {
            // Asks the control's current skin to translate the system ControlText colour into the
            // skin's own text colour.
            Skin skin = CommonSkins.GetSkin(ctl.LookAndFeel);
            ctl.ForeColor = skin.TranslateColor(SystemColors.ControlText);
        }

        /// <summary>
        /// Dispatches on the control's type; the first matching branch wins, and afterwards every
        /// child control is styled recursively whatever the type was.
        /// </summary>
        public static void ApplyStyle(this Control ctl)
        {
            if (ctl is GroupBox)
                ApplyStyle(ctl as GroupBox);

            else if (ctl is AccordionControl)
            {
                AccordionControl ac = ctl as AccordionControl;
                ac.Appearance.AccordionControl.BackColor = BackColor;
                // Only the children of the first top-level element are restyled; an accordion with
                // no elements is skipped.
                if (ac.Elements.Count > 0)
                foreach (AccordionControlElement acc in ac.Elements[0].Elements)
                {
                    if (acc.Text != null)
                        acc.Text = acc.Text.ToUpper();
                    acc.Appearance.Normal.ForeColor = CaptionColor;
                }
            }

            else if (ctl is DevExpress.XtraEditors.GroupControl)
            {
                GroupControl gc = ctl as GroupControl;
                if (SkinIsOffice13 && officeVersion < 16)
                    gc.Text = gc.Text.ToUpper();
                if (gc.LookAndFeel.UseDefaultLookAndFeel)
                    gc.LookAndFeel.UseDefaultLookAndFeel = false;
                if (gc.LookAndFeel.Style != DevExpress.LookAndFeel.LookAndFeelStyle.Skin)
                    gc.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
                if (gc.LookAndFeel.SkinName != SkinName)
                    gc.LookAndFeel.SkinName = SkinName;

            }
            else if (ctl is SimpleButton)
            {
                SimpleButton bt = ctl as SimpleButton;
                if (bt.LookAndFeel.UseDefaultLookAndFeel)
                    bt.LookAndFeel.UseDefaultLookAndFeel = false;
                if (bt.LookAndFeel.Style != DevExpress.LookAndFeel.LookAndFeelStyle.Skin)
                    bt.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
                if (bt.LookAndFeel.SkinName != SkinName)
                    bt.LookAndFeel.SkinName = SkinName;
            }
            else if (ctl is CheckEdit)
            {
                CheckEdit cb = ctl as CheckEdit;
                if (cb.LookAndFeel.UseDefaultLookAndFeel)
                    cb.LookAndFeel.UseDefaultLookAndFeel = false;
                // Check boxes and radio groups are switched to the Flat style rather than Skin,
                // unlike buttons and group controls.
                if (cb.LookAndFeel.Style != DevExpress.LookAndFeel.LookAndFeelStyle.Flat)
                    cb.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
                SetForeColor(cb);
            }
            else if (ctl is RadioGroup)
            {
                RadioGroup rg = ctl as RadioGroup;
                if (rg.LookAndFeel.UseDefaultLookAndFeel)
                    rg.LookAndFeel.UseDefaultLookAndFeel = false;
                if (rg.LookAndFeel.Style != DevExpress.LookAndFeel.LookAndFeelStyle.Flat)
                    rg.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
                if (SkinIsOffice13)
                    rg.ForeColor = ControlForegroudColor;
            }
            else if (ctl is XtraTabControl)
            {
                XtraTabControl tc = ctl as XtraTabControl;
                ApplyStyle(tc);
                // Controls on every tab page are styled here, including pages that are not
                // currently selected.
                foreach (XtraTabPage p in tc.TabPages)
                    foreach (Control c in p.Controls)
                        ApplyStyle(c);
            }
            else if (ctl is System.Windows.Forms.Label)
            {
                // Plain labels are recoloured only under Office 2013 skins, and white labels keep
                // their colour.
                if (SkinIsOffice13)
                    if (!ctl.ForeColor.Equals(Color.White))
                        (ctl as System.Windows.Forms.Label).ForeColor = ControlForegroudColor;
            }
            else if (ctl is LabelControl)
                ApplyStyle(ctl as LabelControl);
            foreach (Control c in ctl.Controls)
                ApplyStyle(c);
        }

        public static void ApplyStyle(this Form ctl)
        {
            // Only the form's children are styled; the form itself is not passed through the
            // Control overload.
            foreach (Control c in ctl.Controls)
                ApplyStyle(c);

        }

        public static XtraTabControl GetTabControl(this Control control)
        {
            // Depth-first search that returns the control itself when it is a tab control,
            // otherwise the first tab control found among its descendants in Controls order.
            if (control == null)
                return null;
            if (control is XtraTabControl)
                return control as XtraTabControl;
            foreach (Control child in control.Controls)
            {
                XtraTabControl ctl = GetTabControl(child);
                if (ctl != null)
                    return ctl;
            }
            return null;
        }

        public static void SelectNextTab(this Control control, int idx)
        {
            if (control == null)
                return;

            XtraTabControl tc = GetTabControl(control);
            // When the outer tab control does not have focus, a tab control nested in its selected
            // page takes precedence, so the innermost visible tabs are cycled.
            if (tc != null && !tc.Focused)
            {
                XtraTabControl child = GetTabControl(tc.SelectedTabPage);
                if (child != null)
                    tc = child;
            }
            if (tc == null) return;
            // idx is an offset from the current page with wrap-around; with 4 pages, selected 3
            // and idx 1 the result 4 wraps to 0, while selected 0 and idx -1 gives -1 and wraps to
            // 3.
            idx += tc.SelectedTabPageIndex;
            // Any overshoot jumps to the first page and any undershoot to the last, so an offset
            // of 5 on 4 pages lands on page 0 rather than wrapping by the remainder.
            if (idx >= tc.TabPages.Count)
                idx = 0;
            if (idx < 0)
                idx = tc.TabPages.Count - 1;
            tc.SelectedTabPageIndex = idx;
        }
        #endregion
        #region profile
        public static LayoutVisibility GetLayoutVisibility(this bool visible)
        {
            // Maps a flag to a layout-item visibility, with false meaning Never, not hidden only
            // at runtime.
            return visible ? LayoutVisibility.Always : LayoutVisibility.Never;
        }
        public static DevExpress.XtraBars.BarItemVisibility ToVisibility(this bool visible)
        {
            return visible ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
        }
        #endregion
        #region Bar items Mutator events

        // Property changes are wrapped in BeginUpdate/EndUpdate so that
        // setting a value from code does not raise the item's events.
        public static void SetEditValue(this BarEditItem item, object value)
        {
            // The same BeginUpdate, assign, EndUpdate pattern is used by SetChecked and SetDown
            // below.
            item.BeginUpdate();
            item.EditValue = value;
            item.EndUpdate();
        }
        public static void SetChecked(this BarCheckItem item, bool value)
        {
            item.BeginUpdate();
            item.Checked = value;
            item.EndUpdate();
        }
        public static void SetDown(this BarButtonItem item, bool value)
        {
            item.BeginUpdate();
            item.Down = value;
            item.EndUpdate();
        }
        #endregion
    }
}
