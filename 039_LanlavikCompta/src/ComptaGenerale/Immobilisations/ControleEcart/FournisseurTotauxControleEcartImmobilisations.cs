/*
 * Gathers the figures used to check the gap between fixed-asset records and the general ledger for
 * one exercise. DonnerTotauxControleEcartImmobilisations reads the dossier's fixed-asset account
 * intervals. It then hands them to ControleEcartImmobilisationsRules, together with the exercise
 * and this provider, to compute the totals. The other methods each supply a single value: a ledger
 * balance through the balance service, the fixed-asset balance from the web connector, and an
 * account number looked up by id. Each method merges the outcome of its inner calls into the
 * BusinessResult it returns.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.ControleEcart
{
    /// <summary>
    /// Every query is scoped to the exercise given at construction, whose DossierId and Id select
    /// the data that is read.
    /// </summary>
    public class FournisseurTotauxControleEcartImmobilisations : IFournisseurTotauxControleEcartImmobilisations
    {
        #region Champs

        private readonly Exercice _exercice;

        #endregion

        #region Constructeurs
        public FournisseurTotauxControleEcartImmobilisations(Exercice exercice)
        {
            this._exercice = exercice;
        }
        #endregion

        #region Methodes publiques

        /// <summary>
        /// The rules run only when the interval read succeeds with a value; otherwise the result
        /// holds only what that read merged in.
        /// </summary>
        public BusinessResult<TotauxCtrlEcartImmo> DonnerTotauxControleEcartImmobilisations()
        {
            BusinessResult<TotauxCtrlEcartImmo> aBR = new BusinessResult<TotauxCtrlEcartImmo>();

            // Intervals are read by the fixed-asset accounts interval code for the exercise's
            // dossier.
            var brListeIntervalles = new ObjectContext().InstanceFor<IntervallesDataProvider>().CodeVersIntervalle(this._exercice.DossierId, IntervalleRules.CodeInterv_3_ComptesDImmobilisation);
            aBR.Merge(brListeIntervalles);

            if (brListeIntervalles.IsSuccessAndNotNull)
            {
                var listIntervalles = brListeIntervalles.Value.ListeIntervalle;

                ControleEcartImmobilisationsRules controleEcartImmobilisationRules = new ControleEcartImmobilisationsRules(this._exercice, this);
                aBR.MergeAll(controleEcartImmobilisationRules.CalculerEcartImmobilisations(listIntervalles));
            }

            return aBR;
        }

        // exclusivité web
        public BusinessResult<List<ResultatCalculCptBalance>> CalculerBalanceComptaGenerale(ParamCalculCptBalance paramCalculBalance, List<IntervalleDeCompte> listeIntervalleDeCpt)
        {
            // Delegates straight to the balance service with no extra checks.
            return ServiceProviderHelper<IBalanceService>.Instance.CalculSoldeCptBalance(paramCalculBalance, listeIntervalleDeCpt);
        }

        public BusinessResult<decimal> CalculerSoldeImmobilisation()
        {
            BusinessResult<decimal> result = new BusinessResult<decimal>();

            FournisseurProprietesConnexionImmobilisationsWeb fournisseurProprietesConnexionImmobilisations = new FournisseurProprietesConnexionImmobilisationsWeb();
            // The accounting period id must be initialised for this exercise before the connector
            // can be queried. If that fails, the web call is skipped and no value is set.
            var brInitialisation = fournisseurProprietesConnexionImmobilisations.InitialiserAccountingPeriodId(this._exercice);
            result.Merge(brInitialisation);

            if (result.IsSuccess)
            {
                BusinessResult<CurrencyAmountDto> brSolde = new BusinessResult<CurrencyAmountDto>();

                // Task.Run runs the async call on a thread-pool thread and GetResult blocks until
                // it finishes. The caller therefore gets the balance synchronously, and the awaits
                // do not resume on the caller's synchronization context.
                Task.Run(async () =>
                {
                    ConnecteurImmobilisationsWeb connecteurImmobilisationsWeb = new ConnecteurImmobilisationsWeb(fournisseurProprietesConnexionImmobilisations.ApiConnectManager.AuthToken,
                                                                                                                fournisseurProprietesConnexionImmobilisations.AccountingFileId.ToString(),
                                                                                                                ClientContext.Current.InstalledLicence);
                    // GetValueOrDefault passes the type's default value when no period id was set.
                    brSolde.MergeAll(await connecteurImmobilisationsWeb.ObtenirSoldeImmobilisations(fournisseurProprietesConnexionImmobilisations.AccountingPeriodId.GetValueOrDefault()));
                }).GetAwaiter().GetResult();
                result.Merge(brSolde);
                if (brSolde.IsSuccessAndNotNull)
                {
                    // The inner Value is the amount carried by the returned currency DTO.
                    result.Value = brSolde.Value.Value;
                }
            }
            return result;
        }

        public BusinessResult<string> DonnerNumeroCompteParCompteId(System.Guid compteId)
        {
            BusinessResult<string> aBR = new BusinessResult<string>();

            // The account is loaded by dossier, exercise and id together, and only its number is
            // returned.
            var brCompte = new ObjectContext().InstanceFor<ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider>().ChargerCompteParId(this._exercice.DossierId, this._exercice.Id, compteId);
            aBR.Merge(brCompte);
            if (brCompte.IsSuccessAndNotNull)
            {
                aBR.Value = brCompte.Value.CompteInfosBase.Compte;
            }

            return aBR;
        }

        #endregion
    }
}
