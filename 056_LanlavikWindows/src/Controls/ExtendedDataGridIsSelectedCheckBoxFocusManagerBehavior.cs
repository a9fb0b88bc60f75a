using System;
using System.Windows;
using System.Windows.Threading;
using Lanlavik.Windows.Controls.Internal;
using Microsoft.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Permet de donner le focus à l'attribut IsSelected <see cref="ExtendedDataGridIsSelectedCheckBox"/>.
    /// </summary>
    internal sealed class ExtendedDataGridIsSelectedCheckBoxFocusManagerBehavior : FrameworkElementFocusManagerBehavior
    {
        /// <summary>
        /// En retardant l'opération, tente de restaurer le focus du <see cref="UIElement"/> de type <see cref="ExtendedDataGridIsSelectedCheckBox"/> appartenant au contexte.
        /// </summary>
        private DispatcherOperation? _deferRestoreContext;

        /// <summary>
        /// Tells the base behavior which element type this focus manager handles.
        /// </summary>
        protected override Type InternalGetType() => typeof(ExtendedDataGridIsSelectedCheckBox);

        /// <summary>
        /// Restores focus information from a context handle.
        /// </summary>
        /// <typeparam name="TUIElement">The type of the restored element.</typeparam>
        /// <param name="context">Context of the <see cref="UIElement"/> being moved.</param>
        /// <param name="nextVisualElement">The output <see cref="UIElement"/> new location.</param>
        /// <returns>True if the <see cref="UIElement"/> is successfully found and restored, otherwise false.</returns>
        public override bool RestoreContext<TUIElement>(FocusManagerContext context, out TUIElement nextVisualElement)
        {
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context));
            }

            // The out value is set to default first, because the early Focus return path never
            // assigns it.
            nextVisualElement = default;

            var checkBox = context.Element as ExtendedDataGridIsSelectedCheckBox;

            if (checkBox != null)
            {
                // DataItem is expected to be the grid itself; any other type skips the row lookup
                // below.
                var exDg = context.DataItem as ExtendedDataGrid;

                // it's normal that sometimes the element isn't found, especially if we are recycling rows in a list box
                if (!checkBox.IsLoaded && exDg is not null)
                {
                    // A recycled row can hold a different checkbox instance, so the current
                    // checkbox is looked up again from the row that shows the same item.
                    var row = ExtendedDataGridUtils.GetRow(exDg, checkBox.Item);
                    if (row is not null)
                        checkBox = ExtendedDataGridUtils.GetRowHeaderSelectedCheckBox(row);
                }

                // Sur les DataGrid virtualisés(< .Net 4.5), il y a des incohérences sur les éléments chargés
                if (checkBox is not null && checkBox.IsLoaded)
                    return checkBox.Focus();

                // At most one deferred retry is queued at a time; further calls made while it is
                // pending do not queue more.
                if (_deferRestoreContext == null)
                {
                    // Loaded priority runs the retry after layout and loading, when the
                    // virtualized row may exist. The retry calls this method again, so it can
                    // queue another retry if the checkbox is still not loaded.
                    _deferRestoreContext = Dispatcher.CurrentDispatcher.BeginInvoke(
                        new Action(delegate
                        {
                            RestoreContext(context, out TUIElement? _);
                            // The field is cleared only after the retry has run, so a new retry
                            // can be queued by later calls.
                            _deferRestoreContext = null;
                        }),
                         DispatcherPriority.Loaded);
                }
            }

            // Reached when the element is not a checkbox of this type or is not yet loaded; the
            // base class decides the return value.
            return base.RestoreContext(context, out nextVisualElement);
        }
    }
}
