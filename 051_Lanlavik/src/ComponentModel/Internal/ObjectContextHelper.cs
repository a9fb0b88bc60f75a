using System;
using System.Collections.Generic;

namespace Lanlavik.ComponentModel.Internal
{
    /// <summary>
    /// Registre des <see cref="ObjectContext"/> vivants, pour le diagnostic des objets fournis.
    /// </summary>
    internal static class ObjectContextHelper
    {
        private static readonly List<WeakReference> _contexts = new List<WeakReference>();

        /// <summary>
        /// Enregistre un contexte (par référence faible : le registre ne le garde pas en vie).
        /// </summary>
        public static void Register(ObjectContext context)
        {
            lock (_contexts)
            {
                _contexts.RemoveAll(reference => !reference.IsAlive);
                _contexts.Add(new WeakReference(context));
            }
        }

        /// <summary>
        /// Contextes encore vivants.
        /// </summary>
        public static IList<ObjectContext> Contexts
        {
            get
            {
                List<ObjectContext> contexts = new List<ObjectContext>();
                lock (_contexts)
                {
                    foreach (WeakReference reference in _contexts)
                    {
                        ObjectContext context = reference.Target as ObjectContext;
                        if (context != null) contexts.Add(context);
                    }
                }
                return contexts;
            }
        }
    }
}
