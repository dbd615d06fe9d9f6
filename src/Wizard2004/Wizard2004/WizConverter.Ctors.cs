using System;
using System.Collections;

namespace Wizard2004
{
	public partial class WizConverter
	{
		/// <summary>
		/// The conversion being run: the key of its links and the type it started from.
		/// </summary>
		private string templatePath;
		private Type templateSourceType;

		static WizConverter()
		{
			NONE = "NONE";
			SAME = "SAME";
			GENERAL_KEY = "GENERAL";
		}

		/// <summary>
		/// A converter of settings objects (the standard rules).
		/// </summary>
		public WizConverter()
		{
			FillStandartRules();
		}

		/// <summary>
		/// A converter of charts of the chart group (the chart conversion table).
		/// </summary>
		public WizConverter(object chartGroup)
		{
			InitConversionTable();
		}

		/// <summary>
		/// The key of the conversion's links as the lookup reads it: the table's key where the pair is
		/// registered in this order, else "A:B", which the lookup turns into the reversed pair's key.
		/// </summary>
		private string GetTemplatePath(Type sourceType, Type targetType)
		{
			string key = MergeTypes(sourceType, targetType);
			return Hashmap.ContainsKey(key) ? key : sourceType + ":" + targetType;
		}

		/// <summary>
		/// The link for the property: null where none is registered.
		/// </summary>
		private WizConverterSource FindConverterSource(Type sourceType, Type targetType, string propertyName, string key, Type firstPart)
		{
			WizardConverter conv = GetConverterInstance(sourceType, targetType, propertyName, key, firstPart);
			if (conv == null)
				return null;
			return new WizConverterSource(sourceType, targetType, conv.ClassName, conv.ReverseClassName == SAME ? conv.ClassName : conv.ReverseClassName);
		}

		private Type GetConversionTargetType(Type source, Type firstPart, string key)
		{
			return ConvertableType(source, firstPart, key);
		}
	}
}
