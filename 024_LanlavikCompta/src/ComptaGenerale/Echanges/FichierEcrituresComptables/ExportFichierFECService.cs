/*
 * Wraps the single TraitementExportFEC operation, which takes an ExportFichierFECParam and returns
 * a BusinessResult of ExportFichierFECQuestion, in three classes with the same call pattern. The
 * first class implements IExportFichierFECService by forwarding to InnerInterface, typed on the
 * Dynamic_ForWCF contract. The second does the reverse, and the third sends the call through
 * CallMethod by name. Each calls BeforeCall once, retries while OnExceptionCall returns true, and
 * calls AfterCall in a finally block.
 */
using System;
using System.ServiceModel;
namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    /// <summary>
    /// Implements IExportFichierFECService by forwarding to InnerInterface. ServiceProxyBase types
    /// InnerInterface on the IExportFichierFECServiceDynamic_ForWCF contract.
    /// </summary>
    public class ExportFichierFECServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase< IExportFichierFECServiceDynamic_ForWCF >, IExportFichierFECService
    {
        /// <summary>
        /// Passes the endpoint configuration name, the configuration file, the context and the
        /// service provider unchanged to ServiceProxyBase.
        /// </summary>
        public ExportFichierFECServiceDynamic_ForWCF_Adapter( string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider ) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        #region IExportFichierFECServiceDynamic_ForWCF Members
    
        /// <summary>
        /// traitementExportFEC
        /// </summary>
        /// <param name="param">Paramètre exportation fichier FEC</param>
        /// <returns>Le résultat du traitement</returns>
        public virtual Lanlavik.Data.BusinessResult< ExportFichierFECQuestion > TraitementExportFEC(ExportFichierFECParam param)
        {
            BeforeCall("TraitementExportFEC");
            int iRetryCall = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The same param reference is forwarded on each attempt, and the
                        // BusinessResult is returned as received.
                        Lanlavik.Data.BusinessResult< ExportFichierFECQuestion > __result = InnerInterface.TraitementExportFEC(param);
                        return __result;
                    }
                    // Catch any exception thrown on server side
                    catch( System.Exception __exception ) 
                    {
                        // Trace: the first failure is reported as (e, 0). If OnExceptionCall
                        // returns true, the call repeats with the counter at 1. If it returns
                        // false, the exception is rethrown.
                        if ( OnExceptionCall( __exception, iRetryCall ) ) { iRetryCall = iRetryCall + 1; continue; }
                        throw;
                    }
                }
            }
            finally
            {
                AfterCall( "TraitementExportFEC" );
            }
        }

        #endregion
    }
}
namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    /// <summary>
    /// The reverse of the class above: it takes calls on the Dynamic_ForWCF contract and forwards
    /// them to an IExportFichierFECService held in InnerInterface.
    /// </summary>
    public class ExportFichierFECService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase< IExportFichierFECService >, IExportFichierFECServiceDynamic_ForWCF
    {
        #region IExportFichierFECServiceDynamic_ForWCF Members
    
        /// <summary>
        /// traitementExportFEC
        /// </summary>
        /// <param name="param">Paramètre exportation fichier FEC</param>
        /// <returns>Le résultat du traitement</returns>
        public virtual Lanlavik.Data.BusinessResult< ExportFichierFECQuestion > TraitementExportFEC(ExportFichierFECParam param)
        {
            BeforeCall("TraitementExportFEC");
            int iRetryCall = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // A null BusinessResult from the inner object is returned as is. Only an
                        // exception leads to OnExceptionCall.
                        Lanlavik.Data.BusinessResult< ExportFichierFECQuestion > __result = InnerInterface.TraitementExportFEC(param);
                        return __result;
                    }
                    // Catch any exception thrown on server side
                    catch( System.Exception __exception ) 
                    {
                        if ( OnExceptionCall( __exception, iRetryCall ) ) { iRetryCall = iRetryCall + 1; continue; }
                        throw;
                    }
                }
            }
            finally
            {
                AfterCall( "TraitementExportFEC" );
            }
        }

        #endregion
    }
}
namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    /// <summary>
    /// Sends TraitementExportFEC through CallMethod on a SingleChannelProxyBase built from the
    /// given caller, service provider and client context.
    /// </summary>
    public class IExportFichierFECService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IExportFichierFECService
    {
        public IExportFichierFECService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
        {
        }

        #region IExportFichierFECService Members
    
        /// <summary>
        /// traitementExportFEC
        /// </summary>
        /// <param name="param">Paramètre exportation fichier FEC</param>
        /// <returns>Le résultat du traitement</returns>
        public virtual Lanlavik.Data.BusinessResult< ExportFichierFECQuestion > TraitementExportFEC(ExportFichierFECParam param)
        {
            BeforeCall("TraitementExportFEC");
            int __nRetryCall = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Wraps param with its declared type ExportFichierFECParam and modifier
                        // None. The wrapper is rebuilt on each attempt.
                        Lanlavik.ServiceModel.SingleChannelCallParameter __parameter_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(param, typeof(ExportFichierFECParam), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast to BusinessResult of ExportFichierFECQuestion is inside the
                        // try, so a wrong result type goes through OnExceptionCall like a call
                        // failure.
                        Lanlavik.Data.BusinessResult< ExportFichierFECQuestion > __result =(Lanlavik.Data.BusinessResult< ExportFichierFECQuestion >) CallMethod(typeof(IExportFichierFECService), "TraitementExportFEC" , __parameter_param);
                        return __result;
                    }
                    // Catch any exception thrown on server side
                    catch( System.Exception __exception ) 
                    {
                        if ( OnExceptionCall( __exception, __nRetryCall ) ) { __nRetryCall = __nRetryCall + 1; continue; }
                        throw;
                    }
                }
            }
            finally
            {
                // AfterCall runs once per public call, after success or the final rethrow,
                // whatever the number of retries.
                AfterCall( "TraitementExportFEC" );
            }
        }

        #endregion
   }
}
