/*
 * Lets callers use the report streaming contract as IRapportStreamingService. Each of its two
 * methods passes the ParametreObtenirLigneRapport object to the same-named operation on
 * InnerInterface, typed as IRapportStreamingServiceDynamic_ForWCF. Each returns a StreamResponse,
 * with attempts repeated while OnExceptionCall allows and AfterCall always run in finally.
 */
using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public class RapportStreamingServiceDynamic_ForWCF_Adapter
        : ServiceProxyBase<IRapportStreamingServiceDynamic_ForWCF>, IRapportStreamingService, IServiceBase
    {
        /// <summary>
        /// The endpoint name, configuration file, context and service provider go to
        /// ServiceProxyBase unchanged.
        /// </summary>
        public RapportStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        public virtual StreamResponse ObtenirListeLigneDeRapport(ParametreObtenirLigneRapport parametres)
        {
            BeforeCall("ObtenirListeLigneDeRapport");
            try
            {
                for (int __retry = 0; ; __retry++)
                {
                    try
                    {
                        // The same parametres object is reused on every attempt, and the
                        // StreamResponse is returned without being read here.
                        return InnerInterface.ObtenirListeLigneDeRapport(parametres);
                    }
                    catch (Exception __exception)
                    {
                        if (!OnExceptionCall(__exception, __retry))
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
                        // Takes the same parameter type as ObtenirListeLigneDeRapport but calls a
                        // separate inner operation.
                        return InnerInterface.ObtenirCommentaireRapport(parametres);
                    }
                    catch (Exception __exception)
                    {
                        if (!OnExceptionCall(__exception, __retry))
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
}
