/*
 * Compares two object graphs through static, process-wide state and logs each mismatch through
 * Logger. Reset clears the running state, then Log compares a pair of values: it walks sorted
 * lists and other sequences item by item, compares value types directly or with a tolerance, and
 * hands project types to their own EqualsTo method through reflection. Each EqualsTo can open an
 * EqLogger in a using block, so construction and Dispose push and pop a nesting level. That level
 * indents log lines and snapshots the mismatch counter. IsEqual, Counter and LastResult report the
 * outcome.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using System.Drawing;

namespace SYROREL.Utils.Debugging
{
    public class EqLogger : IDisposable
    {
        /// <summary>
        /// Must run before a comparison: isEqual starts false and nothing else sets it true, so
        /// without this IsEqual reads false even when nothing differed.
        /// </summary>
        public static void Reset()
        {
            isEqual = true;
            counter = 0;
            level = -1;
        }

        public static bool IsEqual
        {
            get
            {
                return isEqual;
            }
        }
        public static int Counter
        {
            get
            {
                return counter;
            }
        }
        public static bool BaseResult
        {
            set
            {
                baseResult = value;
            }
        }
        private static bool baseResult = false;
        private static bool lastResult = false;
        /// <summary>
        /// True only when the caller's BaseResult and the mismatch check of the most recently
        /// closed scope both passed.
        /// </summary>
        public static bool LastResult
        {
            get
            {
                return baseResult && lastResult;
            }
        }

        public EqLogger(Type type)
        {
            Enter(type.Name);
        }
        public void Dispose()
        {
            Exit();
        }
        /// <summary>
        /// Pushes one scope: typeNames and errCounters act as parallel stacks indexed by level, and
        /// the saved counter lets Exit tell whether this scope found mismatches.
        /// </summary>
        private static void Enter(string typeName)
        {
            level++; 
            typeNames.Add(typeName);
            errCounters.Add(counter);
            baseResult = true;
            lastResult = true;
        }
        /// <summary>
        /// Pops the innermost scope and rolls counter back to the value saved at Enter. For
        /// example, entering at counter 2 and logging 3 mismatches (counter 5) gives lastResult
        /// false and counter 2 again. With no open scope, lastResult becomes false and counter is
        /// left as is.
        /// </summary>
        private static void Exit()
        {
            int initialCounter = counter; 
            lastResult = false;
            if (level >= 0)
            {
                typeNames.RemoveAt(level);
                initialCounter = errCounters[level];
                lastResult = initialCounter == counter;
                errCounters.RemoveAt(level);
                level--;
            }
            counter = initialCounter;
        }
        /// <summary>
        /// Returns true only for exactly equal runtime types; unrelated types are logged and
        /// counted as a mismatch.
        /// </summary>
        public static bool CompareTypes(object v1, object v2)
        {
            if (v1.GetType() != v2.GetType())
            {
                // 2015-11-30 Everywhere there is derived classes -- both versions should work properly
                if (v1.GetType().IsInstanceOfType(v2) || v2.GetType().IsInstanceOfType(v1))
                    return false;
                Logger.LogError("##Compare:", "Types mismatch: v1 is " + v1.GetType().Name + "  v2 is " + v2.GetType().Name);
                counter++;
                isEqual = false;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true when the pair matches; every failing branch raises counter and clears
        /// isEqual. Branch order matters: sorted lists, then strings, then other sequences, then a
        /// single null, then value types and project types.
        /// </summary>
        public static bool Log(string propertyName, object v1, object v2)
        {
            if (v1 == null && v2 == null)
                return true;

            string fullName = "";
            // One dash per nesting level, followed by the current scope's type name, so log lines
            // show how deep the mismatch sits.
            for (int i = 0; i < level; ++i)
                fullName += "-";
            if (level >= 0)
                fullName += typeNames[level];

            // process special objects
            if (v1 is SortedList && v2 != null)
            {
                SortedList list1 = v1 as SortedList;
                SortedList list2 = v2 as SortedList;
                // Equal counts plus every key of list1 being found in list2 means both lists hold
                // the same key set. The values are then compared recursively.
                if (list1.Count != list2.Count)
                {
                    Logger.LogError("##Compare:", fullName + "." + propertyName + ".Counters:   count1='" + list1.Count.ToString() + "'   count2='" + list2.Count.ToString() + "'");
                    counter++;
                    isEqual = false;
                    return false;
                }
                foreach (var key in list1.Keys)
                {
                    if (list2.ContainsKey(key))
                    {
                        if (!Log(propertyName + ":List Items type:" + list1[key].GetType().Name, list1[key], list2[key]))
                        {
                            counter++;
                            isEqual = false;
                        };
                    }
                    else
                    {
                        Logger.LogError("##Compare:", fullName + "." + propertyName + ".Key not found:   key='" + key.ToString());
                        counter++;
                        isEqual = false;
                        return false;
                    }
                }
                return true;
            }
            else if (v1 is String)
            {
                // A differing string is counted here without a log line. An equal string falls
                // through to the value comparison below.
                if (!v1.Equals(v2))
                {
                    counter++;
                    isEqual = false;
                    return false;
                }
            }
            else if (v1 is IEnumerable && v2 != null)
            {
                IEnumerator it1 = (v1 as IEnumerable).GetEnumerator();
                IEnumerator it2 = (v2 as IEnumerable).GetEnumerator();

                int count1 = 0;
                // Each sequence is counted by enumerating it to the end, then Reset rewinds it for
                // the pairwise walk.
                while (it1.MoveNext())
                    count1++;
                it1.Reset();
                int count2 = 0;
                while (it2.MoveNext())
                    count2++;
                it2.Reset();
                if (count1 != count2)
                {
                    Logger.LogError("##Compare:", fullName + "." + propertyName + ".Counters:   count1='" + count1.ToString() + "'   count2='" + count2.ToString() + "'");
                    counter++;
                    isEqual = false;
                    return false;
                }
                bool retVal = true;
                // Counts are equal, so advancing it2 in step with it1 pairs items by position.
                while (it1.MoveNext())
                {
                    string typeName = it1.Current != null ? it1.Current.GetType().Name : "null";
                    it2.MoveNext();
                    if (!Log(propertyName + ":Items type:" + typeName, it1.Current, it2.Current))
                    {
                        counter++;
                        retVal = false;
                    }
                }
                if (!retVal)
                {
                    isEqual = false;
                    return false;
                }
                return true;
            }
            else if (v1 == null || v2 == null)
            {
                string s1 = "null";
                if (v1 != null)
                    s1 = v1.ToString();
                string s2 = "null";
                if (v2 != null)
                    s2 = v2.ToString();

                Logger.LogError("##Compare:", fullName + "." + propertyName + "   v1='" + s1 + "'   v2='" + s2 + "'");
                counter++;
                isEqual = false;
                return false;
            }

            Type type = v1.GetType();
            bool result = true;
            if (v1 is string || v1.GetType().IsValueType)
            {
                if (v1 is double)
                {
                    // A difference is ignored when it rounds to zero at six decimals. For example,
                    // 1.0000004 vs 1.0 gives a difference of 4e-7, which rounds to 0, so the
                    // values are equal; 1.000001 vs 1.0 gives 1e-6 and is a mismatch.
                    result = Math.Round(Math.Abs((double)v1 - (double)v2), 6) == 0;
                }
                else if (v1 is float)
                {
                    result = Math.Round(Math.Abs((float)v1 - (float)v2), 6) == 0;
                }
                else if (v1 is PointF || v1 is RectangleF || v1 is PointF)
                {
                    result = v1.ToString() == v2.ToString();
                }
                else if (v1 is SizeF)
                {
                    SizeF sf = (SizeF)v1;
                    SizeF sd = (SizeF)v2;
                    result = sf.Height.Equals(sd.Height) && sf.Width.Equals(sd.Width);
                }
                else
                {
                    MethodInfo method = type.GetMethod("EqualsTo");
                    if (method == null)
                    {
                        result = v1.Equals(v2);
                    }
                    else
                    {
                        // EqualsTo may open a nested EqLogger whose Enter overwrites baseResult
                        // with true, so the caller's value is saved and restored around the call.
                        baseResults.Push(baseResult);
                        object equalsResult = method.Invoke(v1, new object[] { v2 });
                        baseResult = baseResults.Pop();
                        // A null or false return from EqualsTo counts as a mismatch; any other
                        // value counts as a match.
                        if (equalsResult == null || false.Equals(equalsResult))
                            result = false;
                    }
                }
            }
            else if (type.FullName.Contains("Wizard2004") || type.FullName.Contains("SYROREL.Charts.Gantt"))
            {
                MethodInfo method = type.GetMethod("EqualsTo");
                if (method == null)
                {
                    Logger.LogError("##Type does not implements EqualsTo method: ", v1.GetType().FullName);
                    return false;
                }
                baseResults.Push(baseResult);
                object equalsResult = method.Invoke(v1, new object[] { v2 });
                baseResult = baseResults.Pop();
                if (equalsResult == null || false.Equals(equalsResult))
                    result = false;
            }
            else
            {
                Logger.LogError("##UnExpexted type: ", v1.GetType().FullName);
                throw new Exception("##UnExpexted type: " + v1.GetType().FullName);
            }
            if (!result)
            {
                counter++;
                isEqual = false;
                Logger.LogError("##Compare:", fullName + "." + propertyName + "   v1='" + v1.ToString() + "'   v2='" + v2.ToString() + "'");
            }
            return result;
        }

        private static bool isEqual = false;
        private static int counter = 0;
        private static int level = -1;
        static List<string> typeNames = new List<string>();
        static List<int> errCounters = new List<int>();
        private static Stack<bool> baseResults = new Stack<bool>(); 
    }
}
