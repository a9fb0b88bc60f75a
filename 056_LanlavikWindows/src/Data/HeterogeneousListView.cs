namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// FIRST STEP implementation class
    /// </summary>
    public class HeterogeneousListView<TEntityView> : ListView<TEntityView> where TEntityView : Lanlavik.Data.OwnedEditableObjectBase
    {
        /// <summary>
        /// Adds nothing to ListView&lt;TEntityView&gt;; the generic type is its only difference.
        /// </summary>
        public HeterogeneousListView()
        {
        }
    }
}
