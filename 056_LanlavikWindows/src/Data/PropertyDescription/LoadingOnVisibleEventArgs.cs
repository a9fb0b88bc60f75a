/*
 * Carries, for the load-on-visible notification, the view whose property is being loaded and that
 * property's name, both as plain settable values with no checks.
 */
namespace Lanlavik.Windows.Data.PropertyDescription
{
    public class LoadingOnVisibleEventArgs<TEntityView> : Lanlavik.ComponentModel.WeakEventArgs
    {
        private TEntityView _parentView;
        public TEntityView ParentView
        {
            get { return _parentView; }
            set { _parentView = value; }
        }
        private string _propertyName;
        public string PropertyName
        {
            get { return _propertyName; }
            set { _propertyName = value; }
        }
    }
}
