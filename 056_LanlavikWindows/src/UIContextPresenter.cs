/*
 * Holds an optional context and falls back to the shared DefaultContext of UIContextBase whenever
 * none, or null, is set.
 */
using System.Windows;

namespace Lanlavik.Windows
{
	internal class UIContextPresenter<TContext> where TContext : UIContextBase<TContext>, new()
	{
		private TContext _context = default(TContext);

		internal TContext Context
		{
			get
			{
				if (_context != null)
				{
					return _context;
				}
				return UIContextBase<TContext>.DefaultContext;
			}
			set
			{
				_context = value;
			}
		}
	}
}
