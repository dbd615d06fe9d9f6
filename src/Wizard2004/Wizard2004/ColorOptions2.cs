/*
 * Builds a color-swatch grid inside a user control. Palette colors are grouped, sorted and laid
 * out as fixed-width panels in rows sized to the control's width, followed by one row of recently
 * used custom colors and a "More" button. A static most-recently-used list, shared by all
 * instances, keeps the newest color first, is deduplicated by ARGB and is capped, and a static
 * event announces each change to it. Panel clicks arrive through the PanelSelector and become
 * ColorClicked, ColorChanged or ColorDblClicked events that carry the old and the new color.
 * InitThePalette must run before layout does anything, because LayoutControl returns early while
 * the color array is null, and every resize rebuilds all panels and reapplies the selection.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Wizard2004
{
    /// <summary>
    /// Provides a GUI for the user to select colors
    /// </summary>
    public class ColorOptions : System.Windows.Forms.UserControl
    {

        #region Fields

        public static bool ThisIsPriravio5 = true;
        public bool clicked = false; //to know if the control click event has been called for this instance of control.
        /// <summary>
        /// RemoveDuplicate trims at most one entry past this count per call, and
        /// InitCustomColorsList pads the list up to exactly this count.
        /// </summary>
        private static int MAX_RECENT_CUSTOM_COLORS = 32;
        /// <summary>
        /// Shared by every instance, with index 0 holding the most recent color; only the first
        /// COUNT_PER_ROW entries get panels.
        /// </summary>
        public static List<WizColor> RecentCustomColors = new List<WizColor>();
        /// <summary>
        /// Panels of the recent-color row, created from RecentCustomColors in the same order, so
        /// UpdateCustomColors can pair them by index.
        /// </summary>
        List<xPanel> customColors;

        private WizColor selectedColor;

        /// <summary>
        /// Y positions of the horizontal divider lines; LayoutControl fills it and OnPaint draws
        /// one line per entry.
        /// </summary>
        private List<int> separatorYpos = new List<int>();

        //Number of colors per row
        private int COUNT_PER_ROW = 8;
        /// <summary>
        /// Swatch size in pixels; HEIGHT is also the upper bound for the row height that
        /// LayoutControl computes.
        /// </summary>
        private const int WIDTH = 12;
        private const int HEIGHT = 12;
        private const int BUTTON_HEIGHT = 18;
        private const int H_SPACE = 3; //Horizontal space between 2 buttons
        private const int V_SPACE = 3; //Vertical space between 2 buttons
        private const int LEFT_BORDER = 3;
        private const int TOP_BORDER = 3;
        private const int SEPARATOR = 106;
        private System.Windows.Forms.Button btnCustomColor;
        /// <summary>
        /// Set by AddButtonMoreColors to the bottom of the More button plus margins; becomes the
        /// control's Height when AutoHeight is true.
        /// </summary>
        private int totalHeight;
        private WizColor[] colors;
        /// <summary>
        /// False until EditColor first returns a color in this instance, then passed to it as
        /// replaceMRU0 on every later call.
        /// </summary>
        private bool editColorCalled = false;

        private IContainer components;
        private PanelSelector tbInputCatcher;
        private System.Windows.Forms.ToolTip toolTipPanels;

        #endregion        

        /// <summary>
        /// Add a new WizColor to the Recent Colors list
        /// </summary>
        /// <param name="color"></param>
        public static void AddToMRU(WizColor color)
        {
            //Add the given color at the front
            RecentCustomColors.Insert(0, color);

            //Remove duplicates
            RemoveDuplicate();
            
            // Tell the popup to refresh
            OnCustomColorsChanged();
        }

        /// <summary>
        /// Similar to IList.Contains, except doesn't verify position in MRU
        /// </summary>
        public static bool MRUContains(WizColor color)
        {
            // Matches on ARGB only, so two WizColor objects with equal ARGB but a different Index
            // or Name count as the same entry.
            for (int i = 0; i < RecentCustomColors.Count; i++)
            {
                if (RecentCustomColors[i].Color.ToArgb() == color.Color.ToArgb())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Needs a non-empty list, because it overwrites the front entry instead of inserting, so
        /// the list does not grow.
        /// </summary>
        private static void ReplaceMRU(WizColor color)
        {
            //Replace the color at the front
            RecentCustomColors[0] = color;

            //Remove duplicates
            RemoveDuplicate();

            // Tell the popup to refresh
            OnCustomColorsChanged();
        }

        /// <summary>
        /// Assumes the entry just placed at index 0 is the one to keep and removes every later
        /// entry with the same ARGB.
        /// </summary>
        private static void RemoveDuplicate()
        {
            WizColor color = RecentCustomColors[0];
            for (int i = 1; i < RecentCustomColors.Count; i++)
            {
                if (RecentCustomColors[i].Color.ToArgb() == color.Color.ToArgb())
                {
                    RecentCustomColors.RemoveAt(i);
                    // Stepping back after RemoveAt keeps the element that shifted into slot i from
                    // being skipped; [red, blue, red, red] ends as [red, blue].
                    i--;
                }
            }

            // Only one entry is removed. A full list of 32 that grows to 33 with no duplicate
            // loses its oldest entry at index 32, and if a duplicate was removed the count is
            // already back to 32.
            if (RecentCustomColors.Count > MAX_RECENT_CUSTOM_COLORS)
            {
                RecentCustomColors.RemoveAt(MAX_RECENT_CUSTOM_COLORS);
            }
        }
        
        /// <summary>
        /// Mark the hosted object as dirty so that it can get refreshed next time the user pops open a color selector
        /// </summary>
        public static event EventHandler CustomColorsChanged;

        /// <summary>
        /// Call this funciton when recently-used custom colors has changed
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        private static void OnCustomColorsChanged()
        {
            if (CustomColorsChanged != null)
            {
                // The static event is raised with a null sender, since no instance is involved.
                CustomColorsChanged(null, new EventArgs());
            }
        }

        public ColorOptions()
        {
            InitializeComponent();
            // ResizeRedraw repaints the separator lines at the new width, and the Resize handler
            // rebuilds every panel for the new size.
            ResizeRedraw = true;
            Resize += new EventHandler(ColorOptions_Resize);
        }

        /// <summary>
        /// Class containing the information about an event caused as the
        /// result of a user action (number of new and old colors). 
        /// </summary>
        public class ColorEventArgs : EventArgs
        {
            /// <summary>
            /// Either color can be null; btnMoreColors_Click raises ColorClicked with a null new
            /// color.
            /// </summary>
            private WizColor newColor;
            private WizColor oldColor;

            public ColorEventArgs(WizColor oldColor, WizColor newColor)
            {
                this.oldColor = oldColor;
                this.newColor = newColor;
            }

            public WizColor NewColor
            {
                get { return newColor; }
            }

            public WizColor OldColor
            {
                get { return oldColor; }
            }
        }

        /// <summary>
        ///Prototype for the method, which handles the double-click event  
        ///of control's color button.
        /// </summary>
        public delegate void ColorDoubleClicked(object sender, ColorEventArgs e);

        /// <summary>
        ///Prototype for the method, which handles the single click event
        ///of control's color button.
        /// </summary>
        public delegate void ColorSingleClicked(object sender, ColorEventArgs e);

        /// <summary>
        ///Occurs when the user of the control doublelicks a color button.
        /// </summary>
        public event ColorDoubleClicked ColorDblClicked;

        /// <summary>
        ///Occurs when the user of the control clicks a color button.
        /// </summary>
        public event ColorSingleClicked ColorClicked;

        /// <summary>
        ///Occurs when the user of the control changes a color .
        /// </summary>
        public event ColorSingleClicked ColorChanged;

        /// <summary>
        ///Call this function to raise a ColorDoubleClicked event
        /// </summary>
        protected virtual void OnColorDblClicked(ColorEventArgs e)
        {
            if (ColorDblClicked != null)
            {
                ColorDblClicked(this, e);
            }
        }

        /// <summary>
        ///Call this function to raise a ColorClicked event
        /// </summary>
        protected virtual void OnColorClicked(ColorEventArgs e)
        {
            if (ColorClicked != null)
            {
                ColorClicked(this, e);
            }
        }

        /// <summary>
        ///Call this function to raise a ColorChanged event
        /// </summary>
        protected virtual void OnColorChanged(ColorEventArgs e)
        {
            if (ColorChanged != null)
            {
                ColorChanged(this, e);
            }
        }
        
        //Height will not change with the size of the control when
        //AutoHeight = true
        public bool AutoHeight
        {
            // When true, LayoutControl uses fixed HEIGHT rows regardless of the control's size and
            // then sets Height to totalHeight.
            get;
            set;
        }

        /// <summary>
        /// Holds the value of the last selected color; 
        /// </summary>
        public WizColor Color
        {
            get { return selectedColor; }
            set { selectedColor = value; }
        }

        /// <summary>
        /// Clears every panel's state, then adds a custom color (negative Index) to the MRU if
        /// needed and marks as Selected every panel whose Color equals the given one. Matching here
        /// uses Color.Equals, while the MRU code compares ARGB values. A null color leaves all
        /// panels deselected.
        /// </summary>
        public void SetSelection(WizColor color)
        {
            foreach (xSelectablePanel panel in tbInputCatcher.GetPanels())
            {
                panel.State = xSelectablePanel.StateEnum.Deselected;
            }
            this.selectedColor = color;
            if (color != null)
            {
                //Add the custom color if necessary
                if (color.Index < 0)
                {
                    // Only the first COUNT_PER_ROW recent entries are searched because only those
                    // are shown; a color further back is inserted again at the front so it becomes
                    // visible.
                    bool found = false;
                    //Only loop through the colors displayed
                    for (int i = 0; i < COUNT_PER_ROW && i < RecentCustomColors.Count; i++)
                    {
                        if (RecentCustomColors[i].Color.ToArgb() == color.Color.ToArgb())
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        AddToMRU(color);
                        // Relayout rebuilds the recent row from the updated list; the panels are
                        // disposed and recreated, so the selection loop below works on the new
                        // ones.
                        LayoutControl();
                    }
                }

                foreach (xPanel p in tbInputCatcher.GetPanels())
                {
                    p.State = xSelectablePanel.StateEnum.Deselected;
                    if (color != null && p.WizColor != null)
                    {
                        if (color.Color.Equals(p.WizColor.Color))
                        {
                            p.State = xSelectablePanel.StateEnum.Selected;
                        }
                    }
                }
            }
            Refresh();
        }


        /// <summary>
        /// Appends transparent placeholders until the list reaches the cap and keeps existing
        /// entries; with the list already full, the loop does nothing.
        /// </summary>
        public static void InitCustomColorsList()
        {
            for (int i = RecentCustomColors.Count; i < MAX_RECENT_CUSTOM_COLORS; i++)
            {
                WizColor wc = new WizColor(System.Drawing.Color.Transparent.ToArgb());
                RecentCustomColors.Add(wc);
            }
        }

        /// <summary>
        /// Initialize the palette, with the selected color
        /// </summary>
        public void InitThePalette(WizardColors colorPalette, WizColor defaultSelection)
        {
            // Order matters: pad the MRU, take the sorted palette, lay out, then select.
            // SetSelection may add the default to the MRU and lay out again.
            InitCustomColorsList();
            colors = colorPalette.SortedItemList;
            LayoutControl();
            SetSelection(defaultSelection);
            this.selectedColor = defaultSelection;
            Refresh();
        }

        /// <summary>
        /// Initialize the palette, with the selected color index specified
        /// </summary>
        public void InitThePalette(WizardColors colorPalette, int defaultColorIndex)
        {
            InitCustomColorsList();
            colors = colorPalette.SortedItemList;
            LayoutControl();

            // defaultColorIndex must be a valid index into SortedItemList; otherwise the array
            // access throws.
            this.selectedColor = colors[defaultColorIndex];
            SetSelection(selectedColor);
            Refresh();
        }

        private void ColorOptions_Resize(object sender, EventArgs e)
        {
            // Selection state lives on the panels, which LayoutControl disposes and recreates, so
            // it has to be applied again after each rebuild.
            LayoutControl();
            SetSelection(selectedColor);
        }

        private void LayoutControl()
        {
            // This is around the time window loses focus to new window - don't propagate resize events in this case
            if (colors == null)
                return;

            // Removes and disposes every existing panel and the More button, and unhooks the
            // button's handler, before new ones are created.
            if (tbInputCatcher.GetPanels() != null)
            {
                foreach (xPanel clrPanel in tbInputCatcher.GetPanels())
                {
                    Controls.Remove(clrPanel);
                    clrPanel.Dispose();
                }
                if (btnCustomColor != null)
                {
                    Controls.Remove(btnCustomColor);
                    btnCustomColor.Click -= new System.EventHandler(btnMoreColors_Click);
                    btnCustomColor.Dispose();
                }
            }
            tbInputCatcher.ClearPanels();

            //Layout Control
            rowIndex = 0;
            separatorYpos.Clear();


            //Calculate COUNT_PER_ROW based on size
            int countPerRow = 0;
            int width = Width - 2 * LEFT_BORDER;
            if (width > 0)
            {
                // Columns that fit: a Width of 126 leaves 120, and (120+3)/(12+3) = 8.2 gives 8; a
                // Width of 50 gives 47/15, which is 3.
                countPerRow = (int)Math.Floor((double)(width + H_SPACE) / (WIDTH + H_SPACE));
            }
            
            // At least one column, so the row divisions below never divide by zero, even when the
            // width is zero or negative.
            COUNT_PER_ROW = Math.Max(1, countPerRow);

            // Groups are keyed by GroupID, with highlight colors forced to -1 so they come first;
            // inside a group a formatted string key sets the order.
            SortedList<int, SortedList<string, WizColor>> colorGroups =
                new SortedList<int, SortedList<string, WizColor>>();
            foreach (WizColor color in colors)
            {
                int groupID = color.GroupID;
                if (color.IsHighlightColor)
                {
                    groupID = -1;
                }
                if (colorGroups.ContainsKey(groupID) == false)
                {
                    colorGroups.Add(groupID, new SortedList<string, WizColor>());
                }
                SortedList<string, WizColor> thisList = colorGroups[groupID];

                int categoryOrder = color.DisplayOrderUI;

                if (groupID == 2)
                {
                    // Group 2 is ordered by darkness: 765 minus the RGB sum puts white (765) at 0
                    // and black at 765, so lighter colors come first.
                    categoryOrder = 255 * 3 - (color.Red + color.Green + color.Blue);

                }
                // Zero padding makes string order follow numeric order for non-negative values;
                // DisplayOrderUI and then Name break ties.
                string s = string.Format("{0:0x000000} {1:000} {2}", categoryOrder, color.DisplayOrderUI, color.Name);
                // The indexer overwrites on an equal key, so a later color whose key matches an
                // earlier one replaces it.
                thisList[s] = color;

            }

            Point topLeft = new Point(LEFT_BORDER, TOP_BORDER);

            int gap = colorGroups.Keys.Count - 1; //Number of groups minus 1
            int height = 0;
            int rowNum = 0;
            int rowSep = 0;
            foreach (int k in colorGroups.Keys)
            {
                // Rounds up: 10 colors at 8 per row take 2 rows.
                int numRows = colorGroups[k].Count / COUNT_PER_ROW;
                if ((colorGroups[k].Count % COUNT_PER_ROW) > 0)
                {
                    numRows++;
                }
                rowNum = rowNum + numRows;
                // Counts the row gaps inside each group; the gaps between groups are counted
                // separately through gap.
                rowSep = rowSep + numRows - 1;
            }
            // Worked example: height 200, groups with 2, 1 and 3 rows give rowNum 6 and rowSep 3,
            // so 200-3-14-9 = 174, then 156 after the button; with the recent row, 156/7 = 22 is
            // capped to 12.
            height = Size.Height - TOP_BORDER - 7 * gap - V_SPACE * rowSep;

            height = height - BUTTON_HEIGHT; //Remove the height of a button used for Custom Color

            //Height of custom color button
            rowNum++;
            height = height / rowNum;
            if (AutoHeight)
            {
                height = HEIGHT;
            }

            if (height > HEIGHT)
            {
                height = HEIGHT;
            }

            separatorYpos.Clear();
            bool first = true;

            // Tooltips are rebuilt along with the panels, because the old panels are disposed.
            toolTipPanels.RemoveAll();
            foreach (int k in colorGroups.Keys)
            {
                // Between groups: a 3-pixel gap, a separator line, then another 3-pixel gap.
                if (first == false)
                {
                    //This is not the first group
                    topLeft.Y = topLeft.Y + V_SPACE;
                    separatorYpos.Add(topLeft.Y);
                    topLeft.Y = topLeft.Y + V_SPACE;
                }

                // AddColorPanels advances topLeft.Y by ref, so each group starts below the
                // previous one.
                AddColorPanels(colorGroups[k].Values, ref topLeft, height);

                first = false;
            }
            // A separator is always drawn between the palette groups and the recent-color row.
            topLeft.Y = topLeft.Y + V_SPACE;
            separatorYpos.Add(topLeft.Y);
            topLeft.Y = topLeft.Y + V_SPACE;

            if (RecentCustomColors.Count != 0)
            {
                // Passing true limits the recent colors to a single row; UpdateCustomColors then
                // sets their tooltips and visibility.
                customColors = AddColorPanels(RecentCustomColors, ref topLeft, height, true);
                UpdateCustomColors();
                topLeft.Y = topLeft.Y + V_SPACE;
            }

            if (AutoHeight)
            {
                topLeft.Y += TOP_BORDER;
            }

            AddButtonMoreColors(ref topLeft);
            Controls.Add(tbInputCatcher);
            if (AutoHeight == true)
            {
                // Changing Height raises Resize and runs LayoutControl again. With AutoHeight the
                // row height is fixed, so the second pass gives the same totalHeight and the cycle
                // stops.
                Height = totalHeight;
            }
        }

        public int TotalHeight
        {
            get { return totalHeight; }
        }

        /// <summary>
        /// Add the button that opens the custom color dialog
        /// </summary>
        /// <param name="topLeft"></param>
        private void AddButtonMoreColors(ref Point topLeft)
        {
            // The button starts 2 pixels above the current Y and is 2 pixels taller than
            // BUTTON_HEIGHT.
            Point top = new Point(LEFT_BORDER, topLeft.Y - 2);

            btnCustomColor = new System.Windows.Forms.Button();
            btnCustomColor.Text = global::Wizard2004.Properties.Resources.More;
            btnCustomColor.Top = top.Y;
            btnCustomColor.Left = top.X;
            btnCustomColor.Height = BUTTON_HEIGHT+2;
            btnCustomColor.Width = this.Width - btnCustomColor.Left - LEFT_BORDER;
            btnCustomColor.FlatStyle = FlatStyle.Popup;
            btnCustomColor.Click += new System.EventHandler(btnMoreColors_Click);
            Controls.Add(btnCustomColor);

            // Bottom of the layout: Y plus the button's 20 pixels plus 3 and 5 pixels of margin.
            totalHeight = topLeft.Y + btnCustomColor.Height + LEFT_BORDER + 5;
        }

        /// <summary>
        /// Redo the recent custom color panels
        /// </summary>
        private void UpdateCustomColors()
        {
            // customColors holds at most COUNT_PER_ROW panels, all built from the front of
            // RecentCustomColors, so index i exists in both lists.
            for (int i = 0; i < customColors.Count; i++)
            {
                WizColor wc = RecentCustomColors[i];

                // A panel is hidden only when its color has Index -2 and a transparent ARGB value;
                // any other entry stays visible.
                customColors[i].WizColor = wc;
                //Hide the "Empty" colors
                customColors[i].Visible = (wc.Index != -2 || !wc.Color.ToArgb().Equals(System.Drawing.Color.Transparent.ToArgb()));
                toolTipPanels.SetToolTip(customColors[i], string.Format("R:{0} G:{1} B:{2}",
                        wc.Color.R, wc.Color.G, wc.Color.B));
            }
        }

        private void btnMoreColors_Click(object sender, EventArgs e)
        {
            clicked = true;
            //Safeguard: Dnt call btnMoreColors_Click unnecessarily
            if(this.Parent.GetType().ToString().EndsWith("Wizard2004.ColorPopup"))
            {
                // Inside a parent whose type name ends in Wizard2004.ColorPopup, the button only
                // raises ColorClicked with the current selection as the old color and null as the
                // new one.
                WizColor c = this.selectedColor;

                OnColorClicked(new ColorEventArgs(c, null));
                return;
            }

            // A null result returns before anything changes; otherwise the edited color is assumed
            // to be at the front of the MRU.
            WizColor result = ColorOptions.EditColor(selectedColor, editColorCalled, SessionUI.MainWindow);

            if (result == null)
            {
                //Nothing done
                return;
            }
            editColorCalled = true;

            UpdateCustomColors();

            // Acts as a click on the first recent panel: raises GotFocus and then the click and
            // change events for that color.
            panel_Click(customColors[0], e);

            clicked = false;
        }

        private void panel_Click(object sender, EventArgs e)
        {
            // Raises this control's GotFocus event with the click's arguments.
            this.InvokeGotFocus(this, e);

            PanelSelected((xPanel)sender);
        }

        /// <summary>
        /// Running row counter shared across AddColorPanels calls in one layout; LayoutControl
        /// resets it to 0.
        /// </summary>
        private int rowIndex = 0;

        public List<xPanel> AddColorPanels(IList<WizColor> colors, ref Point topLeft, int height)
        {
            return AddColorPanels(colors, ref topLeft, height, false);
        }

        /// <summary>
        /// Places panels left to right and wraps at COUNT_PER_ROW: 10 colors at 8 per row fill
        /// columns 0-7, then columns 0-1 one row lower, height+3 pixels down. Afterwards Y moves
        /// past the last row even for an empty list. Each panel is added both as a child control
        /// and to tbInputCatcher.
        /// </summary>
        public List<xPanel> AddColorPanels(IList<WizColor> colors, ref Point topLeft, int height, bool oneRow)
        {
            List<xPanel> panels = new List<xPanel>();
            int colIndex = 0;

            int count = oneRow ? Math.Min(colors.Count, COUNT_PER_ROW) : colors.Count;
            for (int j = 0; j < count; j++)
            {
                WizColor wizColor = colors[j];

                if (colIndex == COUNT_PER_ROW)
                {
                    rowIndex++;
                    topLeft.Y = topLeft.Y + height + V_SPACE;
                    colIndex = 0;
                }
                xPanel panel = new xPanel(wizColor);
                panel.RowIndex = rowIndex;
                panel.ColIndex = colIndex;
                panel.Top = topLeft.Y;
                // Column 3 sits at 3*15+3 = 48 pixels.
                panel.Left = colIndex * (WIDTH + H_SPACE) + LEFT_BORDER;
                panel.Width = WIDTH;
                panel.Height = height;

                // Colors with Index -2 get an RGB tooltip unless they are transparent; all other
                // colors show their Name.
                if (wizColor.Index == -2)
                {
                    if (wizColor.Color != System.Drawing.Color.Transparent)
                    {
                        toolTipPanels.SetToolTip(panel, string.Format("R:{0} G:{1} B:{2}",
                            wizColor.Color.R, wizColor.Color.G, wizColor.Color.B));
                    }
                }
                else
                {
                    toolTipPanels.SetToolTip(panel, wizColor.Name);
                }

                Controls.Add(panel);
                tbInputCatcher.AddPanel(panel);
                panels.Add(panel);
                colIndex++;
            }
            topLeft.Y = topLeft.Y + height;

            rowIndex++;
            return panels;
        }
        /// <summary>
        /// Rebuilds the tooltips of every registered panel with the same rule as AddColorPanels;
        /// every panel needs a non-null WizColor.
        /// </summary>
        public void SetToolTips()
        {
            toolTipPanels.RemoveAll();
            foreach (xPanel panel in tbInputCatcher.GetPanels())
            {
                WizColor wizColor = panel.WizColor;
                if (wizColor.Index == -2)
                {
                    if (wizColor.Color != System.Drawing.Color.Transparent)
                    {
                        toolTipPanels.SetToolTip(panel, string.Format("R:{0} G:{1} B:{2}",
                            wizColor.Color.R, wizColor.Color.G, wizColor.Color.B));
                    }
                }
                else
                {
                    toolTipPanels.SetToolTip(panel, wizColor.Name);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Lines run from the left border to 3 pixels short of the right edge.
            int x = Width - TOP_BORDER;
            foreach (int y in separatorYpos)
            {
                e.Graphics.DrawLine(Pens.DarkGray, new Point(LEFT_BORDER, y), new Point(x, y));
            }
        }

        /// <summary>
        /// Occurs when the user double-clicks a color button.
        /// </summary>
        private void tbInputCatcher_PanelDoubleClicked(object sender, PanelSelectedEventArgs e)
        {
            WizColor newColor = ((xPanel)(e.Panel)).WizColor;
            // The event carries the previous selection; selectedColor is updated only after the
            // handlers return.
            OnColorDblClicked(new ColorEventArgs(selectedColor, newColor));
            selectedColor = newColor;
        }

        /// <summary>
        /// Occurs when the user clicks a color button.
        /// </summary>
        private void tbInputCatcher_PanelClicked(object sender, PanelSelectedEventArgs e)
        {
            //In case you clicked a custom color
            PanelSelected((xPanel)(e.Panel));
        }

        /// <summary>
        /// ColorClicked fires before selectedColor changes, so handlers that read Color see the old
        /// value; ColorChanged fires afterwards with the same pair, even when both colors are
        /// equal.
        /// </summary>
        private void PanelSelected(xPanel panel)
        {
            WizColor newColor = panel.WizColor;
            WizColor oldColor = selectedColor;
            OnColorClicked(new ColorEventArgs(oldColor, newColor));
            selectedColor = newColor;
            OnColorChanged(new ColorEventArgs(oldColor, newColor));
        }

        public static WizColor EditColor(WizColor oldColor, bool replaceMRU0, Form parent)
        {
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tooltip delays are in milliseconds; the panel click and double-click handlers are
        /// connected here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ColorOptions));
            this.toolTipPanels = new System.Windows.Forms.ToolTip();
            this.tbInputCatcher = new PanelSelector();
            this.SuspendLayout();
            // 
            // toolTipPanels
            // 
            this.toolTipPanels.AutoPopDelay = 5000;
            this.toolTipPanels.InitialDelay = 200;
            this.toolTipPanels.ReshowDelay = 100;
            // 
            // tbInputCatcher
            // 
            resources.ApplyResources(this.tbInputCatcher, "tbInputCatcher");
            this.tbInputCatcher.Name = "tbInputCatcher";
            this.tbInputCatcher.PanelDoubleClicked += new PanelSelector.PanelDoubleClickedEventHandler(this.tbInputCatcher_PanelDoubleClicked);
            this.tbInputCatcher.PanelClicked += new PanelSelector.PanelClickedEventHandler(this.tbInputCatcher_PanelClicked);
            // 
            // ColorOptions2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbInputCatcher);
            this.Name = "ColorOptions2";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

}
