/*
 * Shows the theme list as a grouped grid bound to dsThemes.Themes, with themesList holding the
 * loaded PreferenceData for each row, keyed by the row's Name. LoadThemesList rebuilds both from
 * Wizard2004.Settings.Current.Themes. The buttons, the grid events and the check editor then add,
 * edit, delete, export or re-flag rows. Most flag changes go through SetDataChangedFlag, which
 * raises Modified. Through IEditValues, the host calls LoadData, ValidateData and SaveData;
 * SaveData writes the visible and default theme names to an XML list file and then reloads the
 * settings' theme list.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace SYROREL.Priravio5
{
    public partial class ucThemes : UserControl, IEditValues
    {
        /// <summary>
        /// Only SetDataChangedFlag sets this to true; the host reads it through HasChanges.
        /// </summary>
        private bool hasChanges = false;
        /// <summary>
        /// Name of the built-in theme row. LoadThemesList adds this row only when no loaded row is
        /// marked default, and SaveThemesData never writes it.
        /// </summary>
        private static string DEFAULT_MULTICOLOR = Wizard2004.Properties.Resources._Default_Multicolor;

        /// <summary>
        /// Maps a theme name to its colors. Keys must follow the row names: gvThemes_CustomDrawCell
        /// and btnSaveToFile_Click index it by row.Name directly, so a row without an entry throws
        /// KeyNotFoundException there.
        /// </summary>
        Dictionary<string, PreferenceData> themesList = new Dictionary<string, PreferenceData>();
        private Dictionary<string, string> errors = new Dictionary<string, string>();

        /// <summary>
        /// Set on every MouseDown so that gvThemes_DoubleClick can tell whether the click hit a
        /// data row.
        /// </summary>
        private GridHitInfo hitInfo = null;

        /// <summary>
        /// Raised by SetDataChangedFlag, with the parent control as sender rather than this
        /// control.
        /// </summary>
        public event System.EventHandler Modified;

        /// <summary>
        /// Loading here means the grid is filled as soon as the control is built; LoadThemesList
        /// itself returns early in design mode.
        /// </summary>
        public ucThemes()
        {
            InitializeComponent();
            LoadThemesList();
        }

        #region IEditValues Members

        public void LoadData()
        {
            LoadThemesList();
        }

        public bool HasChanges { get { return this.hasChanges; } }

        /// <summary>
        /// True when at least one row is flagged default. After a load this holds, because
        /// LoadThemesList adds the built-in default row when none exists.
        /// </summary>
        public bool ValidateData()
        {
            return dsThemes.Themes.Select("Default=true").Length != 0;
        }

        /// <summary>
        /// The reload after writing lets the shared Settings.Current.Themes pick up the new list.
        /// Any exception from that reload is swallowed, and the save still reports success.
        /// </summary>
        public bool SaveData()
        {
            if (SaveThemesData())
            {
                try
                {
                    Wizard2004.Settings.Current.Themes.Load();
                }
                catch { }

                return true;
            }
            return false;
        }

        public void CancelChanges()
        {
            DoCancelChanges();
        }

        #endregion

        void btnEdit_Click(object sender, EventArgs e)
        {
            EditTheme();
        }

        /// <summary>
        /// Makes the focused row the one default and forces it visible. Every other row loses its
        /// default flag, and those whose name contains "*" are also hidden. Example: choosing
        /// "Dark" clears Default on all others and hides a row named "Old*", while a row named
        /// "Blue" keeps its Visible value.
        /// </summary>
        void btnSetAsDefault_Click(object sender, EventArgs e)
        {
            DsThemes.ThemesRow row = gvThemes.GetFocusedDataRow() as DsThemes.ThemesRow;
            if (row == null)
                return;

            row.Default = true;
            row.Visible = true;
            foreach (DsThemes.ThemesRow themeRow in dsThemes.Themes.Rows)
            {
                if (themeRow != row)
                {
                    themeRow.Default = false;
                    if (themeRow.Name.Contains("*"))
                        themeRow.Visible = false;
                }
            }

            SetDataChangedFlag();
        }

        void btnNew_Click(object sender, EventArgs e)
        {
            NewTheme();
        }

        /// <summary>
        /// Imports a theme from any file the user picks. The import is first tried through
        /// ImportFromFile. Result 0 or 3, or a nonzero result with an empty DrawOrder, counts as
        /// failure, and then ImportFromThemeFile is tried. The user gets an error only when both
        /// fail.
        /// </summary>
        void btnNewFromFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog themeFileDialog = new OpenFileDialog();

            themeFileDialog.Title = Wizard2004.Properties.Resources.Add_Theme_from_File;
            themeFileDialog.InitialDirectory = Environment.GetFolderPath(
                Environment.SpecialFolder.Personal);
            themeFileDialog.Filter = Wizard2004.Properties.Resources.XML_Files_xml_All_Files;
            themeFileDialog.FilterIndex = 1;
            themeFileDialog.RestoreDirectory = true;

            if (themeFileDialog.ShowDialog() != DialogResult.OK)
                return;

            string fileName = themeFileDialog.FileName;
            PreferenceData pData = new PreferenceData(false);
            int created = pData.ImportFromFile(fileName, false);

            switch (created)
            {
                case 0:
                case 3:
                    created = 0;
                    break;
                default:
                    if (pData.DrawOrder.Count == 0)
                        created = 0;
                    break;
            }

            if (created == 0)
            {
                if (pData.ImportFromThemeFile(fileName, false))
                    created = 1;
            }

            if (created == 0)
            {
                MessageBox.Show(Wizard2004.Properties.Resources.Unknown_file_format, this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The file name without its extension is the base name, and a numeric suffix starting
            // at 2 is added until no row has that name. Example: if "Ocean" and "Ocean-2" exist,
            // the new theme becomes "Ocean-3".
            string newName = Path.GetFileNameWithoutExtension(fileName);
            int i = 2;
            string theName = newName;
            while (this.dsThemes.Themes.FindByName(theName) != null)
            {
                theName = newName + "-" + i++;
            }

            try
            {
                // The custom folder is created on first use, so importing works before any custom
                // theme exists.
                if (!Directory.Exists(ThemesCustomFolder))
                    Directory.CreateDirectory(ThemesCustomFolder);

                string fullFileName = Path.ChangeExtension(Path.Combine(ThemesCustomFolder, theName), "xml");
                pData.ExportToThemeFile(fullFileName, true);

                themesList[theName] = pData;

                // The imported theme joins group 2, not visible and not default. Its display order
                // is the current row count, so it comes after the rows already present.
                DsThemes.ThemesRow row = dsThemes.Themes.AddThemesRow(2, Wizard2004.Properties.Resources.Custom1, theName, false, false,
                    fullFileName, dsThemes.Themes.Count);

                // The view is grouped and sorted, so a row's position in the table is not its row
                // handle. The loop therefore searches the view's handles for the new row and
                // focuses that handle.
                gvThemes.RefreshData();
                for (int n = 0; n < gvThemes.RowCount; n++)
                {
                    DsThemes.ThemesRow currRow = gvThemes.GetDataRow(n) as DsThemes.ThemesRow;
                    if (currRow == row)
                    {
                        gvThemes.SelectRow(n);
                        gvThemes.FocusedRowHandle = n;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Wizard2004.Properties.Resources.Error_saving_theme_file + ex.Message, Wizard2004.Properties.Resources.Error,
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Opens the rename dialog with the focused row's current name filled in.
        /// </summary>
        void btnRename_Click(object sender, EventArgs e)
        {
            DsThemes.ThemesRow row = GetFocusedThemeRow();
            if (row == null)
                return;

            ThemeRename r = new ThemeRename();
            r.ThemeName = row.Name;
            r.ShowDialog();
        }

        /// <summary>
        /// The default theme cannot be deleted. The confirmation box has No as its default button.
        /// The file is deleted before the row, so if File.Delete throws, the row stays in the grid.
        /// A file that does not exist does not throw, and the row is still removed.
        /// </summary>
        void btnDelete_Click(object sender, EventArgs e)
        {
            DsThemes.ThemesRow row = GetFocusedThemeRow();
            if (row == null)
                return;

            if (row.Default)
            {
                MessageBox.Show(Wizard2004.Properties.Resources.Can_not_delete_Default_Theme);
                return;
            }

            if (DialogResult.Yes != MessageBox.Show(Wizard2004.Properties.Resources.Are_you_sure_you_wish_to_delet + row.Name +
                "'?" + Environment.NewLine + Wizard2004.Properties.Resources.This_operation_can_not_be_undo, this.Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                return;

            try
            {
                File.Delete(Path.Combine(ThemesCustomFolder, row.Name + ".xml"));
                row.Delete();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(Wizard2004.Properties.Resources.Error_deleting_theme_0_1, Environment.NewLine, ex.Message),
                    Wizard2004.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Exports the focused theme's PreferenceData to a file the user chooses. Any "*" is
        /// removed from the row name to form the suggested file name.
        /// </summary>
        void btnSaveToFile_Click(object sender, EventArgs e)
        {
            DsThemes.ThemesRow row = GetFocusedThemeRow();
            if (row == null)
                return;

            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Title = Wizard2004.Properties.Resources.Save_Theme_to_File;
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(
                Environment.SpecialFolder.Personal);
            saveFileDialog.FileName = row.Name.Replace("*","");
            saveFileDialog.Filter = Wizard2004.Properties.Resources.XML_Files_xml_All_Files;
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;

            try
            {
                string fileName = saveFileDialog.FileName;
                themesList[row.Name].ExportToThemeFile(fileName, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Wizard2004.Properties.Resources.Error_saving_theme_file + ex.Message, Wizard2004.Properties.Resources.Error,
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private DsThemes.ThemesRow GetFocusedThemeRow()
        {
            return gvThemes.GetFocusedDataRow() as DsThemes.ThemesRow;
        }

        /// <summary>
        /// Folder where imported theme files are written and from which deleted themes' files are
        /// removed.
        /// </summary>
        string ThemesCustomFolder
        {
            get
            {
                return Wizard2004.Settings.Current.Themes.CustomFolder;
            }
        }

        /// <summary>
        /// Opens the editor only for rows that have loaded data in themesList. For the read-only
        /// group 3, an empty string is passed instead of the row's own name. On OK, the edited data
        /// is stored under the name the dialog returns. If that name differs, a new group 2 row is
        /// added and the original row stays as it was.
        /// </summary>
        private void EditTheme()
        {
            DsThemes.ThemesRow row = GetFocusedThemeRow();
            if (row == null)
                return;

            if (themesList.ContainsKey(row.Name))
            {
                string excludeName = row.GroupNo == 3 ? "" : row.Name;
                ThemeEdit r = new ThemeEdit(ThemesCustomFolder, excludeName, themesList[row.Name], dsThemes);
                if (r.ShowDialog() == DialogResult.OK)
                {
                    themesList[r.ThemeName] = r.PreferenceData;
                    if (r.ThemeName != row.Name)
                    {
                        string fullFileName = Path.ChangeExtension(Path.Combine(ThemesCustomFolder, r.ThemeName), "xml");
                        dsThemes.Themes.AddThemesRow(2, "Custom", r.ThemeName, false, false,
                            fullFileName, dsThemes.Themes.Count);
                    }
                    gvThemes.RefreshData();
                }
            }
        }

        /// <summary>
        /// Starts the editor from a PreferenceData with all colors removed and passes a null name.
        /// On OK, the result is stored in themesList and a group 2 row is added that points at
        /// name.xml in the custom folder.
        /// </summary>
        private void NewTheme()
        {
            PreferenceData pd = new PreferenceData(false);
            pd.RemoveAllColors();
            ThemeEdit r = new ThemeEdit(ThemesCustomFolder, null, pd, dsThemes);
            if (r.ShowDialog() == DialogResult.OK)
            {
                themesList[r.ThemeName] = r.PreferenceData;
                string fullFileName = Path.ChangeExtension(Path.Combine(ThemesCustomFolder, r.ThemeName), "xml");
                dsThemes.Themes.AddThemesRow(2, "Custom", r.ThemeName, false, false,
                    fullFileName, dsThemes.Themes.Count);
                gvThemes.RefreshData();
            }
        }

        /// <summary>
        /// Makes the name cell editable and opens its editor in place, except for group 3 rows.
        /// gvThemes_FocusedRowChanged and gvThemes_ValidatingEditor lock the column again.
        /// </summary>
        private void Rename()
        {
            DsThemes.ThemesRow row = gvThemes.GetFocusedDataRow() as DsThemes.ThemesRow;
            if (row == null)
                return;

            if (row.GroupNo == 3)
                return;

            gvThemes.FocusedColumn = colFileName;
            colFileName.OptionsColumn.AllowEdit = true;
            colFileName.OptionsColumn.AllowFocus = true;

            gvThemes.FocusedColumn = colFileName;
            gvThemes.ShowEditor();
        }

        #region Private methods

        /// <summary>
        /// Marks the control as changed and notifies the host through Modified.
        /// </summary>
        private void SetDataChangedFlag()
        {
            this.hasChanges = true;

            // Raise event
            if (Modified != null)
                Modified(this.Parent, new EventArgs());
        }

        private void gvThemes_MouseDown(object sender, MouseEventArgs e)
        {
            hitInfo = this.gvThemes.CalcHitInfo(new Point(e.X, e.Y));
        }

        /// <summary>
        /// A double-click with Shift, Ctrl or Alt held does nothing. Group rows and empty areas
        /// have negative handles in hitInfo, so only a data row opens the editor.
        /// </summary>
        private void gvThemes_DoubleClick(object sender, EventArgs e)
        {
            if (Control.ModifierKeys != Keys.None)
                return;

            if (hitInfo.RowHandle >= 0)
            {
                EditTheme();
            }
        }

        /// <summary>
        /// Enter with no modifier opens the editor for the focused theme, just as a double-click
        /// does.
        /// </summary>
        private void gcThemes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.None)
            {
                if (e.KeyCode == Keys.Return)
                {
                    EditTheme();
                }
            }
        }

        /// <summary>
        /// Any focus move locks the name column again and ends an in-place rename. Focus that lands
        /// on a group row (negative handle) is sent back to the previous row, so a theme row stays
        /// focused. Rename and Delete are disabled for the read-only group 3.
        /// </summary>
        private void gvThemes_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            this.colFileName.OptionsColumn.AllowEdit = false;
            this.colFileName.OptionsColumn.AllowFocus = false;
            if (e.FocusedRowHandle < 0)
            {
                gvThemes.FocusedRowHandle = e.PrevFocusedRowHandle;
                return;
            }

            DsThemes.ThemesRow row = GetFocusedThemeRow();
            if (row == null)
                return;

            btnRename.Enabled = btnDelete.Enabled = row.GroupNo != 3;
        }

        /// <summary>
        /// Fires when the Visible check box is toggled, and marks a change whenever a theme row is
        /// focused.
        /// </summary>
        private void reUI_CheckedChanged(object sender, EventArgs e)
        {
            DsThemes.ThemesRow row = gvThemes.GetFocusedDataRow() as DsThemes.ThemesRow;
            if (row == null)
                return;

            SetDataChangedFlag();
        }

        /// <summary>
        /// Rejects an in-place rename when another row already has exactly the same name; the
        /// comparison is case-sensitive. A valid name locks the column again.
        /// </summary>
        private void gvThemes_ValidatingEditor(object sender,
            DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (gvThemes.FocusedColumn != colFileName)
                return;

            string theValue = e.Value.ToString();

            DsThemes.ThemesRow editingRow = gvThemes.GetFocusedDataRow() as DsThemes.ThemesRow;
            if (editingRow == null)
                return;

            foreach (DsThemes.ThemesRow row in dsThemes.Themes.Rows)
            {
                if (row != editingRow)
                {
                    if (row.Name == theValue)
                    {
                        e.Valid = false;
                        e.ErrorText = Wizard2004.Properties.Resources.Theme_with_the_same_name_exist;
                        MessageBox.Show(e.ErrorText, Wizard2004.Properties.Resources.Error,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }

            colFileName.OptionsColumn.AllowEdit = false;
            colFileName.OptionsColumn.AllowFocus = false;
        }

        /// <summary>
        /// Replaces the group header text with the GroupName of the data row found for the handle.
        /// When no data row comes back, the header keeps its default text.
        /// </summary>
        private void gvThemes_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            DsThemes.ThemesRow row = gvThemes.GetDataRow(e.RowHandle) as DsThemes.ThemesRow;
            if (row != null)
                ((GridGroupRowInfo)e.Info).GroupText = row.GroupName;
        }

        /// <summary>
        /// Draws only the color swatch and default columns by hand; other cells return early and
        /// draw normally. A default cell with an appearance back color (even, odd or focused row)
        /// is filled with that color. A colors cell, or a default cell with no back color, is
        /// filled white unless high contrast is on.
        /// </summary>
        private void gvThemes_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0)
                return;

            DsThemes.ThemesRow row = gvThemes.GetDataRow(e.RowHandle) as DsThemes.ThemesRow;
            if (row == null)
                return;

            if (e.Column != colColors && e.Column != colDefault)
                return;

            if (!e.Appearance.BackColor.IsEmpty && e.Column != colColors)
            {
                using (SolidBrush b = new SolidBrush(e.Appearance.BackColor))
                    e.Graphics.FillRectangle(b, e.Bounds);
            }
            else
            {
                if (!SystemInformation.HighContrast)
                {
                    Rectangle bounds = e.Bounds;
                    e.Graphics.FillRectangle(Brushes.White, bounds);
                }
            }

            if (e.Column == colColors)
            {
                PreferenceData prefData = themesList[row.Name];
                Wizard2004.WizColor[] wizColors = prefData.Colors.SortedItemList;

                // Swatches are squares whose side is the cell height minus 4. Their count is the
                // inner width divided by that side, capped at DrawOrder.Count. Example: a 60x14
                // cell becomes 56x10, giving five 10-pixel squares.
                Rectangle bounds = e.Bounds;
                bounds.Inflate(-2, -2);
                Rectangle rcColorRect = new Rectangle(bounds.Location, new Size(bounds.Height,bounds.Height));

                int cnt = bounds.Width / bounds.Height;
                if (cnt > prefData.DrawOrder.Count)
                    cnt = prefData.DrawOrder.Count;

                for (int i = 1; i <= cnt; i++)
                {
                    if (wizColors != null)
                    {
                        // Colors are looked up by the names in DrawOrder, at indices 1 through
                        // cnt. A name with no matching color is skipped without moving the next
                        // swatch, so the following color takes its place.
                        Wizard2004.WizColor wizColor = prefData.Colors.GetByName(prefData.DrawOrder[i].ToString());
                        if (wizColor != null)
                        {

                            using (SolidBrush b = new SolidBrush(wizColor.Color))
                            {
                                e.Graphics.FillRectangle(b, rcColorRect);
                                rcColorRect.Offset(rcColorRect.Width, 0);
                            }
                        }
                    }
                }
            }
            else if (e.Column == colDefault)
            {
                // Draws a dot only for the default theme, centered horizontally. Example: in a
                // 40x14 cell, the 14-pixel square is moved by (12, -1) and shrunk by 4 on each
                // side, giving a 6x6 dot at (x+16, y+3).
                if (bool.Equals(e.CellValue, true))
                {
                    Rectangle bounds = e.Bounds;
                    Rectangle rcSmCircle = new Rectangle(bounds.Location, new Size(bounds.Height, bounds.Height));
                    rcSmCircle.Offset((e.Bounds.Width / 2) - (rcSmCircle.Width/2) - 1, -1);
                    rcSmCircle.Inflate(-4, -4);
                    e.Graphics.FillEllipse(SystemInformation.HighContrast ? 
                        Brushes.White : Brushes.Black, rcSmCircle);
                }
            }
            // Marking the cell handled stops the grid from also drawing its own check box over the
            // custom drawing.
            e.Handled = true;
        }

        /// <summary>
        /// Groups always stay expanded; the designer also hides the expand and collapse buttons.
        /// </summary>
        private void gvThemes_GroupRowCollapsing(object sender, RowAllowEventArgs e)
        {
            e.Allow = false;
        }

        #endregion

        /// <summary>
        /// Order matters. The lists are cleared, the settings reload the theme files, rows are
        /// added from AllThemeFiles, and then each row's file is loaded into themesList. If no row
        /// is marked default, the built-in row is added with an empty path, display order -1 and a
        /// blank PreferenceData. Group names are then replaced with localized text. Any exception
        /// ends loading silently with whatever rows were already added, and the sort, expand and
        /// focus below still run.
        /// </summary>
        private void LoadThemesList()
        {
            if (this.DesignMode)
                return;

            try
            {
                themesList.Clear();
                errors.Clear();
                dsThemes.Themes.Clear();

                Wizard2004.Settings.Current.Themes.Load();

                foreach (Wizard2004.ThemesList.ThemeFile themeFile in Wizard2004.Settings.Current.Themes.AllThemeFiles)
                {
                    dsThemes.Themes.AddThemesRow(themeFile.GroupNo, themeFile.GroupName, themeFile.Name,
                        themeFile.Visible, themeFile.Default, themeFile.Path, themeFile.DisplayOrder);
                }

                foreach (DsThemes.ThemesRow themeRow in dsThemes.Themes)
                {
                    PreferenceData pd = new PreferenceData(false);
                    pd.ImportFromThemeFile(themeRow.Path, false);
                    themesList[themeRow.Name] = pd;
                }

                if (dsThemes.Themes.Select("Default=1").Length == 0)
                {
                    dsThemes.Themes.AddThemesRow(3, Wizard2004.Properties.Resources.Standard_Read_Only, DEFAULT_MULTICOLOR, true, true, "", -1);
                    themesList[DEFAULT_MULTICOLOR] = new PreferenceData(false);
                }

                // Replace group name
                foreach (DsThemes.ThemesRow themeRow in dsThemes.Themes)
                {
                    if (themeRow.GroupNo == 2)
                        themeRow.GroupName = Wizard2004.Properties.Resources.Custom1;
                    else if (themeRow.GroupNo == 3)
                        themeRow.GroupName = Wizard2004.Properties.Resources.Standard_Read_Only;
                }

            }
            catch
            { }

            // Puts group 2 ahead of group 3 and sorts by name within each group, then focuses the
            // first data row.
            this.themesBindingSource.Sort = "GroupNo, Name";
            this.gvThemes.ExpandAllGroups();
            gvThemes.FocusedRowHandle = 0;
        }

        // Save themes and palette order in the UIThemes.xml file
        private bool SaveThemesData()
        {
            // Writes the list file in the user palettes folder, creating that folder if needed.
            // Its root element carries xml:space and the running assembly's version, and a Files
            // element holds one File element per theme, in the order shown.
            StreamWriter sw = null;
            XmlWriter writer = null;

            try
            {
                Directory.CreateDirectory(Wizard2004.Settings.Current.MGFiles.UserPalettesFolder);
                sw = File.CreateText(Wizard2004.Settings.Current.MGFiles.UserPalettesListFile);
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.CheckCharacters = false;

                writer = XmlWriter.Create(sw, settings);
                writer.WriteStartElement("DefaultThemes");
                writer.WriteAttributeString("xml", "space", null, "preserve");
                writer.WriteAttributeString("Version",
                    System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
                writer.WriteStartElement("Files");

                // This sort puts the default theme first, then visible themes, so the loop can
                // write them in that order. Rows that are neither visible nor default are left
                // out, so they load back as hidden.
                this.themesBindingSource.Sort = "Default DESC, Visible DESC";
                for (int i = 0; i < themesBindingSource.Count; i++)
                {
                    DsThemes.ThemesRow row = ((DataRowView)themesBindingSource[i]).Row as DsThemes.ThemesRow;
                    // The built-in theme is never listed. If it is the default, the file has no
                    // default attribute, and the next load adds it again.
                    if(row.Name == DEFAULT_MULTICOLOR)
                        continue;

                    if (row.Visible || row.Default)
                    {
                        writer.WriteStartElement("File");

                        writer.WriteAttributeString("id", row.Name);
                        if (row.Default)
                            writer.WriteAttributeString("default", "true");

                        writer.WriteEndElement();
                    }
                }

                writer.WriteEndElement();
                writer.WriteEndElement();
                return true;
            }
            catch (Exception ex)
            {
                // On failure the user is told and false is returned, so SaveData skips the
                // settings reload.
                MessageBox.Show(string.Format(Wizard2004.Properties.Resources.Error_saving_theme_file_0_1,
                     Environment.NewLine, ex.Message), Wizard2004.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // The XML writer is flushed and closed before the stream beneath it, so buffered
                // output, including the end tags, reaches the file even after the return in the
                // try block.
                if (writer != null)
                {
                    writer.Flush();
                    writer.Close();
                }
                if (sw != null)
                {
                    sw.Flush();
                    sw.Close();
                }
            }
        }

        private void DoCancelChanges()
        {
        }
    }
}
