/*
 * Collects strings with their owning objects, then runs a check that returns results and gives the
 * error count through an out parameter.
 */
using System.Collections;

namespace Wizard2004
{
	public interface ISpellChecker
	{			
		void AddToStringMap(string text, object parent);
		SpellCheckString[] RunSpellCheck(out int errorCount);
		ArrayList StringMap { get; }
		void SetLanguage(int lLanguageID);
		void QuitSpellCheck();
	}
}
