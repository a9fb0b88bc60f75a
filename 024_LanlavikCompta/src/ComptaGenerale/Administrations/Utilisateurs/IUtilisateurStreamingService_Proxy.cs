/*
 * Client proxy for IUtilisateurStreamingService that sends EnregistrerPhotoUtilisateur over a
 * single channel. It wraps the photo parameter object in a typed call parameter and casts the
 * object result back to ResponseBase. The call sits inside BeforeCall, a retry loop governed by
 * OnExceptionCall, and AfterCall in finally.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs
{
    using Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs;
    using Lanlavik.ServiceModel.Streaming;
    using System;
    using System.Runtime.CompilerServices;
    
    public class IUtilisateurStreamingService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IUtilisateurStreamingService
    {
        public IUtilisateurStreamingService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerPhotoUtilisateur(ParamEnregistrementPhotoUtilisateurCollaboratif paramPhotoUtilisateur)
        {
            this.BeforeCall("EnregistrerPhotoUtilisateur");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The argument is boxed into args and rebuilt on every attempt, so each
                        // retry sends the same parameter object again.
                        object[] args = new object[] {
                                paramPhotoUtilisateur};
                        // The type is given explicitly, since a null paramPhotoUtilisateur has no
                        // runtime type to read it from.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter(args[0], typeof(ParamEnregistrementPhotoUtilisateurCollaboratif), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // A null result passes the cast; a result that is not a ResponseBase
                        // throws InvalidCastException inside the try and reaches OnExceptionCall.
                        return ((Lanlavik.ServiceModel.Streaming.ResponseBase)(this.CallMethod(typeof(IUtilisateurStreamingService), "EnregistrerPhotoUtilisateur", parameters)));
                    }
                    catch (System.Exception ex)
                    {
                        // i is 0 on the first failure and grows by one each time OnExceptionCall
                        // asks for another attempt; a false answer rethrows.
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
                // Runs once per call, after success or the final rethrow.
                this.AfterCall("EnregistrerPhotoUtilisateur");
            }
        }
    }
}
