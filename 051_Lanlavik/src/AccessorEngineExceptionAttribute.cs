using System;
using System.Linq;

namespace Lanlavik
{
    /// <summary>
    /// Attribut qui déclare les accesseurs aux données qu'une méthode peut appeler en dérogation aux règles du moteur d'accès.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public sealed class AccessorEngineExceptionAttribute : Attribute
    {
        /// <summary>
        /// Déclare les accesseurs en dérogation
        /// </summary>
        /// <param name="accesseurs">Noms des accesseurs, séparés par des virgules</param>
        public AccessorEngineExceptionAttribute(string accesseurs)
        {
            this.Accesseurs = (accesseurs ?? string.Empty)
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(a => a.Trim())
                .Where(a => a.Length > 0)
                .ToArray();
        }

        /// <summary>
        /// Noms des accesseurs en dérogation
        /// </summary>
        public string[] Accesseurs { get; private set; }
    }
}
