/*
 * Lists the cultures of the requested types, optionally dropping user-custom and neutral ones and
 * keeping one culture per LCID, then sorts them by English name.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
	public static class CultureInfoExt
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static CultureInfo[] GetCultures( CultureTypes types, bool excludeCustomCultures, bool excludeNeutral, bool useUniqueLCIDs)
		{
			IEnumerable<CultureInfo> cultures = CultureInfo.GetCultures(types);
			
			if( excludeCustomCultures)
				cultures = cultures.Where(ci => (ci.CultureTypes & CultureTypes.UserCustomCulture) == 0);
			if( excludeNeutral)
				cultures = cultures.Where(ci => !ci.IsNeutralCulture);
			
			// GroupBy keeps the order of first appearance, so each shared LCID keeps whichever
			// culture the earlier filters passed first.
			if( useUniqueLCIDs)
				cultures = cultures
						   .GroupBy(ci => ci.LCID)
						   .Select(grp => grp.First());
			
			return cultures
				   .OrderBy(ci => ci.EnglishName)
				   .ToArray();
			}
	}
}
