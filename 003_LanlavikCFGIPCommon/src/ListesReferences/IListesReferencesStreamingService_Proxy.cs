/*
 * Client-side proxy for the streaming reference-list service. Its one operation sends a
 * StreamParameters object through CallMethod and casts the reply to ResponseBase. It uses the same
 * BeforeCall, retry-on-OnExceptionCall and AfterCall framing as the other proxies.
 */
using System;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.CFGIP.Common.ListesReferences;

namespace Lanlavik.CFGIP.Common.ListesReferences
{
  #region IListesReferencesStreamingService_Proxy - IListesReferencesStreamingService
  public class IListesReferencesStreamingService_Proxy : SingleChannelProxyBase, IListesReferencesStreamingService
  {
    public IListesReferencesStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) { }

    #region IntegrerListesDeReferences
    /// <summary>
    /// Appel du service distant : IntegrerListesDeReferences
    /// </summary>
    /// <param name="param">Paramètres de placement des fichiers sur le serveur</param>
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
            // The same param object is wrapped again on each retry, so every attempt passes the
            // same StreamParameters instance.
            SingleChannelCallParameter param0 = new SingleChannelCallParameter(param, typeof(global::Lanlavik.ServiceModel.Streaming.StreamParameters), 0);
            // A reply that is not a ResponseBase fails the cast inside the try and is handled like
            // any other failed attempt.
            global::Lanlavik.ServiceModel.Streaming.ResponseBase returnValue = (global::Lanlavik.ServiceModel.Streaming.ResponseBase)CallMethod(typeof(IListesReferencesStreamingService), "IntegrerListesDeReferences", new SingleChannelCallParameter[] { param0 });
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
        // Runs after the last attempt, whether it returned or rethrew.
        AfterCall("IntegrerListesDeReferences");
      }
    }
    #endregion

  }
  #endregion IListesReferencesStreamingService_Proxy
}
