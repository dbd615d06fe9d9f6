/*
 * Holds a selection address and an optional extra object for a grid, and copies both when cloned.
 */
#region Using directives

using System;

#endregion


namespace Wizard2004
{
	public class GridLayout
	{
    private string selectionAddress;
    public ICloneable OtherData;

    public string SelectionAddress
    {
      get { return selectionAddress; }
      set { selectionAddress = value; }
    }

    public GridLayout Clone()
    {
      GridLayout retVal = new GridLayout();
      retVal.SelectionAddress = this.SelectionAddress;
      if (this.OtherData != null)
        retVal.OtherData = (ICloneable)this.OtherData.Clone();

      return (retVal);
    }
	}
}
