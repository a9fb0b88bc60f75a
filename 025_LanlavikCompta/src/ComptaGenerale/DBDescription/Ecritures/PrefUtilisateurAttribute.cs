using System;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures
{
    /// <summary>
    /// Attribut relatif a une preference utilisateur pour la saisie : associe la propriété de l'entité
    /// des préférences à la valeur de l'énumération des préférences utilisateur.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class PrefUtilisateurAttribute : PreferenceBaseAttribute, IPreferenceAttribut<PrefUtilisateur>
    {
        /// <summary>
        /// Identifiant de la préférence
        /// </summary>
        public PrefUtilisateur EnumIdentifiant { get; set; }
    }
}
