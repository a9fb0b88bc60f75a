using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Marque un paramètre (ou tous ceux d'une classe) qui ne doit pas être null ; le nom de l'élément,
    /// précédé du préfixe, désigne l'élément manquant dans le message.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
    public sealed class CheckNotNullAttribute : Attribute
    {
        /// <summary>
        /// Nom de l'élément contrôlé.
        /// </summary>
        public string ElementName { get; set; }

        /// <summary>
        /// Préfixe du nom de l'élément.
        /// </summary>
        public string Prefix { get; set; }
    }
}
