/*
 * Client proxy for IGEEtatStreamingService that sends all eight of its operations through
 * SingleChannelProxyBase.CallMethod. Each method wraps its single argument in a
 * SingleChannelCallParameter that carries the argument's declared type and no modifier. It passes
 * that to CallMethod together with the interface type and the operation name as a string, then
 * casts the returned object back to the operation's result type. The call sits inside the same
 * retry loop the adapters use: base.BeforeCall once, repeat while OnExceptionCall returns true for
 * the current count, and base.AfterCall once in a finally block.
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
  /// Implements IGEEtatStreamingService directly, so it can be used wherever that interface is
  /// expected. It declares no fields of its own.
  /// </summary>
  public class IGEEtatStreamingService_Proxy: SingleChannelProxyBase, IGEEtatStreamingService, Lanlavik.ServiceModel.IServiceBase
  {
    /// <summary>
    /// The SingleChannelCaller, service provider and client context go unchanged to
    /// SingleChannelProxyBase. Nothing in this class reads them directly.
    /// </summary>
    public IGEEtatStreamingService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext): 
        base(caller, serviceProvider, clientContext)
    {
    }
    public virtual Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamEtatStreaming ChargerParamEtat(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParametresChargementParamEtat parametres)
    {
      // The base. prefix binds non-virtually to the SingleChannelProxyBase version. An override of
      // BeforeCall in a subclass of this proxy is therefore skipped here, whereas the adapters
      // call it through this. and would reach such an override.
      base.BeforeCall("ChargerParamEtat");
      // A local per call. It starts at 0 on every invocation and is never reset inside the loop.
      var retryCount = 0;
      try
      {
        // Only the successful return or the rethrow below ends this loop.
        for(;;)
        {
          try
          {            
            // A new parameter object is built on every attempt, each time from the same parametres
            // reference. typeof fixes the declared type at compile time, so
            // ParametresChargementParamEtat is sent even when parametres is null or an instance of
            // a derived type.
            var commonCallParameter_1 = new SingleChannelCallParameter(parametres, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParametresChargementParamEtat), SingleChannelCallParameterModifier.None);
            // The operation is named by a string, so the compiler does not catch a rename of
            // ChargerParamEtat on the interface here. The cast is inside the try: if CallMethod
            // returns an object of another type, the InvalidCastException goes through
            // OnExceptionCall like any other failure and may be retried.
            return (Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamEtatStreaming) this.CallMethod(typeof(IGEEtatStreamingService), "ChargerParamEtat", commonCallParameter_1);

          }
          catch(Exception ex)
          {
            // Example: a failure at count 0 that is answered true sets retryCount to 1. CallMethod
            // then runs again with a freshly built SingleChannelCallParameter.
            if(base.OnExceptionCall(ex, retryCount))
            {
              retryCount++;
            }
            else
            {
              // Keeps the original exception and stack trace, whether the failure came from
              // CallMethod or from the cast.
              throw;
            }
          }
        }
      }
      finally
      {
        // Runs once per call to ChargerParamEtat, after the final attempt, whether that attempt
        // returned or threw.
        base.AfterCall("ChargerParamEtat");
      }
    }
    public virtual Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ReponseEnregistrementEtatStreaming EnregistrerParamEtat(Lanlavik.ServiceModel.Streaming.StreamParameters parametres)
    {
      base.BeforeCall("EnregistrerParamEtat");
      var retryCount = 0;
      try
      {
        for(;;)
        {
          try
          {            
            // Here the declared type is StreamParameters. On a retry, the same instance is wrapped
            // again, and nothing here rewinds any content it carries.
            var commonCallParameter_1 = new SingleChannelCallParameter(parametres, typeof(Lanlavik.ServiceModel.Streaming.StreamParameters), SingleChannelCallParameterModifier.None);
            return (Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ReponseEnregistrementEtatStreaming) this.CallMethod(typeof(IGEEtatStreamingService), "EnregistrerParamEtat", commonCallParameter_1);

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
        base.AfterCall("EnregistrerParamEtat");
      }
    }
    public virtual Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ListeEtatFormeStreaming ChargerEtatForme(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParametresChargementEtatForme parametres)
    {
      base.BeforeCall("ChargerEtatForme");
      var retryCount = 0;
      try
      {
        for(;;)
        {
          try
          {            
            var commonCallParameter_1 = new SingleChannelCallParameter(parametres, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParametresChargementEtatForme), SingleChannelCallParameterModifier.None);
            return (Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ListeEtatFormeStreaming) this.CallMethod(typeof(IGEEtatStreamingService), "ChargerEtatForme", commonCallParameter_1);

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
        base.AfterCall("ChargerEtatForme");
      }
    }
    public virtual Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatStreaming ChargerEtat(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParametresChargementEtat parametres)
    {
      base.BeforeCall("ChargerEtat");
      var retryCount = 0;
      try
      {
        for(;;)
        {
          try
          {            
            var commonCallParameter_1 = new SingleChannelCallParameter(parametres, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParametresChargementEtat), SingleChannelCallParameterModifier.None);
            // Same pattern as above: ParametresChargementEtat is declared and EtatStreaming is
            // expected back. Between these methods only the types and the operation string change.
            return (Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatStreaming) this.CallMethod(typeof(IGEEtatStreamingService), "ChargerEtat", commonCallParameter_1);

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
        base.AfterCall("ChargerEtat");
      }
    }
    public virtual Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ListeEtatStreaming ChargerListeEtat(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatQuery parametres)
    {
      base.BeforeCall("ChargerListeEtat");
      var retryCount = 0;
      try
      {
        for(;;)
        {
          try
          {            
            var commonCallParameter_1 = new SingleChannelCallParameter(parametres, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatQuery), SingleChannelCallParameterModifier.None);
            // The argument is an EtatQuery, but it is still wrapped as one parameter with no
            // modifier.
            return (Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ListeEtatStreaming) this.CallMethod(typeof(IGEEtatStreamingService), "ChargerListeEtat", commonCallParameter_1);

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
        base.AfterCall("ChargerListeEtat");
      }
    }
    public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerPersonnalisationParamEtat(Lanlavik.ServiceModel.Streaming.StreamParameters parametres)
    {
      base.BeforeCall("EnregistrerPersonnalisationParamEtat");
      var retryCount = 0;
      try
      {
        for(;;)
        {
          try
          {            
            var commonCallParameter_1 = new SingleChannelCallParameter(parametres, typeof(Lanlavik.ServiceModel.Streaming.StreamParameters), SingleChannelCallParameterModifier.None);
            // The result is cast only to the general ResponseBase. By contrast,
            // EnregistrerParamEtat expects ReponseEnregistrementEtatStreaming for the same
            // StreamParameters input.
            return (Lanlavik.ServiceModel.Streaming.ResponseBase) this.CallMethod(typeof(IGEEtatStreamingService), "EnregistrerPersonnalisationParamEtat", commonCallParameter_1);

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
        base.AfterCall("EnregistrerPersonnalisationParamEtat");
      }
    }
    public virtual Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamEtatStreaming DupliquerParamEtat(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParametresChargementParamEtat parametres)
    {
      base.BeforeCall("DupliquerParamEtat");
      var retryCount = 0;
      try
      {
        for(;;)
        {
          try
          {            
            var commonCallParameter_1 = new SingleChannelCallParameter(parametres, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParametresChargementParamEtat), SingleChannelCallParameterModifier.None);
            // Shares its parameter and result types with ChargerParamEtat and
            // ChargerParamEtatFormeEtat. The operation string is the only argument to CallMethod
            // that differs among the three.
            return (Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamEtatStreaming) this.CallMethod(typeof(IGEEtatStreamingService), "DupliquerParamEtat", commonCallParameter_1);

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
        base.AfterCall("DupliquerParamEtat");
      }
    }
    public virtual Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamEtatStreaming ChargerParamEtatFormeEtat(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParametresChargementParamEtat parametres)
    {
      base.BeforeCall("ChargerParamEtatFormeEtat");
      var retryCount = 0;
      try
      {
        for(;;)
        {
          try
          {            
            var commonCallParameter_1 = new SingleChannelCallParameter(parametres, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParametresChargementParamEtat), SingleChannelCallParameterModifier.None);
            return (Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamEtatStreaming) this.CallMethod(typeof(IGEEtatStreamingService), "ChargerParamEtatFormeEtat", commonCallParameter_1);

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
        // Same literal as the BeforeCall at the top of this method.
        base.AfterCall("ChargerParamEtatFormeEtat");
      }
    }
  }
}
