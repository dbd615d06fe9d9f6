using System;

namespace Wizard2004
{
  /// <summary>
  /// Arguments of HeaderEventHandler.
  /// </summary>
  public class HeaderEventArgs : EventArgs
  {
  }
}
