using System;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Désigne l'interface de l'entité principale que présente une classe de vue.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class PrincipalEntityAttribute : Attribute
    {
        /// <summary>
        /// Initialise l'attribut.
        /// </summary>
        /// <param name="entityType">Interface de l'entité</param>
        public PrincipalEntityAttribute(Type entityType)
        {
            this.EntityType = entityType;
        }

        /// <summary>
        /// Interface de l'entité principale
        /// </summary>
        public Type EntityType { get; private set; }
    }
}
