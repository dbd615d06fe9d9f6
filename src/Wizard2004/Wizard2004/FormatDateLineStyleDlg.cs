/*
 * A dialog for editing a date line's start marker, end marker, line style and color, with a live
 * preview. Each option control's change event writes the user's choice into the matching style on
 * m_DateLine and then invalidates pnlPreview, whose paint handler draws m_DateLine. Color changes
 * also go through RefreshPaint, which pushes the time line's color back into every option control.
 * m_DateLine must be set before any handler or paint runs, since all of them dereference it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Wizard2004
{
    public class FormatDateLineStyleDlg : Form
    {
        private IGanttChartPolicy	m_GanttChart;
        private	WizDateLine			m_DateLine;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.GroupBox dateLineStyle;
		private MarkerStyleOptions optStartMarker;
		private System.Windows.Forms.GroupBox optLine;
		private LineStyleOptions optDateLine;
		private System.Windows.Forms.GroupBox optEndMarker;
		private MarkerStyleOptions optEndMarker1;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Panel pnlPreview;
		private System.Windows.Forms.GroupBox groupBox1;
		private ColorOptions optColor;
		private System.Windows.Forms.CheckBox chkUseAutoColor;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel2;
		private System.ComponentModel.Container components = null;
		
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatDateLineStyleDlg));
            this.cancelButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.optStartMarker = new Wizard2004.MarkerStyleOptions();
            this.dateLineStyle = new System.Windows.Forms.GroupBox();
            this.pnlPreview = new System.Windows.Forms.Panel();
            this.optLine = new System.Windows.Forms.GroupBox();
            this.optDateLine = new Wizard2004.LineStyleOptions();
            this.optEndMarker = new System.Windows.Forms.GroupBox();
            this.optEndMarker1 = new Wizard2004.MarkerStyleOptions();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.optColor = new Wizard2004.ColorOptions();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkUseAutoColor = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dateLineStyle.SuspendLayout();
            this.optLine.SuspendLayout();
            this.optEndMarker.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // CancelButton
            // 
            resources.ApplyResources(this.cancelButton, "CancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "CancelButton";
            // 
            // OKButton
            // 
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Name = "OKButton";
            // 
            // optStartMarker
            // 
            resources.ApplyResources(this.optStartMarker, "optStartMarker");
            this.optStartMarker.Name = "optStartMarker";
            this.optStartMarker.MarkerChange += new Wizard2004.MarkerStyleOptions.MarkerChanged(this.optStartMarker_MarkerChange);
            // 
            // dateLineStyle
            // 
            resources.ApplyResources(this.dateLineStyle, "dateLineStyle");
            this.dateLineStyle.Controls.Add(this.pnlPreview);
            this.dateLineStyle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dateLineStyle.Name = "dateLineStyle";
            this.tableLayoutPanel1.SetRowSpan(this.dateLineStyle, 3);
            this.dateLineStyle.TabStop = false;
            // 
            // pnlPreview
            // 
            resources.ApplyResources(this.pnlPreview, "pnlPreview");
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPreview_Paint);
            // 
            // optLine
            // 
            resources.ApplyResources(this.optLine, "optLine");
            this.optLine.Controls.Add(this.optDateLine);
            this.optLine.Name = "optLine";
            this.optLine.TabStop = false;
            // 
            // optDateLine
            // 
            resources.ApplyResources(this.optDateLine, "optDateLine");
            this.optDateLine.Name = "optDateLine";
            this.optDateLine.LineChange += new Wizard2004.LineStyleOptions.LineChanged(this.optDateLine_LineChange);
            // 
            // optEndMarker
            // 
            resources.ApplyResources(this.optEndMarker, "optEndMarker");
            this.optEndMarker.Controls.Add(this.optEndMarker1);
            this.optEndMarker.Name = "optEndMarker";
            this.optEndMarker.TabStop = false;
            // 
            // optEndMarker1
            // 
            resources.ApplyResources(this.optEndMarker1, "optEndMarker1");
            this.optEndMarker1.Name = "optEndMarker1";
            this.optEndMarker1.MarkerChange += new Wizard2004.MarkerStyleOptions.MarkerChanged(this.optEndMarker_MarkerChange);
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.optColor);
            this.groupBox4.Controls.Add(this.chkUseAutoColor);
            this.groupBox4.Name = "groupBox4";
            this.tableLayoutPanel1.SetRowSpan(this.groupBox4, 3);
            this.groupBox4.TabStop = false;
            // 
            // optColor
            // 
            resources.ApplyResources(this.optColor, "optColor");
            this.optColor.AutoHeight = false;
            this.optColor.Color = null;
            this.optColor.Name = "optColor";
            this.optColor.ColorClicked += new Wizard2004.ColorOptions.ColorSingleClicked(this.optColor_ColorClicked);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.optStartMarker);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkUseAutoColor
            // 
            resources.ApplyResources(this.chkUseAutoColor, "chkUseAutoColor");
            this.chkUseAutoColor.Name = "chkUseAutoColor";
            this.chkUseAutoColor.CheckedChanged += new System.EventHandler(this.chkUseAutoColor_CheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.optEndMarker, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dateLineStyle, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox4, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.optLine, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.cancelButton);
            this.panel2.Controls.Add(this.OKButton);
            this.panel2.Name = "panel2";
            // 
            // FormatDateLineStyleDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.OKButton;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel2);
            this.Name = "FormatDateLineStyleDlg";
            this.dateLineStyle.ResumeLayout(false);
            this.optLine.ResumeLayout(false);
            this.optEndMarker.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
	
		/// <summary>
		/// Read-only; returns whatever m_GanttChart holds.
		/// </summary>
		public IGanttChartPolicy Chart 
		{
			get 
			{
				return m_GanttChart;
			}
		}

		private void pnlPreview_Paint(object sender, PaintEventArgs e)
        {
            // Draw a representative date line
            
            RectangleF rct = new RectangleF(pnlPreview.ClientRectangle.X, pnlPreview.ClientRectangle.Y, pnlPreview.ClientSize.Width / 0.1f, pnlPreview.ClientSize.Height / 0.1f);
            rct.Inflate(-80, -30);
            e.Graphics.ScaleTransform(0.1f, 0.1f);
            using (Pen penBorder = new Pen(Color.Black, 1))
            {
                WizDrawingUtilities.DrawRectangle(e.Graphics, penBorder, rct);
            }
            m_DateLine.Draw(e.Graphics, rct);
        }

		/// <summary>
		/// Unchecking leaves the current styles untouched; they keep their colors until the user
		/// picks one.
		/// </summary>
		private void chkUseAutoColor_CheckedChanged(object sender, EventArgs e)
		{
			if (chkUseAutoColor.Checked)
			{
				m_DateLine.StartMarkerStyle.SetAutoColor();
				m_DateLine.EndMarkerStyle.SetAutoColor();
				m_DateLine.TimeLineStyle.SetAutoColor();
			}
			RefreshPaint();
		}

		private void optColor_ColorClicked(object sender, ColorOptions.ColorEventArgs e)
		{
			// Unchecking first keeps the box consistent with an explicit color; if it was checked,
			// this raises CheckedChanged, which repaints once before the new color is applied.
			chkUseAutoColor.Checked = false;
			// The cast assumes the control always reports a WizColor.
			WizColor clrColor = (WizColor)e.NewColor;
			m_DateLine.StartMarkerStyle.SetColor(clrColor,true);
			m_DateLine.EndMarkerStyle.SetColor(clrColor, true);
			m_DateLine.TimeLineStyle.SetColor(clrColor, true );
			RefreshPaint();
		}

		private void RefreshPaint()
		{
			// The time line's color stands for all three parts, since the color handlers set them
			// to the same value.
			WizColor clr = m_DateLine.TimeLineStyle.Color;
			optColor.Color = clr;
			optStartMarker.DisplayColor = clr;
			optEndMarker1.DisplayColor = clr;
			optDateLine.DisplayColor = clr;
			pnlPreview.Invalidate();
		}

		private void optStartMarker_MarkerChange(object sender, EventArgs e)
		{
			// In custom mode the control's choice is stored. Otherwise the style reverts to
			// automatic, and the resolved automatic type and size are written back so the control
			// shows them.
			if (optStartMarker.IsCustom)
				m_DateLine.StartMarkerStyle.SetMarker(optStartMarker.MarkerType, optStartMarker.MarkerSize, true);
			else
			{
				m_DateLine.StartMarkerStyle.SetAutoMarker();
				optStartMarker.RefreshSettings(m_DateLine.StartMarkerStyle.MarkerType, m_DateLine.StartMarkerStyle.Size, false);
			}
			pnlPreview.Invalidate();
		}

		private void optEndMarker_MarkerChange(object sender, EventArgs e)
		{
			// Same pattern as the start marker, for the end marker.
			if (optEndMarker1.IsCustom)
				m_DateLine.EndMarkerStyle.SetMarker(optEndMarker1.MarkerType, optEndMarker1.MarkerSize, true);
			else
			{
				m_DateLine.EndMarkerStyle.SetAutoMarker();
				optEndMarker1.RefreshSettings(m_DateLine.EndMarkerStyle.MarkerType, m_DateLine.EndMarkerStyle.Size, false);
			}
			pnlPreview.Invalidate();
		}

		private void optDateLine_LineChange(object sender, EventArgs e)
		{
			// Same pattern for the line, using dash style and weight instead of marker type and
			// size.
			if (optDateLine.IsCustom)
				m_DateLine.TimeLineStyle.SetLine(optDateLine.DashStyle, optDateLine.Weight, true);
			else
			{
				m_DateLine.TimeLineStyle.SetAutoLine();
				optDateLine.RefreshSettings(m_DateLine.TimeLineStyle.DashStyle, m_DateLine.TimeLineStyle.Width, false);
			}
			pnlPreview.Invalidate();
		}
	}
}
