using System;

namespace Lanlavik.Data
{
    /// <summary>
    /// Marque une vue d'entité dont la partie générée (classe de base, descripteurs et propriétés) est produite
    /// à partir de la description de l'entité nommée.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class EntityViewAttribute : Attribute
    {
        private readonly string _entityDescription;

        public EntityViewAttribute(string entityDescription)
        {
            _entityDescription = entityDescription;
        }

        /// <summary>
        /// Nom de la description de l'entité représentée par la vue.
        /// </summary>
        public string EntityDescription
        {
            get { return _entityDescription; }
        }
    }
}
