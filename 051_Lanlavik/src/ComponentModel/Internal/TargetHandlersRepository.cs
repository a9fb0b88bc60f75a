using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Lanlavik.ComponentModel.Internal
{
    /// <summary>
    /// Gestionnaires des événements faibles rangés avec leur cible : ils vivent aussi longtemps
    /// qu'elle. Sert aux cibles qui ne fournissent pas leur propre <see cref="IHandlersRepository"/>,
    /// et aux gestionnaires statiques (rangés avec l'événement).
    /// </summary>
    internal sealed class TargetHandlersRepository : IHandlersRepository
    {
        private static readonly ConditionalWeakTable<object, TargetHandlersRepository> _repositories =
            new ConditionalWeakTable<object, TargetHandlersRepository>();

        private readonly Dictionary<int, Delegate> _handlers = new Dictionary<int, Delegate>();

        /// <summary>
        /// Dépôt attaché à <paramref name="target"/>, créé au premier appel.
        /// </summary>
        public static TargetHandlersRepository For(object target)
        {
            return _repositories.GetValue(target, key => new TargetHandlersRepository());
        }

        public void AddHandler(WeakEvent weakEvent, Delegate handler)
        {
            lock (_handlers)
            {
                _handlers[weakEvent.Index] = handler;
            }
        }

        public void RemoveHandler(WeakEvent weakEvent, Delegate handler)
        {
            lock (_handlers)
            {
                _handlers.Remove(weakEvent.Index);
            }
        }

        public void GetHandlers(WeakEvent weakEvent, object sender, ref List<Delegate> result)
        {
            lock (_handlers)
            {
                Delegate handler;
                if (_handlers.TryGetValue(weakEvent.Index, out handler) && handler != null)
                {
                    result.Add(handler);
                }
            }
        }
    }
}
