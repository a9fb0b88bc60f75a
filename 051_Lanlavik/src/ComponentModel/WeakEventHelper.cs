using System;

namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Abonnement et appel des événements faibles rangés dans un champ : le champ est remis à null
    /// quand le dernier gestionnaire se désabonne.
    /// </summary>
    public static class WeakEventHelper
    {
        /// <summary>
        /// Abonne <paramref name="handler"/> à l'événement <paramref name="weakEvent"/>.
        /// </summary>
        public static void Add<TWeakEvent, TArgs>(ref TWeakEvent weakEvent, EventHandler<TArgs> handler)
            where TWeakEvent : WeakEvent<TArgs>
            where TArgs : WeakEventArgs
        {
            if (weakEvent == null) throw new ArgumentNullException("weakEvent");
            weakEvent.AddHandler(handler);
        }

        /// <summary>
        /// Désabonne <paramref name="handler"/> ; l'événement devient null s'il n'a plus de gestionnaire.
        /// </summary>
        public static void Remove<TWeakEvent, TArgs>(ref TWeakEvent weakEvent, EventHandler<TArgs> handler)
            where TWeakEvent : WeakEvent<TArgs>
            where TArgs : WeakEventArgs
        {
            if (weakEvent == null) return;
            weakEvent.RemoveHandler(handler);
            if (!weakEvent.HasHandlers)
            {
                weakEvent = null;
            }
        }

        /// <summary>
        /// Appelle les gestionnaires de l'événement, s'il existe.
        /// </summary>
        public static void Invoke<TWeakEvent, TArgs>(ref TWeakEvent weakEvent, object sender, TArgs args)
            where TWeakEvent : WeakEvent<TArgs>
            where TArgs : WeakEventArgs
        {
            TWeakEvent current = weakEvent;
            if (current != null)
            {
                current.Invoke(sender, args);
            }
        }
    }
}
