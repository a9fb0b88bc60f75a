/*
 * Provides a fixed set of measurement units with localized labels, returned whole or looked up by
 * code. Each instance builds its own list, with labels read from application resources in the
 * current UI culture when the instance is created. Both methods read that same list and make no
 * service call.
 */
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Entités;
using Lanlavik.ComponentModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    public class UniteDataProvider : BusinessDataProviderBase
    {
        /// <summary>
        /// Uses ObjectScope.Context, unlike the application-scoped quantity provider.
        /// </summary>
        private static BusinessDataProviderDescription<UniteDataProvider> _description =
        new BusinessDataProviderDescription<UniteDataProvider>(ObjectScope.Context);

        public static BusinessDataProviderDescription<UniteDataProvider> DataProviderDescription => _description;

        /// <summary>
        /// Holds nine units, each with a code, a format string and a label from resources. The
        /// field initializer runs at construction, so the labels reflect CurrentUICulture at that
        /// moment and do not follow later culture changes.
        /// </summary>
        private List<Unite> _listeUnites =
            new List<Unite>
            {
                new Unite
                {
                    Code = "kg",
                    Format = "5.2", 
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.UniteDataProvider.Kg", CultureInfo.CurrentUICulture)
                },
                new Unite
                {
                    Code = "q",
                    Format = "4.0",
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.UniteDataProvider.Quintal", CultureInfo.CurrentUICulture)
                },
                new Unite
                {
                    Code = "t",
                    Format = "4.0",
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.UniteDataProvider.Tonne", CultureInfo.CurrentUICulture)
                },
                new Unite
                {
                    Code = "Nbre",
                    Format = "6.2",
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.UniteDataProvider.Nombre", CultureInfo.CurrentUICulture)
                },
                new Unite
                {
                    Code = "L", 
                    Format = "6.2", 
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.UniteDataProvider.Litre", CultureInfo.CurrentUICulture)
                },
                new Unite
                {
                    Code = "hL",    
                    Format = "6.2", 
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.UniteDataProvider.Hectolitre", CultureInfo.CurrentUICulture)
                },
                new Unite
                {
                    Code = "ha",    
                    Format = "4.2",
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.UniteDataProvider.Hectare", CultureInfo.CurrentUICulture)
                },
                new Unite
                {
                    Code = "a",
                    Format = "4.2",
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.UniteDataProvider.Are", CultureInfo.CurrentUICulture)
                },
                new Unite
                {
                    Code = "T/ha",
                    Format = "6.2",
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.UniteDataProvider.Cultures", CultureInfo.CurrentUICulture)
                }
            };

        /// <summary>
        /// Returns the provider's own list, not a copy, so changes a caller makes are seen by later
        /// calls on this instance; the result never carries errors.
        /// </summary>
        public BusinessResult<List<Unite>> ChargerListeUnite()
        {
            return new BusinessResult<List<Unite>>
                   {
                       Value = _listeUnites,
                   };

        }

        /// <summary>
        /// Matching uses string.Equals, which is ordinal and case-sensitive: "ha" finds the unit
        /// with code "ha", while "HA" finds nothing and leaves Value null. A null code also gives
        /// null, since no unit has a null Code.
        /// </summary>
        public BusinessResult<Unite> DonneUniteParCode(string code)
        {
            return new BusinessResult<Unite>
                   {
                       Value = _listeUnites.Find(x => x.Code.Equals(code))
                   };
        }
    }
}
