using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class ConnectionPoint
    {
        public ConnectionPoint()
        {
        }
    }
}
