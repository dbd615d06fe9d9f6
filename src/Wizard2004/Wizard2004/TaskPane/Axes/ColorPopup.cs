using System;
using System.Windows.Forms;

namespace Wizard2004.TaskPane.Axes
{
    public partial class ColorPopup : UserControl
    {
        public event ColorChangedEventHandler ColorChanged;

        /// <summary> 
        /// The selected color
        /// </summary>
        private WizColor color;
        /// <summary>
        /// Read-only and changed only by SetColor with a non-null color.
        /// </summary>
        public WizColor Color
        {
            get { return color; }
        }

        private bool initialized;
        private DateTime initializedAt;
        /// <summary>
        /// True if the palette needs to be recompiled
        /// </summary>
        protected bool NeedReloadColors
        {
            // Before the first build, initializedAt is DateTime.MinValue, so any recorded palette
            // change counts as newer.
            get { return Wizard2004.Session.ColorPaletteChangedTime > initializedAt; }
        }

        /// <summary>
        /// Sets the initially selected color
        /// </summary>
        public void SetColor(WizColor color)
        {
            // Treats the color as custom, so the auto box is unchecked, and hides that box.
            SetColor(true, color, false);
        }
        /// <summary>
        /// Forces the palette to be rebuilt on the next SetColor.
        /// </summary>
        public void SetReloadColorsFlag()
        {
            initialized = false;
        }

        /// <summary> 
        /// Sets the initially selected color
        /// </summary>
        public void SetColor(bool? IsColorCustom, WizColor color,bool customVisible=true)
        {
            // A null color keeps the previous color and checkbox state, but it is still passed to
            // SetSelection below.
            if (color != null)
            {
                // Set the color
                this.color = color;

                // Read whether it's custom to denote whether it was Automatically determined
                checkBoxAutoColor.Checked = !(IsColorCustom ?? false);
                
                // Add MRU colors
                if (color.Index < 0 && !ColorOptions.MRUContains(color))
                {
                    // Colors with a negative Index are added to the MRU list once, and the rebuild
                    // below is forced.
                    ColorOptions.AddToMRU(color);
                    initialized = false;
                }
            }

            // Only build up the palette when it is not built yet or outdated
            if (!initialized || NeedReloadColors)
            {
                // Visibility only changes when the palette is rebuilt; otherwise the earlier
                // setting stays.
                checkBoxAutoColor.Visible = customVisible;

                if (WizColor.WizardColors != null)
                {
                    // Initialize the color palette
                    this.colorOptions.Controls.Clear();
                    this.colorOptions.InitThePalette(WizColor.WizardColors, 0);

                    // Resize the control to the height of the new color options
                    this.Size = new System.Drawing.Size(this.Size.Width, colorOptions.Top + colorOptions.TotalHeight);
                }
                initialized = true;
                // Compared with Session.ColorPaletteChangedTime, so both must use local time.
                this.initializedAt = DateTime.Now;
            }

            // Set the currently selected color
            colorOptions.SetSelection(color);
            // Tooltips are refreshed on every call, even without a rebuild.
            colorOptions.SetToolTips();

            if (checkBoxAutoColor.Visible)
            {
                checkBoxAutoColor.Focus();
            }
        }

        /// <summary> 
        /// The constructor
        /// </summary>
        public ColorPopup()
        {
            InitializeComponent();
        }

        private void colorOptions_Load(object sender, EventArgs e)
        {

        }
        private void colorOptions_ColorClicked(object sender, ColorOptions.ColorEventArgs e)
        {
            // A palette pick is always reported as custom.
            OnColorChanged(true, e.NewColor);
        }

        /// <summary>
        /// Called when the auto color checkbox is clicked
        /// </summary>
        private void checkBoxAutoColor_Click(object sender, EventArgs e)
        {
            // Sends the color stored by SetColor, along with the box's Checked value.
            OnColorChanged(checkBoxAutoColor.Checked, this.color);
        }

        private void OnColorChanged(bool isCustom, WizColor color)
        {
            ColorChanged?.Invoke(null, new ColorChangedEventArgs(isCustom, color));
        }

        /// <summary>
        /// The arguments for a color changed event
        /// </summary>
        public class ColorChangedEventArgs : EventArgs
        {
            public WizColor NewColor;
            public bool IsColorCustom;
            public ColorChangedEventArgs(bool isColorCustom, WizColor newColor)
            {
                this.NewColor = newColor;
                this.IsColorCustom = isColorCustom;
            }
        }

        public delegate void ColorChangedEventHandler(DevExpress.XtraBars.BarButtonItem sender, ColorChangedEventArgs e);
    }
}
