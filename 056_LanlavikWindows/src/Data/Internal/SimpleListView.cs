/*
 * Adds nothing to ListView except narrowing TEntityView to reference types.
 */
namespace Lanlavik.Windows.Data.Internal
{
    class SimpleListView<TEntityView> : ListView<TEntityView> where TEntityView : class
    {

    }
}
