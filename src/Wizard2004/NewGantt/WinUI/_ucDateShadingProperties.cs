/*
 * Edits the fill and border colors, border width and dash style, transparency, front layer and the
 * automatic and style choices of date shading appearances, in one of two modes. When Value holds
 * an Appearance, every edit goes to that single default appearance and raises ValueChanged.
 * Otherwise SetControls loads an AppearanceMerged summary of a selection, and edits are written to
 * each IAppearance in it, followed by Changed and a refresh of the style controls. The mode is
 * chosen by whether defaultAppearance is null, and the init flag silences the handlers while the
 * code itself fills the controls.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Wizard2004;
using RenreTra;

namespace NewGantt.WinUI
{
	public partial class _ucDateShadingProperties : UserControl
	{
		/// <summary>
		/// True while controls are filled by code; each change handler returns at once when it is
		/// set, so a refresh never writes back into appearances or raises events.
		/// </summary>
		private bool init;
		/// <summary>
		/// Only the members of the list passed to SetControls that implement IAppearance; the
		/// selection-mode branches of the handlers iterate it.
		/// </summary>
		private List<IAppearance> selectedObjects;

		private AppearanceMerged mergedAp { get; set; }
		/// <summary>
		/// When not null, the handlers edit this appearance instead of the selection.
		/// </summary>
		protected Appearance defaultAppearance;

		protected TimelineAppearance TLAppearance
		{
			get { return this.defaultAppearance as TimelineAppearance; }
		}

		/// <summary>
		/// Hidden from designer serialization; assigning it refreshes every editor from the new
		/// appearance.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Appearance Value
		{
			get{ return defaultAppearance; }

			set
			{
				defaultAppearance = value;

				SetControlsForDefaultAppearance();
			}
		}

		public event EventHandler<EventArgs> ValueChanged;
		private void OnValueChanged()
		{
			if (ValueChanged != null) ValueChanged(this, new EventArgs());
		}


		public event EventHandler<EventArgs> Changed;
		/// <summary>
		/// After notifying listeners, the auto check and style radio group are reloaded from
		/// mergedAp with init set, so setting them does not re-enter their own handlers.
		/// </summary>
		private void OnChanged()
		{
			if (Changed != null) Changed(this, new EventArgs());
			init = true;
			SetCustomStyle();
			init = false;
		}

		public _ucDateShadingProperties()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Transparency is stored as a fraction and shown as a whole percent, e.g. 0.347 becomes
		/// 35. The style label, style radio group and auto check are hidden because their handlers
		/// act only on the selection.
		/// </summary>
		public void SetControlsForDefaultAppearance()
		{
			init = true;

			SetDefaultAppearanceColorControls();

			this.uxTransparency.EditValue = Math.Round(this.defaultAppearance.Transparency * 100, 0);
			this.uxBorderWidth.EditValue = (decimal)this.defaultAppearance.BorderWidth;
			this.uxBorderStyle.EditValue = (int)this.defaultAppearance.BorderDashStyle;
			this.uxStyleLabel.Visible = this.uxAppearanceStyle.Visible = this.uxAuto.Visible = false;

			init = false;
		}

		public void SetControls(List<IHSelectable> objects, AppearanceMerged ap)
		{
			init = true;

			selectedObjects = new List<IAppearance>();
			selectedObjects.AddRange(objects
				.Where(o => o is IAppearance)
				.Select(o => o as IAppearance));
			this.mergedAp = ap;
			SetColorControls();
			// int.Equals(object) is true only for a boxed int 0, so any other Layer, including
			// null, leaves the box unchecked.
			this.uxOnTheFront.Checked = (0).Equals(mergedAp.Layer);
			// Merged values without a value leave the editor showing whatever it showed before.
			if (mergedAp.Transparency.HasValue)
				this.uxTransparency.EditValue = Math.Round(mergedAp.Transparency.Value * 100, 0);
			if (mergedAp.BorderWidth.HasValue)
				this.uxBorderWidth.EditValue = mergedAp.BorderWidth.Value;
			if (mergedAp.BorderDashStyle.HasValue)
				this.uxBorderStyle.EditValue = (int)mergedAp.BorderDashStyle.Value;

			SetCustomStyle();
			init = false;
		}

		/// <summary>
		/// Auto is checked only when IsCustomized is known and false; index 1 is Bar, 0 is Shading,
		/// and -1 clears the radio selection for any other style.
		/// </summary>
		private void SetCustomStyle()
		{
			if (mergedAp != null)
			{
				this.uxAuto.Checked = mergedAp.IsCustomized != null && !mergedAp.IsCustomized.Value;

				if (mergedAp.AppearanceStyle == AppearanceStyle.Bar)
					this.uxAppearanceStyle.SelectedIndex = 1;
				else if (mergedAp.AppearanceStyle == AppearanceStyle.Shading)
					this.uxAppearanceStyle.SelectedIndex = 0;
				else
					this.uxAppearanceStyle.SelectedIndex = -1;
			}
		}

		/// <summary>
		/// A non-custom choice only clears the custom flag and keeps the stored color; a custom
		/// choice with a null color changes nothing, yet controls are still refreshed and events
		/// raised.
		/// </summary>
		private void colorPopupProcess_ColorChanged(DevExpress.XtraBars.BarButtonItem sender, CoporPopup2.ColorChangedEventArgs e)
		{
			if (init) return;
			if (defaultAppearance != null)
			{
				if (!e.IsColorCustom)
				{
					this.defaultAppearance.BackColorIsCustom = false;
				}
				else if (e.NewColor != null)
				{
					this.defaultAppearance.BackColor = e.NewColor;
				}
				SetDefaultAppearanceColorControls();
				OnValueChanged();
				return;
			}

			WizColor b = null;
			if (!e.IsColorCustom)
			{
				foreach (var o in this.selectedObjects)
					o.Appearance.BackColorIsCustom = false;
			}
			else if (e.NewColor != null)
			{
				b = e.NewColor;
				foreach (var o in this.selectedObjects)
					o.Appearance.BackColor = b;
			}
			// b stays null when reverting to automatic, so the picker is echoed without a color.
			this.uxColor.SetColor(e.IsColorCustom, b, true);
			OnChanged();
		}

		private void colorPopupBorder_ColorChanged(DevExpress.XtraBars.BarButtonItem sender, CoporPopup2.ColorChangedEventArgs e)
		{
			if (init) return;
			if (defaultAppearance != null)
			{
				if (!e.IsColorCustom)
				{
					this.defaultAppearance.IsBorderColorCustom = false;
				}
				else if (e.NewColor != null)
				{
					this.defaultAppearance.BorderColor = e.NewColor;
				}
				SetDefaultAppearanceColorControls();
				OnValueChanged();
				return;
			}

			if (!e.IsColorCustom)
			{
				foreach (var o in this.selectedObjects)
					o.Appearance.IsBorderColorCustom = false;
			}
			else if (e.NewColor != null)
			{
				foreach (var o in this.selectedObjects)
					o.Appearance.BorderColor = e.NewColor;
			}
			// Unlike the fill handler, the event color is echoed even for a non-custom choice.
			this.uxBorderColor.SetColor(e.IsColorCustom, e.NewColor, true);
			OnChanged();
		}

		private void SetDefaultAppearanceColorControls()
		{
			this.uxColor.SetColor(defaultAppearance.BackColorIsCustom, defaultAppearance.BackColor, true);
			this.uxBorderColor.SetColor(defaultAppearance.IsBorderColorCustom, defaultAppearance.BorderColor, true);
			this.uxOnTheFront.Checked = (defaultAppearance.Layer == 0);
		}

		private void SetColorControls()
		{
			this.uxColor.SetColor(mergedAp.BackColorIsCustom, mergedAp.BackColor, true);
			this.uxBorderColor.SetColor(mergedAp.IsBorderColorCustom, mergedAp.BorderColor, true);
			this.uxOnTheFront.Checked = (0).Equals(mergedAp.Layer);
		}

		/// <summary>
		/// Checked maps to Layer 0, unchecked to Layer 1.
		/// </summary>
		private void uxOnTheFront_CheckedChanged(object sender, EventArgs e)
		{
			if (init) return;

			if (this.defaultAppearance != null)
			{
				defaultAppearance.Layer = (uxOnTheFront.Checked ? 0 : 1);
				OnValueChanged();
				return;
			}

			foreach (var o in this.selectedObjects)
				o.Appearance.Layer = (uxOnTheFront.Checked ? 0 : 1);
			OnChanged();
		}

		private void uxTransparency_EditValueChanged(object sender, EventArgs e)
		{
			if (init) return;
			// Percent back to a fraction rounded to two places: 35 becomes 0.35.
			var tr = (float)Math.Round((decimal)this.uxTransparency.EditValue / 100, 2);
			if (this.defaultAppearance != null)
			{
				this.defaultAppearance.Transparency = tr;
				OnValueChanged();
				return;
			}
			foreach (var o in this.selectedObjects)
				o.Appearance.Transparency = tr;
			OnChanged();
		}

		/// <summary>
		/// In default mode ValueChanged is raised only when the style really differs; in selection
		/// mode Changed is always raised.
		/// </summary>
		private void cmbBorderDashStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (init) return;
			var _style = (BorderDashStyle)this.uxBorderStyle.EditValue;
			if (defaultAppearance != null)
			{
				if (defaultAppearance.BorderDashStyle != _style)
				{
					defaultAppearance.BorderDashStyle = _style;
					OnValueChanged();
				}
				return;
			}
			foreach (var o in this.selectedObjects)
			{
				if (o.Appearance.BorderDashStyle != _style)
					o.Appearance.BorderDashStyle = _style;
			}
			OnChanged();
		}

		/// <summary>
		/// Unlike the other handlers, OnChanged runs after either branch, so default mode raises
		/// Changed as well, plus ValueChanged when the width differs.
		/// </summary>
		private void cmbBorderWidth_EditValueChanged(object sender, EventArgs e)
		{

			if (init) return;
			var _width = (float)(decimal)uxBorderWidth.EditValue;
			if (defaultAppearance != null)
			{
				if (defaultAppearance.BorderWidth != _width)
				{
					defaultAppearance.BorderWidth = _width;
					OnValueChanged();
				}
			}
			else
			foreach (var o in this.selectedObjects)
			{
				if (o.Appearance.BorderWidth != _width)
					o.Appearance.BorderWidth = _width;
			}
			OnChanged();
		}

		/// <summary>
		/// Each selected item is cast to SelectableRectWithLabel; checked means IsCustomized
		/// becomes false. No default-mode branch exists, since these controls are hidden in that
		/// mode.
		/// </summary>
		private void uxAuto_CheckedChanged(object sender, EventArgs e)
		{
			if (init) return;
			foreach (var o in selectedObjects)
				((SelectableRectWithLabel)o).Appearance.IsCustomized = !uxAuto.Checked;
			OnChanged();
		}

		/// <summary>
		/// Index 1 selects Bar; any other index, including -1, selects Shading.
		/// </summary>
		private void uxAppearanceStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (init) return;
			foreach (var o in selectedObjects)
				((SelectableRectWithLabel)o).SetAppearanceStyle(uxAppearanceStyle.SelectedIndex == 1 ? AppearanceStyle.Bar : AppearanceStyle.Shading);
			OnChanged();
		}
	}
}
