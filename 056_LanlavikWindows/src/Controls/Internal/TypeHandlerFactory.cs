using System;
using System.Collections.Generic;

namespace Lanlavik.Windows.Controls.Internal
{
    /// <summary>
    /// Fabrique de gestionnaires choisis selon un type : chaque gestionnaire est enregistré pour
    /// un type de base ; un type reçoit celui de son type le plus proche dans sa hiérarchie (puis
    /// de ses interfaces), et le choix est mis en cache par type exact.
    /// </summary>
    /// <typeparam name="T">Type des gestionnaires.</typeparam>
    internal abstract class TypeHandlerFactory<T>
        where T : class
    {
        private readonly Dictionary<Type, T> _handlers = new Dictionary<Type, T>();
        private readonly Dictionary<Type, T> _cache = new Dictionary<Type, T>();
        private readonly object _sync = new object();

        /// <summary>
        /// Type de base pris en charge par le gestionnaire.
        /// </summary>
        protected abstract Type GetBaseType(T handler);

        /// <summary>
        /// Enregistre un gestionnaire ; il remplace celui déjà enregistré pour le même type de
        /// base, et les choix mis en cache sont oubliés.
        /// </summary>
        protected void RegisterHandler(T handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }

            Type baseType = GetBaseType(handler);
            if (baseType == null)
            {
                throw new ArgumentException("The handler gives no base type.", "handler");
            }

            lock (_sync)
            {
                _handlers[baseType] = handler;
                _cache.Clear();
            }
        }

        /// <summary>
        /// Lit le gestionnaire mis en cache pour le type ; faux s'il n'a pas encore été choisi.
        /// </summary>
        protected bool GetCachedHandler(Type type, out T handler)
        {
            lock (_sync)
            {
                return _cache.TryGetValue(type, out handler);
            }
        }

        /// <summary>
        /// Met en cache le gestionnaire choisi pour le type (null compris).
        /// </summary>
        protected void CacheHandler(Type type, T handler)
        {
            lock (_sync)
            {
                _cache[type] = handler;
            }
        }

        /// <summary>
        /// Gestionnaire enregistré pour le type ou son plus proche type de base, sinon pour l'une
        /// de ses interfaces ; null si aucun ne convient.
        /// </summary>
        protected T GetDefaultHandler(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            lock (_sync)
            {
                T handler;
                for (Type current = type; current != null; current = current.BaseType)
                {
                    if (_handlers.TryGetValue(current, out handler))
                    {
                        return handler;
                    }
                }

                foreach (Type interfaceType in type.GetInterfaces())
                {
                    if (_handlers.TryGetValue(interfaceType, out handler))
                    {
                        return handler;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Choisit le gestionnaire du type à partir du gestionnaire par défaut ; les fabriques
        /// dérivées peuvent affiner ce choix.
        /// </summary>
        protected virtual T DetermineBestHandler(T defaultHandler, Type type)
        {
            return defaultHandler;
        }

        /// <summary>
        /// Gestionnaire du type : celui du cache, sinon choisi puis mis en cache.
        /// </summary>
        protected T GetHandler(Type type)
        {
            T handler;
            if (!GetCachedHandler(type, out handler))
            {
                handler = DetermineBestHandler(GetDefaultHandler(type), type);
                CacheHandler(type, handler);
            }
            return handler;
        }
    }
}
