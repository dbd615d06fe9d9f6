using System;
using System.Drawing;
using System.Windows.Forms;

namespace Wizard2004
{
	/// <summary>
	/// A grid of symbols; clicking one makes it the SelectedSymbol and raises SymbolSelected.
	/// </summary>
	public class ucSymbolsMap : UserControl
	{
		private const string Symbols = "\u00A9\u00AE\u2122\u00B0\u00B1\u00B5\u00A7\u00B6\u2022\u2026\u2013\u2014\u20AC\u00A3\u00A5\u00A2\u2030\u00BC\u00BD\u00BE\u00D7\u00F7\u2190\u2191\u2192\u2193\u2194\u2248\u2260\u2264\u2265\u221E\u2211\u221A\u0394\u03A9\u03B1\u03B2\u03C0\u03BC";

		public event EventHandler<EventArgs> SymbolSelected;

		public string SelectedSymbol { get; private set; }

		public ucSymbolsMap()
		{
			FlowLayoutPanel grid = new FlowLayoutPanel();
			grid.Dock = DockStyle.Fill;
			foreach (char symbol in Symbols)
			{
				System.Windows.Forms.Label cell = new System.Windows.Forms.Label();
				cell.Text = symbol.ToString();
				cell.Size = new Size(24, 24);
				cell.TextAlign = ContentAlignment.MiddleCenter;
				cell.BorderStyle = BorderStyle.FixedSingle;
				cell.Click += new EventHandler(cell_Click);
				grid.Controls.Add(cell);
			}
			Controls.Add(grid);
		}

		private void cell_Click(object sender, EventArgs e)
		{
			SelectedSymbol = ((System.Windows.Forms.Label)sender).Text;
			if (SymbolSelected != null)
				SymbolSelected(this, EventArgs.Empty);
		}
	}
}
