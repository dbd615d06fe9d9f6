/*
 * Finds converters between pairs of types by looking up string keys of the form "SourceToTarget"
 * in a sorted list whose values are lists of converters, and it also compares values and records
 * mismatches. Keys may arrive in an older "X:Y" form, so each lookup retries with the key
 * rewritten to "YToX". GetConverterInstance and ConvertableType scan the same per-key list in the
 * same order and honor each entry's direction setting. SwapKV appends to such a list, and
 * GetConverterInstance also falls back to a general list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;


using System.CodeDom.Compiler;

using System.CodeDom;


namespace Wizard2004
{
	public partial class WizConverter
	{ 
		public static string NONE;
		public static string SAME;
		public static string GENERAL_KEY;
		public int CompareLevel;

		/// <summary>
		/// Maps a key string to an ArrayList of WizardConverter entries. The GENERAL_KEY entry
		/// holds converters matched by class name alone. Values are cast to ArrayList without
		/// checks.
		/// </summary>
		private SortedList Hashmap;
		
		private string HELP_STRING;
		private Type HELP_TYPE;
		
		private string MergeTypes(Type a, Type b)
		{
			// Uses Type.ToString, so int and string give "System.Int32ToSystem.String".
			return a.ToString() + "To" + b.ToString();
		}
		private string ConvertOldStyleClassName(string ClassName)
		{
			// "X:Y" becomes "YToX". A ClassName with no ':' is already in the new form and comes
			// back unchanged.
			if (ClassName.IndexOf(':') < 0)
				return ClassName;
			string s = ClassName.Split(':')[0];
			return ClassName.Split(':')[1].ToString() + "To" + s.ToString();
		}
		
		
		private WizardConverter GetConverterInstance(Type sourceType, Type destinationType, string ClassName, string key, Type firstPart)
        {
			ArrayList   ll = null;
			int k = 0;

				// Types in the XAML template namespace skip the table. The template type is placed
				// first as the source, whichever side it came in on.
				if (sourceType.Namespace == "Welvalix.Wizard2004.Shared.XamlTemplates")
				{
					return new WizardConverter(sourceType, destinationType, "", "");
				}
				else if (destinationType.Namespace == "Welvalix.Wizard2004.Shared.XamlTemplates")
				{
					return new WizardConverter(destinationType, sourceType, "", "");
				}
				string checkClassName = "";

				// Try the key as given, then its old-style rewrite. If neither is present, only
				// the general list is searched.
				if (Hashmap.ContainsKey(key))
				{
					checkClassName = key;
				}
                //assume it could be either new or old format
				else
				{
					if (Hashmap.ContainsKey(ConvertOldStyleClassName(key)))
					{
						checkClassName = ConvertOldStyleClassName(key);
					}
				}
				if (checkClassName != "")
				{
					ll = (ArrayList)Hashmap[checkClassName];

					// The first entry that fits wins, so list order decides between overlapping
					// entries. A forward match needs the same types and ClassName. A reverse match
					// needs swapped types and ReverseClassName, and its result is swapped so
					// source and destination follow the request.
					for (k = 0; k < ll.Count; k++)
					{
						WizardConverter conv;
						conv = (WizardConverter)ll[k];
						if ((conv.sourceType == sourceType) && (conv.destinationType == destinationType) && (conv.ClassName == ClassName))
						{
							switch (conv.ConversionDirection)
							{
								case ConversionDirectionEnum.LeftToRightOnly:
								case ConversionDirectionEnum.BothSides:
									return new WizardConverter(conv);
								case ConversionDirectionEnum.ConditionalLeftToRight:
									// Conditional entries apply only when firstPart equals the
									// entry's DetermineConversionType. Otherwise break leaves only
									// the switch, and the scan moves on to the next entry.
									if (firstPart == conv.DetermineConversionType)
										return new WizardConverter(conv);
									else
										break;
							}
						}
						else if ((conv.sourceType == destinationType) && (conv.destinationType == sourceType) &&
							(conv.ReverseClassName == ClassName))
						{
							switch (conv.ConversionDirection)
							{
								case ConversionDirectionEnum.RightToLeftOnly:
								case ConversionDirectionEnum.BothSides:
									{
										WizardConverter wc = new WizardConverter(conv);
										wc.SwapSourceAndDestination();
										return wc;
									}
								case ConversionDirectionEnum.ConditionalRightToLeft:
									if (firstPart == conv.DetermineConversionType)
									{
										WizardConverter wc = new WizardConverter(conv);
										wc.SwapSourceAndDestination();
										return wc;
									}
									else
										break;
							}
						}
						else if (conv.sourceType == destinationType && conv.destinationType == sourceType && conv.ClassName == ClassName && conv.ReverseClassName == NONE)
						{
							// Swapped types with the same ClassName and a ReverseClassName of NONE
							// are used reversed, whatever the direction setting is.
							WizardConverter wc = new WizardConverter(conv);
							wc.SwapSourceAndDestination();
							return wc;
						}
					}
				}

				// Fallback: any general converter whose ClassName matches, regardless of its
				// types. If nothing matches, the method returns null.
				IEnumerator ienum = ((ArrayList)Hashmap[GENERAL_KEY]).GetEnumerator();
					
				try
				{
					while (ienum.MoveNext())
					{
						WizardConverter conv;
						conv = (WizardConverter)ienum.Current;
						if (conv.ClassName == ClassName)
							return new WizardConverter(conv);
					}
				}
				finally
				{
					// The enumerator is disposed only if it implements IDisposable, the same as
					// foreach does.
					System.IDisposable disposable = ienum as System.IDisposable;
					if (disposable != null)
						disposable.Dispose();
				}

				return null;
		}

		/// <summary>
		/// Predicts the type a source value would become under the converters for key. It uses the
		/// same key lookup and direction rules as GetConverterInstance but has no ClassName test.
		/// When nothing applies, the source type itself is returned.
		/// </summary>
		private Type ConvertableType(Type source, Type firstPart, string key)
		{
			// StartsWith lets nested namespaces count too, unlike the exact namespace test in
			// GetConverterInstance.
			if (source.Namespace.StartsWith("Welvalix.Wizard2004.Shared.XamlTemplates"))
			{
				return source;
			}

			string testKey = "";
			if (Hashmap.ContainsKey(key))
				testKey = key;
			else
			{
				if (Hashmap.ContainsKey(ConvertOldStyleClassName(key)))
					testKey = ConvertOldStyleClassName(key);
			}
			{
				if (testKey != "")
				{
					{
						ArrayList ll = (ArrayList)Hashmap[testKey];

						foreach (WizardConverter conv in ll)
						{
							// Only the first entry that mentions source with a usable direction
							// decides. Entries whose direction forbids this way are skipped.
							if (conv.sourceType == source)
							{
								switch (conv.ConversionDirection)
								{
									case ConversionDirectionEnum.LeftToRightOnly:
									case ConversionDirectionEnum.BothSides:
										return conv.destinationType;
									case ConversionDirectionEnum.ConditionalLeftToRight:
										if (firstPart == conv.DetermineConversionType)
										{
											return conv.destinationType;
										}
										break;

									default:
										break;
								}
							}
							else if (conv.destinationType == source)
							{
								switch (conv.ConversionDirection)
								{
									case ConversionDirectionEnum.RightToLeftOnly:
									case ConversionDirectionEnum.BothSides:
										return conv.sourceType;
									case ConversionDirectionEnum.ConditionalRightToLeft:
										if (firstPart == conv.DetermineConversionType)
										{
											return conv.sourceType;
										}
										break;
								}
							}
						}
					}
				}
			}

			return source;
		}
		/// <summary>
		/// Appends the converter to the list under first or under its old-style rewrite. If neither
		/// key exists, the converter is dropped, because no new list is created.
		/// </summary>
		private void SwapKV(string first, WizardConverter  second)
		{
			string testKey = "";
			if (Hashmap.ContainsKey(first))
				testKey = first;
			else
			{
				if (Hashmap.ContainsKey(ConvertOldStyleClassName(first)))
					testKey = ConvertOldStyleClassName(first);
			}
			if (testKey != "")
				((ArrayList)Hashmap[testKey]).Add(second);
		}
		
		private string TreePathXmlNodeKey(string path, string key)
		{
			// "Root" and "Node" give "Root\Node".
			return path + "\\" + key;
		}

		private bool IsKnownName(string name)
		{
			ArrayList names = new ArrayList { "" };
			names.Add("");
			names.Add("");
			names.Add("");
			names.Add("");
			names.Add("");
			names.Add("");
			names.Add("");
			names.Add("");
			names.Add("");
			names.Add("");
			names.Add("");
			names.Add("");
			names.Add("");
			names.Add("");
			names.Add("");
			names.Add("");
			names.Add("");
			names.Add("");
			names.Add("");
			names.Add("");
			names.Add("");
			return names.Contains(name);
		}
        
		/// <summary>
		/// Adds entries to errorList: TargetIsNull when only the target is null, WrongType when the
		/// declared types differ, or else WrongValue when the ToString texts differ. Exceptions are
		/// shown through Shell.SysMessage rather than thrown.
		/// </summary>
		public void CompareValues(ref ArrayList errorList, object source, object target, Type sourceType, Type targetType, string path)
		{
			ErrorInfo errorInfo = new ErrorInfo();
			try
			{
				errorInfo.sourceType = sourceType;
				errorInfo.destinationType = targetType;
				errorInfo.sourceValue = source;
				errorInfo.destinationValue = target;
				errorInfo.path = path;

				if ((source != null) && (target == null))
				{
					errorInfo.errorType = ErrorInfoTypeEnum.TargetIsNull;
					errorInfo.helpString = "Target is null";
					errorList.Add(errorInfo);
				}
				// Compares the declared Type arguments, not the runtime types of the values.
				if (!sourceType.Equals(targetType))
				{
					errorInfo.errorType = ErrorInfoTypeEnum.WrongType;
					errorInfo.helpString = "";
					errorList.Add(errorInfo);
				}
				else if (target != null && !source.ToString().Equals(target.ToString()))
				{
					errorInfo.errorType = ErrorInfoTypeEnum.WrongValue;
					errorInfo.helpString = "";
					errorList.Add(errorInfo);
				}
			}
			catch (Exception ex)
			{
				Shell.SysMessage.DisplayErrorMessage(null, ex);
			}
		}
		public void CompareObjects(ref ArrayList errorList, object source, object target, Type sourceType, Type targetType, string path)
		{
			// Forwards to the fuller overload with a final argument of 1.
			CompareObjects(ref errorList, source, target, sourceType, targetType, path, 1);
		}
	}
}
