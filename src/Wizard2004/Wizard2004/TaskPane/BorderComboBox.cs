/*
 * Combines a popup editor and its border popup into one control. Changes in the popup are
 * re-raised as this control's ValueChanged. Assigning AreaStyle pushes the style into the popup
 * and mirrors its border dash style and colour onto the editor's preview.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Wizard2004.WizardUITypes.TaskPane;

namespace Wizard2004.TaskPane
{
    public partial class BorderComboBox : UserControl
    {
        public BorderComboBox()
        {
            InitializeComponent();

            borderPopup.ValueChanged += new EventHandler<EventArgs>(borderPopup_ValueChanged);

            // Set after InitializeComponent, so it overrides the designer's false and shows the
            // border preview.
            uxBorder.ShowBorder = true;
        }

        #region Public Properties

        public bool BorderWidthVisible
        {
            get { return borderPopup.BorderWidthVisible; }
            set { borderPopup.BorderWidthVisible = value; }
        }

        public AreaStyleMuliselect AreaStyle
        {
            set
            {
                // A null value is ignored, leaving the previous style and preview in place.
                if (value != null)
                {
                    borderPopup.AreaStyle = value;
                    // The border style's numeric value is reinterpreted as a BorderDashStyle by
                    // cast.
                    uxBorder.DashStyle = (NewGantt.BorderDashStyle)value.Border.Style;
                    uxBorder.DashColor = value.Border.Color;
                }
            }
        }

        #endregion

        #region Event Handlers

        private void borderPopup_ValueChanged(object sender, EventArgs e)
        {
            OnValueChanged();
        }

        #endregion

        #region ValueChanged event

        public event EventHandler<EventArgs> ValueChanged;

        protected virtual void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, new EventArgs());
            }
        }

        #endregion
    }
}
