/*
 * Bridges EnregistrerPhotoUtilisateur between IUtilisateurStreamingService and its _ForWCF
 * contract, in both directions, passing the parameter object and the ResponseBase result through
 * unchanged. UtilisateurStreamingServiceDynamic_ForWCF_Adapter implements the service interface on
 * a ServiceProxyBase typed by the _ForWCF contract. UtilisateurStreamingService_Adapter implements
 * the _ForWCF contract on a StandardServiceStubBase typed by the service interface. Both forward
 * to their base's InnerInterface inside BeforeCall, an OnExceptionCall retry loop, and AfterCall
 * in finally.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs
{
    using Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs;
    using Lanlavik.ServiceModel.Streaming;
    using System;
    using System.Runtime.CompilerServices;
    
    public class UtilisateurStreamingServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IUtilisateurStreamingServiceDynamic_ForWCF>, IUtilisateurStreamingService
    {
        /// <summary>
        /// Endpoint configuration name, configuration file, context and service provider pass
        /// unchanged to the base constructor.
        /// </summary>
        public UtilisateurStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerPhotoUtilisateur(ParamEnregistrementPhotoUtilisateurCollaboratif paramPhotoUtilisateur)
        {
            // Runs once before any attempt, never once per retry.
            this.BeforeCall("EnregistrerPhotoUtilisateur");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerPhotoUtilisateur(paramPhotoUtilisateur);
                    }
                    catch (System.Exception ex)
                    {
                        // Each retry hands the same paramPhotoUtilisateur reference to
                        // InnerInterface again; with one failure and a true answer, i goes 0 to 1
                        // and a second call is made.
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
                // AfterCall runs once, whether the loop returns or rethrows.
                this.AfterCall("EnregistrerPhotoUtilisateur");
            }
        }
    }
    
    public class UtilisateurStreamingService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IUtilisateurStreamingService>, IUtilisateurStreamingServiceDynamic_ForWCF
    {
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerPhotoUtilisateur(ParamEnregistrementPhotoUtilisateurCollaboratif paramPhotoUtilisateur)
        {
            // Reverse direction: the _ForWCF contract is served by forwarding to the stub base's
            // InnerInterface, with the same envelope.
            this.BeforeCall("EnregistrerPhotoUtilisateur");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerPhotoUtilisateur(paramPhotoUtilisateur);
                    }
                    catch (System.Exception ex)
                    {
                        // A false return from OnExceptionCall ends the loop through throw;, which
                        // keeps the original stack trace.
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
                // Still reached after a rethrow, so BeforeCall and AfterCall stay paired.
                this.AfterCall("EnregistrerPhotoUtilisateur");
            }
        }
    }
}
