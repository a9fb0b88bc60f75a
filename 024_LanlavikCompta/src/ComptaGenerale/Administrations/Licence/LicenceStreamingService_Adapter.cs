/*
 * Works in the opposite direction to LicenceStreamingServiceDynamic_ForWCF_Adapter. It presents an
 * ILicenceStreamingService held by StandardServiceStubBase as the
 * ILicenceStreamingServiceDynamic_ForWCF contract, and forwards each of the four operations to
 * InnerInterface with the same arguments. Each call keeps the shared shape: BeforeCall once,
 * attempts repeated while OnExceptionCall returns true, and AfterCall in finally.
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
  /// <summary>
  /// Declares no constructor, so only the implicit parameterless one exists, and it calls the
  /// parameterless constructor of StandardServiceStubBase; InnerInterface comes entirely from that
  /// base.
  /// </summary>
  public class LicenceStreamingService_Adapter : StandardServiceStubBase<ILicenceStreamingService>, ILicenceStreamingServiceDynamic_ForWCF
  {
    public virtual StreamResponse ObtientLicenceSecondaire ()
    {
      BeforeCall (nameof (ObtientLicenceSecondaire));
      try
      {
        for (var retryCounter = 0; ; retryCounter++) {
          try
          {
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
            // The inner ResponseBase is returned unchanged; if the inner call throws and
            // OnExceptionCall declines a retry, that same exception reaches the caller.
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
        // Paired with the BeforeCall at the top of the method, and reached on every exit path.
        AfterCall (nameof (ObtenirLicenceSecondaire));
      }
    }
  }
}
