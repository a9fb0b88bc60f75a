using System;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Désigne le domaine fonctionnel auquel appartient une classe de vue.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class BelongsToDomainAttribute : Attribute
    {
        /// <summary>
        /// Initialise l'attribut.
        /// </summary>
        /// <param name="domainType">Type du domaine</param>
        public BelongsToDomainAttribute(Type domainType)
        {
            this.DomainType = domainType;
        }

        /// <summary>
        /// Type du domaine
        /// </summary>
        public Type DomainType { get; private set; }
    }
}
