/*
 * Serves the WCF contract on the service side: it implements IFicheEntrepriseServiceDynamic_ForWCF
 * by forwarding each call to the IFicheEntrepriseService held by StandardServiceStubBase, the
 * reverse direction of the client-side ForWCF adapter. Each method brackets its work with
 * BeforeCall and AfterCall under the method's name. It runs the inner call in a loop that repeats
 * for as long as OnExceptionCall returns true for the exception and the zero-based attempt number.
 * No constructor is declared, so only the implicit parameterless one exists, and it requires
 * StandardServiceStubBase to have an accessible parameterless constructor.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.CFGIP.General.Tiers;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise;

    // Defines a service's stub based on the service's WCF interface.
    public class FicheEntrepriseService_Adapter:Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IFicheEntrepriseService>, IFicheEntrepriseServiceDynamic_ForWCF
    {
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise> ChargerEntrepriseParCodeDossier(System.String codeDossier)
        {
            // Called before the try, so an exception here skips both the inner call and AfterCall.
            this.BeforeCall("ChargerEntrepriseParCodeDossier");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise> ___result;
            
            try
            {
                // i counts failed attempts: the first call runs with i = 0, and each exception
                // OnExceptionCall accepts moves i to the next value before the call is repeated.
                for (Int32 i = 0; true; i++)
                {
                    try
                    {
                        // base.InnerInterface names the base class member explicitly, so if a
                        // subclass overrode InnerInterface, this call would still use the base
                        // implementation.
                        ___result = base.InnerInterface.ChargerEntrepriseParCodeDossier(codeDossier);

                        return ___result;
                    }
                    catch (Exception ___ex)
                    {
                        // A false return, or an exception thrown by OnExceptionCall itself, ends
                        // the loop; in the latter case that new exception propagates instead of
                        // ___ex.
                        if (this.OnExceptionCall(___ex, i))
                        {
                            continue;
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
                // Runs on success and failure alike, once per invocation no matter how many
                // attempts were made.
                this.AfterCall("ChargerEntrepriseParCodeDossier");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise> ChargerEntreprise(System.Guid entrepriseId, System.Guid idDossier, System.Guid idExercice)
        {
            this.BeforeCall("ChargerEntreprise");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise> ___result;
            
            try
            {
                for (Int32 i = 0; true; i++)
                {
                    try
                    {
                        // The identifiers are forwarded in the order the contract declares them;
                        // swapping idDossier and idExercice would still compile, since all three
                        // are Guid.
                        ___result = base.InnerInterface.ChargerEntreprise(entrepriseId, idDossier, idExercice);

                        return ___result;
                    }
                    catch (Exception ___ex)
                    {
                        if (this.OnExceptionCall(___ex, i))
                        {
                            continue;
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
                this.AfterCall("ChargerEntreprise");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult EnregistrerEntreprise(Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise entreprise, System.Collections.Generic.List<Lanlavik.Compta.Common.Entreprises.Associe> listeAssocieAjoute, System.Collections.Generic.List<Lanlavik.Compta.Common.Entreprises.Associe> listeAssocieModifie, System.Collections.Generic.List<Lanlavik.Compta.Common.Entreprises.Associe> listeAssocieSupprime, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Participation> listeParticipationAjoute, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Participation> listeParticipationModifie, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Participation> listeParticipationSupprime, System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Etablissement> listeEtablissementModifie, System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Etablissement> listeEtablissementSupprime, System.Guid idDossier, System.Guid idExercice)
        {
            this.BeforeCall("EnregistrerEntreprise");
            Lanlavik.Data.BusinessResult ___result;
            
            try
            {
                for (Int32 i = 0; true; i++)
                {
                    try
                    {
                        // Eleven arguments are forwarded by position. The three Associe lists
                        // share one type, as do the three Participation lists and the two
                        // Etablissement lists, so the compiler would not catch a misordering among
                        // them.
                        ___result = base.InnerInterface.EnregistrerEntreprise(entreprise, listeAssocieAjoute, listeAssocieModifie, listeAssocieSupprime, listeParticipationAjoute, listeParticipationModifie, listeParticipationSupprime, listeEtablissementModifie, listeEtablissementSupprime, idDossier, idExercice);

                        return ___result;
                    }
                    catch (Exception ___ex)
                    {
                        if (this.OnExceptionCall(___ex, i))
                        {
                            continue;
                        }
                        else
                        {
                            // Rethrows with the original stack trace, so callers see where the
                            // inner implementation failed.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerEntreprise");
            }
        }
    }
}
