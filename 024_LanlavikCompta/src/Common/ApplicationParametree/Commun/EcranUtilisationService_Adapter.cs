/*
 * Mirrors the WCF-facing adapter. It implements IEcranUtilisationServiceDynamic_ForWCF and
 * forwards each call to an inner IEcranUtilisationService held by StandardServiceStubBase,
 * returning its BusinessResult unchanged. Each method wraps the forwarded call in BeforeCall and
 * AfterCall bearing the method name. It repeats the call for as long as OnExceptionCall, given the
 * exception and the number of failures so far, returns true. Arguments such as the perimeter id
 * list are passed on as the same objects, so every attempt sees the same values.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	/// <summary>
	/// The default IService adapter, used by the ServiceAdapterCache class to get a compatible interface
	/// </summary>
	[Lanlavik.ServiceModel.ProxyAdapterForDynamicWcfImplementation()]
	public partial class EcranUtilisationService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.Common.ApplicationParametree.Commun.IEcranUtilisationService>, IEcranUtilisationServiceDynamic_ForWCF
    {		
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.EcranInformation> ObtenirEcranInformation(System.Guid ecranInformationId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId, bool estPourAdministration, bool utiliserVersionTest)
        {
            this.BeforeCall("ObtenirEcranInformation");
            try
            {
                // Starts at zero for each call and is raised only on a failure that will be
                // retried, so its value is the number of attempts that failed before the current
                // one.
                int innerRetryCount = 0;
            Label_RetryInnerCall:
                try
                {
                    // Uses base.InnerInterface, so the member is always taken from
                    // StandardServiceStubBase even if another part of this partial class declared
                    // one with the same name.
                    return base.InnerInterface.ObtenirEcranInformation(ecranInformationId, listePerimetreId, perimetreVersionId, versionId, estPourAdministration, utiliserVersionTest);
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
                // Placed in finally, so AfterCall pairs with the BeforeCall above whether the
                // method returns or rethrows.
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
                    return base.InnerInterface.ObtenirEcranDev(ecranId, perimetreVersionId, utiliserVersionTest);
                }
                catch (Exception ex)
                {
                    if (this.OnExceptionCall(ex, innerRetryCount))
                    {
                        innerRetryCount++;
                        // Jumps back above the try, so the next attempt gets a fresh catch block
                        // and its own chance to fail and be judged again.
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
                    return base.InnerInterface.ObtenirEcranTravail(ecranId, listePerimetreId, perimetreVersionId, utiliserVersionTest);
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
