/*
 * Client proxy for IOutilsCollaboratifsClientService that sends ChargerOutilsCollaboratifsClient
 * over a single channel. It wraps the company Guid in a typed call parameter and casts the object
 * result back to BusinessResult of OutilsCollaboratifsClientV1. BeforeCall, a retry loop ruled by
 * OnExceptionCall, and AfterCall in finally wrap the call.
 */
namespace Lanlavik.Compta.ComptaGenerale.Collaboratif
{
    using Lanlavik.Data;
    using Lanlavik.GI.External.GestionInterne.Tiers.Clients;
    using System;
    using System.Runtime.CompilerServices;
    
    public class IOutilsCollaboratifsClientService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IOutilsCollaboratifsClientService
    {
        public IOutilsCollaboratifsClientService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        public virtual BusinessResult<Lanlavik.GI.External.GestionInterne.Tiers.Clients.OutilsCollaboratifsClientV1> ChargerOutilsCollaboratifsClient(System.Guid idEntreprise)
        {
            // Runs once per call, not once per retry.
            this.BeforeCall("ChargerOutilsCollaboratifsClient");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The Guid is boxed into args and rebuilt on each attempt, with the same
                        // value every time.
                        object[] args = new object[] {
                                idEntreprise};
                        // The type is given explicitly as Guid, with no modifier.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter(args[0], typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // A null result passes the reference cast; any other type throws
                        // InvalidCastException, which OnExceptionCall then handles.
                        return ((BusinessResult<Lanlavik.GI.External.GestionInterne.Tiers.Clients.OutilsCollaboratifsClientV1>)(this.CallMethod(typeof(IOutilsCollaboratifsClientService), "ChargerOutilsCollaboratifsClient", parameters)));
                    }
                    catch (System.Exception ex)
                    {
                        // On the first failure OnExceptionCall sees 0. True raises i to 1 and
                        // retries; false rethrows with throw;, keeping the stack trace.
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
                // Runs once, after the result returns or the exception propagates.
                this.AfterCall("ChargerOutilsCollaboratifsClient");
            }
        }
    }
}
