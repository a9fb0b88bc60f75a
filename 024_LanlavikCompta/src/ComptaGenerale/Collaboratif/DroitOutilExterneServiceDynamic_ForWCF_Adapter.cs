/*
 * Bridges ChargerListeDroitActifUtilisateurDossierCourant between IDroitOutilExterneService and
 * its _ForWCF contract, in both directions. The method takes a dossier Guid and a user Guid and
 * returns a BusinessResult list of Fonctionnalite. DroitOutilExterneServiceDynamic_ForWCF_Adapter
 * implements the service interface on a ServiceProxyBase typed by the _ForWCF contract.
 * DroitOutilExterneService_Adapter implements the _ForWCF contract on a StandardServiceStubBase
 * typed by the service interface. Both forward to their base's InnerInterface inside BeforeCall,
 * an OnExceptionCall retry loop, and AfterCall in finally.
 */
namespace Lanlavik.Compta.ComptaGenerale.Collaboratif
{
    using Lanlavik.Compta.ComptaGenerale.Administrations.Droits;
    using Lanlavik.Data;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    
    public class DroitOutilExterneServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IDroitOutilExterneServiceDynamic_ForWCF>, IDroitOutilExterneService
    {
        /// <summary>
        /// All four arguments go straight to the base constructor; no fields are declared here.
        /// </summary>
        public DroitOutilExterneServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Droits.Fonctionnalite>> ChargerListeDroitActifUtilisateurDossierCourant(System.Guid dossierId, System.Guid utilisateurId)
        {
            // Called once, before the first attempt.
            this.BeforeCall("ChargerListeDroitActifUtilisateurDossierCourant");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Both identifiers are Guid, so swapping dossierId and utilisateurId would
                        // still compile; the order must match the interface signature.
                        return this.InnerInterface.ChargerListeDroitActifUtilisateurDossierCourant(dossierId, utilisateurId);
                    }
                    catch (System.Exception ex)
                    {
                        // i is 0 on the first failure. Each true answer increments it and repeats
                        // the call with the same two Guids; false rethrows with the original stack
                        // trace.
                        if (this.OnExceptionCall(ex, i))
                        {
                            i = (i + 1);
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
                // Runs once per call, after a result or the final rethrow.
                this.AfterCall("ChargerListeDroitActifUtilisateurDossierCourant");
            }
        }
    }
    
    public class DroitOutilExterneService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IDroitOutilExterneService>, IDroitOutilExterneServiceDynamic_ForWCF
    {
        public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Droits.Fonctionnalite>> ChargerListeDroitActifUtilisateurDossierCourant(System.Guid dossierId, System.Guid utilisateurId)
        {
            // Same envelope in the reverse direction, with its own counter starting at 0.
            this.BeforeCall("ChargerListeDroitActifUtilisateurDossierCourant");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Arguments are forwarded in the same order they arrive: dossier first,
                        // user second.
                        return this.InnerInterface.ChargerListeDroitActifUtilisateurDossierCourant(dossierId, utilisateurId);
                    }
                    catch (System.Exception ex)
                    {
                        // The loop ends only on a result or a false answer here.
                        if (this.OnExceptionCall(ex, i))
                        {
                            i = (i + 1);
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
                // Paired with the BeforeCall above on every exit path.
                this.AfterCall("ChargerListeDroitActifUtilisateurDossierCourant");
            }
        }
    }
}
