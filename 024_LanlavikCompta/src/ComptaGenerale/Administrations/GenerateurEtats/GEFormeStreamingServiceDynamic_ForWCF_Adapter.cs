/*
 * Lets code written against IGEFormeStreamingService reach a service that exposes the
 * IGEFormeStreamingServiceDynamic_ForWCF contract. Each of the three operations is forwarded to
 * the InnerInterface held by ServiceProxyBase. Every forward sits between a BeforeCall and an
 * AfterCall named after the operation. An exception from the inner call is retried for as long as
 * OnExceptionCall returns true for the running count, and is otherwise rethrown.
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
  /// The base is typed on the _Dynamic_ForWCF interface, and the class implements
  /// IGEFormeStreamingService together with IServiceBase. This is the opposite direction from
  /// GEFormeStreamingService_Adapter.
  /// </summary>
  public class GEFormeStreamingServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IGEFormeStreamingServiceDynamic_ForWCF>, IGEFormeStreamingService, Lanlavik.ServiceModel.IServiceBase
  {
    /// <summary>
    /// Adds no state of its own. The endpoint configuration name, the WCF configuration file, the
    /// client context and the service provider all go straight to ServiceProxyBase, and nothing
    /// here reads them.
    /// </summary>
    public GEFormeStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider): 
        base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
    {
    }
    public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerFormeVersionDescriptionStream(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParametresChargementDescriptionForme parametres)
    {
      this.BeforeCall("ChargerFormeVersionDescriptionStream");
      var retryCount = 0;
      try
      {
        for(;;)
        {
          try
          {            
            // The StreamResponse goes back to the caller as received. This wrapper neither reads
            // nor disposes it.
            return base.InnerInterface.ChargerFormeVersionDescriptionStream(parametres);

          }
          catch(Exception ex)
          {
            if(this.OnExceptionCall(ex, retryCount))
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
        // Runs once however many attempts were made, including when the last exception is being
        // rethrown.
        this.AfterCall("ChargerFormeVersionDescriptionStream");
      }
    }
    public virtual Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ListeGeFormeStreaming ChargerListeGeForme(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParametresChargementListeGeForme parametres)
    {
      this.BeforeCall("ChargerListeGeForme");
      var retryCount = 0;
      try
      {
        for(;;)
        {
          try
          {            
            return base.InnerInterface.ChargerListeGeForme(parametres);

          }
          catch(Exception ex)
          {
            if(this.OnExceptionCall(ex, retryCount))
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
        this.AfterCall("ChargerListeGeForme");
      }
    }
    public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistreFormeVersionDescriptionStream(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParametresEnvoieDescriptionForme parametres)
    {
      this.BeforeCall("EnregistreFormeVersionDescriptionStream");
      var retryCount = 0;
      try
      {
        for(;;)
        {
          try
          {            
            return base.InnerInterface.EnregistreFormeVersionDescriptionStream(parametres);

          }
          catch(Exception ex)
          {
            if(this.OnExceptionCall(ex, retryCount))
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
        this.AfterCall("EnregistreFormeVersionDescriptionStream");
      }
    }
  }
}
