using System;
using System.Xml.Serialization;
using System.Resources;
using System.Collections;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Policy;
using System.Linq;
using System.Collections.Generic;
using Wizard2004.Properties;

namespace Wizard2004
{
   /// <summary>
  /// Класс конвертирует настройки из одной версии в другую
  /// Вся Магия состоит в том, что данный класс енумерирует
  /// два объекта (левый и правый), ищет в них свойства,
  /// имена которых одинаковы и копирует их так как
  /// описано в спиках конвертации Но какой тип описания
  /// конвертации (какие свойства как копируются)
  /// применить ПРИНИМАЕТ РЕШЕНИЕ КЛАСС КОНВЕРТАЦИИ
  /// ассоциированный с ним класс списков конвертации не должен
  /// ничего знать о том, кто использует их Класс
  /// конвертатации отвечает также за детекцию ошибок
  /// конвертации
  /// </summary>
  public partial class WizConverter
  {
	/// <summary>
	/// Класс, описывающий ошибку, возникшую в процессе
	/// конвертации
	/// </summary>
	public class ErrorInfo
	{
		/// <summary>
		/// Тип ошибки
		/// </summary>
		public ErrorInfoTypeEnum errorType;
		/// <summary>
		/// Dotted location of the value inside the settings object where the error was found.
		/// </summary>
		public string path;
		public object sourceValue;
		public object destinationValue;
		public Type sourceType;
		public Type destinationType;
		public string helpString;

		/// <summary>
		/// Клонирует ErrorInfo
		/// </summary>
		/// <returns></returns>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public object Clone ()
		{
			// Shallow copy: the value and type references are shared with the original, not
			// duplicated.
			return new ErrorInfo ()
			{
				errorType = errorType,
				path = path,
				sourceValue = sourceValue,
				destinationValue = destinationValue,
				sourceType = sourceType,
				destinationType = destinationType,
				helpString = helpString
			};
		}
	}

    private partial class Rule
    {
      /// <summary>
      /// Types of the two objects a rule links, plus a converter type.
      /// </summary>
      public Type leftType, rightType, connConverterType;
      public string leftFieldName, rightFieldName;
		public ConversionDirectionEnum conversionDirection;
		/// <summary>
		/// Only the field names are swapped; the types and the conversion direction stay as they
		/// are.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public void GetReverse ()
		{
			string str = leftFieldName;
			leftFieldName = rightFieldName;
			rightFieldName = str;
		}
    }

    /// <summary>
    /// Этот метод создает стандартные правила конвертации.
    /// </summary>
    [MethodImpl (MethodImplOptions.NoInlining)]
    private void FillStandartRules ()
    {
      /*
       * Основное правило конверсии:
       * копирует автоматически все свойства.
       * */

      Hashmap = new SortedList ();

      ArrayList rules;

        // Every standard rule is built with null for its first two arguments and NONE as its last,
        // differing only in the settings name.
        rules = new ArrayList ();
        rules.Add (new Rule (null, null, "WizBAASettings", WizConverter.NONE));
        rules.Add (new Rule (null, null, "WizWBSSettings", WizConverter.NONE));
        rules.Add (new Rule (null, null, "WizGanttLogicSettings", WizConverter.NONE));
        rules.Add (new Rule (null, null, "WizPalette", WizConverter.NONE));
        rules.Add (new Rule (null, null, "WizGraphSettings", WizConverter.NONE));
        rules.Add (new Rule (null, null, "WizGanttSettings", WizConverter.NONE));
        rules.Add (new Rule (null, null, "WizNetEditorSettings", WizConverter.NONE));
        rules.Add (new Rule (null, null, "WizNetPlanGraphSettings", WizConverter.NONE));
		rules.Add(new Rule(null, null, "WizKPIBSSettings", WizConverter.NONE));
		rules.Add(new Rule(null, null, "WizDashboardBSSettings", WizConverter.NONE));
		rules.Add(new Rule(null, null, "WizGraphESSettings", WizConverter.NONE));
		rules.Add(new Rule(null, null, "WizGraphEVMSettings", WizConverter.NONE));
        // The whole list is stored under a single key, so adding a settings class means adding a
        // rule to this list.
        Hashmap.Add (GENERAL_KEY, rules);
    }

    /// <summary>
    /// Kinds of problems recorded in ErrorInfo while copying a value from source to target.
    /// </summary>
    public enum ErrorInfoTypeEnum
    {
      TargetMissing,
      TargetIsNull,
      SourceIsNull,
      WrongType,
      WrongValue
    }

    /// <summary>
    /// Tells which way a left/right link may copy values.
    /// </summary>
    private enum ConversionDirectionEnum
    {
      LeftToRightOnly, //The connection is established for conversion from left to right only. 
      RightToLeftOnly, //The connection is established for conversion from right to left only. 
      ConditionalLeftToRight, //No conversion for now, but it is still possible. 
      ConditionalRightToLeft, //No conversion for now, but it is still possible. 
      BothSides //Conversion is possible in both directions. 
    };
  }
}
