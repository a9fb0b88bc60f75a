/*
 * Declares the abstract contract for a UI module that exposes a current item of the view type and
 * four navigation methods, each returning a bool.
 */
namespace Lanlavik.Windows.Data
{
    public abstract class UIModuleWithCurrentItemBase<TEntity, TEntityView> : UIModuleBase<TEntity, UIModuleManager> 
		where TEntity : class
	{
        public abstract TEntityView CurrentItem
		{
			get;
		}

        public abstract bool MoveCurrentToFirst();

        public abstract bool MoveCurrentToLast();  

        public abstract bool MoveCurrentToNext();

        public abstract bool MoveCurrentToPrevious();  
	}
}
