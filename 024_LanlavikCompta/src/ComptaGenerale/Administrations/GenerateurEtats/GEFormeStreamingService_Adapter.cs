/*
 * Implements IGEFormeStreamingServiceDynamic_ForWCF over the inner service of
 * StandardServiceStubBase<IGEFormeStreamingService>, forwarding its three operations one to one.
 * Each forward reports its start and end through BeforeCall and AfterCall. A failing inner call is
 * repeated while OnExceptionCall, given the exception and the number of retries so far, returns
 * true. Otherwise the exception leaves unchanged.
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
  /// Declares no constructor, so C# supplies a parameterless one that calls the parameterless
  /// constructor of StandardServiceStubBase.
  /// </summary>
  public class GEFormeStreamingService_Adapter : StandardServiceStubBase<IGEFormeStreamingService>, IGEFormeStreamingServiceDynamic_ForWCF
  {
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
            return base.InnerInterface.ChargerFormeVersionDescriptionStream(parametres);

          }
          catch(Exception ex)
          {
            // Example: the inner call fails three times, and OnExceptionCall returns true for
            // counts 0 and 1 but false for 2. The third failure is then rethrown after three inner
            // calls, and AfterCall still runs once.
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
            // The argument is passed on as received and the result is returned as received.
            // Nothing here checks either one for null.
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
        // Same literal as the matching BeforeCall. The finally ensures the pair completes even
        // when the exception escapes.
        this.AfterCall("EnregistreFormeVersionDescriptionStream");
      }
    }
  }
}
