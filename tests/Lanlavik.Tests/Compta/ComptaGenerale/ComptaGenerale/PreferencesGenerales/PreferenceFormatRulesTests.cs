/*
 * Checks how a label-format preference, given as the int value of TypePrefGeneraleLibelleFormat or
 * as null, maps to the case pattern string that ObtenirFormatLibelleDepuisPref returns.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales
{
    public class PreferenceFormatRulesTests
    {
        [Fact]
        public void LabelFormatPreference_GivesTheCasePatternOfEachFormat()
        {
            // Each of the four case formats has its own pattern: "A" for upper case, "a" for lower
            // case, and "Aa" and "Aa A" for the two mixed forms. The enum values are cast to int
            // because the method also takes null.
            Assert.Equal("A", PreferenceFormatRules.ObtenirFormatLibelleDepuisPref((int)TypePrefGeneraleLibelleFormat.Majuscule));
            Assert.Equal("a", PreferenceFormatRules.ObtenirFormatLibelleDepuisPref((int)TypePrefGeneraleLibelleFormat.Minuscule));
            Assert.Equal("Aa", PreferenceFormatRules.ObtenirFormatLibelleDepuisPref((int)TypePrefGeneraleLibelleFormat.AminusculeUnMajus));
            Assert.Equal("Aa A", PreferenceFormatRules.ObtenirFormatLibelleDepuisPref((int)TypePrefGeneraleLibelleFormat.PremiereMajuscule));

            // The label as it is typed, an unknown format or no preference: no pattern.
            Assert.Equal("", PreferenceFormatRules.ObtenirFormatLibelleDepuisPref((int)TypePrefGeneraleLibelleFormat.Libelle));
            Assert.Equal("", PreferenceFormatRules.ObtenirFormatLibelleDepuisPref((int)TypePrefGeneraleLibelleFormat.Unknown));
            Assert.Equal("", PreferenceFormatRules.ObtenirFormatLibelleDepuisPref(null));
        }
    }
}
