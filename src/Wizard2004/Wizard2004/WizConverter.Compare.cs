/*
 * Compares two object graphs through reflection over the source type's public instance properties,
 * adding each difference as an ErrorInfo to a list shared by every recursive call. Strings, and
 * any call where an object or the target type is null, go straight to CompareValues. List and
 * dictionary properties are matched item by item, and each matched pair recurses with a longer
 * path and level+1. Other properties are checked for null and then passed to CompareValues.
 * Properties absent from the target, or without a getter, are only logged. Any exception is shown
 * to the user, and entries added before it stay in the list.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

namespace Wizard2004
{
	public partial class WizConverter
	{
		/// <summary>
		/// The path grows with each step down, e.g. "Order.Lines[0]", so each ErrorInfo records
		/// where it was found. The level argument is incremented on each recursion but is not
		/// otherwise read here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CompareObjects(ref ArrayList errorList, object source, object target,  Type sourceType, Type targetType, string path,int level)
		{
			bool bDebug=true;
						
			// A caller may pass null, and the list created here is then handed by ref to every
			// nested call, so all levels add to the same list.
			if(errorList ==null)
				errorList=new ArrayList();
			// Only the top call passes an empty path, which then becomes the source type's name,
			// e.g. "Customer".
			if(path.Length==0)
			{
				path=new StringBuilder(sourceType.Name).ToString();
			}
			
			try
			{
				// These cases are compared as single values, without walking their properties.
				if( ( sourceType.Namespace.StartsWith("System") && sourceType.Name=="String" ) || (target==null || targetType==null || source ==null || sourceType == null ))
				{
					CompareValues(ref errorList, source, target, sourceType, targetType, path + "." + sourceType.GetType().ToString());
					return;
				}
				PropertyInfo[] spis= sourceType.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance );

				foreach(PropertyInfo spi in spis)
				{
					if(!spi.PropertyType.IsByRef)
					{
						// VBAncestor is skipped by name and never compared.
						if(spi.Name.ToString()=="VBAncestor")
							continue;
						// tpi stays null when the target type has no property of the same name,
						// and the branches below each handle that case differently.
						PropertyInfo tpi=targetType.GetProperty(spi.Name,BindingFlags.Public | BindingFlags.Instance);
						// IList is tested before IDictionary below, so a type implementing both is
						// treated as a list.
						if(spi.PropertyType.GetInterface("System.Collections.IList", true)!=null || spi.PropertyType.GetInterface("System.Collections.IDictionary", true)!=null)
						{
							IEnumerable sourceEnumerable=(IEnumerable)spi.GetValue(source,null);
							if(tpi==null)
							{
								if(bDebug) Shell.Logger.LogInfo("Property not in Target", "Property "+spi.Name+" not found in "+ targetType.Name);
							}
							else if(sourceEnumerable!=null)
							{
								Type sourceIListType=spi.PropertyType.GetInterface("System.Collections.IList", true);
								Type sourceIDictionaryType=spi.PropertyType.GetInterface("System.Collections.IDictionary", true);
								if(sourceIListType !=null)
								{
									IList targetIList=(IList)tpi.GetValue(target,null);
									int count=0;
									// count is the item's position in the source enumeration, e.g.
									// a missing third item gets the path "X.Items[2]".
									foreach(object sourceObject in sourceEnumerable)
									{
										ErrorInfo info;
										// Contains matches by Equals. A matched item is then
										// compared with the first equal target entry that IndexOf
										// finds.
										if(targetIList.Contains(sourceObject)==false)
										{
											info=new ErrorInfo();
											info.sourceType=sourceType;
											info.destinationType=null;
											info.sourceValue=sourceObject;
											info.destinationValue=null;
											info.path=path+"."+spi.Name+"["+count+"]";
											info.errorType=ErrorInfoTypeEnum.TargetMissing;
											info.helpString = "Target  collection is empty.Item number was"+count;
											errorList.Add(info);
										}
										else
											CompareObjects(ref errorList, sourceObject, targetIList[targetIList.IndexOf(sourceObject)],sourceObject.GetType(),targetIList[targetIList.IndexOf(sourceObject)].GetType(),path + "."+spi.Name +"[+"+count+"]",level+1);
										count++;
									}
								}
								else if(sourceIDictionaryType !=null)
								{
									IDictionary targetIDictionary=(IDictionary)tpi.GetValue(target,null);
									// Dictionary items are paired by key, so a missing key "k" is
									// reported at the path "X.Map(k)".
									foreach(DictionaryEntry sourceObject in sourceEnumerable)
									{
										ErrorInfo info;
										if(targetIDictionary.Contains(sourceObject.Key)==false)
										{
											info=new ErrorInfo();
											info.sourceType=sourceObject.Value.GetType();
											info.destinationType=null;
											info.sourceValue=sourceObject.Value;
											info.destinationValue=null;
											info.path=path+"."+spi.Name+"("+sourceObject.Key+")";
											info.errorType=ErrorInfoTypeEnum.TargetMissing;
											info.helpString = "Target  collection is empty.Item name was"+sourceObject.Key;
											errorList.Add(info); 
											continue;
										}
										CompareObjects(ref errorList, sourceObject.Value, targetIDictionary[sourceObject.Key],sourceObject.Value.GetType(),targetIDictionary[sourceObject.Key].GetType(),path + "."+spi.Name +"(" +sourceObject.Key+")",level+1);
									}
								}
								else if(spi.GetGetMethod()==null)
								{
									if(bDebug) Shell.Logger.LogInfo("No Get Method for Enumerable Property", "No Get Method for Enumerable Property"+spi.Name.ToString() + " property type "+ spi.PropertyType.Name.ToString() );
								}
								else
								{
									CompareValues( ref errorList, spi.GetValue(source,null), tpi.GetValue(target,null),spi.GetValue(source,null).GetType(),tpi.GetValue(target,null).GetType(),path+"."+spi.Name);
								}
							}
							// Every IList or IDictionary property ends here, so the later branches never see it,
							// even when its value is null.
							continue;
						} //end of IEnumerable
						else if(spi.PropertyType.IsArray)
						{
							// This branch reads only the source value. ar is a new array with the
							// same length as the source.
							IList ieList=(IList)spi.GetValue(source,null);
							object[] ar = new object[ieList.Count];
							for(int i=0;i<ieList.Count;i++)
							{
								object nodeItem=ieList[i];
								if(i>ar.Length || ar[i]==null)
								{
									ErrorInfo info=new ErrorInfo();


									info.sourceType=nodeItem.GetType();
									info.destinationType=null;
									info.sourceValue=nodeItem;
									info.destinationValue=null;
									info.path=path+"."+spi.Name+"["+i+"]";
									info.errorType=ErrorInfoTypeEnum.TargetMissing;
									info.helpString="Destination array is empty"+ "Item number "+i;
									errorList.Add(info);
									continue;
								}
								CompareObjects(ref errorList, nodeItem, ar.GetValue(i),nodeItem.GetType(),ar.GetValue(i).GetType(),path+"."+spi.Name+"[" +i+"]",level+1);
							}
							
						} //end of array 
						else if(tpi!=null)
						{
							if(spi.GetGetMethod()==null)
							{
								if(bDebug) Shell.Logger.LogInfo("No Get Method for Property","No Get Method for Property"+spi.Name.ToString()+ " property type "+ spi.PropertyType.Name.ToString() );
							}
							else
							{
								// The source and target values are each read once here, and those
								// single reads feed the null checks and the comparison below.
								object sourceItem=spi.GetValue(source,null);
								object targetItem=tpi.GetValue(target,null);
								// When both values are null nothing is recorded. When only one is
								// null, its type and value are taken from the non-null side.
								if(sourceItem!=null || targetItem!=null)
								{
									if(sourceItem==null)
									{
										ErrorInfo info=new ErrorInfo();
										info.sourceType=null;
										info.destinationType=targetItem.GetType();
										info.sourceValue=null;
										info.destinationValue=targetItem;
										info.path=path+"."+spi.Name;
										info.errorType=ErrorInfoTypeEnum.SourceIsNull;
										info.helpString="Source item is Null";
										errorList.Add(info);
									}
									else if(targetItem==null)
									{
										ErrorInfo info=new ErrorInfo();
										info.sourceType=sourceItem.GetType();
										info.destinationType=null;
										info.sourceValue=sourceItem;
										info.destinationValue=null;
										info.path=path+"."+spi.Name.ToString();
										info.errorType=ErrorInfoTypeEnum.TargetIsNull;
										info.helpString="Target item is Null";
										errorList.Add(info);
									}
									else
									{
										// Non-null property values go to CompareValues rather than
										// recursing, so nested objects here are compared as whole
										// values.
										CompareValues(ref errorList, sourceItem,targetItem,sourceItem.GetType(),targetItem.GetType(),path+"."+spi.Name);
									}
								}
							}
						} 
						else
						{
							// A property missing from the target is only logged and adds no
							// ErrorInfo.
							if(bDebug) Shell.Logger.LogInfo("Property not in Target", "Property "+spi.Name+" not found in "+ targetType.Name);
						}
					}
				}
			}
				
			catch(Exception ex)
			{
				// The exception ends this call only. A caller further up the recursion carries on
				// with its next item.
				Shell.SysMessage.DisplayErrorMessage(null,ex);
			}
		}
		
	} //class
} //end namespace
