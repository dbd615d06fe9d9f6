/*
 * A NumericUpDown that validates its typed text when it loses focus, so the edited value is
 * committed without pressing Enter.
 */
using System.Windows.Forms;
using System;
namespace Wizard2004
{
	public class WizNumericUpDown : System.Windows.Forms.NumericUpDown
	{
		System.ComponentModel.Container components;

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.ValidateEditText();
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}
