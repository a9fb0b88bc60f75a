/*
 * Two adapters connect IDeclarationParametrageService and
 * IDeclarationParametrageServiceDynamic_ForWCF in opposite directions. Each implements one
 * interface by forwarding its single method to the InnerInterface of its base class and returning
 * the result unchanged. Both wrap that call the same way: BeforeCall, then a retry loop driven by
 * OnExceptionCall, then AfterCall in finally.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations
{
    /// <summary>
    /// Implements IDeclarationParametrageService over a ServiceProxyBase typed on the dynamic
    /// interface. The constructor passes its endpoint name, configuration file, client context and
    /// service provider straight to that base.
    /// </summary>
    public class DeclarationParametrageServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IDeclarationParametrageServiceDynamic_ForWCF>, IDeclarationParametrageService
    {
        public DeclarationParametrageServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
      : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        public virtual BusinessResult<System.Collections.Generic.List<DeclarationParametrage>> ObtenirListeDeclarationParametrage()
        {
            BeforeCall("ObtenirListeDeclarationParametrage");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return InnerInterface.ObtenirListeDeclarationParametrage();
                    }
                    catch (Exception ex)
                    {
                        // retryCount starts at 0, so the first failure is reported with 0. If
                        // OnExceptionCall returns true the loop calls again; otherwise throw;
                        // rethrows the caught exception with its original stack trace.
                        if (OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }

            finally
            {
                AfterCall("ObtenirListeDeclarationParametrage");
            }

        }


    }





    /// <summary>
    /// Works in the reverse direction: implements the dynamic interface over a
    /// StandardServiceStubBase typed on IDeclarationParametrageService, using the same call, retry
    /// and AfterCall sequence.
    /// </summary>
    public class DeclarationParametrageService_Adapter : StandardServiceStubBase<IDeclarationParametrageService>, IDeclarationParametrageServiceDynamic_ForWCF
    {


        public virtual BusinessResult<System.Collections.Generic.List<DeclarationParametrage>> ObtenirListeDeclarationParametrage()
        {
            BeforeCall("ObtenirListeDeclarationParametrage");








            int retryCount = 0;

            try
            {

                while (true)
                {
                    try
                    {
                        return InnerInterface.ObtenirListeDeclarationParametrage();
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }

            }

            finally
            {
                AfterCall("ObtenirListeDeclarationParametrage");
            }



        }

        public DeclarationParametrageService_Adapter()
        {
        }

    }

}
