/*
 * Defines a property-only marker attribute that holds no data. Its constructor makes a static call
 * into Wizard2004 before returning, and two static helpers return the constants true and false.
 */
using System;
namespace SettingsMetadata
{
/// <summary>
/// At most one WritableSetting attribute per property.
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
internal sealed class WritableSettingAttribute : Attribute
{
#region Constructor
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public WritableSettingAttribute()
	{Wizard2004.R7gtWuP3Rlx079rC5nt.flYGP8PZs9WGfn1WaP3.IxcvdBXzsxxru();
	}
#endregion

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsEnabled()
{
return true;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsDisabled()
{
return false;
}
}
}
