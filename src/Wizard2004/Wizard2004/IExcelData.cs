/*
 * Holds a spreadsheet link: file name, range name, GUID, time and address, all as strings, plus an
 * auto-update flag.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Wizard2004
{
	#region IExcelData
	public interface IExcelData
	{
		string ExcelFileName
		{
			get;
			set;
		}

		string ExcelRangeName
		{
			get;
			set;
		}

		string ExcelRangeGUID
		{
			get;
			set;
		}

		string ExcelRangeTime
		{
			get;
			set;
		}

		string ExcelRangeAddress
		{
			get;
			set;
		}

		bool ExcelAutoUpdate
		{
			get;
			set;
		}
	}
	#endregion
}
