/*
 * Client-side adapter that lets callers use the contract-calculation service through
 * IContratCalculChargesService, while each request is forwarded to InnerInterface, supplied by the
 * ServiceProxyBase base that is typed on the WCF contract
 * IContratCalculChargesServiceDynamic_ForWCF. All seven methods follow the same sequence:
 * BeforeCall with the operation name, then a loop that invokes the inner method and leaves on
 * success, then OnExceptionCall to decide whether a failure is retried, and finally AfterCall in a
 * finally block. Arguments and out results pass through as received. The class declares no fields
 * of its own. ContratCalculChargesService_Adapter mirrors it on the other side of the contract.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.Contrat.Preferences;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    #region  ServiceContract 
    #region "classe proxy"
    
    /// <summary>
    /// Deriving from the proxy base and implementing the plain service interface means code written
    /// against IContratCalculChargesService can be handed this proxy without change.
    /// </summary>
    public  class ContratCalculChargesServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IContratCalculChargesServiceDynamic_ForWCF>, IContratCalculChargesService, IServiceBase
    {
        /// <summary>
        /// The four values go to the base constructor unchanged; this class adds no setup of its
        /// own, so any channel or configuration work belongs to the base.
        /// </summary>
        public  ContratCalculChargesServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) 
        {
        }

        /// <summary>
        /// Forwards the closing computation for a dossier and exercise over the given dates; the
        /// BusinessResult returned is the one from the attempt that succeeded.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult CalculerChargesNEtReportNPlus1PourCloture(Guid dossierId, Guid idExercice, System.Nullable<int> domaineIdEtalon, Guid etalonEmpruntContratId, string typeDossier, bool dossierGereTVA, int nbDecimalesArrondiMontant, int tailleCompte, CO_PrefContrat preferenceContrat, DateTime dateDebut, DateTime dateFin)
        {
            // This runs before the try, so if BeforeCall itself throws, neither the inner call nor
            // AfterCall runs for this operation.
            this.BeforeCall("CalculerChargesNEtReportNPlus1PourCloture");
            Lanlavik.Data.BusinessResult retour;
             // Attempt counter handed to OnExceptionCall: it is 0 on the first failure and 1 on
             // the second, and it is raised only when a retry is granted.
             int i0 = 0;
             try
             {
                // The loop exits only by the break after a successful inner call or by the
                // rethrow, which is also why retour is definitely assigned at the return.
                while (true)
                {
                    try
                    {
                        retour = this.InnerInterface.CalculerChargesNEtReportNPlus1PourCloture(dossierId, idExercice, domaineIdEtalon, etalonEmpruntContratId, typeDossier, dossierGereTVA, nbDecimalesArrondiMontant, tailleCompte, preferenceContrat, dateDebut, dateFin);
                        break;
                    }
                    catch (Exception __Exception)
                    {
                        // OnExceptionCall sees the exception and the count of retries already
                        // made. For example, if the first two calls fail and it returns true with
                        // i0 = 0 and then i0 = 1, the third call's result is returned and
                        // AfterCall runs once at the end.
                        if (this.OnExceptionCall(__Exception, i0))
                        {
                           i0++;
                        }
                        else
                        {
                           // A bare throw rethrows the original exception with its stack trace, so
                           // callers see the service error itself rather than a wrapped one.
                           throw;
                        }
                    }
                }
              }
              finally
              {
                 // This runs once per operation whatever the outcome, including after a rethrow,
                 // and not once per retry.
                 this.AfterCall("CalculerChargesNEtReportNPlus1PourCloture");
              }
          // This line is reached only after a successful attempt; a failure that is not retried
          // leaves through the throw instead.
          return retour;
        }
        /// <summary>
        /// Retrieves closing lines for editing. listeMetier and br hold the values set by the
        /// attempt that returned, since C# requires the callee to assign every out parameter before
        /// returning normally.
        /// </summary>
        public virtual System.Collections.Generic.List<LigneClotureContrat> ObtenirDonneeCloturePourEdition(Guid dossierId, Guid idExercice, System.Nullable<int> domaineIdEtalon, Guid idEtalonEmpruntContrat, string typeDossier, bool dossierGereTVA, int nbDecimalesArrondiMontant, int tailleCompte, CO_PrefContrat preferenceContrat, FiltresConsultationContrat filtre, out System.Collections.Generic.List<Contrat> listeMetier, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("ObtenirDonneeCloturePourEdition");
            System.Collections.Generic.List<LigneClotureContrat> retour;
             int i0 = 0;
             try
             {
                while (true)
                {
                    try
                    {
                        retour = this.InnerInterface.ObtenirDonneeCloturePourEdition(dossierId, idExercice, domaineIdEtalon, idEtalonEmpruntContrat, typeDossier, dossierGereTVA, nbDecimalesArrondiMontant, tailleCompte, preferenceContrat, filtre, out listeMetier, out br);
                        break;
                    }
                    catch (Exception __Exception)
                    {
                        if (this.OnExceptionCall(__Exception, i0))
                        {
                           i0++;
                        }
                        else
                        {
                           throw;
                        }
                    }
                }
              }
              finally
              {
                 this.AfterCall("ObtenirDonneeCloturePourEdition");
              }
          return retour;
        }
        /// <summary>
        /// This uses the same retry pattern for the simulation report. The two date lists reach the
        /// inner call as the same objects, and br is meaningful only when the method returns rather
        /// than throws.
        /// </summary>
        public virtual System.Collections.Generic.List<EditionContratSimulation> CalculerChargesEditionSimulation(Guid dossierId, Guid idExercice, System.Nullable<int> domaineIdEtalon, Guid etalonEmpruntContratId, string typeDossier, bool dossierGereTVA, int nbDecimalesArrondiMontant, int tailleCompte, CO_PrefContrat preferenceContrat, System.Collections.Generic.List<DateTime> listeDatesDebutExercices, System.Collections.Generic.List<DateTime> listesDatesDebutAnterieures, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("CalculerChargesEditionSimulation");
            System.Collections.Generic.List<EditionContratSimulation> retour;
             int i0 = 0;
             try
             {
                while (true)
                {
                    try
                    {
                        retour = this.InnerInterface.CalculerChargesEditionSimulation(dossierId, idExercice, domaineIdEtalon, etalonEmpruntContratId, typeDossier, dossierGereTVA, nbDecimalesArrondiMontant, tailleCompte, preferenceContrat, listeDatesDebutExercices, listesDatesDebutAnterieures, out br);
                        break;
                    }
                    catch (Exception __Exception)
                    {
                        if (this.OnExceptionCall(__Exception, i0))
                        {
                           i0++;
                        }
                        else
                        {
                           throw;
                        }
                    }
                }
              }
              finally
              {
                 this.AfterCall("CalculerChargesEditionSimulation");
              }
          return retour;
        }
        /// <summary>
        /// Returns nothing directly: all four results arrive through out parameters, so there is no
        /// retour variable and the method ends once the finally block has run.
        /// </summary>
        public virtual void CalculerChargesEdition(Guid dossierId, Guid idExercice, System.Nullable<int> domaineIdEtalon, Guid etalonEmpruntContratId, string typeDossier, bool dossierGereTVA, int nbDecimalesArrondiMontant, int tailleCompte, CO_PrefContrat preferenceContrat, FiltresConsultationContrat filtre, out System.Collections.Generic.List<Contrat> listeMetier, out System.Collections.Generic.List<CalculContrat> listeCumuls, out System.Collections.Generic.List<InfoClotureContrat> listeInfoCloture, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("CalculerChargesEdition");
             try
             {
                int i0 = 0;
                while (true)
                {
                    try
                    {
                        this.InnerInterface.CalculerChargesEdition(dossierId, idExercice, domaineIdEtalon, etalonEmpruntContratId, typeDossier, dossierGereTVA, nbDecimalesArrondiMontant, tailleCompte, preferenceContrat, filtre, out listeMetier, out listeCumuls, out listeInfoCloture, out br);
                        break;
                    }
                    catch (Exception __Exception1)
                    {
                        if (this.OnExceptionCall(__Exception1, i0))
                        {
                           i0++;
                        }
                        else
                        {
                           throw;
                        }
                    }
                }

              }
              finally
              {
                 this.AfterCall("CalculerChargesEdition");
              }

        }
        /// <summary>
        /// Takes lists of contracts, calculations and accounts plus infoClotureContratIn, and
        /// returns the computed closing lines wrapped in a BusinessResult. The updated closing info
        /// comes back separately through infoClotureContratOut.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<LigneClotureContrat>> CalculerChargesContrat(Guid dossierId, bool dossierGereTVA, int nbDecimalesArrondiMontant, int tailleCompte, CO_PrefContrat preferenceContrat, DateTime dateDebutExo, DateTime dateFinExo, System.Collections.Generic.List<Contrat> listeContrat, System.Collections.Generic.List<CalculContrat> listeCalculContrat, System.Collections.Generic.List<CompteContrat> listeCompteContrat, System.Collections.Generic.List<InfoClotureContrat> infoClotureContratIn, out System.Collections.Generic.List<InfoClotureContrat> infoClotureContratOut, bool estDossierReelSimplifie)
        {
            this.BeforeCall("CalculerChargesContrat");
            BusinessResult<System.Collections.Generic.List<LigneClotureContrat>> retour;
             int i0 = 0;
             try
             {
                while (true)
                {
                    try
                    {
                        retour = this.InnerInterface.CalculerChargesContrat(dossierId, dossierGereTVA, nbDecimalesArrondiMontant, tailleCompte, preferenceContrat, dateDebutExo, dateFinExo, listeContrat, listeCalculContrat, listeCompteContrat, infoClotureContratIn, out infoClotureContratOut, estDossierReelSimplifie);
                        break;
                    }
                    catch (Exception __Exception)
                    {
                        if (this.OnExceptionCall(__Exception, i0))
                        {
                           i0++;
                        }
                        else
                        {
                           throw;
                        }
                    }
                }
              }
              finally
              {
                 this.AfterCall("CalculerChargesContrat");
              }
          return retour;
        }
        /// <summary>
        /// Returns the check as a bool, while br carries the accompanying BusinessResult; a retry
        /// repeats the whole check with the same dossier and reference date.
        /// </summary>
        public virtual bool VerifierPresenceVisaModule(Guid dossierId, DateTime dateReference, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("VerifierPresenceVisaModule");
            bool retour;
             int i0 = 0;
             try
             {
                while (true)
                {
                    try
                    {
                        retour = this.InnerInterface.VerifierPresenceVisaModule(dossierId, dateReference, out br);
                        break;
                    }
                    catch (Exception __Exception)
                    {
                        if (this.OnExceptionCall(__Exception, i0))
                        {
                           i0++;
                        }
                        else
                        {
                           throw;
                        }
                    }
                }
              }
              finally
              {
                 this.AfterCall("VerifierPresenceVisaModule");
              }
          return retour;
        }
        /// <summary>
        /// This is the only single-argument operation. Its bool answer is wrapped in
        /// BusinessResult&lt;bool&gt; rather than returned bare as in VerifierPresenceVisaModule.
        /// </summary>
        public virtual BusinessResult<bool> EstCalculCcaCapPreLoyerSeulement(Guid dossierId)
        {
            this.BeforeCall("EstCalculCcaCapPreLoyerSeulement");
            BusinessResult<bool> retour;
             int i0 = 0;
             try
             {
                while (true)
                {
                    try
                    {
                        retour = this.InnerInterface.EstCalculCcaCapPreLoyerSeulement(dossierId);
                        break;
                    }
                    catch (Exception __Exception)
                    {
                        if (this.OnExceptionCall(__Exception, i0))
                        {
                           i0++;
                        }
                        else
                        {
                           throw;
                        }
                    }
                }
              }
              finally
              {
                 this.AfterCall("EstCalculCcaCapPreLoyerSeulement");
              }
          return retour;
        }
    }
    #endregion
    #endregion
}
