/*
 * Implements IDeclarationParametrageService by sending its one method through
 * SingleChannelProxyBase.CallMethod, named by the interface type and the method-name string, with
 * no call parameters. The call is bracketed by BeforeCall and AfterCall and repeated as long as
 * OnExceptionCall accepts each failure.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel;

using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations
{
    public class IDeclarationParametrageService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, global::Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations.IDeclarationParametrageService
    {
        public IDeclarationParametrageService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext) :
            base(caller, serviceProvider, clientContext)
        {
        }


        public virtual global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DeclarationParametrage>> ObtenirListeDeclarationParametrage()
        {
            BeforeCall("ObtenirListeDeclarationParametrage");

            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // CallMethod returns an object, so the result is cast. A null result
                        // passes the cast. A result of another type throws InvalidCastException
                        // inside the try, where it reaches OnExceptionCall like any other
                        // exception.
                        return (global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DeclarationParametrage>>)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations.IDeclarationParametrageService), "ObtenirListeDeclarationParametrage");
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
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
}
