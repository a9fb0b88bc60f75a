/*
 * Server-side counterpart of the client proxy: it implements the WCF contract
 * IContratCalculChargesServiceDynamic_ForWCF, so calls made through that contract land here, and
 * it forwards each call to the IContratCalculChargesService implementation reached through
 * InnerInterface of StandardServiceStubBase. Each method brackets the forwarded call with
 * BeforeCall and AfterCall. It runs the call in a loop where OnExceptionCall, given the exception
 * and a retry count, chooses between another attempt and rethrowing. The stub declares no fields
 * and adds no calculation of its own, so results, out parameters and exceptions reach the caller
 * as the inner service produced them.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.Contrat.Preferences;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel.Runtime.Proxies;


#region Classe serveur
    /// <summary>
    /// The generic argument and the implemented interface are the reverse of the client proxy: the
    /// base wraps the plain service interface, and this class exposes the WCF one.
    /// </summary>
    public class ContratCalculChargesService_Adapter : StandardServiceStubBase<IContratCalculChargesService>, IContratCalculChargesServiceDynamic_ForWCF
    {
        /// <summary>
        /// Forwards the closing computation and the carry-over to the next exercise. While
        /// OnExceptionCall keeps returning true, the call is attempted again with identical
        /// arguments.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult CalculerChargesNEtReportNPlus1PourCloture(Guid dossierId, Guid idExercice, System.Nullable<int> domaineIdEtalon, Guid etalonEmpruntContratId, string typeDossier, bool dossierGereTVA, int nbDecimalesArrondiMontant, int tailleCompte, CO_PrefContrat preferenceContrat, DateTime dateDebut, DateTime dateFin)
        {
            // This sits outside the try, so an exception from BeforeCall skips both the inner call
            // and AfterCall.
            this.BeforeCall("CalculerChargesNEtReportNPlus1PourCloture");
            Lanlavik.Data.BusinessResult retour;
             // Counts granted retries only; a success on the first attempt leaves it at 0.
             int i0 = 0;
             try
             {
                while (true)
                {
                    try
                    {
                        // The break right after this call means a successful call is never
                        // repeated.
                        retour = this.InnerInterface.CalculerChargesNEtReportNPlus1PourCloture(dossierId, idExercice, domaineIdEtalon, etalonEmpruntContratId, typeDossier, dossierGereTVA, nbDecimalesArrondiMontant, tailleCompte, preferenceContrat, dateDebut, dateFin);
                        break;
                    }
                    catch (Exception __Exception)
                    {
                        // For example, if the inner service fails once and OnExceptionCall, given
                        // i0 = 0, returns false, the throw below passes the original exception on
                        // and the finally still calls AfterCall.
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
                 // Placed in finally so that it pairs with BeforeCall on success and on failure
                 // alike.
                 this.AfterCall("CalculerChargesNEtReportNPlus1PourCloture");
              }
          return retour;
        }
        /// <summary>
        /// listeMetier and br are those of the attempt that returned; if no attempt succeeds, the
        /// method throws and the caller cannot rely on them.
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
        /// This simulation variant takes two lists of start dates; they reach the inner service as
        /// the same list objects the caller gave, with no copy made here.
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
        /// This is a void operation whose four results are out parameters, so the loop needs no
        /// retour and the method ends as soon as the finally block has run.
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
        /// estDossierReelSimplifie comes after the out parameter, and the forwarding call keeps
        /// that same order. A signature change to the WCF contract therefore has to be repeated in
        /// this call.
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
        /// The bool answer and the BusinessResult in br both come from the same successful attempt.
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
        /// Forwards the dossier id alone and returns the wrapped bool exactly as the inner service
        /// gave it.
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
        /// <summary>
        /// Sets nothing in this class; how InnerInterface gets its target is left to
        /// StandardServiceStubBase.
        /// </summary>
        public ContratCalculChargesService_Adapter()
        {
        }
    }
#endregion

}
