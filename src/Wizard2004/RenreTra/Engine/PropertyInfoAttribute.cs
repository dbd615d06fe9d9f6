/*
 * Declares an attribute that can be placed once on a property to carry a name and an object value.
 * These are read through the Name property and GetValue, and only private members write them. Two
 * static helpers return fixed booleans.
 */
using System;

namespace RenreTra.Engine
{
    /// <summary>
    /// AllowMultiple = false makes a second use of this attribute on the same property a compile
    /// error.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
              internal sealed class PropertyInfoAttribute : Attribute
              {private string name;
                private object value;public string Name{
            // NoInlining keeps each accessor a separate call, so the JIT never folds it into
            // callers.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{ return name;}
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set{ name = value;}
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object GetValue()
                  {
                    // Because the value is typed as object, a value type comes back boxed and
                    // callers must cast it.
                    return value
                      ;}
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                private void SetValue(object a)
                  {value= a
                    ;
                }[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool AlwaysTrue(){
                    // The result is constant, but NoInlining keeps the call opaque, so call sites
                    // are not reduced to the literal.
                    return true;}
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool AlwaysFalse(){
                    return false;
                  }   }
}
