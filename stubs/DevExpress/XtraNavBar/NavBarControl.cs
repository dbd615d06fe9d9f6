// Stand-in for DevExpress.XtraNavBar.NavBarControl: a navigation pane: the active group's container on top, a button per group below.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraNavBar.ViewInfo;

namespace DevExpress.XtraNavBar
{
    public class NavBarControl : Panel, ISupportInitialize
    {
        const int ButtonHeight = 26;
        readonly Panel buttonPanel = new Panel { Dock = DockStyle.Bottom, Height = 0 };
        readonly Dictionary<NavBarGroup, Button> buttons = new Dictionary<NavBarGroup, Button>();
        NavBarGroup activeGroup;
        int maxVisibleGroups = -1;
        bool laying;

        public NavBarControl()
        {
            Groups = new NavGroupCollection(this);
            Controls.Add(buttonPanel);
        }

        public NavGroupCollection Groups { get; }
        public NavBarAppearances Appearance { get; } = new NavBarAppearances();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();
        public string ContentButtonHint { get; set; }
        public NavBarDragDrop DragDropFlags { get; set; }
        public NavBarViewKind PaintStyleKind { get; set; }
        public ImageList SmallImages { get; set; }
        public NavigationPaneViewInfoRegistrator View { get; set; }

        /// <summary>How many group buttons the pane shows at most (-1: all).</summary>
        public int NavigationPaneMaxVisibleGroups { get { return maxVisibleGroups; } set { maxVisibleGroups = value; PerformLayout(); } }

        /// <summary>The expanded group, whose container is shown; changing it raises ActiveGroupChanged.</summary>
        public NavBarGroup ActiveGroup
        {
            get { return activeGroup; }
            set
            {
                foreach (NavBarGroup group in Groups)
                    group.expanded = group == value;
                if (activeGroup == value)
                    return;
                activeGroup = value;
                PerformLayout();
                ActiveGroupChanged?.Invoke(this, new NavBarGroupEventArgs());
            }
        }

        public event NavBarGroupEventHandler ActiveGroupChanged;

        public void BeginInit() { }

        public void EndInit() { PerformLayout(); }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (!laying && Groups != null) {
                laying = true;
                try {
                    LayoutGroups();
                }
                finally {
                    laying = false;
                }
            }
            base.OnLayout(levent);
        }

        void LayoutGroups()
        {
            int shown = 0;
            foreach (NavBarGroup group in Groups) {
                NavBarGroupControlContainer container = group.ControlContainer;
                if (container != null) {
                    if (container.Parent != this)
                        Controls.Add(container);
                    container.Dock = DockStyle.Fill;
                    container.Visible = group == activeGroup && group.Visible;
                    if (container.Visible)
                        container.BringToFront();
                }
                Button button = GetButton(group);
                button.Text = group.Caption;
                button.Font = new Font(Font, group == activeGroup ? FontStyle.Bold : FontStyle.Regular);
                button.Visible = group.Visible && group.NavigationPaneVisible && (maxVisibleGroups < 0 || shown < maxVisibleGroups);
                if (button.Visible) {
                    button.SetBounds(0, shown * ButtonHeight, buttonPanel.Width, ButtonHeight);
                    shown++;
                }
            }
            buttonPanel.Height = shown * ButtonHeight;
        }

        Button GetButton(NavBarGroup group)
        {
            Button button;
            if (!buttons.TryGetValue(group, out button)) {
                button = new Button { FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft, Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top };
                button.Click += (s, e) => ActiveGroup = group;
                buttons.Add(group, button);
                buttonPanel.Controls.Add(button);
            }
            return button;
        }
    }
}
