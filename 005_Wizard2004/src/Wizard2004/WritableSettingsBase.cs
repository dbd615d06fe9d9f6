using System.ComponentModel.Design;
using Microsoft.Win32;
using SettingsAttributes;
using SettingsMetadata;

namespace Wizard2004
{
/// <summary>
/// Base class for settings objects; it is public and not sealed so other assemblies can derive from
/// it.
/// </summary>
public class WritableSettingsBase
{
#region constructor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public WritableSettingsBase()
		{oMHqtZyfiT6hxwxUjV.gTbpMfuQ3bFFujeS2j.w6n4pQNz21hxS();
		}
#endregion

/// <summary>
/// IsEnabled always returns true and IsDisabled always false, whatever the instance state.
/// </summary>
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
