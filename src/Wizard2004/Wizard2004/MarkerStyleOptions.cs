/*
 * Hosts the marker style editor, a combo box for the marker type, a spin editor for its size and
 * an auto check box, and turns user edits into the MarkerChange, MarkerStyleChange,
 * MarkerSizeChange and MarkerAutoCheck events. Callers run Initialize once, then push existing
 * settings in through RefreshSettings or RefreshSettingsMultiselect and read them back through
 * MarkerType, MarkerSize and IsCustom. The shared initializing flag makes the control handlers
 * ignore value changes the code makes itself, so only user edits raise events.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Wizard2004
{
  public partial class MarkerStyleOptions : System.Windows.Forms.UserControl
  {
    WizColor displayColor;

    MarkerStyleEnum markerType;
    /// <summary>
    /// While true, all three control handlers return at once; each code path that sets control
    /// values raises it first and clears it afterwards.
    /// </summary>
    bool initializing;
    MarkerStyle[] markers;
    const int inset = 2;

    public delegate void MarkerChanged(object sender, System.EventArgs e);
    public event MarkerChanged MarkerChange;

    protected virtual void OnMarkerChanged() {
      if (null != MarkerChange) {
        MarkerChange(this, new System.EventArgs());
      }
    }

    public event System.EventHandler MarkerStyleChange;

    protected void OnMarkerStyleChanged() {
      if (null != MarkerStyleChange) {
        MarkerStyleChange(this, new System.EventArgs());
      }
    }

    public event System.EventHandler MarkerSizeChange;

    protected void OnMarkerSizeChanged() {
      if (null != MarkerSizeChange) {
        MarkerSizeChange(this, new System.EventArgs());
      }
    }

    public event System.EventHandler MarkerAutoCheck;

    protected void OnMarkerAutoChecked() {
      if (null != MarkerAutoCheck) {
        MarkerAutoCheck(this, new System.EventArgs());
      }
    }

    /// <summary>
    /// Stored after Conv.ToHiMetrics conversion; the spin editor shows the Conv.HiMetricsToPixel
    /// form of it.
    /// </summary>
    private float size = 10f;

    public MarkerStyleOptions() {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
    }
    /// <summary>
    /// Starts with the auto box checked and the spin editor showing the standard size for the
    /// current markerType.
    /// </summary>
    public void Initialize(WizardMarkers markerStyles) {
      this.initializing = true;
      this.markers = markerStyles.SortedItemList;
      this.displayColor = new WizColor("Black", ColorIntensityEnum.Full, 0, 0, 0);
      this.checkBoxAuto.Checked = true;
      this.markerStyleComboBox.Initialize(this.markers, this.displayColor);
      this.SetMarkerWeightValue(true);
      this.initializing = false;
    }
    /// <summary>
    /// With reset the spin value comes from the type's standard size, otherwise from the stored
    /// size; NoMarker disables the editor and shows its MinValue of 1 without touching size.
    /// </summary>
    private void SetMarkerWeightValue(bool reset) {
      if (this.markerType == MarkerStyleEnum.NoMarker) {
        this.spinEditMarkerSize.Enabled = false;
        spinEditMarkerSize.Value = (decimal)spinEditMarkerSize.Properties.MinValue;
      }
      else {
        spinEditMarkerSize.Enabled = true;
        decimal val;
        if (reset) {
          // The stored size is rebuilt from the converted pixel value, so size matches the spin
          // editor exactly rather than the raw standard size.
          val = Convert.ToDecimal(Conv.HiMetricsToPixel(MarkerStyle.GetStandardMarkerSize(this.markerType)));
          this.size = Conv.ToHiMetrics((float)val);
        }
        else {
          val = Convert.ToDecimal(Conv.HiMetricsToPixel(this.size));
        }
        spinEditMarkerSize.Value = val;
      }
    }

    private void spinEditMarkerSize_ValueChanged(object sender, System.EventArgs e) {
      if (this.initializing) {
        return;
      }
      // Set before unchecking the auto box so its CheckedChanged handler returns early and
      // MarkerChange is raised only once.
      this.initializing = true;
      this.size = Conv.ToHiMetrics((float)spinEditMarkerSize.Value);
      if (this.checkBoxAuto.Checked) {
        this.checkBoxAuto.Checked = false;
      }
      this.OnMarkerChanged();
      // Cleared before the size event so that handlers of it can change this control and still
      // have their edits handled.
      this.initializing = false;
      this.OnMarkerSizeChanged();
    }

    private void markerStyleComboBox_SelectionChangeCommitted(object sender, System.EventArgs e) {
      if (this.initializing) {
        return;
      }
      // Runs before the flag is set; SetMarkerWeightValue then reads the new type.
      this.markerType = (MarkerStyleEnum)markerStyleComboBox.SelectedItem;
      this.initializing = true;
      this.SetMarkerWeightValue(true);
      if (this.checkBoxAuto.Checked) {
        this.checkBoxAuto.Checked = false;
      }
      this.OnMarkerChanged();
      this.initializing = false;
      this.OnMarkerStyleChanged();
    }

    public void RefreshSettings(MarkerStyleEnum type, float size, bool custom) {
      this.initializing = true;
      this.markerType = type;
      this.size = size;
      this.checkBoxAuto.Checked = !custom;
      markerStyleComboBox.SelectedItem = markerType;
      this.SetMarkerWeightValue(false);
      this.initializing = false;
    }
    /// <summary>
    /// A null argument stands for mixed values across a multiple selection and blanks the matching
    /// editor, leaving the stored field unchanged.
    /// </summary>
    public void RefreshSettingsMultiselect(MarkerStyleEnum? type, float? size, bool? custom) {
      this.initializing = true;
      if (type == null) {
        markerStyleComboBox.SelectedItem = null;
      }
      else {
        this.markerType = (MarkerStyleEnum)type;
        markerStyleComboBox.SelectedItem = type;
      }
      if (size == null) {
        this.spinEditMarkerSize.EditValue = null;
      }
      else {
        this.size = (float)size;
        this.SetMarkerWeightValue(false);
      }
      if (custom == null) {
        // Mixed custom states show as unchecked, so IsCustom reports true.
        this.checkBoxAuto.Checked = false;
      }
      else {
        this.checkBoxAuto.Checked = !(bool)custom;
      }
      this.initializing = false;
    }

    private void checkBoxAuto_CheckedChanged(object sender, System.EventArgs e) {
      if (this.initializing) {
        return;
      }
      this.OnMarkerChanged();
      if (this.checkBoxAuto.Checked) {
        this.OnMarkerAutoChecked();
      }
    }

    public MarkerStyleEnum MarkerType {
      get {
        return this.markerType;
      }
    }

    public float MarkerSize {
      get {
        return this.size;
      }
    }

    public WizColor DisplayColor {
      set {
        // A null value falls back to black.
        this.displayColor = (value != null) ? value : new WizColor(Color.Black);
        this.markerStyleComboBox.SetMarkerColor(displayColor);
      }
    }

    public bool IsCustom {
      get {
        return !this.checkBoxAuto.Checked;
      }
    }

  }
}
