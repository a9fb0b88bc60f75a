using Lanlavik.Compta.ComptaGenerale.Preferences;
using System;

namespace Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures
{
    /// <summary>
    /// Attribut relatif a une preference utilisateur des ecritures
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class PrefUtilisateurAttribute : PreferenceBaseAttribute, IPreferenceAttribut<PrefUtilisateur>
    {
        /// <summary>
        /// Identifiant de la preference utilisateur portee par la propriete.
        /// </summary>
        public PrefUtilisateur EnumIdentifiant { get; set; }
    }
}
