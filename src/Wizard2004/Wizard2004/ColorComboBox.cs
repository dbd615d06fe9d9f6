/*
 * Shows a color swatch, or the Automatic text, beside a drop-down button, and opens a popup picker
 * form just below itself. A left press inside the button marks it pushed, and releasing inside it
 * calls ShowDropdown. The picker losing focus, the picker closing, or this control losing focus
 * all call CloseDropDown. CloseDropDown copies the picker's color back only when its DialogResult
 * is OK, then raises ColorChange. The button rectangle is cached in buttonArea and cleared on
 * every resize, and SetAutomaticColor switches painting to text mode until a picked color is
 * accepted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using System.Runtime;
using System.Security.Cryptography;
using System.Collections.Generic;

namespace Wizard2004
{
    using Wizard2004.Properties;

    public class ColorComboBox : System.Windows.Forms.UserControl
    {
        private const BorderStyle DefaultBorderStyle = BorderStyle.Fixed3D;

        /// <summary>
        /// Selects the outer border OnPaint draws; any value other than Fixed3D or FixedSingle
        /// draws no border.
        /// </summary>
        private BorderStyle borderStyle;

        /// <summary>
        /// Created on first use by ShowDropdown and reused for later openings; a new one is made
        /// only when it is null or disposed.
        /// </summary>
        private ColorPickerPopupForm picker;

        /// <summary>
        /// Thickness removed from each side when OnPaint finds the inner area and when ButtonArea
        /// places the button.
        /// </summary>
        private Size BorderSize;

        /// <summary>
        /// Horizontal offset of the Automatic text from the inner area's left edge.
        /// </summary>
        private Size InnerBorderSize;

        /// <summary>
        /// Color used for the swatch; when null, OnPaint draws the Automatic text instead.
        /// </summary>
        private WizColor selectedColor;

        /// <summary>
        /// Cached button rectangle; Rectangle.Empty means the ButtonArea getter must recompute it.
        /// </summary>
        private Rectangle buttonArea;

        /// <summary>
        /// Pushed from a left press inside the button until the next mouse-up, and passed to
        /// DrawComboButton so the button looks pressed.
        /// </summary>
        private ButtonState buttonState;

        private WizardColors pcolors;

        /// <summary>
        /// When true, the swatch is hidden and the Automatic text is drawn even though
        /// selectedColor may be set; an accepted picker choice clears it.
        /// </summary>
        private bool AutomaticColorSelected;

        private System.ComponentModel.Container components;

        private ColorChanged ColorChanged2;

        public event ColorChanged ColorChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                // Lock-free add: combine the handler with a snapshot and publish it only if no
                // other thread changed the field meanwhile, otherwise retry with the newer value.
                ColorChanged current = this.ColorChanged2;
                ColorChanged initialColorChange;
                do
                {
                    initialColorChange = current;
                    ColorChanged finalColorChange = (ColorChanged)System.Delegate.Combine(initialColorChange, value);
                    // CompareExchange returns what the field held; if that differs from the
                    // snapshot, the loop runs again with it.
                    current = System.Threading.Interlocked.CompareExchange(ref this.ColorChanged2, finalColorChange, initialColorChange);
                }
                while ((System.Object)current != (System.Object)initialColorChange);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                ColorChanged current = this.ColorChanged2;
                ColorChanged initialColorChange;
                do
                {
                    initialColorChange = current;
                    // Delegate.Remove returns null when the last handler is removed, which leaves
                    // the event with no listeners.
                    ColorChanged finalColorChange = (ColorChanged)System.Delegate.Remove(initialColorChange, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.ColorChanged2, finalColorChange, initialColorChange);
                }
                while ((System.Object)current != (System.Object)initialColorChange);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void OnColorChanged()
        {
            // The event carries no data; the new color is read through SelectedColor.
            if (this.ColorChanged2 != null)
            {
                this.ColorChanged2(this, new System.EventArgs());
            }
        }

        public WizardColors Colors
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.pcolors;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.pcolors = value;
            }
        }

        /// <summary>
        /// Setting this only repaints: AutomaticColorSelected keeps its value and ColorChange is
        /// not raised.
        /// </summary>
        public WizColor SelectedColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.selectedColor;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.selectedColor = value;
                this.Invalidate();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorComboBox));
            this.SuspendLayout();
            this.Name = AppResources.ColorComboBoxName;
            resources.ApplyResources(this, AppResources.ColorComboBoxResourceKey);
            this.Click += new System.EventHandler(this.ColorComboBoxClick);
            this.Leave += new System.EventHandler(this.ColorComboBoxLeave);
            this.ResumeLayout(false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            // The outer border is drawn on the full client rectangle before the inner area is
            // filled over its interior.
            switch (this.borderStyle)
            {
                case BorderStyle.Fixed3D:
                    System.Windows.Forms.ControlPaint.DrawBorder3D(e.Graphics, this.ClientRectangle, System.Windows.Forms.Border3DStyle.Sunken, System.Windows.Forms.Border3DSide.All);
                    break;
                case BorderStyle.FixedSingle:
                    System.Windows.Forms.ControlPaint.DrawBorder3D(e.Graphics, this.ClientRectangle, System.Windows.Forms.Border3DStyle.Flat, System.Windows.Forms.Border3DSide.All);
                    break;
            }

            // Enabled controls get the window background and disabled ones the control background.
            System.Drawing.KnownColor backgroundColor = this.Enabled ? System.Drawing.KnownColor.Window : System.Drawing.KnownColor.Control;
            System.Drawing.Rectangle clientRectangle = this.ClientRectangle;
            // Example: a 100x21 client area with a 2x2 BorderSize gives a 96x17 inner area at
            // (2,2).
            clientRectangle.Inflate(-this.BorderSize.Width, -this.BorderSize.Height);
            using (System.Drawing.SolidBrush backgroundBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromKnownColor(backgroundColor)))
            {
                WizDrawingUtilities.FillRectangle(e.Graphics, backgroundBrush, clientRectangle);
            }

            if (this.Focused && this.Enabled)
            {
                // The focus rectangle covers the inner area minus the button, inset one pixel so
                // it stays inside the border.
                System.Drawing.Rectangle focusRectangle = new System.Drawing.Rectangle(clientRectangle.Location,
                    new System.Drawing.Size(clientRectangle.Width - this.ButtonArea.Width, clientRectangle.Height));
                focusRectangle.Inflate(-1, -1);
                System.Windows.Forms.ControlPaint.DrawFocusRectangle(e.Graphics, focusRectangle);
            }

            // The swatch is drawn only for a real selection; a null color or automatic mode falls
            // through to the text.
            if (this.selectedColor != null && !this.AutomaticColorSelected)
            {
                System.Drawing.Rectangle colorRectangle = clientRectangle;
                colorRectangle.Width = colorRectangle.Width - this.ButtonArea.Width;
                // Example: a 96x17 inner area with a 17-pixel button leaves 79x17. The 2-pixel
                // inset gives 75x13 for the flat frame, and the further 1-pixel inset fills 73x11
                // inside it.
                colorRectangle.Inflate(-2, -2);
                System.Windows.Forms.ControlPaint.DrawBorder3D(e.Graphics, colorRectangle, System.Windows.Forms.Border3DStyle.Flat, System.Windows.Forms.Border3DSide.All);
                colorRectangle.Inflate(-1, -1);
                using (System.Drawing.Brush colorBrush = new System.Drawing.SolidBrush(this.selectedColor.Color))
                {
                    WizDrawingUtilities.FillRectangle(e.Graphics, colorBrush, colorRectangle);
                }
            }
            else
            {
                // The y value centers the text on the full client height, not the inner area: a
                // 21-pixel control with a 13-pixel font gives y = 4.
                System.Drawing.Point textLocation = new System.Drawing.Point(clientRectangle.Left + this.InnerBorderSize.Width,
                    (this.ClientRectangle.Height - this.Font.Height) / 2);
                System.Drawing.Color textColor;
                if (this.Enabled)
                {
                    // When focused, the text uses the system window-text color; otherwise it uses
                    // ForeColor, and a disabled control gets ControlDark.
                    textColor = this.Focused ? System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.WindowText) : this.ForeColor;
                }
                else
                {
                    textColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlDark);
                }

                using (System.Drawing.Brush textBrush = new System.Drawing.SolidBrush(textColor))
                {
                    WizDrawingUtilities.DrawString(e.Graphics, Resources.Automatic, this.Font, textBrush, (System.Drawing.PointF)textLocation);
                }
            }

            // The button is painted last so it sits on top of the background fill.
            System.Windows.Forms.ControlPaint.DrawComboButton(e.Graphics, this.ButtonArea, this.buttonState);
        }

        private System.Drawing.Rectangle ButtonArea
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The button rectangle is computed once and cached; it is reset when the control
                // is resized.
                if (this.buttonArea.IsEmpty)
                {
                    // Example: a 100x21 client area, 2x2 BorderSize and a 17-pixel scrollbar width
                    // give a 17x17 button at (81,2), flush with the inner right edge.
                    System.Drawing.Rectangle clientRectangle = this.ClientRectangle;
                    int height = clientRectangle.Height - this.BorderSize.Height * 2;
                    int width = SystemInformation.VerticalScrollBarWidth;
                    this.buttonArea = new System.Drawing.Rectangle(this.ClientRectangle.Right - width -
                        this.BorderSize.Width, this.ClientRectangle.Top + this.BorderSize.Height,
                        width, height);
                }
                return this.buttonArea;
            }
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            // Clearing the cache makes the next ButtonArea read recompute the button for the new
            // size.
            this.buttonArea = System.Drawing.Rectangle.Empty;
            this.Invalidate();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool PointInButtonArea(System.Windows.Forms.MouseEventArgs e)
        {
            // Only left-button events count; other buttons never hit the drop-down button.
            if (System.Windows.Forms.MouseButtons.Left == e.Button)
            {
                return this.ButtonArea.Contains(e.X, e.Y);
            }

            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (this.PointInButtonArea(e) && this.Enabled)
            {
                // Update repaints the button immediately so the pressed look shows before later
                // handling runs.
                this.buttonState = ButtonState.Pushed;
                this.Invalidate(this.ButtonArea, false);
                this.Update();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Only a press that began in the button is handled, so releasing outside it restores
            // the button without opening the picker.
            if (this.buttonState == ButtonState.Pushed)
            {
                this.buttonState = ButtonState.Normal;
                this.Invalidate(this.ButtonArea, false);
                this.Update();
                if (this.PointInButtonArea(e))
                {
                    this.ShowDropdown();
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ShowDropdown()
        {
            try
            {
                // The picker's top-left corner goes at the control's bottom-left, given in parent
                // coordinates and converted to the screen through Parent.
                System.Drawing.Point pt = new System.Drawing.Point(this.Left, this.Bottom);
                if (this.picker == null || this.picker.IsDisposed)
                {
                    this.picker = new ColorPickerPopupForm();
                    // Handlers are attached only when a picker is created, so reusing one does not
                    // attach them twice.
                    this.picker.LostFocus += new System.EventHandler(this.PopForm);
                    this.picker.Closing += new System.ComponentModel.CancelEventHandler(this.PopFormClose);
                }

                // An already visible picker is left alone, so a second request does not move or
                // reinitialize it.
                if (!this.picker.Visible)
                {
                    this.picker.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    this.picker.Location = ((System.Windows.Forms.Control)this.Parent).PointToScreen(pt);
                    this.picker.Initialize(this.selectedColor, this.pcolors);
                    this.picker.Show(this);
                }
            }
            catch (System.Exception)
            {
                // Any failure while creating, placing or showing the picker ends here, and a
                // message is shown instead of the exception propagating.
                RuntimeUserMessage.DisplayUserMessage(Resources.Error_Could_not_display_color_);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CloseDropDown()
        {
            if (this.picker == null || this.picker.IsDisposed)
            {
                return;
            }

            // Only an OK result copies the color and raises ColorChange. This method can be
            // reached from picker LostFocus, picker Closing and this control's Leave, and every
            // call that finds OK raises the event again.
            if (this.picker.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                this.selectedColor = this.picker.SelectedColor;
                this.AutomaticColorSelected = false;
                this.OnColorChanged();
            }

            // Focus returns here and the whole control repaints, whatever the picker's result.
            this.Focus();
            this.Invalidate();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetAutomaticColor(WizColor color)
        {
            // The given color is stored but painted as the Automatic text, and no ColorChange is
            // raised.
            this.AutomaticColorSelected = true;
            this.selectedColor = color;
            this.Invalidate();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PopForm(object sender, System.EventArgs e) { this.CloseDropDown(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PopFormClose(object sender, System.ComponentModel.CancelEventArgs e) { this.CloseDropDown(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ColorComboBoxLeave(object sender, System.EventArgs e) { this.CloseDropDown(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ColorComboBoxClick(object sender, System.EventArgs e)
        {
            // Only opens while no picker exists. After that the field stays non-null even once
            // disposed, so later opening depends on the button's mouse-up path.
            if (this.picker == null)
            {
                this.ShowDropdown();
            }
        }

        public delegate void ColorChanged(object sender, System.EventArgs e);
    }
}
