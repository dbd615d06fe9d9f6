// Stand-in for DevExpress.XtraEditors.BaseEdit: an editor with a value (EditValue), its Properties and the value-change events.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : BaseControl
    {
        RepositoryItem properties;
        object editValue;
        Timer bufferTimer;
        bool changePending;

        /// <summary>Above 0 while the shown value is being brought up to date from code: the inner control's change events are ignored.</summary>
        internal int updatingDisplay;

        public BaseEdit()
        {
            properties = EditorRegistrationInfo.Default.CreateRepositoryItem(EditorTypeName) ?? new RepositoryItem();
            properties.PropertiesChanged += OnPropertiesChanged;
        }

        /// <summary>The name the editor is registered under; its Properties are made from the registration.</summary>
        public virtual string EditorTypeName { get { return "BaseEdit"; } }

        public RepositoryItem Properties { get { return properties; } }

        /// <summary>Makes the editor work on the given repository item (an in-place editor of a grid or bar).</summary>
        internal void SetProperties(RepositoryItem item)
        {
            properties.PropertiesChanged -= OnPropertiesChanged;
            properties = item;
            properties.PropertiesChanged += OnPropertiesChanged;
            OnPropertiesChanged(item, EventArgs.Empty);
        }

        /// <summary>The child control that does the typing/choosing, if the editor has one.</summary>
        internal Control Inner { get; private set; }

        /// <summary>True once the user changed the value (since it was last set from code or validated).</summary>
        public bool IsModified { get; set; }

        public virtual object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value, false); }
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        /// <summary>
        /// Changes the value: EditValueChanging may cancel it; then the value is stored, shown and EditValueChanged
        /// is raised (for the user's changes after EditValueChangedDelay when the firing mode is Buffered).
        /// Returns false when a handler cancelled.
        /// </summary>
        internal bool SetEditValue(object value, bool byUser)
        {
            value = ConvertEditValue(value);
            if (Equals(editValue, value)) {
                if (!byUser)
                    RefreshDisplay();
                return true;
            }
            ChangingEventArgs e = new ChangingEventArgs(editValue, value);
            OnEditValueChanging(e);
            if (e.Cancel) {
                RefreshDisplay();
                return false;
            }
            editValue = ConvertEditValue(e.NewValue);
            IsModified = byUser;
            if (!byUser || !Equals(e.NewValue, value))
                RefreshDisplay();
            if (byUser && Properties.EditValueChangedFiringMode == EditValueChangedFiringMode.Buffered && Properties.EditValueChangedDelay > 0) {
                if (bufferTimer == null) {
                    bufferTimer = new Timer();
                    bufferTimer.Tick += (s, a) => FlushEditValueChanged();
                }
                bufferTimer.Stop();
                bufferTimer.Interval = Properties.EditValueChangedDelay;
                changePending = true;
                bufferTimer.Start();
            }
            else {
                changePending = false;
                OnEditValueChanged();
            }
            return true;
        }

        void FlushEditValueChanged()
        {
            bufferTimer?.Stop();
            if (changePending) {
                changePending = false;
                OnEditValueChanged();
            }
        }

        /// <summary>The value in the form this editor keeps it (e.g. a number as decimal).</summary>
        internal virtual object ConvertEditValue(object value) { return value; }

        /// <summary>Shows the current EditValue in the editor.</summary>
        internal virtual void RefreshDisplay() { Invalidate(); }

        protected virtual void OnEditValueChanging(ChangingEventArgs e)
        {
            EditValueChanging?.Invoke(this, e);
            Properties.RaiseEditValueChanging(this, e);
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this, EventArgs.Empty);
        }

        void OnPropertiesChanged(object sender, EventArgs e) { OnPropertiesChanged(); }

        /// <summary>Brings the editor up to date with its Properties.</summary>
        internal virtual void OnPropertiesChanged()
        {
            ApplyAppearance();
            RefreshDisplay();
        }

        /// <summary>Takes the colours and font of Properties.Appearance (the ReadOnly or Disabled appearance's colours where they apply).</summary>
        internal virtual void ApplyAppearance()
        {
            AppearanceObject a = Properties.Appearance;
            AppearanceObject state = !Enabled ? Properties.AppearanceDisabled : Properties.ReadOnly ? Properties.AppearanceReadOnly : a;
            if (state.Options.UseBackColor && !state.BackColor.IsEmpty)
                BackColor = state.BackColor;
            else if (a.Options.UseBackColor && !a.BackColor.IsEmpty)
                BackColor = a.BackColor;
            if (state.Options.UseForeColor && !state.ForeColor.IsEmpty)
                ForeColor = state.ForeColor;
            else if (a.Options.UseForeColor && !a.ForeColor.IsEmpty)
                ForeColor = a.ForeColor;
            if (a.HasFont)
                Font = a.Font;
            if (Inner != null) {
                Inner.BackColor = BackColor;
                Inner.ForeColor = ForeColor;
                Inner.Font = Font;
            }
        }

        /// <summary>Puts the child control that does the editing into the editor and passes its key and mouse events on as the editor's.</summary>
        internal void SetInner(Control inner)
        {
            Inner = inner;
            inner.Dock = DockStyle.Fill;
            Controls.Add(inner);
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.MouseDown += (s, e) => OnMouseDown(e);
            inner.MouseUp += (s, e) => OnMouseUp(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.VisibleChanged += (s, e) => SetStyle(ControlStyles.Selectable, !inner.Visible);
            SetStyle(ControlStyles.Selectable, false);
            SetToolTip(inner);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Inner != null && Inner.Visible && Inner.CanFocus)
                Inner.Focus();
        }

        protected override void Select(bool directed, bool forward)
        {
            if (Inner != null && Inner.Visible)
                Inner.Select();
            else
                base.Select(directed, forward);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Properties.RaiseClick(this, e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            Properties.RaiseKeyDown(this, e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            Properties.RaiseValidating(this, e);
        }

        protected override void OnValidated(EventArgs e)
        {
            FlushEditValueChanged();
            base.OnValidated(e);
            IsModified = false;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (Properties.AppearanceDisabled.Options.UseBackColor || Properties.AppearanceDisabled.Options.UseForeColor)
                ApplyAppearance();
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                properties.PropertiesChanged -= OnPropertiesChanged;
                bufferTimer?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
