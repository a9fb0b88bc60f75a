/*
 * Bridges ChargerOutilsCollaboratifsClient between IOutilsCollaboratifsClientService and its
 * _ForWCF contract, in both directions, passing the company Guid and the BusinessResult through
 * unchanged. OutilsCollaboratifsClientServiceDynamic_ForWCF_Adapter implements the service
 * interface on a ServiceProxyBase typed by the _ForWCF contract.
 * OutilsCollaboratifsClientService_Adapter implements the _ForWCF contract on a
 * StandardServiceStubBase typed by the service interface. Both forward to their base's
 * InnerInterface inside BeforeCall, an OnExceptionCall retry loop, and AfterCall in finally.
 */
namespace Lanlavik.Compta.ComptaGenerale.Collaboratif
{
    using Lanlavik.Data;
    using Lanlavik.GI.External.GestionInterne.Tiers.Clients;
    using System;
    using System.Runtime.CompilerServices;
    
    public class OutilsCollaboratifsClientServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IOutilsCollaboratifsClientServiceDynamic_ForWCF>, IOutilsCollaboratifsClientService
    {
        /// <summary>
        /// Endpoint configuration name, configuration file, context and service provider pass
        /// unchanged to the base constructor.
        /// </summary>
        public OutilsCollaboratifsClientServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual BusinessResult<Lanlavik.GI.External.GestionInterne.Tiers.Clients.OutilsCollaboratifsClientV1> ChargerOutilsCollaboratifsClient(System.Guid idEntreprise)
        {
            // Called once, before the first attempt.
            this.BeforeCall("ChargerOutilsCollaboratifsClient");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerOutilsCollaboratifsClient(idEntreprise);
                    }
                    catch (System.Exception ex)
                    {
                        // The loop has no bound of its own. i counts failures from 0, and it ends
                        // only when a result returns or OnExceptionCall returns false.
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
                // The finally block makes AfterCall run exactly once per call, even after a
                // rethrow.
                this.AfterCall("ChargerOutilsCollaboratifsClient");
            }
        }
    }
    
    public class OutilsCollaboratifsClientService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IOutilsCollaboratifsClientService>, IOutilsCollaboratifsClientServiceDynamic_ForWCF
    {
        public virtual BusinessResult<Lanlavik.GI.External.GestionInterne.Tiers.Clients.OutilsCollaboratifsClientV1> ChargerOutilsCollaboratifsClient(System.Guid idEntreprise)
        {
            // Same envelope in the reverse direction, with its own counter starting at 0.
            this.BeforeCall("ChargerOutilsCollaboratifsClient");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerOutilsCollaboratifsClient(idEntreprise);
                    }
                    catch (System.Exception ex)
                    {
                        // True repeats the call with the same idEntreprise; false rethrows the
                        // original exception.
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
                // Paired with the BeforeCall above on both exit paths.
                this.AfterCall("ChargerOutilsCollaboratifsClient");
            }
        }
    }
}
