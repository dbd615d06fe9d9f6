using System;

namespace Wizard2004
{
  /// <summary>
  /// Arguments of DrawHeaderEventHandler.
  /// </summary>
  public class DrawHeaderEventArgs : EventArgs
  {
  }
}
