using System;
using System.Collections.Generic;
using System.Reflection;

namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Liste de gestionnaires d'événement retenus par référence faible : s'abonner ne garde pas
    /// l'abonné en vie. S'emploie comme un délégué (<c>Handlers += h</c>, <c>Handlers -= h</c>).
    /// </summary>
    public class WeakEventHandlers
    {
        private readonly List<Entry> _entries = new List<Entry>();

        /// <summary>
        /// Gestionnaires encore vivants, combinés en un délégué ; l'affectation remplace la liste.
        /// </summary>
        public EventHandler Handlers
        {
            get
            {
                lock (_entries)
                {
                    EventHandler combined = null;
                    _entries.RemoveAll(entry => !entry.IsAlive);
                    foreach (Entry entry in _entries)
                    {
                        EventHandler handler = entry.CreateHandler();
                        if (handler != null) combined += handler;
                    }
                    return combined;
                }
            }
            set
            {
                lock (_entries)
                {
                    _entries.Clear();
                    if (value == null) return;
                    foreach (Delegate handler in value.GetInvocationList())
                    {
                        _entries.Add(new Entry(handler));
                    }
                }
            }
        }

        /// <summary>
        /// Appelle les gestionnaires vivants sans émetteur ni argument.
        /// </summary>
        public void Invoke()
        {
            Invoke(null, EventArgs.Empty);
        }

        /// <summary>
        /// Appelle les gestionnaires vivants.
        /// </summary>
        public void Invoke(object sender, EventArgs e)
        {
            EventHandler handlers = Handlers;
            if (handlers != null)
            {
                handlers(sender, e);
            }
        }

        /// <summary>
        /// Gestionnaire décomposé : sa cible par référence faible, sa méthode.
        /// </summary>
        private sealed class Entry
        {
            private readonly WeakReference _target;
            private readonly MethodInfo _method;

            public Entry(Delegate handler)
            {
                _target = handler.Target == null ? null : new WeakReference(handler.Target);
                _method = handler.Method;
            }

            public bool IsAlive
            {
                get { return _target == null || _target.IsAlive; }
            }

            public EventHandler CreateHandler()
            {
                if (_target == null)
                {
                    return (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), _method);
                }
                object target = _target.Target;
                return target == null ? null : (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), target, _method);
            }
        }
    }
}
