/*
 * Extends a view controller with a typed presentation model and a call that refreshes it.
 */
namespace Wizard2004
{
	public interface IPresentationViewController<P, V> : IViewController<V> where P : IPresentationModel where V : IPresentationViewBase
    {
		P Presentation {
			get;
		}

		void UpdatePresentation();
	}
}
