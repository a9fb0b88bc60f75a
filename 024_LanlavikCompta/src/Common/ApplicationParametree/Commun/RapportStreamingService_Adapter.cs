/*
 * Wraps report streaming in two forms that share one call shape. RapportStreamingService_Adapter
 * holds an IRapportStreamingService in InnerInterface and exposes it as
 * IRapportStreamingServiceDynamic_ForWCF, passing parametres straight through.
 * IRapportStreamingService_Proxy implements IRapportStreamingService directly: it wraps parametres
 * in a SingleChannelCallParameter, dispatches by operation name through CallMethod, and casts the
 * result to StreamResponse. In both, BeforeCall and AfterCall bracket the call once, while
 * OnExceptionCall decides after each failed attempt whether to try again.
 */
using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public class RapportStreamingService_Adapter
        : StandardServiceStubBase<IRapportStreamingService>, IRapportStreamingServiceDynamic_ForWCF
    {
        public virtual StreamResponse ObtenirListeLigneDeRapport(ParametreObtenirLigneRapport parametres)
        {
            BeforeCall("ObtenirListeLigneDeRapport");
            try
            {
                // Exits only through the return or a rethrow. __retry tells OnExceptionCall how
                // many attempts have already failed, starting at 0 on the first failure.
                for (int __retry = 0; ; __retry++)
                {
                    try
                    {
                        return InnerInterface.ObtenirListeLigneDeRapport(parametres);
                    }
                    catch (Exception __exception)
                    {
                        if (!this.OnExceptionCall(__exception, __retry))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ObtenirListeLigneDeRapport");
            }
        }
        public virtual StreamResponse ObtenirCommentaireRapport(ParametreObtenirLigneRapport parametres)
        {
            BeforeCall("ObtenirCommentaireRapport");
            try
            {
                for (int __retry = 0; ; __retry++)
                {
                    try
                    {
                        // Forwards to the comment operation, not the line operation, with the same
                        // parametres object.
                        return InnerInterface.ObtenirCommentaireRapport(parametres);
                    }
                    catch (Exception __exception)
                    {
                        if (!this.OnExceptionCall(__exception, __retry))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ObtenirCommentaireRapport");
            }
        }
    }
    public class IRapportStreamingService_Proxy : SingleChannelProxyBase, IRapportStreamingService, IServiceBase
    {
        /// <summary>
        /// Caller, service provider and client context go to SingleChannelProxyBase, and this class
        /// keeps no fields.
        /// </summary>
        public IRapportStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        public virtual StreamResponse ObtenirListeLigneDeRapport(ParametreObtenirLigneRapport parametres)
        {
            this.BeforeCall("ObtenirListeLigneDeRapport");
            try
            {
                for (int __retry = 0; ; __retry++)
                {
                    try
                    {
                        // Created inside the try, so each attempt builds a fresh wrapper around
                        // the same parametres object, labelled with its declared type and no
                        // modifier.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametres, typeof(ParametreObtenirLigneRapport), SingleChannelCallParameterModifier.None);
                        // The interface type and the name string together identify the operation
                        // for CallMethod. The cast sits inside the try, so a result of another
                        // type throws InvalidCastException, which OnExceptionCall also sees.
                        return (StreamResponse)this.CallMethod(typeof(IRapportStreamingService), "ObtenirListeLigneDeRapport", parameter1);
                    }
                    catch (Exception __exception)
                    {
                        if (!this.OnExceptionCall(__exception, __retry))
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeLigneDeRapport");
            }
        }
        public virtual StreamResponse ObtenirCommentaireRapport(ParametreObtenirLigneRapport parametres)
        {
            this.BeforeCall("ObtenirCommentaireRapport");
            try
            {
                for (int __retry = 0; ; __retry++)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametres, typeof(ParametreObtenirLigneRapport), SingleChannelCallParameterModifier.None);
                        // Dispatched the same way as the line request; only the operation name
                        // given to CallMethod differs.
                        return (StreamResponse)this.CallMethod(typeof(IRapportStreamingService), "ObtenirCommentaireRapport", parameter1);
                    }
                    catch (Exception __exception)
                    {
                        if (!this.OnExceptionCall(__exception, __retry))
                            throw;
                    }
                }
            }
            finally
            {
                // Runs once the final attempt has returned or rethrown.
                this.AfterCall("ObtenirCommentaireRapport");
            }
        }
    }
}
