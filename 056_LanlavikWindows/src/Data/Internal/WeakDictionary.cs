/*
 * Maps keys, held strongly, to values held through WeakReference, so a value can be garbage
 * collected while its key stays in the map. A lookup returns null both for a missing key and for a
 * collected value. Each Add queues a cleanup on the calling thread's dispatcher at ApplicationIdle
 * priority. The _canClean flag keeps at most one cleanup pending, and the cleanup drops entries
 * whose values are no longer alive.
 */
using System;
using System.Collections.Generic;
using System.Windows.Threading;

namespace Lanlavik.Windows.Data.Internal
{
    internal class WeakDictionary<TKey, TValue>
        where TKey : class
        where TValue : class
    {
        #region Fields

        private Dictionary<TKey, WeakReference> _weakDictionary = new Dictionary<TKey, WeakReference>();
        /// <summary>
        /// False while a cleanup is queued, so further Add calls do not queue another one.
        /// </summary>
        bool _canClean = true;

        #endregion Fields

        #region Methods

        public void Add(TKey key, TValue value)
        {
            this[key] = value;
            if (_canClean)
            {
                AsyncCleanWeakDictionary();
            }
        }

        public void Remove(TKey key)
        {
            _weakDictionary.Remove(key);
        }

        public TValue this[TKey key]
        {
            get
            {
                if (ContainsKey(key))
                {
                    // Returns null when the target has been collected, even though the key is
                    // still present.
                    return (TValue)_weakDictionary[key].Target;
                }
                // Item introuvable ou n'existe plus
                return null;
            }
            set
            {
                if (ContainsKey(key))
                {
                    // Setting an existing key swaps in a new WeakReference, so the previous value
                    // is no longer referenced by the map.
                    _weakDictionary[key] = new WeakReference(value);
                }
                else
                {
                    _weakDictionary.Add(key, new WeakReference(value));
                }
            }
        }

        public bool ContainsKey(TKey key)
        {
            return _weakDictionary.ContainsKey(key);
        }

        private void AsyncCleanWeakDictionary()
        {
            _canClean = false;
            // Dispatcher.CurrentDispatcher belongs to the calling thread, so the cleanup runs only
            // once that thread's dispatcher is running and idle.
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
            {
                try
                {
                    CleanWeakDictionary();
                }
                finally
                {
                    // Reset in finally so a failing cleanup still lets later Add calls queue a new
                    // one.
                    _canClean = true;
                }
            }), DispatcherPriority.ApplicationIdle);
        }

        /// <summary>
        /// Remove from the _weakDictionary all keys which target is not alive.
        /// </summary>
        public void CleanWeakDictionary()
        {
            // Dead keys are gathered first, because removing entries while enumerating a
            // Dictionary throws InvalidOperationException.
            List<TKey> listToDelete = new List<TKey>();
            foreach (KeyValuePair<TKey, WeakReference> kvp in _weakDictionary)
            {
                if (!kvp.Value.IsAlive)
                {
                    listToDelete.Add(kvp.Key);
                }
            }
            for (int i = 0; i < listToDelete.Count; i++)
            {
                _weakDictionary.Remove(listToDelete[i]);
            }        
        }

        #endregion Methods
    }
}
