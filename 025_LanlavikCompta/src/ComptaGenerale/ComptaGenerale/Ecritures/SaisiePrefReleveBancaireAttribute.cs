/*
 * Sealed attribute that marks one property as a bank statement entry preference. AllowMultiple is
 * false, so it can appear only once on a property.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Attribut des préférences de saisie de relevé bancaire
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class SaisiePrefReleveBancaireAttribute : PreferenceBaseAttribute, IPreferenceAttribut<TypeSaisiePrefReleveBancaire>
    {
        /// <summary>
        /// Set with named-argument syntax where the attribute is applied; it links the property to
        /// a TypeSaisiePrefReleveBancaire value.
        /// </summary>
        public TypeSaisiePrefReleveBancaire EnumIdentifiant { get; set; }
    }
}
