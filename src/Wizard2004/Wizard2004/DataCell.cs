using System;
using System.Linq;
using System.Text;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Wizard2004
{
	/// <summary>
	/// This is a basic storage object that stores additional information:
	/// -cellFormat-> format string as in AP2003
	/// </summary>
	[Serializable]
	public partial class DataCell: ISerializable , ICloneable
	{
		/// <summary>
		/// raw data of the cell, unformatted string, number, date, etc
		/// </summary>
		protected object val;

		/// <summary>
		/// If it has a formula, its value it's stored here, still we provide a value stored in val 
		/// as a part of the serialization. Also formula will be processed by the calculation engine
		/// </summary>
		protected string formula;

		/// <summary>
		/// the row where the cell belongs
		/// </summary>
		protected int rowIndex;

		/// <summary>
		/// the column where it belongs
		/// </summary>
		protected int columnIndex;


		/// <summary>
		/// basically to use as a key to index, IT MIGHT BE USELESS
		/// </summary>
		protected string key;

		/// <summary>
		/// a character to start the string, useful to enter string that looks
		/// otherwise like a number
		/// </summary>
		protected string prefixChar;

		/// <summary>
		/// The format of the cell as in AP 2003
		/// </summary>
		protected object cellFormat;

		/// <summary>
		/// is this RTL?
		/// </summary>
		protected int readingOrder;

		/// <summary>
		/// The back color of the cell
		/// </summary>
		private WizColor backColorColor;

		/// <summary>
		/// Format conditions for the attached cell
		/// </summary>
		protected FormatConditions formatConditions;

		/// <summary>
		/// Original Culture is the default .NET culture of this system, when setting datetime value
		/// on a cell, we validate and use this field to support locale behavior, otherwise when using the 
		/// code from another system in other locale would not work as data cannot be parser with a different
		/// culture, for example when receiving a mailmerge in mac with us culture and we are in a french system.
		/// </summary>
		public static CultureInfo OriginalCulture = null;

		/// <summary>
		/// This method returns a string made out the value, prefix char, the formula, row and column indexes.
		/// </summary>
		/// <returns>A string that represents the DataCell</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// Text, FormulaText and HasFormatConditions are evaluated while building this string,
			// so the same formatting and condition checks run here.
			return string.Format("Value [{0}], PrefixChar [{1}], Formula [{2}], RowIndex [{3}], ColIndex [{4}], ReadingOrder [{5}], Key [{6}], CellFormat [{7}], TEXT [{8}], FORMULATEXT [{9}], FormatConditions [{10}], HasFromatConditions [{11}], BackColor [{12}]",new object[]{Value, PrefixChar, Formula, RowIndex, ColumnIndex, ReadingOrder, Key, CellFormat, Text, FormulaText, CellFormatConditions, HasFormatConditions, BackColor});
		}

		#region properties

		/// <summary>
		/// Gets or sets the back color.
		/// </summary>
		/// <value>The color of the back.</value>
		public WizColor BackColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return backColorColor; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { backColorColor = value; }
		}


		#endregion

		#region serialization members ISerializable
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void GetObjectData(SerializationInfo info, StreamingContext content)
		{
			try
			{
				// a version in case we need to add more properties making
				// some indications about the load/unload
				info.AddValue("VERSION", 3);
				info.AddValue("Value", val);
				info.AddValue("Formula", formula);
				info.AddValue("ColumnIndex", columnIndex);
				info.AddValue("RowIndex", rowIndex);
				info.AddValue("PrefixChar", prefixChar);
				info.AddValue("CellFormat", cellFormat);
				info.AddValue("ReadingOrder", readingOrder);
				// BackColor is serialized through its property and the format conditions under
				// "CellFormatConditions", so these key names must match what the deserializer
				// reads.
				info.AddValue("BackColor", BackColor);
				info.AddValue("CellFormatConditions", formatConditions);
			}
			catch (SerializationException e)
			{
				throw e;
			}
		}


		#endregion SerializableMembers

		#region interface

		/// <summary>
		/// Verifies the equality to others object 
		/// </summary>
		/// <param name="obj">the other object</param>
		/// <returns>true if it's equal</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool EqualsTo(object obj)
		{
			DataCell other = obj as DataCell;

			using (EqLogger logger = new EqLogger(typeof(DataCell)))
			{
				// Each field is logged and compared in turn; the result returned is whatever
				// EqLogger.LastResult holds once all of them are logged. BackColor and the format
				// conditions are not part of this comparison.
				EqLogger.Log("Value", val, other.val);
				EqLogger.Log("Formula", formula, other.formula);
				EqLogger.Log("columnIndex", columnIndex, other.columnIndex);
				EqLogger.Log("rowIndex", rowIndex, other.rowIndex);
				EqLogger.Log("prefixChar", prefixChar, other.prefixChar);
				EqLogger.Log("cellFormat", cellFormat, other.cellFormat);
				EqLogger.Log("readingOrder", readingOrder, other.readingOrder);
				
				return EqLogger.LastResult;
			}
		}
		#endregion interface

		/// <summary>Creates a new object that is a copy of the current instance.</summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object Clone()
		{
			// The copy is made by the copy constructor, so any field added to the class must be
			// copied there too.
			return new DataCell(this);
		}


		#region interface to query/modify attributes, properties

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HasPrefix()
		{
			// An empty prefix string counts as no prefix, the same as null.
			return prefixChar != null && prefixChar.Length > 0;
		}

		/// <summary>
		/// Sets or gets the value of the cell, typically sets a string unformatted
		/// or a string with the double quotes
		/// </summary>
		public object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return val; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { val = value; }
		}

		/// <summary>
		/// When prefixed a string must be stored, this is the character to prefix
		/// </summary>
		public string PrefixChar
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return prefixChar; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { prefixChar = value; }
		}

		/// <summary>
		/// Get or set the formula of this cell
		/// </summary>
		public string Formula
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return formula; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				formula = value;
				// A null formula is stored as "", so the getter never returns null after this
				// setter has run.
				if(formula == null) formula = "";
			}
		}

		/// <summary>
		/// This is the rows of the cell
		/// </summary>
		public int RowIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return rowIndex; }
		}

		/// <summary>
		/// And this is the column
		/// </summary>
		public int ColumnIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return columnIndex; }
		}

		/// <summary>
		/// The reading order of the data inside the cell, 1 is RTL
		/// </summary>
		public int ReadingOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return readingOrder; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { readingOrder = value; }
		}

		/// <summary>
		/// The key attribute, basically to index
		/// </summary>
		public string Key
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				StringBuilder k = new StringBuilder();
				// The key is built from the indexes each time, so a cell at row 3, column 7 gives
				// "3_7", and the key follows any SetIndexes call.
				k.Append(rowIndex).Append("_").Append(columnIndex);
				return k.ToString();
			}
		}

		/// <summary>
		/// It returns the cell format of the current cell
		/// </summary>
		public object CellFormat
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{ return cellFormat; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { cellFormat = value; }
		}

		/// <summary>
		/// The formatted string as in AP2003, it does not have to be normal, it could be a full fill
		/// or a right/left justified string
		/// </summary>
		public string Text
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{ return FormatData(val, cellFormat); }
		}

		/// <summary>
		/// Text of the formula processed in the the cell
		/// </summary>
		public string FormulaText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return FormatData(formula, cellFormat); }
		}

		/// <summary>
		/// Formatting a method, static because could/should be used by other classes
		/// </summary>
		/// <param name="o">the value to format</param>
		/// <param name="format">the format of the cell</param>
		/// <returns>the formatted text</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string FormatData(object o,object format)
		{
			string s;
			try
			{
				if (o == null)
				{
					// A null value renders as an empty string rather than throwing.
					s = "";	
				}
				else if (o is string)
				{
					s = (string)o;
				}
				else if (o is DateTime)
				{
					// Only a string format gets the date handling below; a DateTime with any other
					// format object falls back to Convert.ToString.
					string fs = format as string;

					if (fs != null)
					{
						// Porciones de formato: p1|p2;p3 p1=fecha; p2=hora
						int first_sep = fs.IndexOf('|');
						int second_sep = fs.IndexOf(';');
						bool date = fs.StartsWith("fmt:");
						// A format is plain only when it neither starts nor ends with "xl/"; a
						// plain format is passed to DateTime.ToString almost unchanged.
						bool plain = !fs.StartsWith("xl/") && !fs.EndsWith("xl/");
						CultureInfo ci;
						// Only a "[x-excel:" prefix that is not followed by "fmt:" takes its
						// culture from the format text; every other format uses OriginalCulture or
						// the thread culture.
						if (!date && fs.StartsWith("[x-excel:") && !fs.StartsWith("[x-excel:fmt:"))
						{
							ci = new CultureInfo(Convert.ToInt32(string.Concat("0x", fs.Substring(9, second_sep - 9)), 16));
						}
						else
						{
							// OriginalCulture takes precedence over the thread culture, so dates
							// still render with the culture they were set under when the thread
							// culture differs.
							ci = OriginalCulture;
							if (ci == null)
							{
								ci = Thread.CurrentThread.CurrentCulture;
							}
						}
						string f;
						if (date)
						{
							// A "fmt:" format ignores the rest of the string and renders the
							// culture's long date pattern.
							f = ci.DateTimeFormat.LongDatePattern;
						}
						else
						{
							if (plain || fs == "xl/m/d/yy/;xl/h:mm AM/PM/;xl/")
							{
								f = fs;

								// Exact match only, so any variation of this string falls through
								// and is used verbatim as a .NET format.
								if (fs == "xl/m/d/yy/;xl/h:mm AM/PM/;xl/")
								{
									// weird date case returned by native libraries it has the longformat
									// but adding a date to excel it gives dd/mm/yyyy
									f = ci.DateTimeFormat.ShortDatePattern;
								}
							}
							else
							{
								f = fs;
								// With both separators present, the cut at '|' happens first and
								// the cut after ';' is then applied only if ';' lies within that shorter string.
								if (first_sep >= 0)
								{
									f = f.Substring(0, first_sep);
								}
								if (second_sep >= 0 && second_sep < f.Length)
								{
									f = f.Substring(second_sep + 1);
								}
							}
						}
						// Spreadsheet-style AM/PM and A/P markers become the .NET designators "tt"
						// and "t"; the longer tokens are replaced first so "AM/PM" is not partly
						// consumed by the "A/P" rule.
						f = f.Replace("AM/PM", "tt");
						f = f.Replace("am/pm", "tt");
						f = f.Replace("a/p", "t");
						f = f.Replace("A/P", "t");
						// Single quotes are stripped, so quoted literal text in the source format
						// is emitted without its quotes.
						f = f.Replace("'", "");

						// The result is computed here for the log and again below, so a throwing
						// format is caught on this line before s is assigned.
						Shell.Logger.LogVerbose("FormatData:DateTime", "Original format["+fs+"], CSharp format["+f+"] - result["+((DateTime)o).ToString(f, ci));
						s = ((DateTime)o).ToString(f, ci);
					}
					else
					{
						s = Convert.ToString(o);
					}
				}
				else
				{
					s = Convert.ToString(o);
				}
			}
			catch (Exception e)
			{
				Shell.Logger.LogError("FormatData", e);
				s = "";
			}
			return s;
		}


		/// <summary>
		/// Retrieves the format conditions associated
		/// </summary>
		public FormatConditions CellFormatConditions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return formatConditions; }
		}

		/// <summary>
		/// Is it associated to conditions
		/// </summary>
		public bool HasFormatConditions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return formatConditions.Count > 0; }
		}


		/// <summary>
		/// Typically this is not used, but if a cell is copied to other location, it updates the
		/// respectives references indexes
		/// </summary>
		/// <param name="rowIndex">the new row</param>
		/// <param name="colIndex">the new column</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetIndexes(int rowIndex , int colIndex)
		{
			// Only the stored indexes change; the formula text is not rewritten here.
			this.rowIndex = rowIndex;
			this.columnIndex = colIndex;
		}

		#endregion interface to query/modify attributes, properties
	}
}
