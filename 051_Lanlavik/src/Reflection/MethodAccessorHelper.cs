using System;
using System.Collections.Generic;
using System.Reflection;

namespace Lanlavik.Reflection
{
    /// <summary>
    /// Fournit les appels rapides de méthodes, créés une fois par méthode.
    /// </summary>
    public static class MethodAccessorHelper
    {
        private static readonly Dictionary<MethodInfo, IFastMethodAccessor> _accessors = new Dictionary<MethodInfo, IFastMethodAccessor>();

        /// <summary>
        /// Appel rapide de la méthode <paramref name="methodInfo"/>.
        /// </summary>
        public static IFastMethodAccessor GetFastAccessor(MethodInfo methodInfo)
        {
            if (methodInfo == null) throw new ArgumentNullException("methodInfo");

            lock (_accessors)
            {
                IFastMethodAccessor accessor;
                if (!_accessors.TryGetValue(methodInfo, out accessor))
                {
                    accessor = new FastMethodAccessor(methodInfo);
                    _accessors.Add(methodInfo, accessor);
                }
                return accessor;
            }
        }
    }
}
