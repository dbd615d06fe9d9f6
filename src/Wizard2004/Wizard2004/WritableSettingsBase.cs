/*
 * Declares a public, unsealed base class that holds no state. Its parameterless constructor makes
 * the same static call as WritableSettingAttribute's constructor, and two static helpers return
 * the constants true and false.
 */
using System.ComponentModel.Design;
using Microsoft.Win32;
using SettingsAttributes;
using SettingsMetadata;

namespace Wizard2004
{
public class WritableSettingsBase
{
#region constructor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public WritableSettingsBase()
		{Wizard2004.R7gtWuP3Rlx079rC5nt.flYGP8PZs9WGfn1WaP3.IxcvdBXzsxxru();
		}
#endregion

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsEnabled()
{
return true;
}

/// <summary>
/// The result is a constant and does not depend on any instance.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsDisabled()
{
return false;
}
}
}
