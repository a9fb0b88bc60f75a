using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views
{
    /// <summary>
    /// Nom de la propriété de l'entité à laquelle une propriété de vue est liée
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class EntityPropertyBindingAttribute : Attribute
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="nomPropriete">Nom de la propriété de l'entité</param>
        public EntityPropertyBindingAttribute(string nomPropriete)
        {
            NomPropriete = nomPropriete;
        }

        /// <summary>
        /// Nom de la propriété de l'entité
        /// </summary>
        public string NomPropriete { get; private set; }
    }
}
