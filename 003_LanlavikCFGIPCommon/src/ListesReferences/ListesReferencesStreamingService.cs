/*
 * A pair of adapters for the streaming reference-list operation.
 * ListesReferencesStreamingService_Adapter exposes an IListesReferencesStreamingService through
 * the ForWCF interface. ListesReferencesStreamingServiceDynamic_ForWCF_Adapter does the reverse,
 * over a ServiceProxyBase built from endpoint and configuration file names. Each forwards
 * IntegrerListesDeReferences to InnerInterface inside BeforeCall, a retry loop governed by
 * OnExceptionCall, and AfterCall.
 */
using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.CFGIP.Common.ListesReferences;

namespace Lanlavik.CFGIP.Common.ListesReferences
{
  #region ListesReferencesStreamingService_Adapter - ListesReferencesStreamingService
  public class ListesReferencesStreamingService_Adapter : StandardServiceStubBase<IListesReferencesStreamingService>, IListesReferencesStreamingServiceDynamic_ForWCF
  {
    #region IntegrerListesDeReferences
    public virtual global::Lanlavik.ServiceModel.Streaming.ResponseBase IntegrerListesDeReferences(global::Lanlavik.ServiceModel.Streaming.StreamParameters param)
    {
      BeforeCall("IntegrerListesDeReferences");
      int __numTry = 0;

      try
      {
        while (true)
        {
          try
          {
            // The StreamParameters and the ResponseBase pass through untouched; every retry reuses
            // the same param instance.
            global::Lanlavik.ServiceModel.Streaming.ResponseBase returnValue = InnerInterface.IntegrerListesDeReferences(param);
            return returnValue;
          }
          catch (Exception ex)
          {
            // True raises the retry count and calls InnerInterface again; false rethrows the
            // original exception.
            if (OnExceptionCall(ex, __numTry))
            {
              __numTry++;
              continue;
            }
            else
              throw;
          }
        }
      }
      finally
      {
        AfterCall("IntegrerListesDeReferences");
      }
    }
    #endregion

  }
  #endregion ListesReferencesStreamingService_Adapter

  #region ListesReferencesStreamingServiceDynamic_ForWCF_Adapter

  /// <summary>
  /// Its InnerInterface is the ForWCF streaming interface, so this class lets callers use that
  /// service as an IListesReferencesStreamingService.
  /// </summary>
  public class ListesReferencesStreamingServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IListesReferencesStreamingServiceDynamic_ForWCF>, global::Lanlavik.CFGIP.Common.ListesReferences.IListesReferencesStreamingService
  {
    /// <summary>
    /// All constructor arguments are handed unchanged to ServiceProxyBase.
    /// </summary>
    public ListesReferencesStreamingServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, global::Lanlavik.ServiceModel.ClientContextBase context, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) { }

    #region IntegrerListesDeReferences
    public virtual global::Lanlavik.ServiceModel.Streaming.ResponseBase IntegrerListesDeReferences(global::Lanlavik.ServiceModel.Streaming.StreamParameters param)
    {
      BeforeCall("IntegrerListesDeReferences");
      int __numTry = 0;

      try
      {
        while (true)
        {
          try
          {
            global::Lanlavik.ServiceModel.Streaming.ResponseBase returnValue = InnerInterface.IntegrerListesDeReferences(param);
            return returnValue;
          }
          catch (Exception ex)
          {
            if (OnExceptionCall(ex, __numTry))
            {
              __numTry++;
              continue;
            }
            else
              throw;
          }
        }
      }
      finally
      {
        // Runs once per call, after the last attempt, whether it returned or rethrew.
        AfterCall("IntegrerListesDeReferences");
      }
    }
    #endregion

  }
  #endregion ListesReferencesStreamingServiceDynamic_ForWCF_Adapter
}
