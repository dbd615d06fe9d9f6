using System;
using System.Reflection;
using System.ComponentModel;

namespace Wizard2004
{
	/// <summary>
	/// Helper class for working with Enumerations
	/// </summary>
	public static class EnumHelper
	{
		#region Public Methods

		/// <summary>
		/// Gets a string representing the description of an Enum value.
		/// Based on the value of its DescriptionAttribute. If no 
		/// DescriptionAttribute is present then the result is the string value
		/// of the enum
		/// </summary>
		/// <param name="value">The enum value.</param>
		/// <returns>The Enum's DescriptionAttribute or the ToString if
		/// no DescriptionAttribute is present</returns>
		public static string GetDescriptionString(Enum value)
		{
			// Looks up the field by the value's name, so a combined or undefined value has no
			// field and GetField returns null, which throws here.
			DescriptionAttribute[] attributes = (DescriptionAttribute[])value.GetType().
				GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
			if (attributes.Length == 0)
				return value.ToString();

			// Only the first DescriptionAttribute counts; inherited attributes are not searched.
			return attributes[0].Description;
		}

		/// <summary>
		/// Convert from enum description string to enum string
		/// </summary>
		/// <param name="value">The enum type</param>
		/// <param name="description">The enum description string</param>
		/// <returns>The enum field name, or the description if none matches</returns>
		public static string GetEnumValue(Type value, string description)
		{
			// Public static fields only in practice, since enum fields are public; the first field
			// whose description matches wins when two share one.
			FieldInfo[] fields = value.GetFields();
			for (int i = 0; i < fields.Length; ++i)
			{
				FieldInfo fi = fields[i];
				DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(
					typeof(DescriptionAttribute), false);
				if (attributes.Length > 0 &&
					attributes[0].Description == description)
				{
					return fi.Name;
				}
			}
			// Falls back to the description itself, so a caller passing a field name gets that
			// name back unchanged.
			return description;
		}
		#endregion
	}
}
