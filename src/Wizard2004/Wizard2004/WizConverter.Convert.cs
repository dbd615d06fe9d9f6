/*
 * Copies the public instance properties of a source object onto a target object by reflection, and
 * calls itself again for nested objects and for the elements of collections. Each property's
 * mapping comes from FindConverterSource. If there is none, the property maps to a target property
 * with the same name. The template path is resolved on the first call and kept in the templatePath
 * and templateSourceType fields. Every nested call therefore uses the same template until those
 * fields are reset. CreateTarget builds the target lazily, and CopyValue copies values that
 * IsDirectlyCopyable accepts. When a call fails, the error is shown through Shell.SysMessage and
 * that call returns null.
 */
using System;
using System.Text;
using System.Reflection;
using System.Collections;
using Wizard2004;

namespace Wizard2004
{
	public partial class WizConverter
	{
		/// <summary>
		/// Returns the filled target, or a string for one special source type. It returns null on
		/// failure, or when no target was passed and no property was mapped.
		/// </summary>
		public object ConvertObject( object source, object target, Type sourceType, Type targetType ) 
		{
			// The logging blocks below run only when DEBUG is true, and it is set to false here.
			bool DEBUG = false;
			// The path is resolved only while it is empty. Nested calls reuse the outermost call's
			// template, so all element types follow the mapping of one root source type.
			if (this.templatePath == null || templatePath.Length < 1)
			{
				templatePath = this.GetTemplatePath(sourceType, targetType);
				this.templateSourceType = sourceType;
			}
			if (DEBUG) 
			{
				if (target != null)
					Shell.Logger.LogInfo(T7.q("lTQ4I"), String.Format(T7.q("phihNrgDDMf7koq5AUlMxSGmN8Rx5JrZbmO0kJ_EGp97831g"), source.ToString(), target.ToString(), sourceType.FullName, targetType.FullName));
				else
					Shell.Logger.LogInfo(T7.q("lTQ4I"), String.Format(T7.q("phihNrgDDMf7koq5AUlMxSGmN8Rx5JrZbmO0kJ_EGp97831g"), source.ToString(), null, sourceType.FullName, targetType.FullName));
			}
			try 
			{
				// A source whose namespace prefix and name match the T7.q strings is not copied
				// property by property. It is returned as a new string built from its ToString().
				if (sourceType.Namespace.StartsWith(T7.q("iSg0Ig")) && sourceType.Name == T7.q("mRYCPxUWDCc")) 
				{
					return new StringBuilder(source.ToString()).ToString();
				} 
				else 
				{
					foreach (PropertyInfo pi in sourceType.GetProperties(BindingFlags.Public|BindingFlags.Instance)) 
					{
						// Property types that are by-reference are skipped and not mapped.
						if (pi.PropertyType.IsByRef) 
						{
							if (DEBUG)
								Shell.Logger.LogInfo(T7.q("aqbtQDDcEtLrJ-RBcFmTtXYDEeaQ"), String.Format(T7.q("WJHyaJXvbgvDuQMH_Uc4v0_n95dFJDy1MIebkETNMORe6G_2bfhQeggVgA"), sourceType.FullName, pi.Name));
						} 
						else 
						{
							// If the template has no entry, the fallback maps by name. For
							// example, a source property Title maps to target Title when the
							// target type has a public instance property called Title.
							WizConverterSource wizConverterSource = this.FindConverterSource( sourceType, targetType, pi.Name, this.templatePath, this.templateSourceType );
							if (wizConverterSource == null && targetType.GetProperty(pi.Name,BindingFlags.Public|BindingFlags.Instance) != null)
								wizConverterSource = new WizConverterSource(sourceType, targetType, pi.Name, pi.Name);
							if (wizConverterSource != null) 
							{
								// NONE on either side marks a property that is excluded from
								// conversion.
								if (wizConverterSource.SourcePropertyName == NONE || wizConverterSource.TargetPropertyName == NONE) 
								{
									if (DEBUG)
										Shell.Logger.LogInfo(T7.q("_wsZBMH04X3HZ9QPcBtXEKIsxelg"), String.Format(T7.q("mRR9kWB0ZS_0tF4mBqAhtFT7ttT6bpf5_zbHs5edEE9NPfXe0pWH2bJHdcvOJEYAXQ"), sourceType.FullName, pi.Name));
									continue;
								}
								// resolve target
								if (target == null) 
								{
									// The target is created only once the first mapped property is
									// found. If creation fails, this property is skipped and the
									// next mapped property tries again.
									target = this.CreateTarget(targetType, sourceType, source);
									if (target == null) 
									{
										if (DEBUG)
											Shell.Logger.LogInfo(T7.q("VNEN3Bf7P16v-CpLqnaoijmg_yA"), String.Format(T7.q("HX_hCkqj5mmq04FP1nJleBiCJCYWnf6hJqY"), targetType.FullName, sourceType.FullName));
										continue;
									}
									if (DEBUG)
										Shell.Logger.LogInfo(T7.q("Xqm2D4gCJThrVIuwhQIAdh_jsg"), String.Format(T7.q("RXGkG9vy64M8cgowmaahcAi3A"), targetType.FullName, sourceType.FullName));
								}
								// get target property
								PropertyInfo targetPI = targetType.GetProperty(wizConverterSource.TargetPropertyName, BindingFlags.Public | BindingFlags.Instance);
								// is sourceProperty a list
								if (pi.PropertyType.GetInterface(T7.q("ojP3NVrMsZdNpyBH0foBWqHlSg"), true) != null) 
								{
									// read collection
									IEnumerable collection = ( IEnumerable )pi.GetValue( source, null );

									// A non-null collInterface leads to IList handling and a
									// non-null clsInterface to IDictionary handling. Other
									// enumerables are assigned by reference further down.
									Type collInterface = pi.PropertyType.GetInterface(T7.q("byZHSb3gWeWcPGBAF34dPaNsWQ"), true);
									Type clsInterface = pi.PropertyType.GetInterface(T7.q("qqINzJBrozDNBBuaSpDMYpr2uA"), true);
									pi.PropertyType.GetInterface(T7.q("fxKGIZLbjZLvZZjpUh2s6b_vgg"), true);

									if (collection != null) 
									{
										if (collInterface != null) 
										{
											// Items are appended to the list the target already
											// holds; only an array source is assigned as a new array.
											IList targetList = ( IList )targetPI.GetValue( target, null );
											// For a growable list, items are converted and added
											// to the list the target already holds. Any item the
											// list already Contains, by Equals, is skipped, so
											// duplicates are dropped.
											if (!targetList.IsFixedSize) 
											{
												foreach (object o in collection) 
												{
													// Each element is converted on its own runtime type,
													// so a mixed list can turn into several target
													// types.
													object oTrans = this.ConvertObject(o, null, o.GetType(), this.GetConversionTargetType( o.GetType(), this.templateSourceType, this.templatePath) );
													if (targetList.Contains(oTrans))
														continue;
													targetList.Add(oTrans);
												}
											} 
											else if (pi.PropertyType.IsArray) 
											{
												// workaround: set array
												IList sourceArray = ( IList )pi.GetValue( source, null );
												// The converted array is filled and then assigned
												// to the target.
												Array targetArray = Array.CreateInstance(targetPI.PropertyType.IsArray ? targetPI.PropertyType.GetElementType() : typeof(object), sourceArray.Count);
												// Element i is converted into slot i. A null result
												// leaves that slot at its default value, so the
												// array length always equals the source count.
												for (int i = 0; i < sourceArray.Count; i++) 
												{
													object o = sourceArray[i];
													object oTrans = this.ConvertObject(o, null, o.GetType(), this.GetConversionTargetType( o.GetType(), this.templateSourceType, this.templatePath) );
													if (oTrans != null)
														targetArray.SetValue(oTrans, i);
												}
												// A target property without a public setter keeps
												// its old value, and the converted array is
												// discarded.
												if (targetPI.GetSetMethod() != null)
													targetPI.SetValue(target, targetArray, null);
											}
										} 
										else if (clsInterface != null) 
										{
											// get collection to assign
											IDictionary targetList = ( IDictionary )targetPI.GetValue( target, null );
											// Keys are copied unchanged and only the values are
											// converted. If the target dictionary already has a
											// key, its existing value wins and the converted value
											// is dropped.
											foreach (DictionaryEntry o in collection ) 
											{
												object oValue = null;
												oValue = this.ConvertObject(o.Value, null, o.Value.GetType(), this.GetConversionTargetType( o.Value.GetType(), this.templateSourceType, this.templatePath));
												if (!targetList.Contains(o.Key))
													targetList.Add(o.Key, oValue);
											}
										} 
										else if (pi.GetGetMethod() == null) 
										{
											if (DEBUG)
												Shell.Logger.LogInfo(T7.q("1kweTABzLt0RzmK16s4HRPiwUhWy9RyNyjox6_H-8A"), String.Concat(T7.q("wuTCb-evnOMjljt5wlrR1lSxNwLKWagj7-9n3LaClY2uT_CREj-CCE0Qaark_aNp"), pi.Name.ToString(), T7.q("gEJPCeHrKyyI1FCFN4XXhQ"), pi.PropertyType.Name.ToString()));
										} 
										else if (targetPI.GetSetMethod() == null) 
										{
											if (DEBUG)
												Shell.Logger.LogInfo(T7.q("cDYfq-8LjQbpmmTT_JNK3PM3xX6DqjAvfg7nhi07fmo"), String.Concat(T7.q("ZBB5bE4P2fxET-dzCQgKaE4pSRQPOPFKuvRksJzL5hgoKqGpe4dliTZ-3v0fIZrf"), targetPI.Name.ToString(), T7.q("r6JT_SAZUATYeyENvIpz3Q"), targetPI.PropertyType.Name.ToString()));
										}
										else
										{
											// Here the target gets the same collection instance as
											// the source, not a converted copy.
											targetPI.SetValue(target, pi.GetValue(source, null), null);
										}
									} 
								}
								else if (pi.PropertyType.IsArray) 
								{
									// workaround: property is array
									IList sourceArray = ( IList )pi.GetValue( source, null );
									// The converted array is filled and then assigned to the
									// target.
									Array targetArray = Array.CreateInstance(targetPI != null && targetPI.PropertyType.IsArray ? targetPI.PropertyType.GetElementType() : typeof(object), sourceArray.Count);
									// Same slot-by-slot conversion as the list branch. The element
									// type falls back to object when the target property is
									// missing or is not an array.
									for (int i = 0; i < sourceArray.Count; i++) 
									{
										object o = sourceArray[i];
										object oTrans = this.ConvertObject(o, null, o.GetType(), this.GetConversionTargetType(o.GetType(), this.templateSourceType, this.templatePath));
										if (oTrans != null)
											targetArray.SetValue(oTrans, i);
									}
									// The array is assigned only when a settable target property
									// exists. Otherwise the converted elements are lost.
									if (targetPI != null && targetPI.GetSetMethod() != null)
										targetPI.SetValue(target, targetArray, null);
								} 
								else if (targetPI != null) 
								{
									// A property without a public getter cannot be read, so it is
									// left alone.
									if (pi.GetGetMethod() == null) 
									{
										if (DEBUG)
											Shell.Logger.LogInfo(T7.q("wyiSyPVBjlfAlGVYtlLggOgMbA"), T7.q("4_x80RDaZtVeLRivBEHXUhNYhUM")
												+ pi.Name.ToString()
												+ T7.q("6xG-xTVNyQab9qdCQOaU_w") + pi.PropertyType.Name.ToString() + T7.q("MpRWoLszZAUSdyvUsXoX1w"));
													
									}
									else if (targetPI.GetSetMethod() == null) 
									{
										if (DEBUG)
											Shell.Logger.LogInfo(T7.q("cDYfq-8LjQbpmmTT_JNK3PM3xX6DqjAvfg7nhi07fmo"), T7.q("xZM3G7J4LJu-8RBw-Js2WOuw0sC8PKbV9P-aaQr6v9B-Xox6HUi7n2c68Lf7b4Pw")
												+ targetPI.Name.ToString()
												+ T7.q("6xG-xTVNyQab9qdCQOaU_w") + targetPI.PropertyType.Name.ToString() + T7.q("MpRWoLszZAUSdyvUsXoX1w"));
									} 
									else 
									{
										object sourceValue = pi.GetValue(source, null);
										// A null source value leaves the target property
										// unchanged; it is not cleared.
										if (sourceValue != null) 
										{
											if (DEBUG)
												Shell.Logger.LogInfo(T7.q("1LlWXcCenMG5e-KJyRIo2_HUgg"), String.Format(T7.q("O94vapq2ugfLL8AUFpPSLRfRYvw_bevcKWkMqf5F8H0"), targetPI.Name));
											// Value types, and target types whose namespace starts
											// with the T7.q prefix, get the source value assigned
											// as it is.
											if ( 
												(targetPI.PropertyType.Namespace.StartsWith(T7.q("IhJ1E8M6S5u3w9p7ahNHNA")))
												|| targetPI.PropertyType.IsValueType)
											{
												targetPI.SetValue(target, sourceValue, null);
											}
											else 
											{
												object tV = null;
												// Only when the types are identical and not one of
												// the excluded label types is the value copied
												// through CopyValue. Every other value is converted
												// by a recursive call.
												if (this.IsDirectlyCopyable(pi.PropertyType,targetPI.PropertyType)) 
												{
													tV = this.CopyValue(pi.PropertyType, sourceValue);
												} 
												else 
												{
													tV = this.ConvertObject(sourceValue, null, pi.PropertyType, targetPI.PropertyType);
												}
												targetPI.SetValue(target, tV, null);
											}
										}
									}
								} 
								else 
								{
									if (DEBUG)
										Shell.Logger.LogInfo(T7.q("9MxBZFviNh5FWz6-t5B_Nq6l8kMh-YJQPmZQAAL952Q"), String.Concat(T7.q("PoPeo0HoLjqP4uYx8hbkzzEM4A"), targetType.Name));
								}
							} 
							else 
							{
								if (DEBUG)
									Shell.Logger.LogInfo(T7.q("mxT3g3t03BZF2nXcW5HrPIU8T8sgy_7N0vlUqUraT2M"), String.Concat(T7.q("JkGJQ-oXgVXm2TshG1mNhKTA8Sy5SQwPZHItxy9QcQQ"), pi.Name, T7.q("wCkPSanoCbnHG1kcPO6Khg"), targetType.Name));
							}
						}
					}
					if (DEBUG) 
					{
						Shell.Logger.LogInfo(T7.q("lTQ4I"), String.Format(T7.q("5-gUFGPxdAo53W4lO_ADpm0v9gad5ikKrO7_HpuIzqY"), targetType.FullName));
					}

					// This is either the target that was passed in or the one created above. It
					// stays null when the caller passed null and no property was mapped.
					return target;
				}
			} 
			catch (Exception e) 
			{
				// A nested call catches its own exceptions and returns null. A failing element or
				// property therefore becomes null in the outer result and does not abort the outer
				// conversion.
				Shell.SysMessage.DisplayErrorMessage(null, e);
				if (DEBUG)
					Shell.Logger.LogInfo(T7.q("lTQ4I"), String.Format(T7.q("5-gUFGPxdAo53W4lO_ADpm0v9gad5ikKrO7_HpuIzqY"), targetType.FullName));
				return null;
			}
		}
		private bool IsDirectlyCopyable( Type sourceType, Type targetType ) 
		{
			// These label types always go through recursive conversion, even when the source and
			// target types are the same.
			if (
				sourceType == typeof(WesternPlacedAutomaticLabel) ||
				sourceType == typeof(WesternCenteredAutomaticLabel) ||
				sourceType == typeof(WesternManualLabel) ||
				sourceType == typeof(WizLabel) ||
				sourceType == typeof(AsianVerticalCenteredAutomaticLabel) ||
				sourceType == typeof(AsianVerticalManualLabel) ||
				sourceType == typeof(AsianVerticalPlacedAutomaticLabel) ||
				sourceType == typeof(CenteredAnchoredWizLabel) ||
				sourceType == typeof(CenteredWizLabel) ||
				sourceType == typeof(CenteredAutomaticLabel))
				return false;
			// All other types count as directly copyable only when the source and target types are
			// exactly equal.
			return sourceType == targetType;
		}
		private object CopyValue( Type sT, object iV ) 
		{
			try 
			{
				if (iV != null)
				{
					// Values from the namespace named by the T7.q string are returned as they are.
					// For others, a public parameterless instance method named by T7.q is invoked,
					// and its result replaces the value.
					if (sT.Namespace.ToString() != T7.q("LbUOdiYFq-QffVk_GemHdQ"))
					{
						MethodInfo minfo = sT.GetMethod(T7.q("YYimtpDr37a8hLebxRBKhg"), BindingFlags.Public | BindingFlags.Instance);
						if (minfo != null) 
						{
							// The argument list is empty, so the method must take no parameters. A
							// mismatch throws, and the error is reported.
							object[] parameters = new object[]{};
							return minfo.Invoke(iV, parameters);
						}
					}
				}
				else
					return iV;
			} catch (SystemException e) 
			{
				// Reflection failures, such as an ambiguous method name or an exception from the
				// invoked method, are reported. The original value is then returned below.
				Shell.SysMessage.DisplayErrorMessage(null, ( Exception )e);
			}
			return iV;

		}
		private object CreateTarget( Type targetType, Type sourceType, object source ) 
		{
			try {
				// Abstract types are pushed straight into the catch block so the constructor
				// fallback runs for them too.
				if (!targetType.IsAbstract)
					return Activator.CreateInstance( targetType );
				else
					throw new SystemException();
			} catch (SystemException systemException) {
				Type[] pTypes = new Type[]{sourceType};
				// The fallback needs a public constructor that takes exactly the source type. For
				// example, a target Foo(Bar) is built from a Bar source.
				ConstructorInfo ci = targetType.GetConstructor( pTypes );
				if (ci != null) {
					object[] parameters = new object[]{source};
					// An exception from this constructor is not caught here. It reaches
					// ConvertObject's handler, which makes that call return null.
					return ci.Invoke( parameters );
				} else
					Shell.SysMessage.DisplayErrorMessage( null, ( Exception )systemException );
			}
			// Null means neither the parameterless nor the source-typed constructor could build
			// the target.
			return null;
		}
	}
}
