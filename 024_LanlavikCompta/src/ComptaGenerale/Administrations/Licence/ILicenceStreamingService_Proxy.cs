/*
 * Client-side proxy for ILicenceStreamingService with the same per-call shape as the other
 * single-channel proxies. BeforeCall runs once, a retry loop governed by OnExceptionCall surrounds
 * CallMethod, and AfterCall runs in a finally block. The operations return StreamResponse or
 * ResponseBase rather than BusinessResult. Each takes at most one argument, which is wrapped in a
 * SingleChannelCallParameter with its declared type.
 */
using System;
using System.ServiceModel;
using System.Security;
using System.Runtime.ExceptionServices;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Licence
{
  public class ILicenceStreamingService_Proxy : SingleChannelProxyBase, ILicenceStreamingService
  {
    public ILicenceStreamingService_Proxy (SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
      : base (caller, serviceProvider, clientContext)
    {
    }

    /// <summary>
    /// No parameter object is built; the object from CallMethod is cast to StreamResponse inside
    /// the try, so a result of the wrong type also reaches OnExceptionCall.
    /// </summary>
    public virtual StreamResponse ObtientLicenceSecondaire ()
    {
      BeforeCall (nameof (ObtientLicenceSecondaire));
      try
      {
        for (var retryCounter = 0; ; retryCounter++) {
          try
          {
            var result = (StreamResponse) CallMethod (typeof (ILicenceStreamingService), nameof (ObtientLicenceSecondaire));
            return result;
          }
          catch (Exception ex) {
            if (OnExceptionCall (ex, retryCounter))
              continue;
            throw;
          }
        }
      }
      finally
      {
        AfterCall (nameof (ObtientLicenceSecondaire));
      }
    }

    public virtual ResponseBase IntegrerLicenceSecondaire (IntegrationLicSecStreamParameters streamParameters)
    {
      BeforeCall (nameof (IntegrerLicenceSecondaire));
      try
      {
        for (var retryCounter = 0; ; retryCounter++) {
          try
          {
            // The wrapper is rebuilt on each attempt but always around the same streamParameters
            // reference, so a retry sends the same object again.
            var param0 = new SingleChannelCallParameter (streamParameters, typeof (IntegrationLicSecStreamParameters), 0);
            var result = (ResponseBase) CallMethod (typeof (ILicenceStreamingService), nameof (IntegrerLicenceSecondaire), param0);
            return result;
          }
          catch (Exception ex) {
            if (OnExceptionCall (ex, retryCounter))
              continue;
            throw;
          }
        }
      }
      finally
      {
        AfterCall (nameof (IntegrerLicenceSecondaire));
      }
    }

    public virtual ResponseBase MettreAJourLicence (MettreAJourLicenceParameters parameters)
    {
      BeforeCall (nameof (MettreAJourLicence));
      try
      {
        for (var retryCounter = 0; ; retryCounter++) {
          try
          {
            var param0 = new SingleChannelCallParameter (parameters, typeof (MettreAJourLicenceParameters), 0);
            var result = (ResponseBase) CallMethod (typeof (ILicenceStreamingService), nameof (MettreAJourLicence), param0);
            return result;
          }
          catch (Exception ex) {
            if (OnExceptionCall (ex, retryCounter))
              continue;
            throw;
          }
        }
      }
      finally
      {
        AfterCall (nameof (MettreAJourLicence));
      }
    }

    /// <summary>
    /// Takes the same MettreAJourLicenceParameters type as MettreAJourLicence but is a distinct
    /// operation selected by its own name, and its result is cast to StreamResponse instead of
    /// ResponseBase.
    /// </summary>
    public virtual StreamResponse ObtenirLicenceSecondaire (MettreAJourLicenceParameters parameters)
    {
      BeforeCall (nameof (ObtenirLicenceSecondaire));
      try
      {
        for (var retryCounter = 0; ; retryCounter++) {
          try
          {
            var param0 = new SingleChannelCallParameter (parameters, typeof (MettreAJourLicenceParameters), 0);
            var result = (StreamResponse) CallMethod (typeof (ILicenceStreamingService), nameof (ObtenirLicenceSecondaire), param0);
            return result;
          }
          catch (Exception ex) {
            if (OnExceptionCall (ex, retryCounter))
              continue;
            throw;
          }
        }
      }
      finally
      {
        // Runs even when the last attempt rethrows, so every BeforeCall above is matched.
        AfterCall (nameof (ObtenirLicenceSecondaire));
      }
    }
  }
}
