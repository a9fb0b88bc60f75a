/*
 * Client proxy for IGEFormeStreamingService built on SingleChannelProxyBase. Each of its three
 * operations goes through CallMethod with the interface type, the operation name as a string and
 * one SingleChannelCallParameter. The reply is cast to the declared result type. The whole
 * exchange repeats while OnExceptionCall accepts the failure and the retry count, and it sits
 * between one BeforeCall and one AfterCall.
 */
using System;
using Lanlavik.Reflection;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;

using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
  /// <summary>
  /// Same structure as IGEEtatStreamingService_Proxy, applied to the three operations of
  /// IGEFormeStreamingService. It declares no fields.
  /// </summary>
  public class IGEFormeStreamingService_Proxy: SingleChannelProxyBase, IGEFormeStreamingService, Lanlavik.ServiceModel.IServiceBase
  {
    public IGEFormeStreamingService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext): 
        base(caller, serviceProvider, clientContext)
    {
    }
    public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerFormeVersionDescriptionStream(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParametresChargementDescriptionForme parametres)
    {
      base.BeforeCall("ChargerFormeVersionDescriptionStream");
      var retryCount = 0;
      try
      {
        for(;;)
        {
          try
          {            
            // A new wrapper is made for each attempt around the same parametres. The type given is
            // the declared ParametresChargementDescriptionForme, not the runtime type.
            var commonCallParameter_1 = new SingleChannelCallParameter(parametres, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParametresChargementDescriptionForme), SingleChannelCallParameterModifier.None);
            // The StreamResponse is handed back without being read or disposed here. A cast
            // failure counts as a failed attempt because it happens inside the try.
            return (Lanlavik.ServiceModel.Streaming.StreamResponse) this.CallMethod(typeof(IGEFormeStreamingService), "ChargerFormeVersionDescriptionStream", commonCallParameter_1);

          }
          catch(Exception ex)
          {
            if(base.OnExceptionCall(ex, retryCount))
            {
              retryCount++;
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
        base.AfterCall("ChargerFormeVersionDescriptionStream");
      }
    }
    public virtual Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ListeGeFormeStreaming ChargerListeGeForme(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParametresChargementListeGeForme parametres)
    {
      base.BeforeCall("ChargerListeGeForme");
      var retryCount = 0;
      try
      {
        for(;;)
        {
          try
          {            
            var commonCallParameter_1 = new SingleChannelCallParameter(parametres, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParametresChargementListeGeForme), SingleChannelCallParameterModifier.None);
            // CallMethod receives the interface type and this string to identify the operation.
            // Because the compiler does not check the string, a rename of the interface method has
            // to be repeated here by hand.
            return (Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ListeGeFormeStreaming) this.CallMethod(typeof(IGEFormeStreamingService), "ChargerListeGeForme", commonCallParameter_1);

          }
          catch(Exception ex)
          {
            if(base.OnExceptionCall(ex, retryCount))
            {
              retryCount++;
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
        base.AfterCall("ChargerListeGeForme");
      }
    }
    public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistreFormeVersionDescriptionStream(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParametresEnvoieDescriptionForme parametres)
    {
      base.BeforeCall("EnregistreFormeVersionDescriptionStream");
      var retryCount = 0;
      try
      {
        for(;;)
        {
          try
          {            
            var commonCallParameter_1 = new SingleChannelCallParameter(parametres, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParametresEnvoieDescriptionForme), SingleChannelCallParameterModifier.None);
            // On a retry, the same ParametresEnvoieDescriptionForme instance is sent again, so the
            // save operation is invoked again with identical input.
            return (Lanlavik.ServiceModel.Streaming.ResponseBase) this.CallMethod(typeof(IGEFormeStreamingService), "EnregistreFormeVersionDescriptionStream", commonCallParameter_1);

          }
          catch(Exception ex)
          {
            if(base.OnExceptionCall(ex, retryCount))
            {
              retryCount++;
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
        // Runs after the final attempt, whether it returned or threw.
        base.AfterCall("EnregistreFormeVersionDescriptionStream");
      }
    }
  }
}
