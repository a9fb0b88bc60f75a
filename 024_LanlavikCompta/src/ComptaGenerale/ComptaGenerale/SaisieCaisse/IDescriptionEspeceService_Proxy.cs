/*
 * Client side of IDescriptionEspeceService on SingleChannelProxyBase. Its one method wraps
 * listeDevise in a SingleChannelCallParameter, runs the member by name through CallMethod and
 * casts the result back. The call is wrapped in BeforeCall and AfterCall and retried while
 * OnExceptionCall returns true.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    public class IDescriptionEspeceService_Proxy : SingleChannelProxyBase, IDescriptionEspeceService
    {
        public IDescriptionEspeceService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<DescriptionEspece>> ChargerListeDescriptionEspece(System.Collections.Generic.IList<string> listeDevise)
        {
            this.BeforeCall("ChargerListeDescriptionEspece");
            try
            {
                int numRetour = 0;
                while (true)
                {
                    try
                    {
                        // The declared type IList<string> is recorded explicitly, so a null
                        // listeDevise is still described with its parameter type; an empty list is
                        // passed as it is.
                        SingleChannelCallParameter parameter0 = new SingleChannelCallParameter(listeDevise, typeof(System.Collections.Generic.IList<string>), SingleChannelCallParameterModifier.None);
                        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<DescriptionEspece>>)this.CallMethod(typeof(IDescriptionEspeceService), "ChargerListeDescriptionEspece", parameter0);
                    }
                    catch (Exception ex)
                    {
                        // Each retry rebuilds the wrapper and repeats CallMethod with the same
                        // list.
                        if (this.OnExceptionCall(ex, numRetour))
                        {
                            numRetour++;
                            continue;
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
                // AfterCall runs once, whether the call returned or rethrew.
                this.AfterCall("ChargerListeDescriptionEspece");
            }
        }
    }
}
