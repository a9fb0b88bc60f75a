using System;

namespace Lanlavik.ServiceModel.Security
{
    /// <summary>
    /// Attribut designant une opération accessible grace à une clé d’identification
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = true, AllowMultiple = true)]
    public sealed class PrivateKeyAccessAttribute : Attribute
    {
        /// <summary>
        /// Retourne l’identifiant de la clé d’accès
        /// </summary>
        public string KeyIdentifier { get; }

        /// <summary>
        /// Constructeur par défaut de <see cref="PrivateKeyAccessAttribute"/>
        /// </summary>
        /// <param name="keyIdentifier">L’identifiant de la clé d’accès</param>
        public PrivateKeyAccessAttribute(string keyIdentifier)
        {
            // Null or empty identifiers are refused because PrivateKeyAccessSecurityHandler
            // compares them by exact string equality.
            Requires.NotNullOrEmpty(keyIdentifier, "keyIdentifier");
            KeyIdentifier = keyIdentifier;
        }
    }
}
