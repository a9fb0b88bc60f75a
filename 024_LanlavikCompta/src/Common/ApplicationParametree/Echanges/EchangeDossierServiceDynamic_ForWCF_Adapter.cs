/*
 * Forwards the two IEchangeDossierService operations to a WCF channel through ServiceProxyBase,
 * wrapping each call in hooks and retries. Arguments and results pass through unchanged. The
 * adapter keeps no state of its own; the base class supplies BeforeCall, AfterCall, the retry
 * decision in OnExceptionCall and InnerInterface.
 */
using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.Common.ApplicationParametree.Echanges
{
    /// <summary>
    /// Client adapter for IEchangeDossierService. Every method follows the same sequence:
    /// BeforeCall, repeated attempts that end on a result or on a rethrow decided by
    /// OnExceptionCall, then AfterCall in finally.
    /// </summary>
    public class EchangeDossierServiceDynamic_ForWCF_Adapter
        : ServiceProxyBase<IEchangeDossierServiceDynamic_ForWCF>, IEchangeDossierService, IServiceBase
    {
        /// <summary>
        /// All four arguments go straight to ServiceProxyBase, with no setup of its own.
        /// </summary>
        public EchangeDossierServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) :
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        public virtual BusinessResult RecevoirEchangeDossierFormatV13(ContexteFichierFormatV13VersSQLEchangeDossier contexte, Guid identifiantTraitement)
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall does not run.
            BeforeCall("RecevoirEchangeDossierFormatV13");
            try
            {
                // The loop has no exit condition and ends only by returning a result or
                // rethrowing. For example, if the first call throws and OnExceptionCall(ex, 0)
                // returns true, the second attempt runs with __retry at 1, and its result is
                // returned if it succeeds.
                for (int __retry = 0; ; __retry++)
                {
                    try
                    {
                        return InnerInterface.RecevoirEchangeDossierFormatV13(contexte, identifiantTraitement);
                    }
                    catch (Exception __exception)
                    {
                        // A bare throw rethrows the original exception with its stack trace; the
                        // loop goes on as long as OnExceptionCall returns true and no attempt
                        // succeeds.
                        if (!OnExceptionCall(__exception, __retry))
                            throw;
                    }
                }
            }
            finally
            {
                // Runs once per method call, after the last attempt, whether that attempt returned
                // or threw.
                AfterCall("RecevoirEchangeDossierFormatV13");
            }
        }

        /// <summary>
        /// Follows the same sequence as RecevoirEchangeDossierFormatV13, passing its own operation
        /// name to both hooks.
        /// </summary>
        public virtual BusinessResult SupprimerDonneesParametreesEchangeDossierFormatV13(Guid dossierId, int domaineId, bool supprimerParametrageDossier)
        {
            BeforeCall("SupprimerDonneesParametreesEchangeDossierFormatV13");
            try
            {
                for (int __retry = 0; ; __retry++)
                {
                    try
                    {
                        return InnerInterface.SupprimerDonneesParametreesEchangeDossierFormatV13(dossierId, domaineId, supprimerParametrageDossier);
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
                AfterCall("SupprimerDonneesParametreesEchangeDossierFormatV13");
            }
        }
    }
}
