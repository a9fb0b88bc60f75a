/*
 * Gives access to non-public members of WPF's CollectionView and ListCollectionView through
 * reflection. It reads the static NoNewItem marker, reads and writes the new-item, new-item-index
 * and edit-item fields of a given view, and invokes its internal
 * ProcessCollectionChangedWithAdjustedIndex method. Each member is looked up by name on first use,
 * and the FieldInfo or MethodInfo is cached in a static field for later calls.
 */
using System.Windows.Data;
using System.Reflection;
using System.Collections.Specialized;

namespace Lanlavik.Windows.Data.Internal
{
    internal static class ListCollectionViewHelper
    {
        private static FieldInfo _fiNoNewItem;
        private static FieldInfo _fiNewItem;
        private static FieldInfo _fiNewItemIndex;
        private static FieldInfo _fiEditItem;
        private static MethodInfo _miProcessCollectionChangedWithAdjustedIndex;

        internal static object NoNewItem
        {
            get
            {
                if (_fiNoNewItem == null)
                {
                    // NoNewItem is a static field, so GetValue takes null instead of an instance.
                    _fiNoNewItem = typeof(CollectionView).GetField("NoNewItem", BindingFlags.Static | BindingFlags.NonPublic);
                }
                return _fiNoNewItem.GetValue(null);
            }
        }

        internal static void SetNewItem(ListCollectionView list, object value)
        {
            if (_fiNewItem == null)
            {
                _fiNewItem = typeof(ListCollectionView).GetField("_newItem", BindingFlags.NonPublic | BindingFlags.Instance);
            }
            _fiNewItem.SetValue(list, value);
        }

        internal static int GetNewItemIndex(ListCollectionView list)
        {
            if (_fiNewItemIndex == null)
            {
                // Shares the cached FieldInfo with SetNewItemIndex, so whichever of the two runs
                // first does the lookup.
                _fiNewItemIndex = typeof(ListCollectionView).GetField("_newItemIndex", BindingFlags.NonPublic | BindingFlags.Instance);
            }
            // The boxed field value is unboxed straight to int, so the field must hold an int.
            return (int)_fiNewItemIndex.GetValue(list);
        }

        internal static void SetNewItemIndex(ListCollectionView list, int index)
        {
            if (_fiNewItemIndex == null)
            {
                _fiNewItemIndex = typeof(ListCollectionView).GetField("_newItemIndex", BindingFlags.NonPublic | BindingFlags.Instance);
            }
            _fiNewItemIndex.SetValue(list, index);
        }

        internal static void SetEditItem(ListCollectionView list, object value)
        {
            if (_fiEditItem == null)
            {
                _fiEditItem = typeof(ListCollectionView).GetField("_editItem", BindingFlags.NonPublic | BindingFlags.Instance);
            }
            _fiEditItem.SetValue(list, value);
        }

        internal static void ProcessCollectionChangedWithAdjustedIndex(ListCollectionView listCollectionView, NotifyCollectionChangedEventArgs args, int adjustedOldIndex, int adjustedNewIndex)
        {
            if (_miProcessCollectionChangedWithAdjustedIndex == null)
            {
                _miProcessCollectionChangedWithAdjustedIndex = typeof(ListCollectionView).GetMethod("ProcessCollectionChangedWithAdjustedIndex", BindingFlags.NonPublic | BindingFlags.Instance);
            }
            // Arguments are passed in the method's parameter order. An exception thrown inside the
            // target reaches the caller wrapped in a TargetInvocationException.
            _miProcessCollectionChangedWithAdjustedIndex.Invoke(listCollectionView, new object[] { args, adjustedOldIndex, adjustedNewIndex });
        }
    }
}
