/*
 * A list of format conditions that rejects an entry when an equal one is already held, plus an
 * ActiveColor kept beside the list rather than in it. New conditions can also be built from an
 * operator, two formulas and a color.
 */
using System;
using System.Collections.Generic;

namespace Wizard2004
{
  [Serializable]
  public partial class FormatConditions : List<FormatCondition>, ICloneable
  {
    private WizColor activeColor;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public FormatConditions()
    {
    }
    public WizColor ActiveColor
    {
      get
      {
        return activeColor;
      }
      set
      {
        activeColor = value;
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Add(FormatCondition fCondition)
    {
      if (this.IndexOf(fCondition) == -1)
        base.Add(fCondition);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Add(FormatConditionOperator formatConditionOperator, string formula1, string formula2, WizColor color)
    {
      FormatCondition fc = new FormatCondition(formatConditionOperator, formula1, formula2, color);
      // A clone of the new condition goes through the duplicate check, so an equal condition is
      // not stored twice.
      this.Add(fc.Clone());
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public int IndexOf(FormatCondition fm)
    {
      // A linear scan that matches by FormatCondition.Equals, so it costs one comparison per item
      // held.
      for (int i = 0; i < this.Count; i++)
        if (this[i].Equals(fm))
          return i;
      return -1;
    }
    public object Clone()
    {
      return new FormatConditions(this);
    }
  }
}
