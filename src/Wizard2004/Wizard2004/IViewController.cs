/*
 * Base controller holding a typed view and a call that refreshes it; IPresentationViewController
 * adds the model.
 */
namespace Wizard2004
{
	public interface IViewController<V> where V : IPresentationViewBase
    {
		V View {
			get;
		}

		void UpdateView();
	}
}
