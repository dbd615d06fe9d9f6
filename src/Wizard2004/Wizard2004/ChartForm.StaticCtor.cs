using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using RenreTra;
using MGSkins;
using SpreadsheetGear;

namespace Wizard2004
{
  /// <summary>This is a top-level window containing an embedded chart.</summary>
  public partial class ChartForm : System.Windows.Forms.Form, IAppWindow
  {
      /// <summary>Static constructor.</summary>
      static ChartForm()
      {
          // init global variables
          chartColorStylesChanged = false;
          // A static constructor runs once per AppDomain, before first use of ChartForm, so every
          // form shares one fresh list, initially empty, of colour-style preview image sets.
          chartColorStyles = new List<SortedList<string, Bitmap>>();
      }
  }
}
