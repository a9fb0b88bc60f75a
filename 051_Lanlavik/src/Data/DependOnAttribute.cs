using System;

namespace Lanlavik.Data
{
    /// <summary>
    /// Indique qu'une propriété dépend d'une autre (chemin pointé accepté) : un changement de celle-ci
    /// notifie aussi celle-là.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public sealed class DependOnAttribute : Attribute
    {
        private readonly string _propertyName;

        public DependOnAttribute(string propertyName)
        {
            _propertyName = propertyName;
        }

        /// <summary>
        /// Nom ou chemin de la propriété dont dépend la propriété marquée.
        /// </summary>
        public string PropertyName
        {
            get { return _propertyName; }
        }
    }
}
