using System;
using System.Reflection;
using System.ComponentModel;

namespace Wizard2004
{
	/// <summary>
	/// Helper class for EnumInExcelStyle
	/// </summary>
	public partial class EnumForDevXDropdown
	{
		#region Private Attributes

		/// <summary>
		/// Null until set, so ToString returns null for an instance built without a description.
		/// </summary>
		private string _description = null;
		private object _value = null;

		#endregion

		#region Public Methods

		/// <summary>
		/// Gets the enum value
		/// </summary>
		/// <returns>The enum value</returns>
		public object GetEnumValue()
		{
			return _value;
		}

		/// <summary>
		/// Gets a string representing the description of an Enum value.
		/// Based on the value of its DescriptionAttribute.
		/// </summary>
		/// <returns>Attribute's description</returns>
		public override string ToString()
		{
			return _description;
		}

		/// <summary>
		/// Gets a string representing the description of an Enum value.
		/// Based on the value of its DescriptionAttribute. If no 
		/// DescriptionAttribute is present then the result is the string value
		/// of the enum
		/// </summary>
		/// <param name="value">The enum value.</param>
		/// <returns>The description</returns>
		private string GetDescription(object value)
		{
			// Undefined or combined enum values have no matching field; fi is then null and the
			// plain name is returned.
			FieldInfo fi = value.GetType().GetField(value.ToString());

			if (null != fi)
			{
				object[] attributes = (object[])fi.GetCustomAttributes(typeof(DescriptionAttribute), true);
				if ((attributes != null) && (attributes.Length > 0))
				{
					string description = ((DescriptionAttribute)attributes[0]).Description;
					// Maps English descriptions to localized resource text; any description not
					// listed here is shown untranslated.
					switch (description)
					{
						case ("Lower Left"):
							{
								return Resources.LegendPosition_LowerLeft;
							}
						case ("Lower Right"):
							{
								return Resources.LegendPosition_LowerRight;
							}
						case ("Top"):
							{
								return Resources.Top;
							}
						case ("Left"):
							{
								return Resources.Left;
							}
						case ("Right"):
							{
								return Resources.Right;
							}
						case ("Middle"):
							{
								return Resources.Middle;
							}
						case ("Bottom"):
							{
								return Resources.Bottom;
							}
						case ("Justify"):
							{
								return Resources.Justify;
							}
						// "Spread Even" is shown with the upper-right legend resource text.
						case ("Spread Even"):
							{
								return Resources.LegendPosition_UpperRight;
							}
						case ("Match CAGR Values"):
							{
								return Resources.LegendPosition_AlignToCAGR;
							}
						case ("Spread Right"):
							{
								return Resources.LegendPosition_SpreadRight;
							}
						case ("Rows First"):
							{
								return Resources.LegendDisplayOrder_RowsFirst;
							}
						case ("Columns First"):
							{
								return Resources.LegendDisplayOrder_ColumnsFirst;
							}
						default:
							{
								return description;
							}
					}
				}
			}

			// Reached when there is no field or no DescriptionAttribute.
			return value.ToString();
		}

		#endregion
	}
}
