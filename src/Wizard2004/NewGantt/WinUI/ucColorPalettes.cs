/*
 * Shows the available chart palettes and color styles in an image combo box and reports the user's
 * choice through ExecuteCommand. In each entry of ChartColorStyles, the first key has the form
 * category%name and the first value is the preview bitmap. SetChartPolicy rebuilds the combo only
 * when doInitColorStyle is set, which happens on a change of PaletteForDisplay, an assignment to
 * ChartColorStyles or a user pick. It then selects the item that matches the policy's chart style
 * and palette name. The reset button calls ResetCustomColors on the policy and then
 * RiseValueChanged.
 */
namespace NewGantt.WinUI 
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using System.Linq;
    using Microsoft.Win32;
    using System.IO.Compression;
    using System.Resources;
    using System.Collections;
    using System.Drawing.Drawing2D;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.ViewInfo;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using DevExpress.XtraScheduler;
    using Wizard2004;
    using Wizard2004.TaskPane;
    using NewGantt;

    /// <summary>
    /// color styles control
    /// </summary>
    public class ucColorPalettes : BaseGanttValueChangedControl
    {
        /// <summary>
        /// delegate for color styles
        /// </summary>
        /// <param name="command"></param>
        public delegate void ExecteCommandDelegate(object command);

        /// <summary>
        /// The property setters and a user pick set this flag, and SetChartPolicy clears it,
        /// rebuilding the combo items only while it is set. It starts false.
        /// </summary>
        private bool doInitColorStyle;
        /// <summary>
        /// SetPalette compares this with the Default_Palette resource to decide whether the default
        /// shades palette item is selected.
        /// </summary>
        private string paletteForDisplay;
        /// <summary>
        /// Source of the combo items; when it is null at rebuild time, it is filled from
        /// SessionUI.chartColorStyles.
        /// </summary>
        private List<SortedList<string, Bitmap>> chartColorStyles;

        /// <summary>
        /// special symbols for palette name
        /// </summary>
        public const char NameSeparator = '%';

        /// <summary>
        /// command delegate for color styles
        /// </summary>
        public ExecteCommandDelegate ExecuteCommand;

        /// <summary>
        /// Owns colorStyleImages, which is created with this container, so Dispose releases the
        /// image collection as well.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Init control (user change command by event handler and collect it in controller)

        /// <summary>
        /// Initializing constructor
        /// </summary>
        public ucColorPalettes()
        {
            InitializeComponent();
            // Attached after InitializeComponent, so the designer's setup does not reach the
            // handler.
            this.uxColor.EditValueChanged += new System.EventHandler(this.uxColor_EditValueChanged);

            this.uxResetColors.Text = Resources.label_wmf_ResetCustomColors;
            this.uxResetColors.Click += (sender, e) => 
            {                
                // Without a policy the reset is skipped, but RiseValueChanged is still called.
                if (this.chartPolicy != null) 
                    this.chartPolicy.ResetCustomColors();

                this.RiseValueChanged();
            }; 
                
            
        }

        #region Properties
        /// <summary>
        /// palette to display
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string PaletteForDisplay
        {
            get 
            { 
                return this.paletteForDisplay; 
            }
            set 
            {
                // Assigning the same name does not force a rebuild.
                if (this.paletteForDisplay != value)
                {
                    this.doInitColorStyle = true;
                    this.paletteForDisplay = value;
                }
            }
        }

        /// <summary>
        /// chart color styles
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<SortedList<string, Bitmap>> ChartColorStyles
        {
            get 
            { 
                return this.chartColorStyles; 
            }
            set 
            {
                // Any assignment forces a rebuild, even of the same list.
                this.doInitColorStyle = true;
                this.chartColorStyles = value;
            }
        }
        #endregion


        /// <summary>
        /// set policy
        /// </summary>
        /// <param name="cp"></param>
        /// <returns></returns>
        public override bool SetChartPolicy(IChartPolicyBase cp)
        {
            // When ChartColorStyles is null, InitColorStyle reads PaletteName from this policy,
            // and SetPalette reads its ChartStyle, so cp must then be an
            // AbsoluteGantChartPolicy_New.
            this.chartPolicy = cp as AbsoluteGantChartPolicy_New;
            // Keeps uxColor_EditValueChanged from treating the rebuild and reselection below as a
            // user pick.
            this.initializing = true;

            if (this.doInitColorStyle)
            {
                this.doInitColorStyle = false;
                this.InitColorStyle();
            }

            SetPalette();

            this.initializing = false;
            return true;
        }

        #region Color style
        /// <summary>
        /// create images from color styles and fill imagecombobox
        /// </summary>
        private void InitColorStyle()
        {
            // The combo is pointed at the image collection before the collection is cleared and
            // refilled; item ImageIndex values refer to positions in it.
            this.uxColor.Properties.SmallImages = this.colorStyleImages;

            this.colorStyleImages.BeginInit();
            this.colorStyleImages.Clear();

            this.uxColor.Properties.Items.BeginUpdate();
            this.uxColor.Properties.Items.Clear();
            // Cleared so that the programmatic rebuild is not taken as a user edit.
            this.uxColor.IsModified = false;

            if (this.chartColorStyles == null)
            {
                // The fallback also takes the display palette name from the policy, overwriting
                // any earlier PaletteForDisplay.
                this.chartColorStyles = SessionUI.chartColorStyles;
                this.paletteForDisplay = this.chartPolicy.PaletteName;
            }

            for (int i = 0; i < this.ChartColorStyles.Count; i++)
            {
                ImageComboBoxItem item = new ImageComboBoxItem();

                // Only the first entry of each sorted list is used, so every list needs at least
                // one entry.
                Bitmap image = this.ChartColorStyles[i].Values[0];
                // The image size is two thirds of the bitmap using integer division, so 90 by 30
                // becomes 60 by 20; it is set again for every item.
                this.colorStyleImages.ImageSize = new Size(image.Size.Width * 2 / 3, image.Size.Height * 2 / 3);               
                this.colorStyleImages.AddImage(image);
                // The image just added is the last one, so its index is Count minus one.
                item.ImageIndex = this.colorStyleImages.Images.Count - 1;
                item.Description = this.ChartColorStyles[i].Keys[0];
                // The full key, category included, becomes the item's value, and that value is
                // what ExecuteCommand receives.
                item.Value = this.ChartColorStyles[i].Keys[0];
                
                // Keys must contain the separator: a key such as ShadesPalettes%Name gives the
                // description Name, while a key without % has no second part and the indexing
                // throws.
                var nameDescription = this.ChartColorStyles[i].Keys[0].Split(ucColorPalettes.NameSeparator);
                item.Description = nameDescription[1];
                this.uxColor.Properties.Items.Add(item);
            }

            DevExExtender.SetDropDownRows(this.uxColor);
            this.colorStyleImages.EndInit();
            this.uxColor.Properties.Items.EndUpdate();
        }

        /// <summary>
        /// set palette to displayed
        /// </summary>
        private void SetPalette()
        {
            // Stays null when no item matches, which leaves the combo with no selection.
            ImageComboBoxItem selectedItem = null;

            foreach (ImageComboBoxItem item in this.uxColor.Properties.Items)
            {
                bool checkItem = false;

                // Dispatches on the category, the text before the first %.
                switch (item.Value.ToString().Split(ucColorPalettes.NameSeparator)[0])
                {
                    case "ColorStyle":
                        // Within ColorStyle, the default item matches NoGradient, the black and
                        // white item matches BlackAndWhite, and any other item matches
                        // MonochromaticBlue.
                        if (item.Description == Resources.Default_Palette)
                            checkItem = this.chartPolicy.ChartStyle == FormatChartStyleEnum.NoGradient;
                        else
                            if (item.Description == Resources.Black_and_White)
                                checkItem = this.chartPolicy.ChartStyle == FormatChartStyleEnum.BlackAndWhite;
                            else
                                checkItem = this.chartPolicy.ChartStyle == FormatChartStyleEnum.MonochromaticBlue;
                        break;
                    case "ShadesPalettes":
                        // Shades palettes can be selected only while the chart style is
                        // NoGradient.
                        if (this.chartPolicy.ChartStyle == FormatChartStyleEnum.NoGradient)
                        {
                            if (item.Description == Resources.Default_Palette)
                                // NOTE: for 'default' by user we display last styled palette
                                checkItem = (this.chartPolicy.PaletteName == "Default") || 
                                            (this.paletteForDisplay == Resources.Default_Palette);
                            else
                                checkItem = this.chartPolicy.PaletteName == item.Description;
                        }
                        else
                            checkItem = false;
                        break;
                    default:
                        checkItem = false;
                        break;
                }

                // The first match in list order wins; under NoGradient, a ColorStyle default item
                // placed earlier in the list takes precedence over any shades palette.
                if (checkItem)
                {
                    selectedItem = item;
                    break;
                }
            }

            this.uxColor.SelectedItem = selectedItem;
        }

        /// <summary>
        /// color changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxColor_EditValueChanged(object sender, EventArgs e)
        {
            // IsModified is cleared by InitColorStyle and below, so programmatic changes that do
            // not set it are ignored; initializing also blocks changes made during SetChartPolicy.
            if (!this.initializing && this.uxColor.IsModified)
            {
                this.uxColor.IsModified = false;

                // Sends the full category%name value of the chosen item.
                if (this.ExecuteCommand != null)
                    this.ExecuteCommand(((ImageComboBoxItem)this.uxColor.SelectedItem).Value);

                // Forces a rebuild and a fresh selection from the policy, so that the combo shows
                // what the policy holds after the command.
                this.doInitColorStyle = true;
          
                this.SetChartPolicy(this.chartPolicy);
            }
        }
        #endregion
        #endregion init control

        
    	/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

        #region Declare components


        private DevExpress.XtraEditors.GroupControl groupColorPalette;
        private DevExpress.XtraEditors.ImageComboBoxEditEx uxColor;
        private DevExpress.Utils.ImageCollection colorStyleImages;
        private DevExpress.XtraEditors.SimpleButton uxResetColors;

        #endregion

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucColorPalettes));
            this.groupColorPalette = new DevExpress.XtraEditors.GroupControl();
            this.uxColor = new DevExpress.XtraEditors.ImageComboBoxEditEx();
            this.colorStyleImages = new DevExpress.Utils.ImageCollection(this.components);
            this.uxResetColors = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupColorPalette)).BeginInit();
            this.groupColorPalette.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorStyleImages)).BeginInit();
            this.SuspendLayout();
            // 
            // groupColorPalette
            // 
            this.groupColorPalette.Controls.Add(this.uxResetColors);
            this.groupColorPalette.Controls.Add(this.uxColor);
            resources.ApplyResources(this.groupColorPalette, "groupColorPalette");
            this.groupColorPalette.Name = "groupColorPalette";
            // 
            // uxColor
            // 
            resources.ApplyResources(this.uxColor, "uxColor");
            this.uxColor.Name = "uxColor";
            this.uxColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxColor.Properties.Buttons"))))});
            // 
            // colorStyleImages
            // 
            this.colorStyleImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("colorStyleImages.ImageStream")));
            // 
            // uxResetColors
            // 
            resources.ApplyResources(this.uxResetColors, "uxResetColors");
            this.uxResetColors.Name = "uxResetColors";
            // 
            // ucColorPalettes
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupColorPalette);
            this.Name = "ucColorPalettes";
            ((System.ComponentModel.ISupportInitialize)(this.groupColorPalette)).EndInit();
            this.groupColorPalette.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorStyleImages)).EndInit();
            this.ResumeLayout(false);

		}

        #endregion
    }
}
