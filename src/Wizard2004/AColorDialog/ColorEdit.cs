/*
 * Wraps a color editing control in a fixed, topmost modal dialog: the caller sets Color and
 * optionally ColorIsDark, OnLoad pushes them into the control, and OK copies the edited values
 * back before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AColorDialog
{
	/// <summary>
    /// This class implements a type of color dialog
	/// </summary>
	public partial class ColorEdit : Form
	{
        /// <summary>
        /// These are shared by every instance, so the next dialog reopens with the color model and
        /// tab that the previous one closed with.
        /// </summary>
        static ColorModel model = ColorModel.RGB;
        static int activeTabIndex = 0;

        /// <summary>
        /// Gets or sets the Windows.Color to edit
        /// </summary>
        public Color Color { get; set; }

        /// <summary>
        /// Null leaves the control's own dark setting as it is on load.
        /// </summary>
        public bool? ColorIsDark
        {
            get;
            set;
        }
		
        /// <summary>
        /// Constructs an instance of AColorDialog
        /// </summary>
        public ColorEdit()
		{
            InitializeComponent();
            
            ucColor1.ColorModel = model;
            ucColor1.ActiveTabIndex = activeTabIndex;
		}

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ucColor1.Color = Color;
            if (ColorIsDark.HasValue) ucColor1.ColorIsDark = ColorIsDark.Value;
        }

        /// <summary>
        /// Cancel skips this step, so Color keeps the value the caller passed in.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Color = ucColor1.Color;
            ColorIsDark = ucColor1.ColorIsDark;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            model = ucColor1.ColorModel;
            activeTabIndex = ucColor1.ActiveTabIndex;
        }
    }
}
