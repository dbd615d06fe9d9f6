/*
 * Compares two object graphs value by value and logs each difference through Shell.Logger, keeping
 * the tally in static state shared by all callers. Log picks a strategy from the runtime type of
 * the first value: sorted lists by key, other enumerables by position, floating values with a
 * tolerance, and other value types or reference types whose full name contains PRIRAVIO. or
 * Wizard2004. through a public IsEqual method found by reflection. Each EqLogger instance opens a
 * named nesting level that indents messages and snapshots the difference counter; disposing it
 * restores the counter and records whether the level stayed clean. Reset must run before a
 * comparison, because isEqual starts false and only Reset sets it true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;

namespace Wizard2004
{
	/// <summary>
	/// This class is used to compare two constructed object trees and log every difference.
	/// It is designed to determine if a non PRIRAVIO process gets the same
	/// result as the PRIRAVIO process.
	/// 
	/// This slows down the application using huge logger.
	/// </summary>
	public class EqLogger : IDisposable
	{
		/// <summary>
		/// Overall verdict of the run; every counted difference clears it.
		/// </summary>
		static bool isEqual;
		/// <summary>
		/// Number of differences counted; PopNesting rolls it back to the value saved when the
		/// level opened.
		/// </summary>
		static int counter;
		static int nestIndex;
		/// <summary>
		/// Set by PopNesting to true only when the closed level counted no differences.
		/// </summary>
		static bool result;
		static bool baseResult;
		static List<string> nestPropertyNames;
		/// <summary>
		/// Counter value at the moment each nesting level opened, kept parallel to
		/// nestPropertyNames.
		/// </summary>
		static List<int> nestIndexStack;
		/// <summary>
		/// Saves baseResult across reflected IsEqual calls so a nested level cannot overwrite the
		/// caller's value.
		/// </summary>
		static Stack<bool> nestResult;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static EqLogger()
		{
			isEqual = false;
			counter = 0;
			nestIndex = -1;
			nestPropertyNames = new List<string>();
			nestIndexStack = new List<int>();
			nestResult = new Stack<bool>();
		}

		/// <summary>
		/// Opens a nesting level named after the compared type; disposing closes it.
		/// </summary>
		public EqLogger(Type type)
		{
			PushNesting(type.Name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Reset()
		{
			isEqual = true;
			counter = 0;
			nestIndex = -1;
		}

		public static bool IsEqual
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return isEqual; }
		}

		public static int Counter
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return counter; }
		}

		public static bool BaseResult
		{
			set { baseResult = value; }
		}

		public static bool LastResult
		{
			// Example: a level opened at counter 3 and closed at 5 leaves result false, so this is
			// false whatever BaseResult holds.
			get { return baseResult && result; }
		}

		#region IDisposable Members

		/// <summary>
		/// If this is used in a "using" block, then when exiting, this class decrements the nesting level and throws out any nested results.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			PopNesting();
		}

		#endregion

		/// <summary>
		/// Pushes a name onto the stack
		/// </summary>
		/// <param name="name"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static void PushNesting(string name)
		{
			result = true;
			baseResult = true;
			nestIndex++;
			nestPropertyNames.Add(name);
			nestIndexStack.Add(counter);
		}

		/// <summary>
		/// Removes a name from the stack
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static void PopNesting()
		{
			// Restoring the counter drops the differences found inside the level from the tally;
			// with no open level the counter is kept and result becomes false.
			int saveCounter = counter;
			result = false;
			if (nestIndex >= 0)
			{
				nestPropertyNames.RemoveAt(nestIndex);
				saveCounter = nestIndexStack[nestIndex];
				result = (saveCounter == counter);
				nestIndexStack.RemoveAt(nestIndex);
				nestIndex--;
			}
			counter = saveCounter;
		}

		/// <summary>
		/// just compares the class type between the 2 values
		/// </summary>
		/// <param name="v1"></param>
		/// <param name="v2"></param>
		/// <returns>true if they are the same type</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool CompareTypes(object v1, object v2)
		{
			if (v1.GetType() != v2.GetType())
			{
				// Types related by inheritance return false quietly, without logging, counting or
				// clearing isEqual; only unrelated types are reported.
				if (v1.GetType().IsInstanceOfType(v2) || v2.GetType().IsInstanceOfType(v1))
					return false;
				Shell.Logger.LogError("EqLogger", "Type mismatch: " + v1.GetType().Name + " versus: " + v2.GetType().Name);
				counter++;
				isEqual = false;
				return false;
			}
			return true;
		}


		/// <summary>
		/// Compares object properties.
		/// </summary>
		/// <param name="propertyName"></param>
		/// <param name="v1"></param>
		/// <param name="v2"></param>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool Log(string propertyName, object v1, object v2)
		{
			if (v1 == null && v2 == null)
				return true;

			string nest = "";
			// Indentation is four spaces per level above the current one, then the current level
			// name; nestIndex 2 with names A, B, C gives eight spaces and C.
			for (int i = 0; i < nestIndex; i++)
			{
				nest += "    ";
			}
			if (nestIndex >= 0)
				nest += nestPropertyNames[nestIndex];

			if (v1 is System.Collections.SortedList)
			{
				System.Collections.SortedList s1 = v1 as System.Collections.SortedList;
				System.Collections.SortedList s2 = v2 as System.Collections.SortedList;
				if (s2 == null)
				{
					Shell.Logger.LogError("EqLogger", nest + "=>" + propertyName + " != SortedList. v2: " + (v2 == null ? "<NULL>" : v2.GetType().Name) + ".");
					isEqual = false;
					++counter;
					return false;
				}
				if (s1.Count != s2.Count)
				{
					Shell.Logger.LogError("EqLogger", nest + "=>" + propertyName + " != SortedList Count. Count: " + s1.Count.ToString() + " versus: " + s2.Count.ToString() + ".");
					isEqual = false;
					++counter;
					return false;
				}
				bool listResult = true;
				// The first key missing from s2 ends the walk at once, while value mismatches are
				// collected and the loop goes on.
				foreach (object k in s1.Keys)
				{
					if (s2.ContainsKey(k))
					{
						if (!Log(propertyName + "{" + s1[k].GetType().Name, s1[k], s2[k]))
						{
							++counter;
							isEqual = false;
							listResult = false;
						}
					}
					else
					{
						Shell.Logger.LogError("EqLogger", nest + "=>" + propertyName + " key missing: " + k.ToString());
						++counter;
						isEqual = false;
						return false;
					}
				}
				return listResult;
			}

			if (v1 is string)
			{
				// A string mismatch is counted without a log message; an equal string falls
				// through to the value comparison below.
				if (!v1.Equals(v2))
				{
					++counter;
					isEqual = false;
					return false;
				}
			}
			else
			{
				if (v1 is System.Collections.IEnumerable && v2 != null)
				{
					System.Collections.IEnumerator ie1 = (v1 as System.Collections.IEnumerable).GetEnumerator();
					System.Collections.IEnumerator ie2 = (v2 as System.Collections.IEnumerable).GetEnumerator();
					// Both sequences are counted first, then rewound with Reset so the pairwise
					// walk starts at the first element; saveNestIndex holds the count of v1.
					int saveNestIndex = 0;
					while (ie1.MoveNext())
					{
						saveNestIndex++;
					}
					ie1.Reset();
					int myCount = 0;
					while (ie2.MoveNext())
					{
						myCount++;
					}
					ie2.Reset();
					if (saveNestIndex != myCount)
					{
						Shell.Logger.LogError("EqLogger", nest + "=>" + propertyName + " != Count. Count: " + saveNestIndex.ToString() + " versus: " + myCount.ToString() + ".");
						++counter;
						isEqual = false;
						return false;
					}
					bool itResult = true;
					// Elements are paired by position, so the same items in a different order are
					// reported as unequal.
					while (ie1.MoveNext())
					{
						string objectName = ie1.Current != null ? ie1.Current.GetType().Name : "NULL ENTRY";
						ie2.MoveNext();
						if (!Log(propertyName + "/" + objectName, ie1.Current, ie2.Current))
						{
							++counter;
							itResult = false;
						}
					}
					if (!itResult)
					{
						isEqual = false;
						return false;
					}
					return true;
				}
			}
			if (v1 == null || v2 == null)
			{
				string v1Name = "<NULL>";
				if (v1 != null)
					v1Name = v1.ToString();
				string v2Name = "<NULL>";
				if (v2 != null)
					v2Name = v2.ToString();
				Shell.Logger.LogError("EqLogger", nest + "=>" + propertyName + " != v1: " + v1Name + "; v2: " + v2Name + ".");
				++counter;
				isEqual = false;
				return false;
			}
			Type type = v1.GetType();
			bool propertyResult = true;
			if ((v1 is string) || v1.GetType().IsValueType)
			{
				// Floating values match when their absolute difference rounds to zero at six
				// decimals: 1.0 against 1.0000004 gives 4e-7, which rounds to 0, while 1.0 against
				// 1.000002 rounds to 0.000002 and fails.
				if (v1 is double)
					propertyResult = Math.Round(Math.Abs((double)v1 - (double)v2), 6) == 0;
				else if (v1 is float)
					propertyResult = Math.Round(Math.Abs((float)v1 - (float)v2), 6) == 0;
				else if (v1 is System.Drawing.PointF || v1 is System.Drawing.RectangleF)
				{
					// These match only when their formatted text is identical.
					propertyResult = v1.ToString() == v2.ToString();
				}
				else if (v1 is System.Drawing.SizeF)
				{
					SizeF sf1 = (SizeF)v1;
					SizeF sf2 = (SizeF)v2;
					propertyResult = sf1.Height.Equals(sf2.Height) && sf1.Width.Equals(sf2.Width);
				}
				else
				{
					MethodInfo method = type.GetMethod("IsEqual");
					if (method != null)
					{
						// baseResult is restored after the reflected call because a nested
						// comparison that opens an EqLogger resets it to true.
						nestResult.Push(baseResult);
						object oresult = method.Invoke(v1, new object[] { v2 });
						baseResult = nestResult.Pop();
						// Any return other than false counts as a match, except null, which a void
						// IsEqual yields, so that case is a mismatch.
						propertyResult = oresult != null && oresult.Equals(false) == false;
					}
					else
						propertyResult = v1.Equals(v2);
				}
			}
			else
			{
				if (type.FullName.Contains("PRIRAVIO.") || type.FullName.Contains("Wizard2004."))
				{
					// GetMethod by name alone throws AmbiguousMatchException when IsEqual is
					// overloaded.
					MethodInfo method = type.GetMethod("IsEqual");
					if (method == null)
					{
						Shell.Logger.LogError("EqLogger - IsEqual method not found", v1.GetType().FullName);
						// A missing IsEqual method is logged but neither counted nor recorded in
						// isEqual.
						return false;
					}
					nestResult.Push(baseResult);
					object oresult = method.Invoke(v1, new object[] { v2 });
					baseResult = nestResult.Pop();
					propertyResult = oresult != null && oresult.Equals(false) == false;
				}
				else
				{
					Shell.Logger.LogError("EqLogger - unsupported type", v1.GetType().FullName);
					// Any other reference type aborts the whole comparison instead of counting as
					// a difference.
					throw new Exception("EqLogger cannot compare type " + v1.GetType().FullName);
				}
			}
			if (!propertyResult)
			{
				++counter;
				isEqual = false;
				Shell.Logger.LogError("EqLogger", nest + "=>" + propertyName + " != v1: " + v1.ToString() + "; v2: " + v2.ToString() + ".");
				return false;
			}
			return propertyResult;
		}

	}
}
