/*
 * Exposes IFicheEntrepriseService on the client side by forwarding each call to the typed
 * IFicheEntrepriseServiceDynamic_ForWCF channel held by ServiceProxyBase, which is built from an
 * endpoint configuration name and a WCF configuration file. Every method follows the same
 * sequence: BeforeCall with the method name, one or more attempts against InnerInterface, then
 * AfterCall with the same name. A failed attempt goes to OnExceptionCall along with the zero-based
 * attempt number, and only its answer decides whether the same arguments are sent again or the
 * exception is rethrown. Results come back unchanged.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.CFGIP.General.Tiers;

    // Defines a service's proxy based on a channel adapter to WCF
    public class FicheEntrepriseServiceDynamic_ForWCF_Adapter: Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IFicheEntrepriseServiceDynamic_ForWCF>, IFicheEntrepriseService
    {
        /// <summary>
        /// Passes all four arguments to ServiceProxyBase unchanged and declares no fields, so
        /// anything the instance needs comes from the base constructor.
        /// </summary>
        public FicheEntrepriseServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
            
        }
        
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise> ChargerEntrepriseParCodeDossier(System.String codeDossier)
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not called for this
            // invocation; once it returns, the finally guarantees exactly one AfterCall.
            this.BeforeCall("ChargerEntrepriseParCodeDossier");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise> ___result;
            
            try
            {
                // The loop has no exit condition of its own and ends only by returning a result or
                // rethrowing. i is the number of failed attempts so far, 0 on the first try; if
                // OnExceptionCall returns true for i = 0 and the second attempt succeeds, the
                // caller gets that result and never sees the first exception.
                for (Int32 i = 0; true; i++)
                {
                    try
                    {
                        // Every attempt sends the same codeDossier, and the result, null included,
                        // is passed back as is.
                        ___result = this.InnerInterface.ChargerEntrepriseParCodeDossier(codeDossier);

                        return ___result;
                    }
                    catch (Exception ___ex)
                    {
                        // Exceptions of every type reach OnExceptionCall, including any thrown by
                        // InnerInterface before the remote call. For a failure that persists,
                        // retries stop only when OnExceptionCall returns false.
                        if (this.OnExceptionCall(___ex, i))
                        {
                            continue;
                        }
                        else
                        {
                            // throw; rethrows the caught exception with its original stack trace
                            // rather than wrapping it.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per invocation, after the last attempt, whether that attempt returned
                // or threw; it is not called between retries.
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
                        // The three Guids are value types, so every attempt sends exactly the
                        // values the caller passed, in contract order.
                        ___result = this.InnerInterface.ChargerEntreprise(entrepriseId, idDossier, idExercice);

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
                        // Every attempt passes the same eleven arguments, the list references
                        // included, so a retry resubmits the whole save rather than any single
                        // part of it.
                        ___result = this.InnerInterface.EnregistrerEntreprise(entreprise, listeAssocieAjoute, listeAssocieModifie, listeAssocieSupprime, listeParticipationAjoute, listeParticipationModifie, listeParticipationSupprime, listeEtablissementModifie, listeEtablissementSupprime, idDossier, idExercice);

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
                this.AfterCall("EnregistrerEntreprise");
            }
        }
    }
}
