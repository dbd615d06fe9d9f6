/*
 * Hosts a DevExpress popup-container edit whose drop-down holds a ColorPopup. Opening the
 * drop-down loads the stored color into the popup and sizes the popup to fit. Picking a color
 * closes the drop-down, stores the color and raises ValueChanged.
 */
namespace Wizard2004.TaskPane
{
    using DevExpress.XtraEditors;
    using NewGantt;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Wizard2004;
    using Wizard2004.TaskPane.Axes;
    using ColorPopup = Wizard2004.TaskPane.Axes.ColorPopup;
    using WizardUITypes.TaskPane;

    public class ColorComboBox : UserControl
    {
        /// <summary>
        /// Current color, copied into uxColor.Color by the Color setter so the edit shows it.
        /// </summary>
        private WizColor color;
        private IContainer components;
        private PopupContainerControl popColor;
        private ColorPopup colorPopup;
        private PopupContainerEditEx uxColor;

        /// <summary>
        /// Passes straight through to the edit, which shows this text when it has no value.
        /// </summary>
        public string NullText
        {
            get
            {
                return this.uxColor.Properties.NullText;
            }
            set
            {
                this.uxColor.Properties.NullText = value;
            }
        }

        public ColorComboBox()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Sets both the minimum and the current popup form size to the container's size, so the
        /// non-sizeable drop-down matches it exactly.
        /// </summary>
        private void SetPopupContainerEditPopupFormSize()
        {
            this.popColor.PopupContainerProperties.PopupFormMinSize = new Size(this.popColor.Size.Width, this.popColor.Size.Height);
            this.popColor.PopupContainerProperties.PopupFormSize = new Size(this.popColor.Size.Width, this.popColor.Size.Height);
        }

        /// <summary>
        /// Hidden from designer serialization. The setter also ignores assignments in design mode.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WizColor Color
        {
            get
            {
                return this.color;
            }
            set
            {
                if (!base.DesignMode)
                {
                    this.color = value;
                    this.uxColor.Color = value;
                }
            }
        }

        public event EventHandler<EventArgs> ValueChanged;

        protected virtual void OnValueChanged()
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Closes the drop-down before storing the color, and raises ValueChanged last so listeners
        /// read the new Color.
        /// </summary>
        private void colorPopup_ColorChanged(DevExpress.XtraBars.BarButtonItem sender, ColorPopup.ColorChangedEventArgs e)
        {
            this.uxColor.ClosePopup();
            this.Color = e.NewColor;
            this.OnValueChanged();
        }

        /// <summary>
        /// Selects the stored color in the popup, then sizes the container before the popup form
        /// size is set from it; reversing these steps would apply the old size.
        /// </summary>
        private void uxColor_QueryPopUp(object sender, CancelEventArgs e)
        {
            this.colorPopup.SetColor(this.color);
            this.popColor.Size = this.colorPopup.Size;
            this.SetPopupContainerEditPopupFormSize();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ColorComboBox));
            this.popColor = new PopupContainerControl();
            this.colorPopup = new ColorPopup();
            this.uxColor = new PopupContainerEditEx();
            this.popColor.BeginInit();
            this.popColor.SuspendLayout();
            this.uxColor.Properties.BeginInit();
            base.SuspendLayout();
            this.popColor.Controls.Add(this.colorPopup);
            resources.ApplyResources(this.popColor, "popColor");
            this.popColor.Name = "popColor";
            resources.ApplyResources(this.colorPopup, "colorPopup");
            this.colorPopup.Name = "colorPopup";
            this.colorPopup.ColorChanged += new ColorPopup.ColorChangedEventHandler(this.colorPopup_ColorChanged);
            this.uxColor.Color = null;
            this.uxColor.DashColor = null;
            this.uxColor.DashStyle = BorderDashStyle.Solid;
            resources.ApplyResources(this.uxColor, "uxColor");
            this.uxColor.Name = "uxColor";
            this.uxColor.Pattern = null;
            this.uxColor.Properties.Appearance.BackColor = (System.Drawing.Color) resources.GetObject("uxColor.Properties.Appearance.BackColor");
            this.uxColor.Properties.Appearance.Options.UseBackColor = true;
            this.uxColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines) resources.GetObject("uxColor.Properties.Buttons")) });
            this.uxColor.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxColor.Properties.NullText = resources.GetString("uxColor.Properties.NullText");
            this.uxColor.Properties.PopupControl = this.popColor;
            this.uxColor.Properties.PopupSizeable = false;
            this.uxColor.Properties.ShowPopupCloseButton = false;
            this.uxColor.ShowBorder = false;
            this.uxColor.ShowPattern = true;
            this.uxColor.QueryPopUp += new CancelEventHandler(this.uxColor_QueryPopUp);
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.popColor);
            base.Controls.Add(this.uxColor);
            base.Name = "ColorComboBox";
            this.popColor.EndInit();
            this.popColor.ResumeLayout(false);
            this.uxColor.Properties.EndInit();
            base.ResumeLayout(false);
        }
    }
}
