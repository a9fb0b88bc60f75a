namespace Lanlavik.CFGIP.General.Production.Devises
{
    using Data;
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    using CFGIP.Common;

    /// <summary>
    /// Règles métier liées aux devises.
    /// </summary>
    public static class DevisesRules
    {
        /// <summary>
        /// Transforme la liste des devises en liste de devises entreprises.
        /// </summary>
        /// <param name="listeDevise"> Liste des devises </param>
        /// <param name="idEntreprise"> Id entreprise tiers concernés </param>
        /// <returns> liste résultats </returns>
        public static List<DeviseEntreprise> ListeDeviseVersListeDeviseEntreprise(List<Devise> listeDevise, Guid idEntreprise)
        {
            var listeRetour = new List<DeviseEntreprise>();
            // A null or empty source list gives an empty list, never null.
            if (!listeDevise.IsNullOrEmpty())
            {
                foreach (var devise in listeDevise)
                {
                    listeRetour.Add(DeviseVersDeviseEntreprise(devise, idEntreprise));
                }
            }

            return listeRetour;
        }

        /// <summary>
        /// Transforme une devise en devise Entreprise.
        /// </summary>
        /// <param name="devise"> Devise source. </param>
        /// <param name="idEntreprise"> Entreprise associée. </param>
        /// <returns> La devise entreprise transformée. </returns> 
        public static DeviseEntreprise DeviseVersDeviseEntreprise(Devise devise, Guid idEntreprise)
        {
            // ArrondiPU is always reset to 0, since a plain currency carries no rounding value to
            // copy.
            return new DeviseEntreprise()
            {
                Id = devise.Id,
                ArrondiPU = 0,
                EntrepriseTiersId = idEntreprise,
                PrecisionPu = devise.PrecisionPu,
                Symbole = devise.Symbole
            };
        }

        /// <summary>
        /// Transforme une liste de devise entreprise vers une liste de devises.
        /// </summary>
        /// <param name="listeDeviseEntreprise"> Liste des devises entreprises </param>
        /// <returns> liste résultats </returns>
        public static List<Devise> ListeDeviseEntrepriseVersListeDevise(List<DeviseEntreprise> listeDeviseEntreprise)
        {
            var listeRetour = new List<Devise>();
            if (!listeDeviseEntreprise.IsNullOrEmpty())
            {
                foreach (var deviseEntreprise in listeDeviseEntreprise)
                {
                    listeRetour.Add(DeviseEntrepriseVersDevise(deviseEntreprise));
                }
            }

            return listeRetour;
        }

        /// <summary>
        /// Transforme une deviseEntreprise en devise.
        /// </summary>
        /// <param name="deviseEntreprise"> DeviseEntreprise source. </param>
        /// <returns> La devise transformée. </returns> 
        public static Devise DeviseEntrepriseVersDevise(DeviseEntreprise deviseEntreprise)
        {
            // Only Id, PrecisionPu and Symbole survive; the company and rounding values are
            // dropped.
            return new Devise()
            {
                Id = deviseEntreprise.Id,
                PrecisionPu = deviseEntreprise.PrecisionPu,
                Symbole = deviseEntreprise.Symbole
            };
        }

        /// <summary>
        /// Retourne la clé d'un dictionnaire pour un taux, construite à partir de sa date et de sa devise d'arrivée
        /// </summary>
        /// <param name="tauxBancaireFiscal">Taux fiscal a ranger dans un dictionnaire</param>
        public static string ObtenirKeyDicoPourImport(TauxBancaireFiscal tauxBancaireFiscal)
        {
            if (tauxBancaireFiscal == null)
            {
                // A null rate yields an empty key instead of throwing, so callers must not store
                // it as a real entry.
                return string.Empty;
            }

            // The key joins the date ticks and the target currency, so two rates share a key only
            // when both the exact date and the target currency match, e.g.
            // "638000000000000000-EUR".
            return string.Format(CultureInfo.CurrentCulture, "{0}-{1}", tauxBancaireFiscal.Date.Ticks, tauxBancaireFiscal.DeviseArrivee);
        }

        /// <summary>
        /// Contrôle le nb de décimales d'un montant
        /// </summary>
        /// <param name="montant"> montant a  contrôler </param>
        /// <param name="devise"> devise du montant </param>
        public static BusinessResult ControlerNbDecimales(decimal montant, Devise devise)
        {
            var result = new BusinessResult<bool>();
            // The currency is required before the zero shortcut, so a null currency is rejected
            // even for a zero amount.
            Requires.NotNull(devise, "devise");

            // A zero amount has no decimals to check, so it returns the empty result without an
            // error.
            if (montant == default)
            {
                return result;
            }

            var puTempo = montant;
            // Scales the amount so that every allowed decimal becomes an integer digit, e.g.
            // 12.345 with PrecisionPu 2 gives 1234.5, whose fractional part flags one decimal too
            // many.
            puTempo *= Convert.ToDecimal(System.Math.Pow(10, devise.PrecisionPu));
            // Any fraction left after scaling means the amount has more decimals than the currency
            // allows; 12.34 with PrecisionPu 2 gives 1234 exactly and passes.
            if (puTempo - System.Math.Truncate(puTempo) != 0)
            {
                result.AddError(BusinessErrorKindsCFGIP.DeviseNbDecimalesIncorrect, ApplicationResources.Instance.GetString("CFGIP.General.Production.Devises.ErreursDevise.NbDecimalesIncorrect", montant, devise.Symbole));
            }

            return result;
        }
    }
}
