/*
 * Groups three Gantt chart style editors (color palettes, element styles and chart colors) in one
 * control and forwards each of their ValueChanged events to its own OnValueChanged. SetChartPolicy
 * hands the policy to all three editors. The palette setters pass their values straight through to
 * the palette editor.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Wizard2004;
using Wizard2004.TaskPane;

namespace NewGantt.WinUI
{
    public class ucChartAndElementsStyle : BaseGanttValueChangedControl
    {
        /// <summary>
        /// This delegate is copied to the palette editor only inside SetChartPolicy, so it must be
        /// assigned before that call to take effect.
        /// </summary>
        public ucColorPalettes.ExecteCommandDelegate ExecuteCommand;
        private IContainer components;
        private DevExpress.Utils.ImageCollection colorStyleImages;
        private DevExpress.XtraEditors.GroupControl groupTimeElements;
        private ucElementstStyle uxStyleElements;
        private uxChartStyle uxStyleChartColors;
        private ucColorPalettes uxColorPalettes;

        public List<SortedList<string, Bitmap>> ChartColorStyles
        {
            set { uxColorPalettes.ChartColorStyles = value; }
        }

        public string PaletteForDisplay
        {
            set { uxColorPalettes.PaletteForDisplay = value; }
        }

        public ucChartAndElementsStyle()
        {
            InitializeComponent();

            uxColorPalettes.ValueChanged += OnValueChanged;
            uxStyleElements.ValueChanged += OnValueChanged;
            uxStyleChartColors.ValueChanged += OnValueChanged;
        }

        public override bool SetChartPolicy(IChartPolicyBase cp)
        {
            // The palette editor gets this cast result, which is null for any other policy type,
            // while the other two editors get the original cp.
            chartPolicy = cp as AbsoluteGantChartPolicy_New;
            initializing = true;
            uxColorPalettes.SetChartPolicy(chartPolicy);
            uxColorPalettes.ExecuteCommand = ExecuteCommand;
            uxStyleElements.SetChartPolicy(cp);
            uxStyleChartColors.SetChartPolicy(cp);
            initializing = false;
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucChartAndElementsStyle));
            this.colorStyleImages = new DevExpress.Utils.ImageCollection(this.components);
            this.groupTimeElements = new DevExpress.XtraEditors.GroupControl();
            this.uxStyleElements = new ucElementstStyle();
            this.uxStyleChartColors = new uxChartStyle();
            this.uxColorPalettes = new ucColorPalettes();
            ((System.ComponentModel.ISupportInitialize)(this.colorStyleImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTimeElements)).BeginInit();
            this.groupTimeElements.SuspendLayout();
            this.SuspendLayout();
            // 
            // colorStyleImages
            // 
            this.colorStyleImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("colorStyleImages.ImageStream")));
            // 
            // groupTimeElements
            // 
            this.groupTimeElements.Controls.Add(this.uxStyleElements);
            resources.ApplyResources(this.groupTimeElements, "groupTimeElements");
            this.groupTimeElements.Name = "groupTimeElements";
            // 
            // uxStyleElements
            // 
            resources.ApplyResources(this.uxStyleElements, "uxStyleElements");
            this.uxStyleElements.FirstColumnWidth = 0F;
            this.uxStyleElements.Name = "uxStyleElements";
            // 
            // uxStyleChartColors
            // 
            resources.ApplyResources(this.uxStyleChartColors, "uxStyleChartColors");
            this.uxStyleChartColors.Name = "uxStyleChartColors";
            // 
            // uxColorPalettes
            // 
            resources.ApplyResources(this.uxColorPalettes, "uxColorPalettes");
            this.uxColorPalettes.Name = "uxColorPalettes";
            // 
            // ucChartAndElementsStyle
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupTimeElements);
            this.Controls.Add(this.uxStyleChartColors);
            this.Controls.Add(this.uxColorPalettes);
            this.Name = "ucChartAndElementsStyle";
            ((System.ComponentModel.ISupportInitialize)(this.colorStyleImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTimeElements)).EndInit();
            this.groupTimeElements.ResumeLayout(false);
            this.groupTimeElements.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
