using System;

namespace SecurityLibrary
{
  /// <summary>
  /// Field order and types follow the Win32 PROCESS_INFORMATION layout, so reordering or retyping
  /// them breaks marshalling of the returned handles and ids.
  /// </summary>
  internal struct PROCESS_INFORMATION
  {
    public IntPtr hProcess;
    public IntPtr hThread;
    public uint dwProcessId;
    public uint dwThreadId;
  }

  /// <summary>
  /// nLength must hold the struct's marshalled size before the record is passed to Win32; a zero or
  /// wrong size is rejected.
  /// </summary>
  internal struct SECURITY_ATTRIBUTES
  {
    public uint nLength;
    public IntPtr lpSecurityDescriptor;
    public bool bInheritHandle;
  }

  internal enum SECURITY_IMPERSONATION_LEVEL
  {
    SecurityAnonymous = 0,
    SecurityIdentification = 1,
    SecurityImpersonation = 2,
    SecurityDelegation = 3
  }

  /// <summary>
  /// Layout mirrors Win32 STARTUPINFO; cb must be set to the marshalled size, and no field may be
  /// reordered or retyped.
  /// </summary>
  public struct STARTUPINFO
  {
    public uint cb;
    public string lpReserved;
    public string lpDesktop;
    public string lpTitle;
    public uint dwX;
    public uint dwY;
    public uint dwXSize;
    public uint dwYSize;
    public uint dwXCountChars;
    public uint dwYCountChars;
    public uint dwFillAttribute;
    public uint dwFlags;
    public short wShowWindow;
    public short cbReserved2;
    public IntPtr lpReserved2;
    public IntPtr hStdInput;
    public IntPtr hStdOutput;
    public IntPtr hStdError;
  }

  /// <summary>
  /// Values start at 1 to match the Win32 TOKEN_TYPE numbering; renumbering from zero would pass
  /// the wrong token type.
  /// </summary>
  internal enum TOKEN_TYPE
  {
    TokenPrimary = 1,
    TokenImpersonation = 2
  }
}
