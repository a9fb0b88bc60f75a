using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.CFGIP.General.Parametres;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises
{
    /// <summary>
    /// Règles métier associées aux devises
    /// </summary>
    public static class DevisesRules
    {
        /// <summary>
        /// Exchange rates are rounded to 5 decimals. The base currency tolerance of 0.5 and the
        /// foreign currency tolerance of 5 apply only to rounding callers.
        /// </summary>
        public static readonly int NbDecimalesTauxChange = 5;
        private static readonly decimal ToleranceDeviseBase = 0.5m;
        private static readonly decimal ToleranceDevise = 5;

        /// <summary>
        /// Calcul de la tolérance selon le contrôle voulu.
        /// </summary>
        /// <param name="appelant">Module appelant</param>
        /// <returns>Tolérance</returns>
        public static decimal DonnerToleranceDeviseBase(ModuleAppelant appelant)
        {
            //si l'appelant est arrondi on applique la tolérance de l'arrondi
            if (appelant == ModuleAppelant.ArrondiRéel || appelant == ModuleAppelant.ArrondiAutomatique)
            {
                return ToleranceDeviseBase;
            }
            //sinon pas de tolérance
            return Decimal.Zero;
        }

        /// <summary>
        /// Calcul de la tolérance selon le contrôle voulu qui peut avoir un montant saisi en devise.
        /// </summary>
        /// <param name="appelant">Module appelant</param>
        /// <returns>Tolérance</returns>
        public static decimal DonnerToleranceDevise(ModuleAppelant appelant)
        {
            //si l'appelant est arrondi on applique la tolérance de l'arrondi
            if (appelant == ModuleAppelant.ArrondiRéel || appelant == ModuleAppelant.ArrondiAutomatique)
            {
                return ToleranceDevise;
            }

            //sinon pas de tolérance
            return Decimal.Zero;
        }

        /// <summary>
        /// Vérification du taux utilisé pour la conversion.
        /// </summary>
        /// <param name="taux">Taux à utiliser pour le calcul de conversion</param>
        /// <param name="dateReference">Date de référence à laquelle le taux doit correspondre</param>
        /// <param name="typeTaux">Indique si l’on souhaite le taux bancaire ou le taux fiscal.</param>
        /// <returns>Résultat du contrôle</returns>
        public static BusinessResult EstTauxConversionValide(TauxBancaireFiscal taux, DateTime dateReference, TypeTauxConversion typeTaux)
        {
            var result = new BusinessResult();
            // Si le taux de conversion a été saisi à une autre date que la date de l'écriture
            if ((typeTaux == TypeTauxConversion.Bancaire && taux.Date.ComparesDates(dateReference, DateComparisonType.DateAndTime) != 0)
                || (typeTaux == TypeTauxConversion.Fiscal && (taux.Date.Year != dateReference.Year || taux.Date.Month != dateReference.Month)))
            {
                // This is a warning, not an error, so IsSuccess is unchanged. Callers detect it
                // through the warnings list.
                result.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.Devises.Devises.TauxPasAJour");
            }
            return result;
        }

        /// <summary>
        /// Donner le taux de change par défaut pour la devise d'arrivée
        /// </summary>
        /// <param name="deviseArrivee">Devise d'arrivée</param>
        /// <param name="dateReference">Date de référence</param>
        /// <param name="typeTaux">Type de taux de conversion (bancaire ou fiscal)</param>
        /// <param name="fournisseur">Fournisseur de données pour les devises</param>
        /// <returns>Le taux de change automatique</returns>
        public static BusinessResult<decimal> DonnerTauxChangeParDefaut(String deviseArrivee, DateTime dateReference, TypeTauxConversion typeTaux, IFournisseurDonneesDevise fournisseur)
        {
            // The rate starts at 1, which is what is returned when the base currency cannot be
            // determined or is blank.
            var result = new BusinessResult<decimal> { Value = 1m };
            var deviseBase = fournisseur.DonnerDeviseBase();
            result.Merge(deviseBase);
            if (result.IsSuccess && !String.IsNullOrWhiteSpace(deviseBase.Value))
            {
                // An empty target currency counts as the base currency, so the rate stays at 1.
                if (EstDeviseBase(deviseBase.Value, deviseArrivee))
                {
                    return result;
                }
                var tauxChange = DonnerTauxChangeParDefautHorsDeviseBase(deviseArrivee, deviseBase.Value, dateReference, typeTaux, fournisseur);                
                result.Merge(tauxChange);
                if (result.IsSuccess)
                {
                    result.Value = tauxChange.Value;
                }
            }
            return result;
        }

        /// <summary>
        /// Donner le taux de change par défaut pour la devise d'arrivée hors devise de base
        /// </summary>
        /// <param name="deviseArrivee">Devise d'arrivée</param>
        /// <param name="deviseBase">Devise de base du dossier</param>
        /// <param name="dateReference">Date de référence</param>
        /// <param name="typeTaux">Type de taux de conversion (bancaire ou fiscal)</param>
        /// <param name="fournisseur">Fournisseur de données pour les devises</param>
        /// <returns>Le taux de change automatique</returns>
        private static BusinessResult<decimal> DonnerTauxChangeParDefautHorsDeviseBase(String deviseArrivee, String deviseBase,  DateTime dateReference, TypeTauxConversion typeTaux, IFournisseurDonneesDevise fournisseur)
        {
            // Nouveau taux à 1 par défaut
            var result = new BusinessResult<decimal> { Value = 1m };
            var list = fournisseur.DonnerTauxChangeApplicable(deviseBase, deviseArrivee, dateReference, typeTaux);
            result.Merge(list);
            // On récupère les taux correspondants aux dates
            if (result.IsSuccess && list.Value != null
                && ((typeTaux == TypeTauxConversion.Bancaire && list.Value.TauxBancaire != null)
                    || (typeTaux == TypeTauxConversion.Fiscal && list.Value.TauxFiscal != null)))
            {
                // Contrôle de la validité du taux trouvé
                result.Merge(EstTauxConversionValide(list.Value, dateReference, typeTaux));
                // A stale-rate warning from the check above does not change IsSuccess, so this
                // branch is still taken and the warning is handled below.
                if (result.IsSuccess)
                {
                    // On récupère le premier taux (le taux le plus récent)
                    result.Value = (typeTaux == TypeTauxConversion.Bancaire) ? list.Value.TauxBancaire.Value : list.Value.TauxFiscal.Value;

                    // S'il y a un avertissement (contrôle sur le taux), on valorise le taux à 1
                    if (!result.AllWarnings().IsNullOrEmpty())
                    {
                        // Any warning on the result, including one merged from earlier calls,
                        // forces the rate back to 1 instead of using an out-of-date rate.
                        result.Value = 1m;
                    }

                    // Ties round away from zero. For example, 1.234565 becomes 1.23457.
                    result.Value = Math.Round(Math.RoundKind.RoundOff, result.Value, NbDecimalesTauxChange);
                }
            }
            else
            {
                // Pas d'historique de taux, on valorise un avertissement sans bloquer le fonctionnement
                // normal de l'écriture
                result.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.Devises.Devises.TauxPasAJour");
            }
            return result;
        }

        /// <summary>
        /// Indique si la devise à tester est la devise de base
        /// </summary>
        /// <param name="deviseBase">Devise de base</param>
        /// <param name="deviseATester">Devise à tester</param>
        /// <returns>vrai si la devise à tester est la devise de base</returns>
        public static bool EstDeviseBase(String deviseBase, String deviseATester)
        {
            // The match ignores case using the current culture. A null or empty currency to test
            // always counts as the base currency.
            return deviseATester.IsNullOrEmpty() ||
                   String.Equals(deviseBase, deviseATester, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
