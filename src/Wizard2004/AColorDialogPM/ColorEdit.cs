/*
 * Dialog that edits a Color and an optional dark flag through an embedded ucColor control. Values
 * go into the control when the form loads and come back out only when OK is pressed. The colour
 * model and active tab live in static fields. They are saved on every close and applied by the
 * next instance's constructor, so all instances share them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
    
namespace AColorDialogPM
{   
    public class ColorEdit: Form
    {
        private Color color;
        private static ColorModel model;
        private static int activeTabIndex;
        private Nullable<bool> colorIsDark;
        private System.ComponentModel.IContainer components;
        private Button btnOK;
        private Button btnCancel;
        private Panel panel2;
        private ErrorProvider err;
        private ucColor ucColor1;

        public ColorEdit()
        {
            // 
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Replaces the designer's RGB model and tab 0 with the values the last closed instance
            // left behind.
            ucColor1.ColorModel = model;
            ucColor1.ActiveTabIndex = activeTabIndex;
        }

        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        public Nullable<bool> ColorIsDark
        {
            get { return colorIsDark; }
            set { colorIsDark = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Color and ColorIsDark must be set before the form loads; values set later do not
            // reach the control.
            ucColor1.Color = color;
            // When null, the control keeps the designer value true, and OK then reports that
            // value.
            if (colorIsDark.HasValue)
                ucColor1.ColorIsDark = colorIsDark.Value;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            color = ucColor1.Color;
            colorIsDark = ucColor1.ColorIsDark;
            // Cancel closes through its own DialogResult instead, so color and colorIsDark keep
            // the caller's values.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            model = ucColor1.ColorModel;
            activeTabIndex = ucColor1.ActiveTabIndex;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorEdit));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.err = new System.Windows.Forms.ErrorProvider(this.components);
            this.ucColor1 = new AColorDialogPM.ucColor();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // err
            // 
            this.err.ContainerControl = this;
            // 
            // ucColor1
            // 
            this.ucColor1.ActiveTabIndex = 0;
            this.ucColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ucColor1.ColorIsDark = true;
            this.ucColor1.ColorModel = AColorDialogPM.ColorModel.RGB;
            resources.ApplyResources(this.ucColor1, "ucColor1");
            this.ucColor1.Name = "ucColor1";
            // 
            // ColorEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.ucColor1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColorEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion    
    }
}
