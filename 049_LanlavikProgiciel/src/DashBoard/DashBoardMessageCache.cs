using System;
using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.Progiciel.DashBoard
{
    /// <summary>
    /// Class for holding the cached messages.
    /// </summary>
    internal class DashBoardMessageCache
    {
        /// <summary>
        /// Object which is used for locking the cache.
        /// (Don't use the object itself, because others can lock it.)
        /// </summary>
        private static readonly object _cacheLock = new object();

        /// <summary>
        /// Empty immutable message list which is the default value of the cache.
        /// </summary>
        public static readonly IReadOnlyList<UIDashBoardMessage> EmptyList =
           new List<UIDashBoardMessage>().AsReadOnly();

        /// <summary>
        /// Whether the cache is invalidated. Default is true because the messages are yet to be cached.
        /// </summary>
        private bool _isCacheInvalidated = true;

        /// <summary>
        /// Cached messages. Defaults to a empty message list.
        /// </summary>
        private IReadOnlyList<UIDashBoardMessage> _messageCache = EmptyList;

        /// <summary>
        /// Sets the message cache, verifies that the cache is not empty or null,
        /// and validates the cache.
        /// </summary>
        /// <param name="value">Message list to be set in the cache.</param>
        public void SetMessageCache(IReadOnlyList<UIDashBoardMessage> value)
        {
            lock (_cacheLock)
            {
                _isCacheInvalidated = false;

                if (value == null || value.IsEmpty())
                {
                    _messageCache = EmptyList;
                }
                else
                {
                    _messageCache = value;
                }
            }
        }

        /// <summary>
        /// Returns true if the cache is valid, else returns false.
        /// Always reads the cache by value.
        /// </summary>
        /// <param name="messages">Cached message list returned by value.</param>
        public bool TryGetValidCache(out IReadOnlyList<UIDashBoardMessage> messages)
        {
            lock (_cacheLock)
            {
                var cacheStateEventArgs = new DashBoardCacheStateEventArgs();

                CacheStateRequestEvent?.Invoke(this, cacheStateEventArgs);

                if (cacheStateEventArgs.CacheInvalidationRequired)
                {
                    InvalidateCache();
                }

                if (_isCacheInvalidated)
                {
                    messages = EmptyList;
                    return false;
                }

                messages = _messageCache;
                return true;
            }
        }

        /// <summary>
        /// Invalidates the cache.
        /// </summary>
        public void InvalidateCache()
        {
            _isCacheInvalidated = true;
        }

        /// <summary>
        /// Event for asking the state of the cache,
        /// used for underlying changes that revoke the cache.
        /// </summary>
        public event EventHandler<DashBoardCacheStateEventArgs> CacheStateRequestEvent;
    }

    /// <summary>
    /// Event arg implementation for the cache state request.
    /// </summary>
    internal class DashBoardCacheStateEventArgs : EventArgs
    {
        /// <summary>
        /// If certain conditions are met, the subscriber sets this to true 
        /// and the cached message will be discarded.
        /// </summary>
        public bool CacheInvalidationRequired { get; set; } = false;
    }
}
