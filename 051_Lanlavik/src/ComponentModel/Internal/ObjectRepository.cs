/*
 * Holds one instance per object description in a dictionary, locking that dictionary for every
 * access. Adding under an existing description replaces the earlier instance, and looking up an
 * unknown description returns null.
 */
using System.Collections;
using System.Collections.Generic;

namespace Lanlavik.ComponentModel.Internal
{
    /// <summary>
    /// Instances d'un <see cref="ObjectContext"/>, rangées par description.
    /// </summary>
    internal class ObjectRepository : IObjectRepository, IEnumerable
    {
        private readonly Dictionary<IObjectDescription, object> _instances = new Dictionary<IObjectDescription, object>();

        public void AddInstance(IObjectDescription description, object instance)
        {
            lock (_instances)
            {
                _instances[description] = instance;
            }
        }

        public object GetInstance(IObjectDescription description)
        {
            lock (_instances)
            {
                object instance;
                return _instances.TryGetValue(description, out instance) ? instance : null;
            }
        }

        /// <summary>
        /// Oublie toutes les instances.
        /// </summary>
        public void Reset()
        {
            lock (_instances)
            {
                _instances.Clear();
            }
        }

        public IEnumerator GetEnumerator()
        {
            lock (_instances)
            {
                // Enumerates a copy taken under the lock, so iteration is unaffected by later adds
                // or resets on other threads.
                return new List<KeyValuePair<IObjectDescription, object>>(_instances).GetEnumerator();
            }
        }
    }
}
