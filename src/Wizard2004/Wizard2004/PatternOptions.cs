/*
 * Shows a PatternStyle palette as a grid of small swatch panels and reports which pattern the user
 * clicks or double-clicks. FillThePalette lays out one xPanel per pattern, in rows sized to the
 * control width, and hands the panels to a PanelSelector that turns mouse input into PanelClicked
 * and PanelDoubleClicked. The handlers map a panel's index back into the pattern array, raise
 * PatternClicked or PatternDblClicked with the old and new pattern, and then store the new one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

namespace Wizard2004
{
	public class PatternOptions : UserControl
	{
		public class PatternEventArgs : EventArgs
		{
			private PatternStyle newPattern;
			private PatternStyle oldPattern;
			public PatternEventArgs(PatternStyle oldPattern, PatternStyle newPattern)
			{
				this.oldPattern = oldPattern;
				this.newPattern = newPattern;
			}

			public PatternStyle NewPattern
			{
				get { return newPattern; }
			}

			public PatternStyle OldPattern
			{
				get { return oldPattern; }
			}
		}

		public delegate void PatternDoubleClicked(Object sender, PatternEventArgs e);
		public event PatternDoubleClicked PatternDblClicked;

		protected virtual void OnPatternDblClicked(PatternEventArgs e)
		{
			if (PatternDblClicked != null)
				PatternDblClicked(this, e);
		}

		public delegate void PatternSingleClicked(Object sender, PatternEventArgs e);
		public event PatternSingleClicked PatternClicked;

		protected virtual void OnPatternClicked(PatternEventArgs e)
		{
			if (PatternClicked != null)
				PatternClicked(this, e);
		}

		/// <summary>
		/// Panels are added in array order, so a panel's index in the selector equals its pattern's
		/// index in patternPalette; selectedPattern is what events report as the old pattern.
		/// </summary>
		private PatternStyle selectedPattern;
		private PatternStyle[] patternPalette;
		private Int32 selectedPanelIndex = 0;
		private WizColor patternBackColor = null;
		private WizColor patternForeColor = null;

		private Int32 COUNT_PER_ROW = 8;
		/// <summary>
		/// Starts at -1, so the first FillThePalette always builds the grid, since COUNT_PER_ROW is
		/// at least 1.
		/// </summary>
		private Int32 COUNT_PER_ROW_BEFORE = -1;
		private const Int32 WIDTH = 14;
		private const Int32 HEIGHT = 14;
		private const Int32 H_SPACE = 3;
		private const Int32 V_SPACE = 3;
		private const Int32 LEFT_BORDER = 3;
		private const Int32 TOP_BORDER = 3;
		private const Int32 SEPARATOR = 106;

		private ToolTip toolTipPanels;
		private PanelSelector tbInputCatcher;

		public PatternStyle Pattern
		{
			set { selectedPattern = value; }
			
			//used for returning the selected pattern.
			get { return selectedPattern; }
		}

		public WizColor PatternBackColor
		{
			set
			{
				patternBackColor = value;

				foreach (xSelectablePanel panel in tbInputCatcher.GetPanels())
				{
					panel.BackColor = patternBackColor.Color;
					panel.Invalidate();
				}
			}
		}

		public WizColor PatternForeColor
		{
			set
			{
				patternForeColor = value;

				// A null fore color leaves the panel colors as they are, but the control and its
				// children still repaint.
				if (patternForeColor != null)
				{
					foreach (xSelectablePanel panel in tbInputCatcher.GetPanels())
					{
						panel.ForeColor = patternForeColor.Color;
					}
				}

				this.Invalidate(true);
			}
		}

		public PatternOptions()
		{
			InitializeComponent();
			this.ResizeRedraw = true;
			this.Resize += new EventHandler(PatternOptions_Resize);
		}

        /// <summary>
        /// Rebuilt panels start with xPanel's default colors, so the stored fore color is assigned
        /// again after the grid is refilled.
        /// </summary>
        void PatternOptions_Resize(object sender, EventArgs e)
        {
            FillThePalette();
            PatternForeColor = patternForeColor;
        }

		public void SetSelection(PatternStyle pattern)
		{
			// Matches by Name, not by reference, and a null pattern clears every panel. If several
			// panels share the name, the last match sets selectedPanelIndex. The control refreshes
			// only if some panel's flag actually changed.
			bool invalidate = false;
			List<xSelectablePanel> panels = tbInputCatcher.GetPanels();

			for (int i = 0; i < panels.Count; i++)
			{
				 xPanel panel = (xPanel)panels[i];
				 bool selected = panel.IsSelected;
				panel.IsSelected = false;

				if (pattern != null)
				{
					if (pattern.Name == panel.PatternStyle.Name)
					{
						panel.IsSelected = true;
						selectedPanelIndex = i; //a away of storing the index of the selected panel
					}
				}

				if (selected != panel.IsSelected)
				{
					invalidate = true;
				}
			}

			selectedPattern = pattern;
			if (invalidate)
                this.Refresh();

		}

		private int totalHeight = 0;
		public int TotalHeight
		{
			get { return totalHeight; }
		}

		public void InitThePalette(WizardPatterns patternPalette, PatternStyle defaultSelection = null)
		{
			this.patternPalette = patternPalette.SortedItemList;
			FillThePalette();
			if (defaultSelection != null)
				SetSelection(defaultSelection);

			this.Refresh();
		}

		private void LayoutControl()
		{
			int columnCut = 0;
			int availableWidth = this.Width - (LEFT_BORDER * 2);

			if (availableWidth > 0)
			{
				// Columns fit while n*WIDTH + (n-1)*H_SPACE stays within the inner width. For
				// Width 150: the available width is 144, and (144+3)/17 = 8 by integer division,
				// so there are eight columns. Widths of 6 or less give 0, which is raised to 1.
				columnCut = (int)Math.Floor((double)((availableWidth + H_SPACE) / (WIDTH + H_SPACE)));
			}

			COUNT_PER_ROW = Math.Max(1, columnCut);
		}

		private void FillThePalette()
		{
			if (patternPalette == null)
				return;

			Int32 row = -1;
			Int32 counter = 0;

			LayoutControl();

			// Controls holds the panels plus tbInputCatcher, hence the minus one. Resizes that
			// keep the same column count and pattern count reuse the existing panels.
			if ((COUNT_PER_ROW_BEFORE != COUNT_PER_ROW) || (this.Controls.Count - 1 != patternPalette.Length))
			{
				COUNT_PER_ROW_BEFORE = COUNT_PER_ROW;

				foreach (xSelectablePanel oldPanel in tbInputCatcher.GetPanels())
					oldPanel.Dispose();
				this.Controls.Clear();
				tbInputCatcher.ClearPanels();
			
				foreach (PatternStyle pattern in patternPalette)
				{
					// With 8 per row, the ninth pattern (counter 8) starts row 1 at column 0, at
					// Top 1*17+3 = 20 and Left 3.
					if (counter % COUNT_PER_ROW == 0)
						row += 1;

					xPanel panel = new xPanel(pattern);
					panel.RowIndex = row;
					panel.ColIndex = counter % COUNT_PER_ROW;

					tbInputCatcher.AddPanel(panel);

					panel.Top = (row * (HEIGHT + V_SPACE)) + TOP_BORDER;
					panel.Left = ((counter % COUNT_PER_ROW) * (WIDTH + H_SPACE)) + LEFT_BORDER;
					panel.Width = WIDTH;
					panel.Height = HEIGHT;

					toolTipPanels.SetToolTip(panel, (pattern.Name == null ? "" : pattern.Name.ToLocal()));

					this.Controls.Add(panel);
					counter += 1;
				}

				this.Controls.Add(tbInputCatcher);

				// Rows times the row pitch, plus a border above and below. For 20 patterns at 8
				// per row the last row is 2, giving 3*17+6 = 57.
				totalHeight = (((row + 1) * (HEIGHT + V_SPACE)) + TOP_BORDER + TOP_BORDER);
			}
		}

		/// <summary>
		/// Raises PatternClicked before storing the new pattern, so handlers still see the previous
		/// one in Pattern and OldPattern. Any exception, including one from a handler, is shown to
		/// the user.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Errors are shown to the user.")]
		private void PanelSelected(xPanel panel)
		{
			try
			{
				selectedPanelIndex = tbInputCatcher.GetPanels().IndexOf(panel);
				PatternStyle newPattern = patternPalette[selectedPanelIndex];

				OnPatternClicked(new PatternEventArgs(selectedPattern, newPattern));
				this.selectedPattern = newPattern;
			}
			catch (Exception ex)
			{
				RuntimeUserMessage.DisplayErrorMessage(this, ex);
			}
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PatternOptions));
			this.toolTipPanels = new ToolTip();
			this.tbInputCatcher = new PanelSelector();
			this.SuspendLayout();
			// 
			// tbInputCatcher
			// 
			resources.ApplyResources(this.tbInputCatcher, "tbInputCatcher");
			this.tbInputCatcher.Name = "tbInputCatcher";
			this.tbInputCatcher.PanelDoubleClicked += new PanelSelector.PanelDoubleClickedEventHandler(this.tbInputCatcher_PanelDoubleClicked);
			this.tbInputCatcher.PanelClicked += new PanelSelector.PanelClickedEventHandler(this.tbInputCatcher_PanelClicked);
			// 
			// PatternOptions
			// 
			this.Name = "PatternOptions";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);
		}

		class xPanel : xSelectablePanel
		{
			public PatternStyle PatternStyle { get; set; }

			public xPanel(PatternStyle Pattern)
			{
				this.PatternStyle = Pattern;
				this.BackColor = SystemColors.Control;
				this.ForeColor = SystemColors.ControlDark;
			}

			protected override void PaintInsideRect(Rectangle insideRect, Graphics g)
			{
				// Solid patterns are filled with the fore color alone; other patterns get a brush
				// built from the fore and back colors.
				if (this.PatternStyle.BrushType == BrushClass.Solid)
				{
					using (Brush br = new SolidBrush(this.ForeColor))
					{
						g.FillRectangle(br, insideRect);
					}
				}
				else
				{
					using (Brush br = this.PatternStyle.GetBrush(this.ForeColor, this.BackColor))
					{
						g.FillRectangle(br, insideRect);
					}			
				}
			}
		}

		private void tbInputCatcher_PanelDoubleClicked(object sender, PanelSelectedEventArgs e)
		{
			// Follows the same index mapping and event order as PanelSelected, without its try
			// block.
			xPanel panel = (xPanel)e.Panel;
			selectedPanelIndex = tbInputCatcher.GetPanels().IndexOf(panel);
			PatternStyle newPattern = patternPalette[selectedPanelIndex];

			OnPatternDblClicked(new PatternEventArgs(selectedPattern, newPattern));
			this.selectedPattern = newPattern;
		}

		private void tbInputCatcher_PanelClicked(object sender, PanelSelectedEventArgs e)
		{
			PanelSelected((xPanel)e.Panel);
		}
	}
}
