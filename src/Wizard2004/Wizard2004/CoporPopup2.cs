/*
 * Hosts a ColorOptions palette together with "Automatic" and "Transparent" check boxes, and turns
 * palette clicks, check-box changes and transparency into one ColorChanged event. The event
 * carries whether the color is custom and the chosen color, or null for a transparent fill. The
 * appearance-based SetColor overloads pick the border, back or fore color from flags and pass it
 * to the bool? overload. That overload adds custom colors to the shared recent list and rebuilds
 * the palette when it is not initialized or the session palette changed after the last build. It
 * then selects the color and resizes itself and its parent, which must be non-null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;


using System.Text;

namespace Wizard2004
{

    public partial class CoporPopup2 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set only by the overload that takes an Appearance.
        /// </summary>
        protected NewGantt.Appearance Appearance;

        private WizColor color;
        private bool initialized = false;
        /// <summary>
        /// Time of the last palette rebuild, compared with the session's palette change time by
        /// NeedReloadColors.
        /// </summary>
        private DateTime initializedAt;

        private IContainer components;
        private DevExpress.XtraEditors.CheckEdit uxAuto;
        private ColorOptions colorOptions;
        private DevExpress.XtraEditors.CheckEdit uxTransparent;

        public event ColorChangedEventHandler ColorChanged;
        public class ColorChangedEventArgs : EventArgs
        {
            /// <summary>
            /// A null NewColor means a transparent fill was chosen.
            /// </summary>
            public WizColor NewColor;
            public bool IsColorCustom;
            public ColorChangedEventArgs(bool isColorCustom, WizColor newColor)
            {
                this.NewColor = newColor;
                this.IsColorCustom = isColorCustom;
            }
        }
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        public delegate void ColorChangedEventHandler(DevExpress.XtraBars.BarButtonItem sender, ColorChangedEventArgs e);

        public WizColor Color
        {
            get { return color; }
        }

        /// <summary>
        /// True: The option "Automatic" is displayed
        /// False: Not displayed
        /// </summary>
        [DefaultValue(true)]
        //Default: true. Bug fix only. Gantt Color Popup was showing "Automatic" even though it was not displayed
        public bool ShowAutoOption { get; set; }
        private bool ShowTransparentOption { get; set; }

        //The "Fill Color" and the Text have different UseForeColor values hence the need to store it so that
        //it retains the value
        private bool UseForeColor { get; set; }

        private bool UseBorderColor { get; set; }

        public CoporPopup2()
        {
            this.InitializeComponent();
            // Set after InitializeComponent so each new popup starts with the option shown.
            this.ShowAutoOption = true; //Bug fix. If going from Document Color (false) to Gantt (should show "Automatic")
            this.uxAuto.CheckedChanged += new System.EventHandler(this.uxAuto_CheckedChanged);
        }

        void Session_ColorPaletteChanged()
        {
            // Clearing the flag makes the next SetColor rebuild the palette.
            initialized = false;
        }

        /// <summary>
        /// Sets the hosted control with the given color.
        /// </summary>
        /// <param name="color">The color of the object the corporate color popup edits</param>
        /// <param name="showAutoOption">True: Display the option "Automatic"</param>
        public void SetColor(WizColor color, bool showAutoOption = true)
        {
            // Forwards with IsColorCustom set to true, so uxAuto ends up unchecked.
            SetColor(true, color, showAutoOption);
        }

        public void SetReloadColorsFlag()
        {
            initialized = false;
        }

        /// <summary>
        /// TransparentBackground is nullable here; without a value the check box keeps its current
        /// state.
        /// </summary>
        public void SetColor(NewGantt.AppearanceMerged appearance, bool showTransparentOption,
            bool useForeColor, bool useBorderColor)
        {
            this.uxAuto.Visible = this.ShowAutoOption;
            this.UseForeColor = useForeColor;
            this.UseBorderColor = useBorderColor;
            this.ShowTransparentOption = showTransparentOption;
            if (this.UseBorderColor)
            {
                // Border color takes precedence; the fore color is used only when useForeColor is
                // true and useBorderColor is false.
                this.SetColor(appearance.IsBorderColorCustom, appearance.BorderColor, true);
            }
            else if (!this.UseForeColor)
            {
                this.SetColor(appearance.BackColorIsCustom, appearance.BackColor, true);
            }
            else
            {
                this.SetColor(appearance.IsForeColorCustom, appearance.ForeColor, true);
            }
            if (appearance.TransparentBackground.HasValue)
            {
                this.uxTransparent.Checked = appearance.TransparentBackground.Value;
            }
            this.uxTransparent.Visible = showTransparentOption;

            int height = this.colorOptions.TotalHeight;
            if (this.ShowAutoOption) height += this.uxAuto.Height;
            if (showTransparentOption) height += this.uxTransparent.Height;
            // The parent's height becomes the palette height plus the heights of the options
            // shown.
            this.Parent.Height = height;
        }

        public void SetColor(NewGantt.Appearance appearance, bool showTransparentOption,
            bool useForeColor, bool useBorderColor)
        {
            this.uxAuto.Visible = this.ShowAutoOption;
            this.Appearance = appearance;
            this.UseForeColor = useForeColor;
            this.UseBorderColor = useBorderColor;
            this.ShowTransparentOption = showTransparentOption;
            if (this.UseBorderColor)
            {
                this.SetColor(appearance.IsBorderColorCustom, appearance.BorderColor, true);
            }
            else if (!this.UseForeColor)
            {
                this.SetColor(appearance.BackColorIsCustom, appearance.BackColor, true);
            }
            else
            {
                this.SetColor(appearance.IsForeColorCustom, appearance.ForeColor, true);
            }
            // Here TransparentBackground is read directly, so the check box is always overwritten.
            this.uxTransparent.Checked = appearance.TransparentBackground;
            this.uxTransparent.Visible = showTransparentOption;

            int height = this.colorOptions.TotalHeight;
            if (this.ShowAutoOption) height += this.uxAuto.Height;
            if (showTransparentOption) height += this.uxTransparent.Height;
            this.Parent.Height = height;
        }

        /// <summary>
        /// Set the color on the popup. This method either gets called from the above two methods
        /// or the old Line/Area Properties Popup.
        /// </summary>
        /// <param name="IsColorCustom">Is this a custom color</param>
        /// <param name="color">The color to select in the color palette, if not null</param>
        public void SetColor(bool? IsColorCustom, WizColor color, bool showAutoOption = true)
        {
            // Both appearance overloads pass true for showAutoOption.
            this.ShowAutoOption = showAutoOption;
            this.uxAuto.Visible = this.ShowAutoOption;
            this.uxTransparent.Visible = false;

            // A non-null Tag while Checked is assigned keeps uxAuto_CheckedChanged from raising an
            // event; "Automatic" is checked whenever IsColorCustom is null or false.
            this.uxAuto.Tag = false;
            this.uxAuto.Checked = IsColorCustom != true;
            this.uxAuto.Tag = null;

            if (color != null)
            {
                this.color = color;
                // A custom color (negative Index) missing from the MRU goes to the front, and the
                // palette is marked for a rebuild so the new color gets a panel.
                if (color.Index < 0 && !ColorOptions.MRUContains(color))
                {
                    ColorOptions.AddToMRU(color);
                    this.initialized = false;
                }
            }

            if (!initialized || NeedReloadColors)
            {
                if (WizColor.WizardColors != null)
                {
                    // Old children are cleared before InitThePalette lays out again; its selection
                    // of index 0 is replaced by SetSelection below.
                    this.colorOptions.Controls.Clear();
                    this.colorOptions.InitThePalette(WizColor.WizardColors, 0);
                    this.Parent.Size = new Size(Parent.Size.Width, colorOptions.Top + colorOptions.TotalHeight);
                }
                // Set even when WizardColors is null, so no rebuild is tried again until the flag
                // is cleared or the palette time changes.
                initialized = true;
                initializedAt = DateTime.Now;
            }
            this.colorOptions.SetSelection(color);
            this.colorOptions.SetToolTips();

            int height = this.colorOptions.TotalHeight;
            if (this.ShowAutoOption) height += this.uxAuto.Height;
            // The same change is applied to the parent: TotalHeight 150 plus a 20-pixel uxAuto
            // gives 170, so a current height of 160 grows the parent by 10.
            if (this.Height != height)
            {
                int diff = height - this.Height;
                this.Height = height;
                this.Parent.Height += diff;
            }
            // Focus on uxAuto to ensure that the previous dummy button has lost focus.
            if (this.uxAuto.Visible)
                this.uxAuto.Focus();
        }

        private void colorOptions_Load(object sender, EventArgs e)
        {
            this.uxAuto.Visible = ShowAutoOption;
        }

        protected bool NeedReloadColors
        {
            get
            {
                // True when the session palette changed after the last rebuild of this popup.
                return Session.ColorPaletteChangedTime > this.initializedAt;
            }
        }

        private void colorOptions_ColorClicked(object sender, ColorOptions.ColorEventArgs e)
        {
            // Picking a palette color clears transparency and is always reported as a custom
            // color.
            this.uxTransparent.Checked = false;
            OnColorChanged(true, e.NewColor, this.uxTransparent.Checked);
        }

        private void uxAuto_CheckedChanged(object sender, EventArgs e)
        {
            //whenever clicking a color, the control calls  "Check" ("Manual" option) together
            if (this.uxAuto.Tag == null)
            {
                // A null Tag means the user changed the box; a checked "Automatic" is reported as
                // not custom.
                this.OnColorChanged(!this.uxAuto.Checked, this.color, this.uxTransparent.Checked);
            }
        }

        private void checkBoxAutoColor_Click(object sender, EventArgs e)
        {

        }

        private void uxTransparent_Click(object sender, EventArgs e)
        {
            // Reports the opposite of the Checked value read here as the transparency, with no
            // color.
            this.OnColorChanged(!this.uxAuto.Checked, null, !this.uxTransparent.Checked);
        }

        /// <summary>
        /// A transparent fill is reported as no color.
        /// </summary>
        private void OnColorChanged(bool isCustom, WizColor color, bool transparent)
        {
            // The sender is always null; when transparent is true, the color is replaced by null.
            ColorChanged?.Invoke(null, new ColorChangedEventArgs(isCustom, transparent ? null : color));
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
        /// AutoHeight on colorOptions makes its height follow its content; the palette's
        /// ColorClicked is routed through colorOptions_ColorClicked.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CoporPopup2));
            this.uxAuto = new DevExpress.XtraEditors.CheckEdit();
            this.uxTransparent = new DevExpress.XtraEditors.CheckEdit();
            this.colorOptions = new ColorOptions();
            ((ISupportInitialize)(this.uxAuto.Properties)).BeginInit();
            ((ISupportInitialize)(this.uxTransparent.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // uxAuto
            // 
            resources.ApplyResources(this.uxAuto, "uxAuto");
            this.uxAuto.Name = "uxAuto";
            this.uxAuto.Properties.Caption = resources.GetString("uxAuto.Properties.Caption");
            this.uxAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxAuto.Click += new System.EventHandler(this.checkBoxAutoColor_Click);
            // 
            // uxTransparent
            // 
            resources.ApplyResources(this.uxTransparent, "uxTransparent");
            this.uxTransparent.Name = "uxTransparent";
            this.uxTransparent.Properties.Caption = resources.GetString("uxTransparent.Properties.Caption");
            this.uxTransparent.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxTransparent.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxTransparent.Click += new System.EventHandler(this.uxTransparent_Click);
            // 
            // colorOptions
            // 
            this.colorOptions.AutoHeight = true;
            this.colorOptions.Color = null;
            resources.ApplyResources(this.colorOptions, "colorOptions");
            this.colorOptions.Name = "colorOptions";
            this.colorOptions.ColorClicked += new ColorOptions.ColorSingleClicked(this.colorOptions_ColorClicked);
            this.colorOptions.Load += new System.EventHandler(this.colorOptions_Load);
            // 
            // CoporPopup2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.colorOptions);
            this.Controls.Add(this.uxTransparent);
            this.Controls.Add(this.uxAuto);
            this.Name = "CoporPopup2";
            ((ISupportInitialize)(this.uxAuto.Properties)).EndInit();
            ((ISupportInitialize)(this.uxTransparent.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
