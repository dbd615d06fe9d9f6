/*
 * Stores pattern names under string keys and resolves them to PatternStyle objects, falling back
 * to the first sorted wizard pattern.
 */
using System.Collections.Generic;

namespace Wizard2004
{
	public class MRUPatterns : Dictionary<string, string>
	{
		public MRUPatterns() : base()
		{ }

		public PatternStyle Get(string name)
		{
			PatternStyle p;
			if (base.ContainsKey(name))
			{
				// A stored name that GetByName cannot resolve also takes the fallback below.
				p = PatternStyle.WizardPatterns.GetByName(base[name]);
				if (p != null)
					return p;
			}

			return PatternStyle.WizardPatterns.SortedItemList[0];
		}
	}

}
