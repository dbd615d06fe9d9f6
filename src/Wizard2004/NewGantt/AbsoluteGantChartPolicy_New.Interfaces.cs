using System;
using Wizard2004;

namespace NewGantt
{
    public partial class AbsoluteGantChartPolicy_New : IFitTestParameters, IChartPolicyBase, IStyleController, ICloneable, IFitTestParametersLabelsChanged
    {
    }
}
