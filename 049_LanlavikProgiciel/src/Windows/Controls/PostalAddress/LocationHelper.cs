using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Query;
using Lanlavik.Progiciel.Data.PostalAddress;

namespace Lanlavik.Progiciel.Windows.Controls.PostalAddress
{
    /// <summary>
    /// Préparation des filtres des lookups des codes postaux (<see cref="LookupPostalCodeModule"/>) et des
    /// communes (<see cref="LookupCityModule"/>) à partir de l'adresse en cours de saisie.
    /// Le référentiel des communes est celui de la France : pour une adresse d'un autre pays, les lookups
    /// s'ouvrent sans filtre.
    /// </summary>
    public static class LocationHelper
    {
        /// <summary>
        /// Prépare le filtre du lookup des codes postaux : la liste est filtrée sur le code postal déjà saisi.
        /// </summary>
        /// <param name="pays">Code ISO du pays de l'adresse (vide = France).</param>
        /// <param name="codePostal">Code postal saisi.</param>
        /// <param name="filtre">Paramètres du lookup à renseigner.</param>
        public static void LookupPostalCodeInitialize(string pays, string codePostal, LocationFilter filtre)
        {
            Requires.NotNull(filtre, "filtre");
            ViderFiltre(filtre);

            if (EstPaysDuReferentiel(pays))
            {
                filtre.PostalCode = codePostal;
            }
        }

        /// <summary>
        /// Prépare le filtre du lookup des communes : la liste est filtrée sur le code postal déjà saisi, de sorte que
        /// la commune choisie corresponde à ce code postal ; quand le référentiel ne connaît aucune commune pour ce
        /// code postal (ou qu'il n'est pas saisi), elle est filtrée sur le nom de commune saisi.
        /// </summary>
        /// <param name="contexte">Fournisseur d'objets de l'écran appelant (accès au référentiel des adresses).</param>
        /// <param name="pays">Code ISO du pays de l'adresse (vide = France).</param>
        /// <param name="commune">Nom de commune saisi.</param>
        /// <param name="codePostal">Code postal saisi.</param>
        /// <param name="filtre">Paramètres du lookup à renseigner.</param>
        public static void LookupCityInitialize(IObjectProvider contexte, string pays, string commune, string codePostal, LocationFilter filtre)
        {
            Requires.NotNull(contexte, "contexte");
            Requires.NotNull(filtre, "filtre");
            ViderFiltre(filtre);

            if (!EstPaysDuReferentiel(pays))
            {
                return;
            }

            if (!string.IsNullOrEmpty(codePostal))
            {
                BusinessResult br;
                List<City> communes = contexte.InstanceFor<CFGIPAdresseDataProvider>(CFGIPAdresseDataProvider.AppDescription)
                    .GetCities(new LocationFilter { PostalCode = codePostal }, new QueryFilterParams(), out br);
                if (br.IsSuccess && communes != null && communes.Count > 0)
                {
                    filtre.PostalCode = codePostal;
                    return;
                }
            }

            filtre.City = commune;
        }

        /// <summary>
        /// Vrai pour une adresse française ou sans pays.
        /// </summary>
        private static bool EstPaysDuReferentiel(string pays)
        {
            return string.IsNullOrEmpty(pays) || string.Equals(pays, EnumHelper.GetDataValue(TargetCountries.France), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Efface les critères d'un filtre réutilisé d'une ouverture à l'autre.
        /// </summary>
        private static void ViderFiltre(LocationFilter filtre)
        {
            filtre.CityId = null;
            filtre.City = null;
            filtre.CityCode = null;
            filtre.PostalCode = null;
            filtre.RegionLevel2 = null;
            filtre.RegionLevel2Code = null;
        }
    }
}
