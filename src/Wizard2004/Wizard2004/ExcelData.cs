namespace Wizard2004
{
	/// <summary>
	/// Implement the support for Excel data
	/// </summary>
	public class ExcelData : IExcelData
	{
		public ExcelData()
		{
		}

		public ExcelData(string fileName, string rangeName, string rangeGUID, string rangeTime, string rangeAddress = "")
		{
			mstrExcelFileName = fileName;
			mstrExcelRangeName = rangeName;
			mstrExcelRangeGUID = rangeGUID;
			mstrExcelRangeTime = rangeTime;
			mstrExcelRangeAddress = rangeAddress;
		}

		#region Public's Properties

		/// <summary>
		/// Get/set used to store the Excel workbook file name
		/// </summary>
		public string ExcelFileName
		{
			set
			{
				mstrExcelFileName = value;
			}
			get
			{
				return mstrExcelFileName;
			}
		}

		/// <summary>
		/// Get/set used to store the Excel range name
		/// </summary>
		public string ExcelRangeName
		{
			set
			{
				mstrExcelRangeName = value;
			}
			get
			{
				return mstrExcelRangeName;
			}
		}

		/// <summary>
		/// Get/set used to store the GUID of excel range at last update
		/// </summary>
		public string ExcelRangeGUID
		{
			set
			{
				mstrExcelRangeGUID = value;
			}
			get
			{
				return mstrExcelRangeGUID;
			}
		}

		/// <summary>
		/// Get/set used to store the time of the latest excel range's last
		/// update time
		/// </summary>
		public string ExcelRangeTime
		{
			set
			{
				mstrExcelRangeTime = value;
			}
			get
			{
				return mstrExcelRangeTime;
			}
		}

		/// <summary>
		/// Get/set used to store the Excel range address
		/// </summary>
		public string ExcelRangeAddress
		{
			set
			{
				mstrExcelRangeAddress = value;
			}
			get
			{
				return mstrExcelRangeAddress;
			}
		}

		/// <summary>
		/// Get/set used to store the auto-update flag at last update
		/// </summary>
		public bool ExcelAutoUpdate
		{
			set
			{
				mbExcelAutoUpdate = value;
			}
			get
			{
				return mbExcelAutoUpdate;
			}
		}

		/// <summary>
		/// Get/set used to store the information that whether the current
		/// displayed cell's strings are overwritten by users
		/// </summary>
		public bool ExcelDataOverwritten
		{
			set
			{
				mbExcelDataOverwritten = value;
			}
			get
			{
				return mbExcelDataOverwritten;
			}
		}

		/// <summary>
		/// Get/set used to store the information that whether the database
		/// has been updated. But it's not updated because of auto-update
		/// disabled
		/// </summary>
		public bool ExcelDataOutdated
		{
			set
			{
				mbExcelDataOutdated = value;
			}
			get
			{
				return mbExcelDataOutdated;
			}
		}

		#endregion

		#region Private Data Members

		/// <summary>
		/// Strings default to empty rather than null, so callers can read them before any link is
		/// set.
		/// </summary>
		string mstrExcelFileName		= "";	// Excel worksheet file name
		string mstrExcelRangeName		= "";	// Excel worksheet range name
		string mstrExcelRangeGUID		= "";	// Excel worksheet range's GUID
		string mstrExcelRangeTime		= "";	// Excel worksheet range's last update time
		string mstrExcelRangeAddress	= "";	// Excel worksheet range's address
		/// <summary>
		/// Auto update is on by default for a new link; while it is off, ExcelDataOutdated records
		/// that the range changed without being applied.
		/// </summary>
		bool mbExcelAutoUpdate			= true;	// Excel auto update enabled
		/// <summary>
		/// Set when the user edits the shown cell text, so the displayed strings no longer match
		/// the range.
		/// </summary>
		bool mbExcelDataOverwritten		= false;	// If cell containing Valuation data manually overwritten
		bool mbExcelDataOutdated		= false;	// If excel range is updated after auto update is disabled

		#endregion
	}
}
