using Microsoft.Office.Interop.PowerPoint;

namespace WizardAddin
{
	/// <summary>
	/// Class CTableCellInfo
	/// Table cell link class.
	/// </summary>
	public class CTableCellInfo
	{
		//
		// Construction/Destruction
		//

		/// <summary>
		/// CTableCellInfo constructor.
		/// </summary>
		/// <param name="textRange">Microsoft.Office.Interop.PowerPoint.TextRange</param>
		/// <param name="rowIndex">int</param>
		/// <param name="colIndex">int</param>
		public CTableCellInfo (TextRange textRange, int rowIndex, int colIndex)
		{
			// Values are stored as given, with no range or null check; they are only set here, so
			// the cell position is fixed after construction.
			m_textRange = textRange;
			m_rowIndex = rowIndex;
			m_colIndex = colIndex;
		}

		/// <summary>
		/// TextRange property.
		/// The text range of the cell.  Its "Text" property
		/// is used to return the cell text.
		/// </summary>
		private TextRange m_textRange;
		/// <summary>
		/// Returns the same range object passed in, so reading its Text gives the cell's current
		/// text rather than a copy taken at construction.
		/// </summary>
		public TextRange TextRange {
			get { return m_textRange; }
		}

		/// <summary>
		/// RowIndex property.
		/// This is the row number for a cell in a table.  It is done this
		/// way so the users can select the row that has a formatting that
		/// they want to use, add a single detail cell to this new row that
		/// has the default formatting, and connect the xml to this row.  After
		/// the link is made, simply remove the formatting row and add detail
		/// from the spreadsheet to create a perfect table.  Remember to save
		/// the generated data using "Save Values to Links"
		/// </summary>
		private int m_rowIndex;
		/// <summary>
		/// Any int is accepted, so callers must supply an index that matches the table's own row
		/// numbering.
		/// </summary>
		public int RowIndex {
			get { return m_rowIndex; }
		}

		/// <summary>
		/// ColIndex property.
		/// This is the column number is a cell in a table.  It is
		/// useful for debugging and proper determination of the link
		/// source points from the map.
		/// </summary>
		private int m_colIndex;
		/// <summary>
		/// Paired with RowIndex, this locates the cell; neither is checked against the table's
		/// size.
		/// </summary>
		public int ColIndex {
			get { return m_colIndex; }
		}
	}
}
