// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItem: the settings ("Properties") and shared events of an editor.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        int lockUpdate;
        bool readOnly;
        BorderStyles borderStyle;

        public RepositoryItem()
        {
            Appearance.Changed += (s, e) => OnPropertiesChanged();
            AppearanceDisabled.Changed += (s, e) => OnPropertiesChanged();
            AppearanceReadOnly.Changed += (s, e) => OnPropertiesChanged();
        }

        /// <summary>Raised when a setting the editors show has changed (after EndInit/EndUpdate when inside them).</summary>
        internal event EventHandler PropertiesChanged;

        public string Name { get; set; } = string.Empty;
        public object Tag { get; set; }
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; OnPropertiesChanged(); } }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();

        /// <summary>With the Buffered firing mode, EditValueChanged comes this many milliseconds after the user's last change.</summary>
        public int EditValueChangedDelay { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

        /// <summary>The name of the editor kind this item belongs to (see EditorRegistrationInfo).</summary>
        public virtual string EditorTypeName { get { return "BaseEdit"; } }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event KeyEventHandler KeyDown;
        public event CancelEventHandler Validating;
        public event EventHandler Click;

        internal void RaiseEditValueChanged(object sender, EventArgs e) { EditValueChanged?.Invoke(sender, e); }
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) { EditValueChanging?.Invoke(sender, e); }
        internal void RaiseKeyDown(object sender, KeyEventArgs e) { KeyDown?.Invoke(sender, e); }
        internal void RaiseValidating(object sender, CancelEventArgs e) { Validating?.Invoke(sender, e); }
        internal void RaiseClick(object sender, EventArgs e) { Click?.Invoke(sender, e); }

        /// <summary>A new editor of this item's kind, working on this item.</summary>
        internal BaseEdit CreateEditor() { return EditorRegistrationInfo.Default.CreateEditor(this); }

        public virtual void BeginInit() { lockUpdate++; }

        public virtual void EndInit() { EndUpdate(); }

        public virtual void BeginUpdate() { lockUpdate++; }

        public virtual void EndUpdate()
        {
            if (lockUpdate > 0)
                lockUpdate--;
            OnPropertiesChanged();
        }

        internal bool IsLocked { get { return lockUpdate > 0; } }

        protected internal void OnPropertiesChanged()
        {
            if (lockUpdate == 0)
                PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
