/*
 * Ties a fixed-asset preference property to one TypeParametrageImmobilisations value through
 * EnumIdentifiant; CO_PrefImmobilisations tags JournalGenerationEcritures this way.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Preferences
{
    /// <summary>
    /// AllowMultiple = false lets a property carry at most one identifier, so each property maps to
    /// a single setting.
    /// </summary>
    [AttributeUsageAttribute(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class ParametrageImmobilisationsPrefAttribute : Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceBaseAttribute, Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceAttribut<TypeParametrageImmobilisations>
    {
        public TypeParametrageImmobilisations EnumIdentifiant { get; set; }
    }
}
