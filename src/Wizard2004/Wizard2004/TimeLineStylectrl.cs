/*
 * Edits how one timeline is drawn: its start and end markers, its line dash and width, and one
 * color shared by all three, with a preview panel that shows the result. Assigning TimeLine copies
 * the timeline's current styles into the option controls. After that, each option control's change
 * handler writes the user's choice back into the timeline, repaints the preview and raises a
 * matching public event built from the option control's values. Initialize supplies the style and
 * color choices separately from the constructor. TimeLine must be non-null before any option
 * handler runs, since the handlers use it without a null test.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Wizard2004
{
	/// <summary>
	/// Interaction with a TimeLine
	/// </summary>
	public class TimeLineStyleCtrl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The timeline being edited; the handlers below change its style objects in place.
		/// </summary>
		private WizTimeLine timeLine;
		private System.Windows.Forms.Panel previewPanel;
		private System.Windows.Forms.GroupBox colorGroup;
		private Wizard2004.ColorOptions colorOptions;
		private System.Windows.Forms.CheckBox autoColorCheck;
		private System.Windows.Forms.GroupBox endMarkerGroup;
		private Wizard2004.MarkerStyleOptions endMarkerOptions;
		private System.Windows.Forms.GroupBox lineGroup;
		private Wizard2004.LineStyleOptions lineStyleOptions;
		private System.Windows.Forms.GroupBox startMarkerGroup;
		private Wizard2004.MarkerStyleOptions startMarkerOptions;
		private System.Windows.Forms.GroupBox previewGroup;
		private System.Windows.Forms.TableLayoutPanel layoutTable;
		private System.ComponentModel.Container components = null;

		public TimeLineStyleCtrl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		//---------------------------------------------------------

		public void Initialize()
		{
			// Gives each option control the wizard's predefined styles and the color palette,
			// which the controls then offer to the user.
			lineStyleOptions.Initialize(LineStyle.WizardLines);
			endMarkerOptions.Initialize(MarkerStyle.WizardMarkers);
			startMarkerOptions.Initialize(MarkerStyle.WizardMarkers);
			colorOptions.InitThePalette(WizColor.WizardColors, null);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeLineStyleCtrl));
			this.previewPanel = new System.Windows.Forms.Panel();
			this.previewGroup = new System.Windows.Forms.GroupBox();
			this.colorGroup = new System.Windows.Forms.GroupBox();
			this.colorOptions = new Wizard2004.ColorOptions();
			this.autoColorCheck = new System.Windows.Forms.CheckBox();
			this.endMarkerGroup = new System.Windows.Forms.GroupBox();
			this.endMarkerOptions = new Wizard2004.MarkerStyleOptions();
			this.lineGroup = new System.Windows.Forms.GroupBox();
			this.lineStyleOptions = new Wizard2004.LineStyleOptions();
			this.startMarkerGroup = new System.Windows.Forms.GroupBox();
			this.startMarkerOptions = new Wizard2004.MarkerStyleOptions();
			this.layoutTable = new System.Windows.Forms.TableLayoutPanel();
			this.previewGroup.SuspendLayout();
			this.colorGroup.SuspendLayout();
			this.endMarkerGroup.SuspendLayout();
			this.lineGroup.SuspendLayout();
			this.startMarkerGroup.SuspendLayout();
			this.layoutTable.SuspendLayout();
			this.SuspendLayout();
			// 
			// previewPanel
			// 
			resources.ApplyResources(this.previewPanel, "rbFgMD09GL");
			this.previewPanel.Name = "rbFgMD09GL";
			this.previewPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.previewPanel_Paint);
			// 
			// previewGroup
			// 
			resources.ApplyResources(this.previewGroup, "iBkgJSTanL");
			this.layoutTable.SetColumnSpan(this.previewGroup, 2);
			this.previewGroup.Controls.Add(this.previewPanel);
			this.previewGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.previewGroup.Name = "iBkgJSTanL";
			this.previewGroup.TabStop = false;
			// 
			// colorGroup
			// 
			resources.ApplyResources(this.colorGroup, "uJigtFCtkh");
			this.colorGroup.Controls.Add(this.colorOptions);
			this.colorGroup.Controls.Add(this.autoColorCheck);
			this.colorGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.colorGroup.Name = "uJigtFCtkh";
			this.colorGroup.TabStop = false;
			// 
			// colorOptions
			// 
			resources.ApplyResources(this.colorOptions, "KqUg3RhiRd");
			this.colorOptions.AutoHeight = false;
			this.colorOptions.Color = null;
			this.colorOptions.Name = "KqUg3RhiRd";
			this.colorOptions.ColorClicked += new Wizard2004.ColorOptions.ColorSingleClicked(this.colorOptions_ColorClicked);
			// 
			// autoColorCheck
			// 
			resources.ApplyResources(this.autoColorCheck, "YRdg0bDD1Y");
			this.autoColorCheck.Name = "YRdg0bDD1Y";
			this.autoColorCheck.CheckedChanged += new System.EventHandler(this.autoColorCheck_CheckedChanged);
			// 
			// endMarkerGroup
			// 
			resources.ApplyResources(this.endMarkerGroup, "vsrgnXYs0a");
			this.endMarkerGroup.Controls.Add(this.endMarkerOptions);
			this.endMarkerGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.endMarkerGroup.Name = "vsrgnXYs0a";
			this.endMarkerGroup.TabStop = false;
			this.endMarkerGroup.StyleChanged += new System.EventHandler(this.endMarker_Changed);
			// 
			// endMarkerOptions
			// 
			resources.ApplyResources(this.endMarkerOptions, "VsOgCUKJXv");
			this.endMarkerOptions.Name = "VsOgCUKJXv";
			this.endMarkerOptions.MarkerChange += new Wizard2004.MarkerStyleOptions.MarkerChanged(this.endMarker_Changed);
			// 
			// lineGroup
			// 
			resources.ApplyResources(this.lineGroup, "APsgUcYKD3");
			this.lineGroup.Controls.Add(this.lineStyleOptions);
			this.lineGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lineGroup.Name = "APsgUcYKD3";
			this.lineGroup.TabStop = false;
			this.lineGroup.StyleChanged += new System.EventHandler(this.lineStyle_Changed);
			// 
			// lineStyleOptions
			// 
			resources.ApplyResources(this.lineStyleOptions, "P2yguvSYYY");
			this.lineStyleOptions.Name = "P2yguvSYYY";
			this.lineStyleOptions.LineChange += new Wizard2004.LineStyleOptions.LineChanged(this.lineStyle_Changed);
			// 
			// startMarkerGroup
			// 
			resources.ApplyResources(this.startMarkerGroup, "GtWg1YuRZ1");
			this.startMarkerGroup.Controls.Add(this.startMarkerOptions);
			this.startMarkerGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.startMarkerGroup.Name = "GtWg1YuRZ1";
			this.startMarkerGroup.TabStop = false;
			this.startMarkerGroup.StyleChanged += new System.EventHandler(this.startMarker_Changed);
			// 
			// startMarkerOptions
			// 
			resources.ApplyResources(this.startMarkerOptions, "TOmgwSuVpj");
			this.startMarkerOptions.Name = "TOmgwSuVpj";
			this.startMarkerOptions.MarkerChange += new Wizard2004.MarkerStyleOptions.MarkerChanged(this.startMarker_Changed);
			// 
			// layoutTable
			// 
			resources.ApplyResources(this.layoutTable, "KsVg9uQ3VN");
			this.layoutTable.Controls.Add(this.lineGroup, 1, 0);
			this.layoutTable.Controls.Add(this.previewGroup, 1, 1);
			this.layoutTable.Controls.Add(this.colorGroup, 0, 1);
			this.layoutTable.Controls.Add(this.startMarkerGroup, 0, 0);
			this.layoutTable.Controls.Add(this.endMarkerGroup, 2, 0);
			this.layoutTable.Name = "KsVg9uQ3VN";
			// 
			// TimeLineStyleCtrl
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.layoutTable);
			this.Name = "TimeLineStyleCtrl";
			this.previewGroup.ResumeLayout(false);
			this.colorGroup.ResumeLayout(false);
			this.endMarkerGroup.ResumeLayout(false);
			this.lineGroup.ResumeLayout(false);
			this.startMarkerGroup.ResumeLayout(false);
			this.layoutTable.ResumeLayout(false);
			this.ResumeLayout(false);

		}


		#endregion

		//----------------

		public WizTimeLine TimeLine
		{
			get 
			{
				return timeLine;
			}
			set 
			{
				timeLine = value;
				// A null timeline is stored but leaves the controls showing their previous
				// settings.
				if (timeLine != null)
				{
					// Color is pushed first, which also sets the display color the three option
					// controls draw with, before each control gets its type or dash, its size and
					// its custom flag.
					UpdateColorDisplay();
					startMarkerOptions.RefreshSettings(timeLine.StartMarkerStyle.MarkerType,
						timeLine.StartMarkerStyle.Size, timeLine.StartMarkerStyle.IsCustom);
					endMarkerOptions.RefreshSettings(timeLine.EndMarkerStyle.MarkerType,
						timeLine.EndMarkerStyle.Size, timeLine.EndMarkerStyle.IsCustom);
					lineStyleOptions.RefreshSettings(timeLine.TimeLineStyle.DashStyle,
						timeLine.TimeLineStyle.Width, timeLine.TimeLineStyle.IsCustom);
				}
			}
		}

		//---------------------------------------------------------

		private void previewPanel_Paint(object sender, PaintEventArgs e)
		{
			// Draw the preview on a slide.
			RectangleF previewRect = new RectangleF(previewPanel.ClientRectangle.X,
				previewPanel.ClientRectangle.Y, (float)previewPanel.ClientSize.Width / 0.1F,
				(float)previewPanel.ClientSize.Height / 0.1F);
			// Drawing happens at one tenth scale. A 200x100 panel gives a 2000x1000 rectangle,
			// inflated to 1840x940 at (80,30), which after ScaleTransform covers 184x94 pixels at
			// (8,3), leaving 8 pixels left and right and 3 above and below.
			previewRect.Inflate(-80F, -30F);
			e.Graphics.ScaleTransform(0.1F, 0.1F);

			using (Pen pen = new Pen(Color.Black)) 
			{
				WizDrawingUtilities.DrawRectangle(e.Graphics, pen, previewRect);
			}

			if (timeLine != null)
			{
				timeLine.DrawPreview(e.Graphics, previewRect);
			}
		}

		//---------------------------------------------------------

		private void autoColorCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checking hands all three styles back to automatic color; unchecking only flags them
			// as custom and gives no new color.
			if (autoColorCheck.Checked)
			{
				timeLine.StartMarkerStyle.SetAutoColor();
				timeLine.EndMarkerStyle.SetAutoColor();
				timeLine.TimeLineStyle.SetAutoColor();
			}
			else
			{
				timeLine.StartMarkerStyle.IsColorCustom = true;
				timeLine.EndMarkerStyle.IsColorCustom = true;
				timeLine.TimeLineStyle.IsColorCustom = true;
			}

			// The display is refreshed from TimeLineStyle's color, so the event raised next
			// reports the color the line actually holds.
			UpdateColorDisplay();
			OnColorChanged();
		}
	
		//---------------------------------------------------------

		private void colorOptions_ColorClicked(object sender, ColorOptions.ColorEventArgs e)
		{
			// If the box was checked, this raises CheckedChanged, which flags the styles custom
			// and fires ColorChanged once before the new color is set, then again below.
			autoColorCheck.Checked = false;

			WizColor newColor = e.NewColor;

			timeLine.StartMarkerStyle.SetColor(newColor, true);
			timeLine.EndMarkerStyle.SetColor(newColor, true);
			timeLine.TimeLineStyle.SetColor(newColor, true);

			UpdateColorDisplay();
			OnColorChanged();
		}

		//---------------------------------------------------------

		/// <summary>
		/// This can _only_ be called if the the TimeLine Object exists.
		/// </summary>
		private void UpdateColorDisplay()
		{
			// The line style's color stands for all three parts; the markers' own colors are not
			// read.
			WizColor color = timeLine.TimeLineStyle.Color;

			colorOptions.Color = color;
			colorOptions.SetSelection(color);
			// Setting Checked to a different value fires autoColorCheck_CheckedChanged, which
			// rewrites the three styles' color state, runs this method again and raises
			// ColorChanged.
			autoColorCheck.Checked = !timeLine.TimeLineStyle.IsColorCustom;
			startMarkerOptions.DisplayColor = color;
			endMarkerOptions.DisplayColor = color;

			lineStyleOptions.DisplayColor = color;
			// Invalidate only queues a repaint; previewPanel_Paint draws the updated timeline
			// later.
			previewPanel.Invalidate();
		}

		//---------------------------------------------------------

		private void startMarker_Changed(object sender, System.EventArgs e)
		{
			// In custom mode the control's type and size are copied into the timeline. Otherwise
			// the timeline picks its automatic marker, and the control is refreshed to show it
			// with the custom flag cleared.
			if (startMarkerOptions.IsCustom)
			{
				timeLine.StartMarkerStyle.SetMarker(startMarkerOptions.MarkerType,
					startMarkerOptions.MarkerSize, true);
			}
			else
			{
				timeLine.StartMarkerStyle.SetAutoMarker();
				startMarkerOptions.RefreshSettings(timeLine.StartMarkerStyle.MarkerType,
					timeLine.StartMarkerStyle.Size, false);
			}

			// The repaint is queued before StartMarkerChanged. The event carries the option
			// control's values, which in the automatic case were just refreshed from the timeline.
			previewPanel.Invalidate();
			OnStartMarkerChanged();
		}

		/// <summary>
		/// Same flow as startMarker_Changed for the end marker; it is also wired to the end marker
		/// group's StyleChanged.
		/// </summary>
		private void endMarker_Changed(object sender, System.EventArgs e)
		{
			if (endMarkerOptions.IsCustom)
			{
				timeLine.EndMarkerStyle.SetMarker(endMarkerOptions.MarkerType,
					endMarkerOptions.MarkerSize, true);
			}
			else
			{
				timeLine.EndMarkerStyle.SetAutoMarker();
				endMarkerOptions.RefreshSettings(timeLine.EndMarkerStyle.MarkerType,
					timeLine.EndMarkerStyle.Size, false);
			}

			previewPanel.Invalidate();
			OnEndMarkerChanged();
		}

		//---------------------------------------------------------

		private void lineStyle_Changed(object sender, System.EventArgs e)
		{
			// Line counterpart of the marker handlers: dash style and weight go to SetLine, or,
			// when not custom, SetAutoLine runs and the control is refreshed.
			if (lineStyleOptions.IsCustom)
			{
				timeLine.TimeLineStyle.SetLine(lineStyleOptions.DashStyle,
					lineStyleOptions.Weight, true);
			}
			else
			{
				timeLine.TimeLineStyle.SetAutoLine();
				lineStyleOptions.RefreshSettings(timeLine.TimeLineStyle.DashStyle,
					timeLine.TimeLineStyle.Width, false);
			}

			previewPanel.Invalidate();
			OnLineChanged();
		}

		//---------------------------------------------------------

		/// PUBLIC TimeLineStyleCtrl EVENTS 
		/// 
		public delegate void WizColorEventHandler(object sender, WizColorArgs e);
		public delegate void MarkerStyleEventHandler(object sender, MarkerArgs e);
		public delegate void LineStyleEventHandler(object sender, LineStyleArgs e);
	
		public event EventHandler SelectionChanged;
		public event WizColorEventHandler ColorChanged;
		public event MarkerStyleEventHandler StartMarkerChanged;
		public event MarkerStyleEventHandler EndMarkerChanged;
		public event LineStyleEventHandler LineChanged;

		private void OnColorChanged()
		{
			// notify the new Color
			if (ColorChanged != null)
			{
				// The custom flag sent is the inverse of the automatic color checkbox, and the
				// color is the one UpdateColorDisplay last placed in colorOptions.
				ColorChanged(this, new WizColorArgs(colorOptions.Color, !autoColorCheck.Checked));
			}
		}

		private void OnStartMarkerChanged()
		{
			// notify the dialog of the changes
			if (StartMarkerChanged != null)
			{
				StartMarkerChanged(this, new MarkerArgs(startMarkerOptions.MarkerType,
					startMarkerOptions.MarkerSize, startMarkerOptions.IsCustom));
			}
		}

		private void OnEndMarkerChanged()
		{
			// notify the dialog of the changes
			if (EndMarkerChanged != null)
			{
				EndMarkerChanged(this, new MarkerArgs(endMarkerOptions.MarkerType,
					endMarkerOptions.MarkerSize, endMarkerOptions.IsCustom));
			}
		}

		private void OnSelectionChanged()
		{
			if (SelectionChanged != null)
			{
				SelectionChanged(this, new System.EventArgs());
			}
		}

		private void OnLineChanged()
		{
			// notify the dialog of the changes
			if (LineChanged != null)
			{
				LineChanged(this, new LineStyleArgs(lineStyleOptions.DashStyle,
					lineStyleOptions.Weight, lineStyleOptions.IsCustom));
			}
		}
	}
}
