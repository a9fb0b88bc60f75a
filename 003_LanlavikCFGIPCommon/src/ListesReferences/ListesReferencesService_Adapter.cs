/*
 * Two adapters bridge IListesReferencesService and IListesReferencesServiceDynamic_ForWCF in
 * opposite directions. ListesReferencesService_Adapter implements the ForWCF interface and
 * forwards each call to an IListesReferencesService held as InnerInterface by
 * StandardServiceStubBase. ListesReferencesServiceDynamic_ForWCF_Adapter implements
 * IListesReferencesService and forwards to a ForWCF InnerInterface from ServiceProxyBase, which is
 * built from an endpoint configuration name and a configuration file. Both wrap each of the three
 * operations in BeforeCall, a retry loop driven by OnExceptionCall, and AfterCall in a finally
 * block, and both pass arguments and results through unchanged.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.CFGIP.Common.ListesReferences;

namespace Lanlavik.CFGIP.Common.ListesReferences
{
  #region ListesReferencesService_Adapter - ListesReferencesService
  /// <summary>
  /// Exposes an IListesReferencesService through the ForWCF interface; it declares no constructor,
  /// so InnerInterface comes entirely from StandardServiceStubBase.
  /// </summary>
  public class ListesReferencesService_Adapter : StandardServiceStubBase<IListesReferencesService>, IListesReferencesServiceDynamic_ForWCF
  {
    #region VerifierIntegrationListesRefsNecessaireParDate
    public virtual global::Lanlavik.Data.BusinessResult<System.Boolean> VerifierIntegrationListesRefsNecessaireParDate(System.Collections.Generic.List<System.String> listeSchema)
    {
      BeforeCall("VerifierIntegrationListesRefsNecessaireParDate");
      // Local retry counter: OnExceptionCall sees 0 on the first failure, 1 on the second, and so
      // on; a success on the third attempt leaves it at 2.
      int __numTry = 0;

      try
      {
        while (true)
        {
          try
          {
            // Each retry calls InnerInterface again with the same list reference.
            global::Lanlavik.Data.BusinessResult<System.Boolean> returnValue = InnerInterface.VerifierIntegrationListesRefsNecessaireParDate(listeSchema);
            return returnValue;
          }
          catch (Exception ex)
          {
            // True raises the counter and loops; false lets the bare throw rethrow the caught
            // exception with its original stack trace.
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
        // Runs exactly once per call, after the final attempt, so BeforeCall and AfterCall stay
        // paired even when every attempt fails.
        AfterCall("VerifierIntegrationListesRefsNecessaireParDate");
      }
    }
    #endregion

    #region VerifierIntegrationNecessaireParNrVersionListeRef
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
            global::Lanlavik.Data.BusinessResult<System.Boolean> returnValue = InnerInterface.VerifierIntegrationNecessaireParNrVersionListeRef(dicoSchemaParNrVersionRef);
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
            // Forwards the parameterless operation and returns the BusinessResult as received.
            global::Lanlavik.Data.BusinessResult returnValue = InnerInterface.ForcerVerificationsPourMiseAJour();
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
        AfterCall("ForcerVerificationsPourMiseAJour");
      }
    }
    #endregion

  }
  #endregion ListesReferencesService_Adapter

  #region ListesReferencesServiceDynamic_ForWCF_Adapter
  /// <summary>
  /// Presents a ForWCF service as an IListesReferencesService; its InnerInterface is of the ForWCF
  /// type, the reverse of ListesReferencesService_Adapter.
  /// </summary>
  public class ListesReferencesServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IListesReferencesServiceDynamic_ForWCF>, global::Lanlavik.CFGIP.Common.ListesReferences.IListesReferencesService
  {
    /// <summary>
    /// The endpoint configuration name, configuration file, client context and service provider all
    /// go unchanged to ServiceProxyBase.
    /// </summary>
    public ListesReferencesServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, global::Lanlavik.ServiceModel.ClientContextBase context, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) { }

    #region VerifierIntegrationListesRefsNecessaireParDate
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
            // The list reference is forwarded as received, with no copy or null check in this
            // adapter.
            global::Lanlavik.Data.BusinessResult<System.Boolean> returnValue = InnerInterface.VerifierIntegrationListesRefsNecessaireParDate(listeSchema);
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
            // The dictionary is forwarded unchanged on every attempt.
            global::Lanlavik.Data.BusinessResult<System.Boolean> returnValue = InnerInterface.VerifierIntegrationNecessaireParNrVersionListeRef(dicoSchemaParNrVersionRef);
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
            // There are no arguments to forward, so a retry simply calls the operation again.
            global::Lanlavik.Data.BusinessResult returnValue = InnerInterface.ForcerVerificationsPourMiseAJour();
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
        // Called once, whether the result returned or the last exception was rethrown.
        AfterCall("ForcerVerificationsPourMiseAJour");
      }
    }
    #endregion

  }
  #endregion ListesReferencesServiceDynamic_ForWCF_Adapter
}
