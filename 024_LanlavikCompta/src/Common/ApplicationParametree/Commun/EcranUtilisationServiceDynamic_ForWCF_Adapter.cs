/*
 * Exposes the screen-usage contract IEcranUtilisationService by forwarding each call, with the
 * same arguments in the same order, to an inner object of the
 * IEcranUtilisationServiceDynamic_ForWCF contract held by ServiceProxyBase, and returns its
 * BusinessResult unchanged. Every method follows one sequence. BeforeCall runs with the method
 * name, then a loop calls the inner object and, on any exception, asks OnExceptionCall whether to
 * repeat, and finally AfterCall runs with the same name. The retry counter is a local variable
 * that starts at zero for each call, so attempts are never shared between calls or methods.
 */
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// The IService proxy, used by the ServiceProxyCache class to generate runtime proxies 
    /// </summary>
	[Lanlavik.ServiceModel.Runtime.Proxies.ProxyInterfaceAttribute(typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.IEcranUtilisationService), Lanlavik.ServiceModel.ServiceType.Service)]
    public partial class EcranUtilisationServiceDynamic_ForWCF_Adapter : ServiceProxyBase<Lanlavik.Compta.Common.ApplicationParametree.Commun.IEcranUtilisationServiceDynamic_ForWCF>, IEcranUtilisationService
    {
        /// <summary>
        /// Hands all four values straight to ServiceProxyBase, which holds the inner object that
        /// the methods below reach through InnerInterface; this part of the class keeps nothing of
        /// its own.
        /// </summary>
        public EcranUtilisationServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.EcranInformation> ObtenirEcranInformation(System.Guid ecranInformationId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId, bool estPourAdministration, bool utiliserVersionTest)
        {
            // BeforeCall runs outside the try, so if it throws, the finally below is never entered
            // and AfterCall is not run for this call.
            this.BeforeCall("ObtenirEcranInformation");
            try
            {
                // Declared before the label so that jumping back to it keeps the count. The first
                // failure is reported as 0, the second as 1, and so on.
                int innerRetryCount = 0;
            Label_RetryInnerCall:
                try
                {
                    return this.InnerInterface.ObtenirEcranInformation(ecranInformationId, listePerimetreId, perimetreVersionId, versionId, estPourAdministration, utiliserVersionTest);
                }
                catch (Exception ex)
                {
                    // Whether to try again rests only on OnExceptionCall, because the loop itself
                    // sets no limit. A true answer repeats the whole inner call with the same
                    // arguments.
                    if (this.OnExceptionCall(ex, innerRetryCount))
                    {
                        innerRetryCount++;
                        goto Label_RetryInnerCall;
                    }
                    else
                    {
                        // A bare throw rethrows the caught exception with its original stack trace
                        // intact.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs once per outer call, after a success or after the final rethrow, however
                // many attempts were made.
                this.AfterCall("ObtenirEcranInformation");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.EcranDev> ObtenirEcranDev(System.Guid ecranId, System.Guid perimetreVersionId, bool utiliserVersionTest)
        {
            this.BeforeCall("ObtenirEcranDev");
            try
            {
                int innerRetryCount = 0;
            Label_RetryInnerCall:
                try
                {
                    return this.InnerInterface.ObtenirEcranDev(ecranId, perimetreVersionId, utiliserVersionTest);
                }
                catch (Exception ex)
                {
                    if (this.OnExceptionCall(ex, innerRetryCount))
                    {
                        innerRetryCount++;
                        goto Label_RetryInnerCall;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirEcranDev");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.EcranTravailUtilisation> ObtenirEcranTravail(System.Guid ecranId, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, bool utiliserVersionTest)
        {
            this.BeforeCall("ObtenirEcranTravail");
            try
            {
                int innerRetryCount = 0;
            Label_RetryInnerCall:
                try
                {
                    return this.InnerInterface.ObtenirEcranTravail(ecranId, listePerimetreId, perimetreVersionId, utiliserVersionTest);
                }
                catch (Exception ex)
                {
                    if (this.OnExceptionCall(ex, innerRetryCount))
                    {
                        innerRetryCount++;
                        goto Label_RetryInnerCall;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirEcranTravail");
            }
        }
    }
}
