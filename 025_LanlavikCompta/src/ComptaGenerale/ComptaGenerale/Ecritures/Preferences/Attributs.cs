using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
    /// <summary>
    /// Attribut relatif a une preference utilisateur pour le module de saisie des ecritures
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class SaisieEcrituresPrefUtilisateurAttribute : PreferenceBaseAttribute, IPreferenceAttribut<SaisieEcrituresPrefUtilisateur>
    {
        /// <summary>
        /// Tags a user preference property with its identifier; only one tag is allowed per
        /// property.
        /// </summary>
        public SaisieEcrituresPrefUtilisateur EnumIdentifiant { get; set; }
    }

    /// <summary>
    /// Attribut relatif a une preference dossier pour le module de saisie des ecritures
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class SaisieEcrituresPrefDossierAttribute : PreferenceBaseAttribute, IPreferenceAttribut<TypeSaisieEcrituresPrefDossier>
    {
        /// <summary>
        /// Identifier of the per-file preference this property holds. The paired
        /// "Est...Obligatoire" flag is a separate, untagged property.
        /// </summary>
        public TypeSaisieEcrituresPrefDossier EnumIdentifiant { get; set; }
    }
}
