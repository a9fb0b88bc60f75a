/*
 * Implements ITransfertEcritureContratService on the client side by handing each of its three
 * calls to base.InnerInterface, the object supplied by ServiceProxyBase, whose type parameter here
 * is the WCF contract ITransfertEcritureContratServiceDynamic_ForWCF. Every method has the same
 * shape: BeforeCall with the method name, then a retry loop around the forwarded call, then
 * AfterCall in a finally block. Arguments and results pass through unchanged. Whether a failed
 * call is tried again is decided only by OnExceptionCall from the base class.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.ComptaGenerale.Emprunt;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// -----------------------------------------------------------------------------
    /// <summary>
    /// Implémentation de  l' interface <c>ITransfertEcritureContratService</c> pour le passage par WCF 
    /// </summary>
    /// -----------------------------------------------------------------------------
    public class TransfertEcritureContratServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ITransfertEcritureContratServiceDynamic_ForWCF>, ITransfertEcritureContratService
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur à partir d'une configuration WCF
        /// </summary>
        /// <param name="endpointConfigurationName"></param>
        /// <param name="wcfFileConfig"></param>
        /// <param name="context"></param>
        /// <param name="serviceProvider"></param>
        public TransfertEcritureContratServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #endregion

        #region Membres de ITransfertEcritureContratService

        /// <summary>
        /// Nouvelle méthode de recherche renvoyant un simple bool selon s'il existe un contrat en simulation ou non
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="businessResult"></param>
        /// <returns></returns>
        public virtual bool ObtenirPresenceContratSimulation(System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult)
        {
            // BeforeCall sits outside the try, so if it throws, the finally block and its
            // AfterCall are never reached. Once BeforeCall returns, AfterCall runs exactly once,
            // whatever happens next.
            this.BeforeCall("ObtenirPresenceContratSimulation");

            try
            {
                // The loop has no exit condition and leaves only through the return on success or
                // the rethrow on failure. i counts the attempts that have already failed, so the
                // first failure reaches OnExceptionCall as 0, the second as 1, and so on.
                for (int i = 0; true; i++)
                {
                    try
                    {
                        // businessResult is an out parameter filled by the forwarded call, so the
                        // caller receives the value from the attempt that finally succeeds.
                        return base.InnerInterface.ObtenirPresenceContratSimulation(dossierId, out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        // If OnExceptionCall returns true, this exception is dropped and another
                        // attempt starts with the same arguments. Nothing here caps i, so the
                        // number of attempts depends entirely on that method.
                        if (this.OnExceptionCall(ex, i))
                            continue;

                        // The bare throw rethrows the original exception with its stack trace
                        // intact instead of wrapping it.
                        throw;
                    }
                }
            }
            finally
            {
                // This runs after the last attempt, whether it returned or threw, so each outer
                // call yields one BeforeCall/AfterCall pair no matter how many retries happened in
                // between.
                this.AfterCall("ObtenirPresenceContratSimulation");
            }
        }
        #endregion

        #region ITransfertEcritureContratService Membres

        /// <summary>
        /// This method has the same wrapper shape as ObtenirPresenceContratSimulation. Its twenty
        /// arguments are forwarded in their declared order, so this parameter list must stay
        /// aligned with the inner contract's signature.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int> TransfererEcritures(System.Guid dossierId, System.Guid idExercice, System.Nullable<int> domaineIdEtalon, System.Guid etalonEmpruntContratId, string typeDossier, bool dossierGereTva, int nbDecimales, short tailleNoCompte, string codeColla, System.DateTime dateDeb, System.DateTime dateFin, bool estSimulation, bool odClotureActif, string odClotureJournal, bool odClotureSimulation, bool ecrLoyerActif, string ecrLoyerJournal, bool odRetraitementActif, string odRetraitementJournal, bool odRetraitementSimulation)
        {
            this.BeforeCall("TransfererEcritures");

            try
            {
                for (int i = 0; true; i++)
                {
                    try
                    {
                        // The arguments are captured once per outer call, so every retry resends
                        // identical values.
                        return base.InnerInterface.TransfererEcritures(dossierId, idExercice, domaineIdEtalon, etalonEmpruntContratId, typeDossier, dossierGereTva, nbDecimales, tailleNoCompte, codeColla, dateDeb, dateFin, estSimulation, odClotureActif, odClotureJournal, odClotureSimulation, ecrLoyerActif, ecrLoyerJournal, odRetraitementActif, odRetraitementJournal, odRetraitementSimulation);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                            continue;

                        throw;
                    }
                }
            }
            finally
            {
                // The name passed here matches the one given to BeforeCall, so the two calls can
                // be paired by name.
                this.AfterCall("TransfererEcritures");
            }
        }

        /// <summary>
        /// This method repeats the same shape for the loan transfer. Its twenty-six arguments,
        /// three of them lists, are forwarded untouched and in declared order, with no null check
        /// on the lists at this layer.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int> TransfererEcrituresEmprunts(System.Guid dossierId, System.Guid etalonId, System.Nullable<int> domaineEtalonId, string typeDossier, string codeColla, System.DateTime dateDebut, System.DateTime dateFin, short tailleNoCompte, int nbDecimales, bool odClotureActif, bool gererClotureEntreprise, string odClotureJournal, bool gererClotureAssocie, string odClotureJournalAssocie, bool odClotureSimulation, bool odClotureInteretsRetard, bool odClotureCapitalNonRembourse, bool odRemboursementActif, bool gererRemboursementEntreprise, string odRemboursementJournal, bool gererRemboursementAssocie, string odRemboursementJournalAssocie, bool odRemboursementSimulation, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> listeEmprunt, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.InfoChargeClotureEmprunt> listeInfoClotureEmprunt, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt> listeDonneesCalculeesEmprunt)
        {
            this.BeforeCall("TransfererEcrituresEmprunts");

            try
            {
                for (int i = 0; true; i++)
                {
                    try
                    {
                        return base.InnerInterface.TransfererEcrituresEmprunts(dossierId, etalonId, domaineEtalonId, typeDossier, codeColla, dateDebut, dateFin, tailleNoCompte, nbDecimales, odClotureActif, gererClotureEntreprise, odClotureJournal, gererClotureAssocie, odClotureJournalAssocie, odClotureSimulation, odClotureInteretsRetard, odClotureCapitalNonRembourse, odRemboursementActif, gererRemboursementEntreprise, odRemboursementJournal, gererRemboursementAssocie, odRemboursementJournalAssocie, odRemboursementSimulation, listeEmprunt, listeInfoClotureEmprunt, listeDonneesCalculeesEmprunt);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                            continue;

                        throw;
                    }
                }
            }
            finally
            {
                // AfterCall uses the same name as the BeforeCall above and runs once, after
                // retries and whatever the outcome.
                this.AfterCall("TransfererEcrituresEmprunts");
            }
        }

        #endregion
    }
}
