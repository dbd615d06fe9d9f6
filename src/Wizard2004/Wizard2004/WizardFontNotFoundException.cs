/*
 * Rollbackable exception exposing a stored font family name read-only.
 */
using System;

namespace Wizard2004
{
	[Serializable]
	public partial class WizardFontNotFoundException : WizardRollbackableException
	{
		private string fontFamily;

		public string FontFamily
		{
			get
			{
				return fontFamily;
			}
		}
	}
}
