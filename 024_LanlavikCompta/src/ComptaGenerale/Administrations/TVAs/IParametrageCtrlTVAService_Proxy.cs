/*
 * Client proxy for IParametrageCtrlTVAService that sends ChargerListeCtrlTVA over a single
 * channel, packing its one TypeDossier argument into a typed call parameter. CallMethod receives
 * the contract type and method name, and its object result is cast back to the BusinessResult
 * list. BeforeCall, a retry loop driven by OnExceptionCall, and AfterCall in a finally block wrap
 * the call.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.TVAs
{
    using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
    using Lanlavik.Data;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    
    public class IParametrageCtrlTVAService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IParametrageCtrlTVAService
    {
        public IParametrageCtrlTVAService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        public virtual BusinessResult<System.Collections.Generic.List<CtrlTVA>> ChargerListeCtrlTVA(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier typeDossier)
        {
            this.BeforeCall("ChargerListeCtrlTVA");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        object[] args = new object[] {
                                typeDossier};
                        // The declared type TypeDossier is passed explicitly instead of being read
                        // from the boxed enum value, with no parameter modifier.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter(args[0], typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The reference-type cast lets a null result through unchanged. A result
                        // of another type throws InvalidCastException inside the try, where it is
                        // handed to OnExceptionCall.
                        return ((BusinessResult<System.Collections.Generic.List<CtrlTVA>>)(this.CallMethod(typeof(IParametrageCtrlTVAService), "ChargerListeCtrlTVA", parameters)));
                    }
                    catch (System.Exception ex)
                    {
                        // Each retry rebuilds args and the parameter from the same typeDossier; i
                        // is 0 for the first failure and 1 for the second.
                        if (this.OnExceptionCall(ex, i))
                        {
                            i = (i + 1);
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
                // Runs once per call, whether the list is returned or the exception propagates.
                this.AfterCall("ChargerListeCtrlTVA");
            }
        }
    }
}
