/*
 * A Windows Forms user control that edits a WizBorder. It loads the border's style, color and
 * per-side visibility into a line-style combo, a color combo and four side checkboxes, writes user
 * edits back to the border, raises BorderChange and repaints a preview panel. The _setting flag is
 * raised while code pushes border values into the side checkboxes, so their handlers ignore those
 * changes. Edits made through the side checkboxes, the color combo or the buttons mark the border
 * as custom and uncheck chkShowThis. Checking chkShowThis again resets the border and resyncs the
 * combos and checkboxes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using RenreTra;

namespace Wizard2004
{
	/// <summary>
	/// Summary description for BorderOptions.
	/// </summary>
	public class BorderOptions : System.Windows.Forms.UserControl
	{
		public delegate void BorderChanged(object sender, EventArgs e);

		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox chkFrame;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private CheckBox chkShowThis;
		private WizBorder _border;
		private GroupBox groupBox3;
		private Button btnChangeAll;
		private Button btnLoadStyle;
		private CheckBox chkRight;
		private CheckBox chkLeft;
		private CheckBox chkBottom;
		private CheckBox chkTop;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private Panel pnlPreview;
		private GroupBox groupBox4;
        private ColorComboBox ccrBorderColorCombo;
        private LineStyleComboBox lstSelect;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// True while code copies border values into the side checkboxes; SetSide returns at once
		/// and UpdateFromControls skips marking the border custom.
		/// </summary>
		private bool _setting = false;
        float _leftMargin;

		public event BorderChanged BorderChange;

		/// <summary>
		/// Raised after every edit that reaches the border, so the host can react to the new
		/// values.
		/// </summary>
		protected virtual void OnBorderChanged()
		{
			if (this.BorderChange != null)
				this.BorderChange(this, new EventArgs());
		}

		public WizBorder Border
		{
			get
			{
				return _border;
			}
			set
			{
				_border = value;
				// Assigning null stores it but leaves the controls and the preview as they were.
				if (_border != null)
				{
					this.lstSelect.SelectedItem = _border.Style;
                    this.lstSelect.SetLineColor(_border.Color.Color);
					this.ccrBorderColorCombo.SelectedColor = _border.Color;

					// The flag covers only the checkbox updates, so the CheckedChanged handlers
					// they trigger do nothing; the two combos above are set before it is raised.
					_setting = true;
                    this.chkShowThis.Checked = !this._border.IsCustom;
                    // Side checkboxes are enabled only when the border allows partial borders;
                    // while disabled they keep whatever checked state they had.
                    this.chkLeft.Enabled = this._border.AllowPartialBorder;
					if (this.chkLeft.Enabled)
					{
						this.chkLeft.Checked = _border.Left.Visible;
					}
					this.chkTop.Enabled = this._border.AllowPartialBorder;
					if (this.chkTop.Enabled)
					{
						this.chkTop.Checked = _border.Top.Visible;
					}
					this.chkBottom.Enabled = this._border.AllowPartialBorder;
					if (this.chkBottom.Enabled)
					{
						this.chkBottom.Checked = _border.Bottom.Visible;
					}
					this.chkRight.Enabled = this._border.AllowPartialBorder;
					if (this.chkRight.Enabled)
					{
						this.chkRight.Checked = _border.Right.Visible;
					}
					this.chkShowThis.Checked = !this._border.IsCustom;
					_setting = false;
					Redraw();
				}
			}
		}

		public WizardColors Colors
		{
			get
			{
				return this.ccrBorderColorCombo.Colors;
			}
			set
			{
                this.ccrBorderColorCombo.Colors = value;
			}
		}

		public Color PreviewBackcolor
		{
			get
			{
				return this.pnlPreview.BackColor;
			}
			set
			{
				this.pnlPreview.BackColor = value;
			}
		}

		#region no border control generated code

		public BorderOptions() : base()
		{
			InitializeComponent();
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		 private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BorderOptions));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkShowThis = new System.Windows.Forms.CheckBox();
            this.chkFrame = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnChangeAll = new System.Windows.Forms.Button();
            this.btnLoadStyle = new System.Windows.Forms.Button();
            this.chkRight = new System.Windows.Forms.CheckBox();
            this.chkLeft = new System.Windows.Forms.CheckBox();
            this.chkBottom = new System.Windows.Forms.CheckBox();
            this.chkTop = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlPreview = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ccrBorderColorCombo = new ColorComboBox();
            this.lstSelect = new LineStyleComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.chkShowThis);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // chkShowThis
            // 
            resources.ApplyResources(this.chkShowThis, "chkShowThis");
            this.chkShowThis.Checked = true;
            this.chkShowThis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowThis.Name = "chkShowThis";
            this.chkShowThis.CheckedChanged += new System.EventHandler(this.chkShowThis_CheckedChanged);
            // 
            // chkFrame
            // 
            resources.ApplyResources(this.chkFrame, "chkFrame");
            this.chkFrame.Name = "chkFrame";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.btnChangeAll);
            this.groupBox3.Controls.Add(this.btnLoadStyle);
            this.groupBox3.Controls.Add(this.chkRight);
            this.groupBox3.Controls.Add(this.chkLeft);
            this.groupBox3.Controls.Add(this.chkBottom);
            this.groupBox3.Controls.Add(this.chkTop);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.pnlPreview);
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // btnChangeAll
            // 
            resources.ApplyResources(this.btnChangeAll, "btnChangeAll");
            this.btnChangeAll.Name = "btnChangeAll";
            this.btnChangeAll.Click += new System.EventHandler(this.btnChangeAll_Click);
            // 
            // btnLoadStyle
            // 
            resources.ApplyResources(this.btnLoadStyle, "btnLoadStyle");
            this.btnLoadStyle.Name = "btnLoadStyle";
            this.btnLoadStyle.Click += new System.EventHandler(this.btnLoadStyle_Click);
            // 
            // chkRight
            // 
            resources.ApplyResources(this.chkRight, "chkRight");
            this.chkRight.Name = "chkRight";
            this.chkRight.CheckedChanged += new System.EventHandler(this.chkRight_CheckedChanged);
            // 
            // chkLeft
            // 
            resources.ApplyResources(this.chkLeft, "chkLeft");
            this.chkLeft.Name = "chkLeft";
            this.chkLeft.CheckedChanged += new System.EventHandler(this.chkLeft_CheckedChanged);
            // 
            // chkBottom
            // 
            resources.ApplyResources(this.chkBottom, "chkBottom");
            this.chkBottom.Name = "chkBottom";
            this.chkBottom.CheckedChanged += new System.EventHandler(this.chkBotom_CheckedChanged);
            // 
            // chkTop
            // 
            resources.ApplyResources(this.chkTop, "chkTop");
            this.chkTop.Name = "chkTop";
            this.chkTop.CheckedChanged += new System.EventHandler(this.chkTop_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pnlPreview
            // 
            resources.ApplyResources(this.pnlPreview, "pnlPreview");
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPreview_Paint);
            this.pnlPreview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.ccrBorderColorCombo);
            this.groupBox4.Controls.Add(this.lstSelect);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // ccrBorderColorCombo
            // 
            resources.ApplyResources(this.ccrBorderColorCombo, "ccrBorderColorCombo");
            this.ccrBorderColorCombo.Colors = null;
            this.ccrBorderColorCombo.Name = "ccrBorderColorCombo";
            this.ccrBorderColorCombo.SelectedColor = null;
            this.ccrBorderColorCombo.ColorChange += new ColorComboBox.ColorChanged(this.ccrBorderColorCombo_ColorChange);
            // 
            // lstSelect
            // 
            resources.ApplyResources(this.lstSelect, "lstSelect");
            this.lstSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lstSelect.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lstSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstSelect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lstSelect.Name = "lstSelect";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // BorderOptions
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Name = "BorderOptions";
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		 /// <summary>
		 /// Only invalidates, so pnlPreview_Paint draws the border later on the next paint.
		 /// </summary>
		 private void Redraw()
		 {
			 pnlPreview.Invalidate();
		 }

		private void btnLoadStyle_Click(object sender, EventArgs e)
		{
			// Each side checkbox whose state changes runs SetSide and raises BorderChange before
			// UpdateFromControls replaces All with an invisible line.
			this._border.Color = this.ccrBorderColorCombo.SelectedColor;
			UpdateCheckBoxes(false);
			UpdateFromControls(false);
		}

		private void btnChangeAll_Click(object sender, EventArgs e)
		{
			// Same sequence as btnLoadStyle_Click, but every side ends up checked and All is
			// visible.
			this._border.Color = this.ccrBorderColorCombo.SelectedColor;
			UpdateCheckBoxes(true);
			UpdateFromControls(true);
		}

		private void UpdateCheckBoxes(bool b)
		{
			this.chkLeft.Checked = b;
			this.chkTop.Checked = b;
			this.chkBottom.Checked = b;
			this.chkRight.Checked = b;
		}

        /// <summary>
        /// Writes the current style and color into the border and rebuilds All with visibility b,
        /// then notifies and repaints.
        /// </summary>
        private void UpdateFromControls(bool b)
        {
            if (!_setting)
            {
                this._border.IsCustom = true;
                this.chkShowThis.Checked = false;
            }
            // The border and All each get their own Clone() result rather than the combo's
            // SelectedColor object itself.
            this._border.Color = (WizColor)this.ccrBorderColorCombo.SelectedColor.Clone();
            this._border.Style = (DashStyle)this.lstSelect.SelectedItem;
            // All is replaced with a new BorderLine whose visibility is b and whose color and
            // style match the border.
            this._border.All = new BorderLine(b, (DashStyle)this.lstSelect.SelectedItem);
            this._border.All.Color = (WizColor)this.ccrBorderColorCombo.SelectedColor.Clone();
            this._border.All.Style = (DashStyle)this.lstSelect.SelectedItem;

            OnBorderChanged();
            Redraw();
        }

		private void chkTop_CheckedChanged(object sender, EventArgs e)
		{
            SetSide(SideEnum.top, this.chkTop);
        }

        private void chkLeft_CheckedChanged(object sender, EventArgs e)
        {
            SetSide(SideEnum.left, this.chkLeft);
        }

        private void chkBotom_CheckedChanged(object sender, EventArgs e)
        {
            SetSide(SideEnum.bottom, this.chkBottom);
        }

        private void chkRight_CheckedChanged(object sender, EventArgs e)
        {
            SetSide(SideEnum.right, this.chkRight);
        }

        /// <summary>
        /// Copies the checkbox state plus the combos' current style and color into the one
        /// BorderLine chosen by side, so toggling a side also restyles it.
        /// </summary>
        private void SetSide(SideEnum side, CheckBox cbx)
        {
            if (_setting)
                return;

            BorderLine bdr = null;

            switch (side)
            {
                case SideEnum.top:
                    bdr = this._border.Top;
                    break;
                case SideEnum.left:
                    bdr = this._border.Left; ;
                    break;
                case SideEnum.right:
                    bdr = this._border.Right;
                    break;
                case SideEnum.bottom:
                    bdr = this._border.Bottom;
                    break;
            }

            bdr.Visible = cbx.Checked;
            bdr.Style = (DashStyle)this.lstSelect.SelectedItem;
            bdr.Color = (WizColor)this.ccrBorderColorCombo.SelectedColor.Clone();
            if (!_setting)
            {
                _border.IsCustom = true;
                this.chkShowThis.Checked = false;
            }
            OnBorderChanged();
            Redraw();
        }

        private void pnlPreview_Paint(object sender, PaintEventArgs e)
        {
            // Inset corners come from the clip size, e.g. a 200x100 clip with a margin of 10 gives
            // pt1 (10,10), pt2 (10,90), pt3 (190,10), pt4 (190,90).
            RectangleF rc = e.ClipRectangle;
            float _lw = 1;
            Graphics g = e.Graphics;
            PointF pt1, pt2, pt3, pt4;

            pt1 = new PointF(this._leftMargin, this._leftMargin);
            pt2 = new PointF(this._leftMargin, rc.Height - this._leftMargin);
            pt3 = new PointF(rc.Width - this._leftMargin, this._leftMargin);
            pt4 = new PointF(rc.Width - this._leftMargin, rc.Height - this._leftMargin);

            using (g)
            {
                using (Pen p = new Pen(Color.LightBlue, _lw))
                {
                    WizDrawingUtilities.DrawRectangle(g, p, rc.X, rc.Y, rc.Width, rc.Height);
                }
                using (Pen p = new Pen(Color.Gray, _lw))
                {
                    // Each corner gets two gray tick marks, 5 units long, pointing outward from
                    // the box.
                    float tlen = 5;
                    WizDrawingUtilities.DrawLine(g, p, pt1, new PointF(pt1.X - tlen, pt1.Y));

                    WizDrawingUtilities.DrawLine(g, p, pt1, new PointF(pt1.X, pt1.Y - tlen));
                    WizDrawingUtilities.DrawLine(g, p, pt3, new PointF(pt3.X + tlen, pt1.Y));
                    WizDrawingUtilities.DrawLine(g, p, pt3, new PointF(pt3.X, pt1.Y - tlen));

                    WizDrawingUtilities.DrawLine(g, p, pt2, new PointF(pt2.X - tlen, pt2.Y));
                    WizDrawingUtilities.DrawLine(g, p, pt2, new PointF(pt2.X, pt2.Y + tlen));

                    WizDrawingUtilities.DrawLine(g, p, pt4, new PointF(pt4.X + tlen, pt4.Y));
                    WizDrawingUtilities.DrawLine(g, p, pt4, new PointF(pt4.X, pt4.Y + tlen));
                }
                if (this._border != null)
                {
                    // The box spans pt1 to pt4: in the example above it is 180 wide and 80 high,
                    // starting at (10,10).
                    RectangleF outterBox = new RectangleF(pt1, new SizeF(pt3.X - pt1.X, pt2.Y - pt1.Y));
                    this._border.Draw(g, outterBox, false);
                }
            }
        }

		/// <summary>
		/// Pushes the new color into the border and into the line-style combo's swatches, so the
		/// style list shows lines in that color.
		/// </summary>
		private void ccrBorderColorCombo_ColorChange(object sender, EventArgs e)
		{
			this._border.Color = this.ccrBorderColorCombo.SelectedColor;

            if (!_setting)
            {
                this._border.IsCustom = true;
                this.chkShowThis.Checked = false;
            }
            lstSelect.SetLineColor(this.ccrBorderColorCombo.SelectedColor.Color);
            OnBorderChanged();
            Redraw();
        }

		private void chkShowThis_CheckedChanged(object sender, EventArgs e)
		{
			// Only acts when checked; unchecking, whether by the user or by an edit, changes
			// nothing here.
			if (this.chkShowThis.Checked)
			{
				// Reset restores the border before it is read back, so the combos and checkboxes
				// show the restored values.
				this._border.Reset();
				this.lstSelect.SelectedItem = this._border.Style;
				this.lstSelect.SetLineColor(this._border.Color.Color);
				this.ccrBorderColorCombo.SelectedColor = this._border.Color;
				// The side checkbox changes below are ignored by SetSide while this flag is
				// raised.
				_setting = true;
                this.chkLeft.Checked = _border.Left.Visible;
                this.chkTop.Checked = _border.Top.Visible;
                this.chkBottom.Checked = _border.Bottom.Visible;
                this.chkRight.Checked = _border.Right.Visible;
                this.chkShowThis.Checked = !_border.IsCustom;
                _setting = false;
                OnBorderChanged();
                Redraw();
            }
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            // Toggles the side checkbox nearest the click, using a band twice the margin wide.
            // Left is checked first, then right, top and bottom, so a corner click only toggles
            // left or right. With a 100-wide panel and a margin of 10, x in (0,20) toggles left
            // and x above 80 toggles right. The checkbox change then runs SetSide, which updates
            // the border and repaints.
            if (e.X > 0 && e.X < _leftMargin * 2)
                this.chkLeft.Checked = !this.chkLeft.Checked;
            else if (e.X > pnlPreview.Width - _leftMargin * 2)
                this.chkRight.Checked = !this.chkRight.Checked;
            else if (e.Y > 0 && e.Y < this._leftMargin * 2)
                this.chkTop.Checked = !this.chkTop.Checked;
            else if (e.Y > pnlPreview.Height - _leftMargin * 2)
                this.chkBottom.Checked = !this.chkBottom.Checked;
        }
    }
}
