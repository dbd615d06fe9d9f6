/*
 * Base style contract: cloning, switching between automatic and custom styling, and a key for the
 * styled object.
 */
namespace Wizard2004
{
	public interface IStyle
	{
		object Clone();
		void SetToAutoStyle();
		void SetToCustomStyle();
		string ObjectKey { get; }
	}
}
