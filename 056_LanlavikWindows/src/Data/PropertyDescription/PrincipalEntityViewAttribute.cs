using System;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Désigne l'interface de vue principale que représente une classe de vue.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class PrincipalEntityViewAttribute : Attribute
    {
        /// <summary>
        /// Initialise l'attribut.
        /// </summary>
        /// <param name="viewType">Interface de la vue</param>
        public PrincipalEntityViewAttribute(Type viewType)
        {
            this.ViewType = viewType;
        }

        /// <summary>
        /// Interface de la vue principale
        /// </summary>
        public Type ViewType { get; private set; }
    }
}
