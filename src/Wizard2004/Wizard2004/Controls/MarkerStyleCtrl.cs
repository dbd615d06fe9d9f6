/*
 * Lets the user edit a DataMarkerStyle through a marker shape and size panel, a color palette with
 * an automatic-color checkbox, and a preview panel. Assigning Marker pushes its values into the
 * child controls. Their events write changes back into the same marker object, repaint the preview
 * and raise this control's events. Initialize fills the choices and hooks the preview painting,
 * and Marker must be set before any child event fires, since the handlers read it unchecked.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using RenreTra;

namespace Wizard2004.Controls
{
    public class MarkerStyleCtrl : UserControl
    {
        private System.Windows.Forms.GroupBox markerGroupBox;
        private MarkerStyleOptions optionsPanel;
        private System.Windows.Forms.GroupBox colorGroupBox;
        private System.Windows.Forms.CheckBox autoColorCheckbox;
        private ColorOptions colorPalette;
        private System.Windows.Forms.GroupBox previewGroup;
        private System.Windows.Forms.Panel previewPanel;
        private System.ComponentModel.Container components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DataMarkerStyle marker;

        public event EventHandler SelectionChanged;

        public event WizColorEventHandler ColorChanged;
        public delegate void WizColorEventHandler(object sender, WizColorArgs e);

        public event MarkerStyleEventHandler MarkerChanged;
        public delegate void MarkerStyleEventHandler(object sender, MarkerArgs e);

        void OnWizColorChanged()
        {
            if (ColorChanged != null)
                ColorChanged(this, new WizColorArgs(Marker.Color, Marker.IsColorCustom));
        }

        void OnMarkerChanged()
        {
            if (MarkerChanged != null)
                MarkerChanged(this, new MarkerArgs(Marker.MarkerType, Marker.Size, Marker.IsCustom));
        }

        void OnSelectionChanged()
        {
            if (SelectionChanged != null)
                SelectionChanged(this, new EventArgs());
        }

        public MarkerStyleCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Preview drawing starts only once this has hooked the Paint handler.
        /// </summary>
        public void Initialize()
        {
            optionsPanel.Initialize(MarkerStyle.WizardMarkers);
            colorPalette.InitThePalette(WizColor.WizardColors, WizColor.FieldColor);
            previewPanel.Paint += new PaintEventHandler(this.previewPanel_Paint);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Auto Generated Code

        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarkerStyleCtrl));
            this.markerGroupBox = new System.Windows.Forms.GroupBox();
            this.optionsPanel = new Wizard2004.MarkerStyleOptions();
            this.colorGroupBox = new System.Windows.Forms.GroupBox();
            this.colorPalette = new Wizard2004.ColorOptions();
            this.autoColorCheckbox = new System.Windows.Forms.CheckBox();
            this.previewGroup = new System.Windows.Forms.GroupBox();
            this.previewPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.markerGroupBox.SuspendLayout();
            this.colorGroupBox.SuspendLayout();
            this.previewGroup.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // markerGroupBox
            // 
            resources.ApplyResources(this.markerGroupBox, "GroupBox1");
            this.markerGroupBox.Controls.Add(this.optionsPanel);
            this.markerGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.markerGroupBox.Name = "FPYQi1EWWA";
            this.markerGroupBox.TabStop = false;
            // 
            // optionsPanel
            // 
            resources.ApplyResources(this.optionsPanel, "optionsPanel");
            this.optionsPanel.Name = "hFhQOdGfbV";
            this.optionsPanel.MarkerChange += new Wizard2004.MarkerStyleOptions.MarkerChanged(this.optionsPanel_MarkerChange);
            // 
            // colorGroupBox
            // 
            this.tableLayoutPanel1.SetRowSpan(this.colorGroupBox, 2);
            this.colorGroupBox.Controls.Add(this.colorPalette);
            this.colorGroupBox.Controls.Add(this.autoColorCheckbox);
            resources.ApplyResources(this.colorGroupBox, "LevelGroupBox");
            this.colorGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.colorGroupBox.Name = "wZJQHQRexh";
            this.colorGroupBox.TabStop = false;
            // 
            // colorPalette
            // 
            resources.ApplyResources(this.colorPalette, "colorPalette");
            this.colorPalette.AutoHeight = false;
            this.colorPalette.Color = null;
            this.colorPalette.Name = "TnjQLrPkho";
            this.colorPalette.ColorClicked += new Wizard2004.ColorOptions.ColorSingleClicked(this.colorPalette_ColorClicked);
            // 
            // autoColorCheckbox
            // 
            resources.ApplyResources(this.autoColorCheckbox, "autoColorCheckbox");
            this.autoColorCheckbox.Name = "WF6QpJJwB3";
            this.autoColorCheckbox.CheckedChanged += new System.EventHandler(this.autoColorCheckbox_CheckedChanged);
            // 
            // previewGroup
            // 
            this.previewGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.previewGroup, "PreviewGroup");
            this.previewGroup.Controls.Add(this.previewPanel);
            this.previewGroup.Name = "tm7QMg4XZu";
            this.previewGroup.TabStop = false;
            // 
            // previewPanel
            // 
            resources.ApplyResources(this.previewPanel, "previewPanel");
            this.previewPanel.Name = "nSNQtP6HGh";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.markerGroupBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.colorGroupBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.previewGroup, 0, 1);
            this.tableLayoutPanel1.Name = "lhRQ09uYLT";
            // 
            // MarkerStyleCtrl
            // 
            resources.ApplyResources(this, "UserControl1");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MarkerStyleCtrl";
            this.markerGroupBox.ResumeLayout(false);
            this.colorGroupBox.ResumeLayout(false);
            this.colorGroupBox.PerformLayout();
            this.previewGroup.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public DataMarkerStyle Marker
        {
            set
            {
                marker = value;
                // A null marker is stored, but the child controls keep showing the previous
                // marker's values.
                if (marker != null)
                {
                    RefreshMarker();
                }
            }
            get { return marker; }
        }

        void RefreshMarker()
        {
            optionsPanel.RefreshSettings(marker.MarkerType, marker.Size, marker.IsCustom);
            colorPalette.SetSelection(marker.Color);
            // When this changes the checkbox value, CheckedChanged fires and its handler runs,
            // which raises ColorChanged during a plain refresh.
            autoColorCheckbox.Checked = !marker.IsColorCustom;
            UpdateDisplayColor();
        }

        void previewPanel_Paint(object sender, PaintEventArgs e)
        {
            if (marker != null)
            {
                Rectangle s = previewPanel.ClientRectangle;
                // Shrinks each side by 3 pixels, so a 100x60 client area becomes a 94x54 drawing
                // area.
                s.Inflate(-3, -3);
                marker.DrawPreview(e.Graphics, s, 1.0f);
            }
        }

        void optionsPanel_MarkerChange(object sender, EventArgs e)
        {
            // In automatic mode the marker picks its own type and size. These are written back to
            // the panel with IsCustom false, so it shows the chosen values.
            if (!optionsPanel.IsCustom)
            {
                marker.SetAutoMarker();
                optionsPanel.RefreshSettings(marker.MarkerType, marker.Size, false);
            }
            else
            {
                // In custom mode the panel's type and size are copied into the marker, flagged as
                // custom.
                marker.SetMarker(optionsPanel.MarkerType, optionsPanel.MarkerSize, true);
            }
            previewPanel.Invalidate();
            OnMarkerChanged();
            OnSelectionChanged();
        }

        void colorPalette_ColorClicked(object sender, ColorOptions.ColorEventArgs e)
        {
            marker.SetColor(e.NewColor, true);
            // If the box was checked, unchecking it first runs the checkbox handler, which marks
            // the color custom and raises ColorChanged. The call below then raises it again.
            autoColorCheckbox.CheckState = CheckState.Unchecked;
            UpdateDisplayColor();
            OnWizColorChanged();
        }

        void UpdateDisplayColor()
        {
            // Keeps the marker panel's shapes drawn in the marker's current color.
            optionsPanel.DisplayColor = marker.Color;
            previewPanel.Invalidate();
        }

        void autoColorCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (autoColorCheckbox.Checked)
            {
                marker.SetAutoColor();
            }
            else
            {
                // Keeps the current color and only flags it as custom.
                Marker.IsColorCustom = true;
            }
            // Resynchronizes the palette, because SetAutoColor may have replaced the color.
            colorPalette.SetSelection(marker.Color);
            UpdateDisplayColor();
            OnWizColorChanged();
        }
    }
}
