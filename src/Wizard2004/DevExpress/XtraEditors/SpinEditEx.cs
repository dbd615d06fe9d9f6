using System;
using DevExpress.XtraEditors;
namespace DevExpress.XtraEditors
{
	/// <summary>
	/// Re-implementation of the DevExpress SpinEdit control
	/// </summary>
	public class SpinEditEx : SpinEdit
	{
		/// <summary>
		/// Empty constructor
		/// </summary>
		public SpinEditEx() : base()
		{

		}

		#region Write access properties of SpinEdit2
		/// <summary>
		/// Value Field access
		/// </summary>
		public new decimal Value
		{
			get { return base.Value; }
			set
			{
				base.Value = value;
				// Setting the value raises neither of this class's events; only spinning, Enter or
				// validation does.
				UpdateDisplayText();
			}
		}
		/// <summary>
		/// EditValue Field access
		/// </summary>
		public new object EditValue
		{
			get { return base.EditValue; }
			set
			{
				base.EditValue = value;
				UpdateDisplayText();
			}
		}
		/// <summary>
		/// ValueAsFloat Field access
		/// </summary>
		public float ValueAsFloat
		{
			// NaN marks an empty editor, keeping it distinct from zero.
			get { if (EditValue == null) return float.NaN; return (float)(float)Value; }
		}
		/// <summary>
		/// OnEditValueChanged
		/// </summary>
		protected void OnEditValueChanged2()
		{
			if (EditValueChanged != null)
				EditValueChanged(this, new EventArgs());
			if (ValueChanged != null)
				ValueChanged(this, new EventArgs());
		}
		#endregion
		#region Catch SpinEdit2 events with EditValueChanged
		/// <summary>
		/// EditValueChanged Event handler
		/// </summary>
		public new event EventHandler EditValueChanged;
		/// <summary>
		/// ValueChanged Event handler
		/// </summary>
		public event EventHandler ValueChanged;
		/// <summary>
		/// Overridden
		/// </summary>
		protected override void OnEditValueChanged()
		{
		}
		/// <summary>
		/// Spin event handler
		/// </summary>
		/// <param name="e"></param>
		protected override void OnSpin(DevExpress.XtraEditors.Controls.SpinEventArgs e)
		{
			base.OnSpin(e);
			UpdateDisplayText();
			OnEditValueChanged2();
		}
		/// <summary>
		/// Validated Event handler
		/// </summary>
		/// <param name="e"></param>
		protected override void OnValidated(EventArgs e)
		{
			// Read before the base call so the check uses the modified state from before
			// validation.
			bool isModified = IsModified;
			base.OnValidated(e);

			if (isModified)
			{
				// Handlers see IsModified as true while notified, and it is cleared afterwards.
				IsModified = true;
				OnEditValueChanged2();
				IsModified = false;
			}
		}
		/// <summary>
		/// Keydown event handler
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			// Enter is not passed to the base handler; all other keys are.
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				if (IsModified)
				{
					OnEditValueChanged2();
					// Cleared so that leaving the field after Enter does not notify again for the
					// same edit.
					IsModified = false;
				}
			}
			else
				base.OnKeyDown(e);
		}
		#endregion
	}
}
