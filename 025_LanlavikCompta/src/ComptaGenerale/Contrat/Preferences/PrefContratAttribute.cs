using Lanlavik.Compta.ComptaGenerale.Preferences;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Preferences
{
    /// <summary>
    /// Attribut décrivant le tag PC à utiliser pour voir les préférences d'un contrat
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class PrefContratAttribute : PreferenceBaseAttribute, IPreferenceAttribut<PrefContrat>
    {
        /// <summary>
        /// Propriété représentant l'identifiant de la préférence
        /// </summary>
        public PrefContrat EnumIdentifiant { get; set; }
    }
}
