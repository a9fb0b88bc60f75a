using System;
using System.Windows;
using System.Windows.Data;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// This class provides static methods to set bindings between INotifyPropertyChanged objects and dependency properties.
    /// </summary>
    public static class DataTotalLinkOperations
    {
        /// <summary>
        /// Sets a binding created by the specified DataTotalLink on the specified object.
        /// </summary>
        /// <param name="target">The object to set the binding on</param>
        /// <param name="property">The dependency property to set the binding on</param>
        /// <param name="dataTotalLink">The DataTotalLink object that specifies the binding path</param>
        /// <returns></returns>
        public static BindingExpressionBase SetBinding(DependencyObject target, DependencyProperty property,
                                                       DataTotalLink dataTotalLink)
        {
            // The link is needed for both the path and the binding, so a missing link fails at
            // once.
            if (dataTotalLink == null)
                throw new ArgumentNullException("dataTotalLink");

            // CreateBinding can return null; then nothing is bound and null is returned, so
            // callers must accept a null expression.
            var binding = dataTotalLink.CreateBinding(target, property, dataTotalLink.Path,
                                                      null);

            if (binding != null)
            {
                return BindingOperations.SetBinding(target, property, binding);
            }

            return null;
        }
    }
}
