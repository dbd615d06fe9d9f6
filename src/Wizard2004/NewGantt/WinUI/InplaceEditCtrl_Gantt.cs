using System;
using System.Drawing;
using System.Windows.Forms;
using Wizard2004;
using Wizard2004.Controls;

namespace NewGantt.WinUI
{
	/// <summary>
	/// The text box behind in-place label editing: it holds the label's text, passes every change
	/// and selection change on, and ends the edit on Escape or when it loses the focus.
	/// </summary>
	public class InplaceEditCtrl_Gantt : UserControl
	{
		public RichTextBox rtb1;
		public ToolStrip Toolbar;
		private IWizLabel label;

		public event EventHandler FinishInplaceEdit;
		public new event EventHandler TextChanged;
		public event EventHandler<SelectionChangedEventArgs_Gantt> SelChanged;
		public event EventHandler TabPressed;

		public InplaceEditCtrl_Gantt()
		{
			rtb1 = new RichTextBox { Dock = DockStyle.Fill, AcceptsTab = true };
			Toolbar = new ToolStrip { Dock = DockStyle.Top, Visible = false };
			Controls.Add(rtb1);
			Controls.Add(Toolbar);
			Size = new Size(300, 80);
			rtb1.TextChanged += rtb1_TextChanged;
			rtb1.SelectionChanged += rtb1_SelectionChanged;
			rtb1.KeyDown += rtb1_KeyDown;
			rtb1.Leave += (sender, e) => OnFinishInplaceEdit();
		}

		/// <summary>
		/// Where the editor belongs; while it is hidden it is moved out of sight.
		/// </summary>
		public Point SavedLocation { get; set; }

		/// <summary>
		/// The label being edited; setting it loads the label's text.
		/// </summary>
		public IWizLabel Label
		{
			get { return label; }
			set
			{
				label = value;
				rtb1.Text = label.Text;
			}
		}

		public bool IsTextPartiallySelected
		{
			get { return rtb1.SelectionLength > 0 && rtb1.SelectionLength < rtb1.TextLength; }
		}

		public void SetSelection(int start, int length)
		{
			rtb1.Select(start, length);
		}

		/// <summary>
		/// Hands everything typed so far, an unfinished composition included, to the label.
		/// </summary>
		public void FinishIME()
		{
			UpdateLabelText();
		}

		public void UpdateLabelText()
		{
			if (label != null && label.Text != rtb1.Text)
				label.Text = rtb1.Text;
		}

		public void SelectAll()
		{
			rtb1.SelectAll();
		}

		public void Cut()
		{
			rtb1.Cut();
		}

		public void Copy()
		{
			rtb1.Copy();
		}

		public void Paste()
		{
			rtb1.Paste();
		}

		private void rtb1_TextChanged(object sender, EventArgs e)
		{
			UpdateLabelText();
			if (TextChanged != null)
				TextChanged(this, e);
		}

		private void rtb1_SelectionChanged(object sender, EventArgs e)
		{
			if (SelChanged == null)
				return;
			Font font = rtb1.SelectionFont;
			SelChanged(this, new SelectionChangedEventArgs_Gantt(rtb1.SelectionStart, rtb1.SelectionLength,
				font != null ? font.Name : null, font != null ? (float?)font.SizeInPoints : null, font != null ? font.Style : FontStyle.Regular));
		}

		private void rtb1_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Tab && TabPressed != null)
			{
				TabPressed(this, EventArgs.Empty);
				e.Handled = e.SuppressKeyPress = true;
			}
			else if (e.KeyCode == Keys.Escape)
			{
				OnFinishInplaceEdit();
				e.Handled = e.SuppressKeyPress = true;
			}
		}

		private void OnFinishInplaceEdit()
		{
			if (FinishInplaceEdit != null)
				FinishInplaceEdit(this, EventArgs.Empty);
		}
	}
}
