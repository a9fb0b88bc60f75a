/*
 * Carries the same six reads in the reverse direction. It implements
 * IChoixEntrepriseServiceV1Dynamic_ForWCF and forwards each call to the IChoixEntrepriseServiceV1
 * exposed as InnerInterface by StandardServiceStubBase. Each method passes its name to BeforeCall,
 * makes the inner call inside a loop that OnExceptionCall may repeat, and calls AfterCall from
 * finally on every exit. No constructor is declared, so instances use the default one, which needs
 * an accessible parameterless constructor on the base.
 */
namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.ServiceModel;
    
    
    /// <summary>
    /// Mirror of ChoixEntrepriseServiceV1Dynamic_ForWCF_Adapter: that class accepts V1 calls and
    /// forwards them on the dynamic contract, while this one accepts dynamic-contract calls and
    /// forwards them on V1. It adds no fields.
    /// </summary>
    public class ChoixEntrepriseServiceV1_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IChoixEntrepriseServiceV1>, IChoixEntrepriseServiceV1Dynamic_ForWCF
    {
        
        /// <summary>
        /// Returns the V1 result object untouched. Business errors carried inside it never trigger
        /// a retry, because only exceptions thrown by the inner call do.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>> LireClientsChoixEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseFiltreV1 criteres)
        {
            // Called once before any attempt, not per retry. The same literal is repeated in the
            // finally block.
            this.BeforeCall("LireClientsChoixEntreprise");
            // Starts at 0, so OnExceptionCall sees 0 for the first failure, 1 for the second, and
            // so on.
            int retryCount = 0;
            try
            {
                // Nothing in the loop limits the number of attempts. Only a successful return or a
                // refusal from OnExceptionCall ends it.
                for (;;)
                {
                    try
                    {
                        // The arguments go to the inner call unchanged on every attempt.
                        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>> nonEncodedResult = this.InnerInterface.LireClientsChoixEntreprise(context, criteres);
                        return nonEncodedResult;
                    }
                    catch (System.Exception ex)
                    {
                        // Example: if the hook returns true once and then false, the inner call is
                        // made twice and the second exception is rethrown.
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
                        }
                        else
                        {
                            // A bare throw preserves the original exception and stack. AfterCall
                            // still runs through the finally block on the way out.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per public call, after the last attempt, on both success and failure.
                this.AfterCall("LireClientsChoixEntreprise");
            }
        }
        
        /// <summary>
        /// Paged read: the starting id goes in and the inner call's out value comes back as
        /// idSuivant.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>> LireClientsChoixEntrepriseParBloc(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseFiltreV1 criteres, System.Nullable<System.Guid> idAPartirDe, out System.Nullable<System.Guid> idSuivant)
        {
            this.BeforeCall("LireClientsChoixEntrepriseParBloc");
            int retryCount = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        // The out argument is passed through directly, so the value returned is
                        // the one written by the attempt that succeeded.
                        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>> nonEncodedResult = this.InnerInterface.LireClientsChoixEntrepriseParBloc(context, criteres, idAPartirDe, out idSuivant);
                        return nonEncodedResult;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("LireClientsChoixEntrepriseParBloc");
            }
        }
        
        /// <summary>
        /// Forwards collaborateurEntree, dateEntree and idClient unchanged and returns a single
        /// ClientChoixEntrepriseV1 result.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1> LireClientChoixEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid collaborateurEntree, System.DateTime dateEntree, System.Guid idClient)
        {
            this.BeforeCall("LireClientChoixEntreprise");
            int retryCount = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1> nonEncodedResult = this.InnerInterface.LireClientChoixEntreprise(context, collaborateurEntree, dateEntree, idClient);
                        return nonEncodedResult;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("LireClientChoixEntreprise");
            }
        }
        
        /// <summary>
        /// Transfer filter in, ClientChoixEntrepriseV1 list out, wrapped in the same hook and retry
        /// sequence.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>> LireClientsTransferts(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.ClientTransfertFiltreV1 criteres)
        {
            this.BeforeCall("LireClientsTransferts");
            int retryCount = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>> nonEncodedResult = this.InnerInterface.LireClientsTransferts(context, criteres);
                        return nonEncodedResult;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("LireClientsTransferts");
            }
        }
        
        /// <summary>
        /// Returns the list of ClientCollaboratifV1 for utilisateurId exactly as the V1 service
        /// produced it.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientCollaboratifV1>> LireListeDossiersCollaboratifs(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid utilisateurId)
        {
            this.BeforeCall("LireListeDossiersCollaboratifs");
            int retryCount = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientCollaboratifV1>> nonEncodedResult = this.InnerInterface.LireListeDossiersCollaboratifs(context, utilisateurId);
                        return nonEncodedResult;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("LireListeDossiersCollaboratifs");
            }
        }
        
        /// <summary>
        /// Requires both ids and returns one ClientCollaboratifV1 result, with no conversion
        /// applied.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.ClientCollaboratifV1> LireDossierCollaboratif(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid utilisateurId, System.Guid entrepriseTiersId)
        {
            this.BeforeCall("LireDossierCollaboratif");
            int retryCount = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.ClientCollaboratifV1> nonEncodedResult = this.InnerInterface.LireDossierCollaboratif(context, utilisateurId, entrepriseTiersId);
                        return nonEncodedResult;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("LireDossierCollaboratif");
            }
        }
    }
}
