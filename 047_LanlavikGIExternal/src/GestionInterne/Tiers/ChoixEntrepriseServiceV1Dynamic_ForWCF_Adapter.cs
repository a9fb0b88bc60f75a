/*
 * Exposes the client-choice and collaborative-folder reads through IChoixEntrepriseServiceV1 and
 * carries each one out on an IChoixEntrepriseServiceV1Dynamic_ForWCF held by the base proxy. Each
 * method follows the same path. It calls BeforeCall with its own name, forwards the call with
 * unchanged arguments to InnerInterface, and calls AfterCall with the same name from a finally
 * block. When an attempt fails, OnExceptionCall receives the exception and the count of earlier
 * retries, and the forwarded call is repeated for as long as that hook returns true. Results come
 * back exactly as the inner call returned them, with no conversion.
 */
namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.ServiceModel;
    
    
    /// <summary>
    /// Works by delegation: each IChoixEntrepriseServiceV1 member calls the member with the same
    /// name and arguments on InnerInterface, and adds only the hook calls and the retry loop.
    /// </summary>
    public class ChoixEntrepriseServiceV1Dynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IChoixEntrepriseServiceV1Dynamic_ForWCF>, IChoixEntrepriseServiceV1
    {
        
        /// <summary>
        /// All four arguments go unchanged to ServiceProxyBase. This class declares no fields, so
        /// whatever state the endpoint, config file, context and provider set up lives in the base.
        /// </summary>
        public ChoixEntrepriseServiceV1Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// Returns the inner call's SimpleBusinessResultV2 as received. A failure reported inside
        /// that result object is not turned into an exception here, so only thrown exceptions reach
        /// the retry logic.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>> LireClientsChoixEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseFiltreV1 criteres)
        {
            // Runs once per public call, before the loop, so retries do not trigger it again. The
            // matching AfterCall in the finally block uses the same literal name, and both
            // literals must change together if the method is renamed.
            this.BeforeCall("LireClientsChoixEntreprise");
            // Counts retries already granted, not attempts. The first failure is reported to
            // OnExceptionCall as 0, the second as 1, and so on.
            int retryCount = 0;
            try
            {
                // The loop has no bound of its own. It ends only by returning a result or by
                // rethrowing when OnExceptionCall refuses another attempt.
                for (;;)
                {
                    try
                    {
                        // The same argument values are passed on every attempt, and nothing is
                        // rebuilt between retries.
                        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>> nonEncodedResult = this.InnerInterface.LireClientsChoixEntreprise(context, criteres);
                        return nonEncodedResult;
                    }
                    catch (System.Exception ex)
                    {
                        // True means try again with retryCount one higher, and false means give
                        // up. Example: if the hook returns true for counts 0 and 1 and false for
                        // count 2, the inner call runs three times and the third exception
                        // escapes.
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
                        }
                        else
                        {
                            // A bare throw keeps the original exception and its stack trace. The
                            // finally block still runs AfterCall before the exception leaves the
                            // method.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs exactly once per public call, after all retries, whether a result was
                // returned or an exception escaped.
                this.AfterCall("LireClientsChoixEntreprise");
            }
        }
        
        /// <summary>
        /// Paged read: idAPartirDe goes in unchanged and idSuivant is whatever the inner call
        /// assigns to its own out argument.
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
                        // Passing idSuivant straight through as out satisfies the C# rule that it
                        // is assigned before the return. Each successful attempt assigns it again,
                        // so a retry replaces any value written during an earlier attempt.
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
        /// Reads a single ClientChoixEntrepriseV1 for idClient and also forwards
        /// collaborateurEntree and dateEntree. All three are value types, so none of them can be
        /// null here.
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
        /// Takes a ClientTransfertFiltreV1 but returns the same list type as
        /// LireClientsChoixEntreprise, through the same hook and retry sequence.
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
        /// Returns a list of ClientCollaboratifV1 for utilisateurId, with the operation name passed
        /// to both hooks.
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
        /// Forwards both utilisateurId and entrepriseTiersId and returns a single
        /// ClientCollaboratifV1 result rather than a list.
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
