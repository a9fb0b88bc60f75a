using System;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises;
using Lanlavik.Compta.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public partial class SaisieEcrituresRulesBase : EcritureRules
    {

        /// <summary>
        /// Mise a jour du taux de change en cas de changement de devise sur une écriture
        /// Si la devise de la pièce et la devise d'arrivée sont différentes, on recalcul le taux de change
        /// On rempli result.Value = true quand on a besoin de mettre a jour le taux de change dans la grille de l'écran.
        /// S'il n'y a pas de taux de changes (pas de devises associé à la pièce et taux de change non paramétré dans le plan)
        /// alors on demande au client de rentrer les taux de changes manuellement 
        /// Cela évite les erreurs des processus derrière
        /// </summary>
        /// <returns></returns>
        public virtual BusinessResult<bool> MajTauxChangeChangementDevise(IRepresentationEcriture representationEcriture, String deviseArrivee, DateTime dateReference, IFournisseurDonneesEcriture fournisseur)
        {
            int valeurParDefaut = 1;

            BusinessResult<bool> result = new BusinessResult<bool>();
            result.Value = false;

            decimal? nouvelleTauxChange = null;

            if (string.IsNullOrEmpty(deviseArrivee))
            {
                // A null currency is turned into an empty string so the base-currency test and the
                // rate lookup always receive a string.
                deviseArrivee = string.Empty;
            }

            BusinessResult<String> deviseBase = fournisseur.DonnerDeviseBase();
            result.Merge(deviseBase);


            // In the base currency no lookup is made and the rate is reset to null.
            if (!DevisesRules.EstDeviseBase(deviseBase.Value, deviseArrivee))
            {
                BusinessResult<Decimal> stockInfos = DonnerTauxChangeParDefaut(deviseArrivee, dateReference, representationEcriture.DonnerEcriture().DossierId, fournisseur);
                result.Merge(stockInfos);
                // IsSuccess covers every merged result, so a failure to read the base currency
                // also leads to the fallback rate.
                if (result.IsSuccess)
                {
                    // An empty target currency still signals a refresh, but leaves the rate null
                    // so the entry is stored without a rate.
                    if (!string.IsNullOrEmpty(deviseArrivee))
                    {
                        nouvelleTauxChange = stockInfos.Value;
                    }
                    result.Value = true;
                }
                else
                {
                    // When looking up the default rate fails, the rate falls back to 1 and
                    // result.Value stays false, so the screen does not refresh the rate.
                    nouvelleTauxChange = valeurParDefaut;
                }
            }

            //mise à jour du nouveau TauxChange ET du nouveau Montant en Devise
            IEcritureInfosComplementaire infosComplementaire = representationEcriture.DonnerEcritureInfosComplementaire();
            if (infosComplementaire != null)
            {
                if (nouvelleTauxChange != null)
                {
                    // The rate is rendered as text at DevisesRules.NbDecimalesTauxChange decimals
                    // and parsed back, so the stored rate always carries the configured precision.
                    nouvelleTauxChange = DecimalHelper.ConvertStringToDecimal(nouvelleTauxChange.ToStringTauxFormate(DevisesRules.NbDecimalesTauxChange));
                }
                // The rate is written even when null, which clears any earlier rate on the entry.
                infosComplementaire.TauxChange = nouvelleTauxChange;
            }

            return result;
        }

        public virtual BusinessResult ControlerTauxChangeObligatoire(String deviseEcriture, Decimal? tauxChangeATester, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult resultat = new BusinessResult();
            return resultat;
        }
        protected enum ContexteAppel
        {
            ChangementJournal,
            ChangementCompteContrepartie
        }
    }

}
