/*
 * Exposes an ILicenceStreamingServiceDynamic_ForWCF object as an ILicenceStreamingService. Each
 * method forwards the call, with its arguments unchanged, to the InnerInterface supplied by
 * ServiceProxyBase. That base is built from the endpoint configuration name, configuration file,
 * context and service provider given to the constructor. Around each forward sit the same
 * BeforeCall, the retry loop driven by OnExceptionCall and the AfterCall in finally as in the
 * single-channel proxies. No parameter wrapping or cast is needed, because the inner call is
 * typed.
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
  public class LicenceStreamingServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ILicenceStreamingServiceDynamic_ForWCF>, ILicenceStreamingService
  {
    public LicenceStreamingServiceDynamic_ForWCF_Adapter (string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
      : base (endpointConfigurationName, wcfFileConfig, context, serviceProvider)
    {
    }

    public virtual StreamResponse ObtientLicenceSecondaire ()
    {
      BeforeCall (nameof (ObtientLicenceSecondaire));
      try
      {
        for (var retryCounter = 0; ; retryCounter++) {
          try
          {
            // The value of the typed inner call is returned directly, so unlike the single-channel
            // proxy there is no cast that could fail.
            return InnerInterface.ObtientLicenceSecondaire ();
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
            // The same streamParameters object is passed again on every retry, so whatever state
            // it holds after a failed attempt is what the next attempt receives.
            return InnerInterface.IntegrerLicenceSecondaire (streamParameters);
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
            return InnerInterface.MettreAJourLicence (parameters);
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
    /// A retry goes through OnExceptionCall with the counter, exactly as in the other three
    /// operations; only the inner method called and its argument differ.
    /// </summary>
    public virtual StreamResponse ObtenirLicenceSecondaire (MettreAJourLicenceParameters parameters)
    {
      BeforeCall (nameof (ObtenirLicenceSecondaire));
      try
      {
        for (var retryCounter = 0; ; retryCounter++) {
          try
          {
            return InnerInterface.ObtenirLicenceSecondaire (parameters);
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
        // Runs once per public call, after the last attempt, whether that attempt returned or
        // threw.
        AfterCall (nameof (ObtenirLicenceSecondaire));
      }
    }
  }
}
