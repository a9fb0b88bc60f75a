using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences
{
    /// <summary>
    /// Identifiant de préférence analytique porté par une propriété de CO_PrefAnalytique.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class PrefAnalytiqueAttribute : PreferenceBaseAttribute, IPreferenceAttribut<TypePrefAnalytique>
    {
        /// <summary>
        /// Identifiant de la préférence.
        /// </summary>
        public TypePrefAnalytique EnumIdentifiant { get; set; }
    }
}
