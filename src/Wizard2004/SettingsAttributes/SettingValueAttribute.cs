/*
 * Defines a property-only attribute that carries one object value, which outside code can read but
 * not assign. Two static helpers return the constants true and false.
 */
using System;
using System.Security.AccessControl;
namespace SettingsAttributes
{
/// <summary>
/// AllowMultiple is false, so the compiler rejects a second SettingValue attribute on the same
/// property.
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
internal sealed class SettingValueAttribute : Attribute
{
public object Value
{
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
{
return value;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private set
{
this.value = value;
}
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsEnabled()
{
return true;
}

private object value;

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsDisabled()
{
return false;
}
}
}
