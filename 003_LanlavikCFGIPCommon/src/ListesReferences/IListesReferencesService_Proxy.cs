/*
 * Client-side proxy for IListesReferencesService. Each operation packs its arguments into
 * SingleChannelCallParameter objects and hands them to CallMethod along with the interface type
 * and the operation name, then casts the returned object to the declared BusinessResult type.
 * BeforeCall and AfterCall frame every operation exactly once, while the inner loop repeats the
 * remote call for as long as OnExceptionCall, given the exception and the count of retries so far,
 * returns true. The three operations differ only in their parameters: a string list, a
 * string-to-int dictionary, or no arguments at all.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.CFGIP.Common.ListesReferences;

namespace Lanlavik.CFGIP.Common.ListesReferences
{
  #region IListesReferencesService_Proxy - IListesReferencesService
  public class IListesReferencesService_Proxy : SingleChannelProxyBase, IListesReferencesService
  {
    /// <summary>
    /// The caller, service provider and client context are only passed on to
    /// SingleChannelProxyBase.
    /// </summary>
    public IListesReferencesService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) { }

    #region VerifierIntegrationListesRefsNecessaireParDate
    /// <summary>
    /// Appel du service distant : VerifierIntegrationListesRefsNecessaireParDate
    /// </summary>
    /// <param name="listeSchema">Liste des schémas à prendre en compte pour l'intégration</param>
    public virtual global::Lanlavik.Data.BusinessResult<System.Boolean> VerifierIntegrationListesRefsNecessaireParDate(System.Collections.Generic.List<System.String> listeSchema)
    {
      BeforeCall("VerifierIntegrationListesRefsNecessaireParDate");
      int __numTry = 0;

      try
      {
        while (true)
        {
          try
          {
            // The list is sent as one parameter declared as List<String>; an empty or null list is
            // passed as is, with no check here.
            SingleChannelCallParameter param0 = new SingleChannelCallParameter(listeSchema, typeof(System.Collections.Generic.List<System.String>), 0);
            // The operation is named by a string literal, so renaming the interface method does
            // not update this call.
            global::Lanlavik.Data.BusinessResult<System.Boolean> returnValue = (global::Lanlavik.Data.BusinessResult<System.Boolean>)CallMethod(typeof(IListesReferencesService), "VerifierIntegrationListesRefsNecessaireParDate", new SingleChannelCallParameter[] { param0 });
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
        AfterCall("VerifierIntegrationListesRefsNecessaireParDate");
      }
    }
    #endregion

    #region VerifierIntegrationNecessaireParNrVersionListeRef
    /// <summary>
    /// Appel du service distant : VerifierIntegrationNecessaireParNrVersionListeRef
    /// </summary>
    /// <param name="dicoSchemaParNrVersionRef">Dictionnaire contenant les schémas d'intégration et le numero de version de l'intégration</param>
    public virtual global::Lanlavik.Data.BusinessResult<System.Boolean> VerifierIntegrationNecessaireParNrVersionListeRef(System.Collections.Generic.Dictionary<System.String, System.Int32> dicoSchemaParNrVersionRef)
    {
      BeforeCall("VerifierIntegrationNecessaireParNrVersionListeRef");
      int __numTry = 0;

      try
      {
        while (true)
        {
          try
          {
            // The whole dictionary travels as a single parameter, declared with its full generic
            // type.
            SingleChannelCallParameter param0 = new SingleChannelCallParameter(dicoSchemaParNrVersionRef, typeof(System.Collections.Generic.Dictionary<System.String, System.Int32>), 0);
            global::Lanlavik.Data.BusinessResult<System.Boolean> returnValue = (global::Lanlavik.Data.BusinessResult<System.Boolean>)CallMethod(typeof(IListesReferencesService), "VerifierIntegrationNecessaireParNrVersionListeRef", new SingleChannelCallParameter[] { param0 });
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
        AfterCall("VerifierIntegrationNecessaireParNrVersionListeRef");
      }
    }
    #endregion

    #region ForcerVerificationsPourMiseAJour
    /// <summary>
    /// Appel du service distant : ForcerVerificationsPourMiseAJour
    /// </summary>
    public virtual global::Lanlavik.Data.BusinessResult ForcerVerificationsPourMiseAJour()
    {
      BeforeCall("ForcerVerificationsPourMiseAJour");
      int __numTry = 0;

      try
      {
        while (true)
        {
          try
          {
            // An empty parameter array is still built, since the operation takes no arguments.
            global::Lanlavik.Data.BusinessResult returnValue = (global::Lanlavik.Data.BusinessResult)CallMethod(typeof(IListesReferencesService), "ForcerVerificationsPourMiseAJour", new SingleChannelCallParameter[] {});
            return returnValue;

          }
          catch (Exception ex)
          {
            // The loop has no cap of its own: the number of attempts is set entirely by when
            // OnExceptionCall returns false.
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
        // Reached once per call, whether the reply was returned or the exception rethrown.
        AfterCall("ForcerVerificationsPourMiseAJour");
      }
    }
    #endregion

  }
  #endregion IListesReferencesService_Proxy
}
