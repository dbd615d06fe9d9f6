/*
 * Maps names to stored color strings and rebuilds WizColor objects from them, falling back to the
 * first sorted wizard color when a name or value is unknown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Wizard2004
{
	public class MRUColors : Dictionary<string,string>
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MRUColors() : base() { }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public WizColor Get(string name)
		{
			WizColor wizColor = null;
			if (ContainsKey(name))
			{
				string value = this[name];
				// RGB values are split on ';' with a hex number in the second field and an
				// intensity name in the third; a failed or missing field keeps 0 or Dark, and the
				// new color gets Index -2.
				if (value.StartsWith("RGB"))
				{
					string[] parms = value.Split(';');
					int i1 = 0;
					try
					{
						i1 = int.Parse(parms[1], NumberStyles.AllowHexSpecifier);
					}
					catch
					{
					}
					ColorIntensityEnum ii = ColorIntensityEnum.Dark;
					try
					{
						ii = (ColorIntensityEnum)Enum.Parse(typeof(ColorIntensityEnum), parms[2]);
					}
					catch
					{
					}
					wizColor = new WizColor(value, ii, i1);
					wizColor.Index = -2;
				}
				else
				{
					wizColor = WizColor.WizardColors.GetByName(value);
					if(wizColor == null)
						wizColor = WizColor.WizardColors.SortedItemList[0];	// default to "None-None"
				}
			}
			else
			{
				return WizColor.WizardColors.SortedItemList[0];	// default to "None-None"
			}
			return wizColor;
		}
	}
}
