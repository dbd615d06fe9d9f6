/*
 * Holds one conditional-format rule as an operator, two formula strings and a color, and supports
 * value comparison and copying.
 */
using System;
namespace Wizard2004
{
  /// <summary>
  /// Format Condition
  /// </summary>
  [Serializable]
  public partial class FormatCondition
  {
    private WizColor color;
    private FormatConditionOperator conditionalOperator;
    private string formula1;
    private string formula2;
    public string Formula1
    {
      get
      {
        return formula1;
      }
      set
      {
        formula1 = value;
      }
    }
    public string Formula2
    {
      get
      {
        return formula2;
      }
      set
      {
        formula2 = value;
      }
    }
    public WizColor Color
    {
      get
      {
        return color;
      }
      set
      {
        color = value;
      }
    }

    public FormatConditionOperator Operator
    {
      get
      {
        return conditionalOperator;
      }
      set
      {
        conditionalOperator = value;
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool Equals(FormatCondition fm)
    {
      // All four settings must match for true. Formulas are compared as string values, so a null
      // formula matches only null, and a null color matches only a null color. For example, two
      // conditions that differ only in Formula2 compare false.
      if (fm != null)
        if (fm.Operator == this.conditionalOperator)
          if (fm.Formula1 == this.Formula1)
            if (fm.Formula2 == this.Formula2)
              return fm.Color == null ? color == null : fm.Color.Equals(color);
      return false;
    }

    /// <summary>
    /// Builds the copy through the copy-constructor overload and returns it typed as
    /// FormatCondition, not object.
    /// </summary>
    public FormatCondition Clone()
    {
      return new FormatCondition(this);
    }
  }
}
