/*
 * Maps each contract type to a localized account-number prefix, then uses those prefixes to
 * suggest contract types for an account number typed by the user. GetRadical reads the prefix from
 * the application resources in the requested culture, and GetRadicalCourt cuts it to three
 * characters. ConcerneTypeDossier splits the eight listed types into an agricultural group and a
 * non-agricultural group of four each. ObtenirTypesContrat combines these, keeping the dossier's
 * group first and then narrowing it by prefix, with two fallbacks when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Classe contenant les méthodes de calcul pour
    /// l'enum EnumTypeContrat (équivalent d'une classe étendue)
    /// </summary>
    public static class EnumTypeContratExtensions
    {
        /// <summary>
        /// Récupérer le radical du contrat
        /// </summary>
        /// <returns>radical</returns>
        public static string GetRadical(this EnumTypeContrat typeContrat, CultureInfo culture)
        {
            // An enum value without a case here yields null, and GetRadicalCourt passes that null
            // on.
            switch (typeContrat)
            {
                case EnumTypeContrat.CreditBailMobilier:
                    return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Contrat.Enumerations.RadicalCreditBailMobilier", culture);
                case EnumTypeContrat.CreditBailImmobilier:
                    return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Contrat.Enumerations.RadicalCreditBailImmobilier", culture);
                case EnumTypeContrat.LocationMateriel:
                    return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Contrat.Enumerations.RadicalLocationMateriel", culture);
                case EnumTypeContrat.AutresLocations:
                    return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Contrat.Enumerations.RadicalAutresLocations", culture);
                case EnumTypeContrat.AutreCreditBailImmobilier:
                    return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Contrat.Enumerations.RadicalAutreCreditBailImmobilier", culture);
                case EnumTypeContrat.AutreCreditBailMobilier:
                    return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Contrat.Enumerations.RadicalAutreCreditBailMobilier", culture);
                case EnumTypeContrat.LocationsImmobilieres:
                    return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Contrat.Enumerations.RadicalLocationsImmobilieres", culture);
                case EnumTypeContrat.LocationsMobilieres:
                    return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Contrat.Enumerations.RadicalLocationsMobilieres", culture);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Récupérer le radical court (3 caractères) du contrat
        /// </summary>
        /// <returns>radical</returns>
        public static string GetRadicalCourt(this EnumTypeContrat typeContrat, CultureInfo culture)
        {
            // A null prefix, or one shorter than three characters, gives null rather than a
            // shorter string; a prefix of ABCD gives ABC.
            var radical = GetRadical(typeContrat, culture);
            if (radical != null && radical.Length >= 3)
            {
                return radical.Substring(0, 3);
            }
            return null;
        }

        /// <summary>
        /// Vérifie si le type dossier concerne le type de contrat donné
        /// </summary>
        public static bool ConcerneTypeDossier(this EnumTypeContrat typeContrat, string typeDossier)
        {
            // string.Equals here is ordinal and case-sensitive, so a null typeDossier or any value
            // other than the agricultural constant selects the non-agricultural group.
            if (string.Equals(typeDossier, Lanlavik.Compta.ComptaGenerale.Common.ParametragesTypes.Agricole))
            {
                return typeContrat == EnumTypeContrat.CreditBailMobilier ||
                       typeContrat == EnumTypeContrat.CreditBailImmobilier ||
                       typeContrat == EnumTypeContrat.LocationMateriel ||
                       typeContrat == EnumTypeContrat.AutresLocations;
            }
            else
            {
                return typeContrat == EnumTypeContrat.AutreCreditBailImmobilier ||
                    typeContrat == EnumTypeContrat.AutreCreditBailMobilier ||
                    typeContrat == EnumTypeContrat.LocationsImmobilieres ||
                    typeContrat == EnumTypeContrat.LocationsMobilieres;
            }
        }

        /// <summary>
        /// Recherche les types de compte en fonction du type dossier et du compte saisi par l'utilisateur
        /// </summary>
        /// <param name="typeDossier">Type de dossier : ParametragesTypes.Agricole ou autre (non agricole)</param>
        /// <param name="numeroCompte">Numéro de compte saisi</param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static List<EnumTypeContrat> ObtenirTypesContrat(string typeDossier, string numeroCompte, CultureInfo culture)
        {
            var types = new List<EnumTypeContrat>();

            // Enum.GetValues returns the members ordered by numeric value, which sets the order of
            // the returned list.
            foreach (EnumTypeContrat type in Enum.GetValues(typeof(EnumTypeContrat)))
            {
                if (type.ConcerneTypeDossier(typeDossier))
                {
                    // With no account number every type of the dossier's group is kept, so the
                    // list is non-empty and both fallback passes below are skipped.
                    if (!String.IsNullOrEmpty(numeroCompte))
                    {
                        // The prefix test compares with the current thread culture, ignoring case;
                        // the culture parameter only chooses the resource language of the prefix.
                        if (numeroCompte.StartsWith(type.GetRadical(culture), StringComparison.CurrentCultureIgnoreCase))
                        {
                            types.Add(type);
                        }
                    }
                    else
                    {
                        types.Add(type);
                    }
                }
            }

            // Second pass, only when no full prefix matched: the three-character prefix is tried,
            // so an account starting ABCX misses a type whose prefix is ABCD but matches here on
            // ABC.
            if (types.Count == 0)
            {
                foreach (EnumTypeContrat type in Enum.GetValues(typeof(EnumTypeContrat)))
                {
                    if (type.ConcerneTypeDossier(typeDossier))
                    {
                        if (!String.IsNullOrEmpty(numeroCompte))
                        {
                            if (numeroCompte.StartsWith(type.GetRadicalCourt(culture), StringComparison.CurrentCultureIgnoreCase))
                            {
                                types.Add(type);
                            }
                        }
                        else
                        {
                            types.Add(type);
                        }
                    }
                }
            }

            // Last resort: every type of the dossier's group is offered, and since each group
            // holds four types the result is never empty.
            if (types.Count == 0)
            {
                foreach (EnumTypeContrat type in Enum.GetValues(typeof(EnumTypeContrat)))
                {
                    if (type.ConcerneTypeDossier(typeDossier))
                    {
                        types.Add(type);
                    }
                }
            }

            // The list holds the matches of a single pass or the whole group, never a mix of
            // passes.
            return types;
        }
    }
}
