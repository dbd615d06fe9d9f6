/*
 * Maps spreadsheet function kinds to formula text through a static lookup. The static constructor
 * fills the dictionary once, before the first Get call, and it adds entries for None through Sum
 * only.
 */
using System;
using System.Collections.Generic;

namespace Wizard2004
{
	public enum SpreadsheetFunctionTypeEnum
	{
		None, Average, Count, CountNums, Max, Min, Sum,
		CountNumbers,
		ByColumn,
		BySheet,
		ByWorkbook,
		PageOrderForthThenAcross,
		PageOrderDownThenOver,
		PageOrderOverThenDown,
		PageOrderAcrossThenForth,
		Custom
	}
	public static class SpreadsheetFunctionTypeHelper
	{
		private static IDictionary<SpreadsheetFunctionTypeEnum, string> functions;
		static SpreadsheetFunctionTypeHelper()
		{
			functions = new Dictionary<SpreadsheetFunctionTypeEnum, string>();
			functions.Add(SpreadsheetFunctionTypeEnum.None, "NA()");
			functions.Add(SpreadsheetFunctionTypeEnum.Average, "AVERAGE()");
			functions.Add(SpreadsheetFunctionTypeEnum.Count, "COUNT()");
			functions.Add(SpreadsheetFunctionTypeEnum.CountNums, "COUNTNUMS()");
			functions.Add(SpreadsheetFunctionTypeEnum.Max, "MAX()");
			functions.Add(SpreadsheetFunctionTypeEnum.Min, "MIN()");
			functions.Add(SpreadsheetFunctionTypeEnum.Sum, "SUM()");
		}
		public static string Get(SpreadsheetFunctionTypeEnum aType)
		{
			// The dictionary indexer is used here, so a value without an entry, such as
			// CountNumbers or Custom, throws KeyNotFoundException.
			return functions[aType];
		}
	}
}
