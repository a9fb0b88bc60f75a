using System;

namespace Lanlavik.Data
{
    /// <summary>
    /// Paramètres de la fonction qui charge un cache complet en arrière-plan.
    /// </summary>
    public class AsyncFullCacheCallBackEventArgs : EventArgs
    {
        public AsyncFullCacheCallBackEventArgs(Type entityType)
        {
            EntityType = entityType;
        }

        /// <summary>
        /// Type des entités chargées.
        /// </summary>
        public Type EntityType { get; private set; }
    }
}
