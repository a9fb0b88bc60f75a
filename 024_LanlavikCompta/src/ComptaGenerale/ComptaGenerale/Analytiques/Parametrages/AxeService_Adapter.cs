/* Généré le : 24/07/2012 09:48:58. */

using System;
using System.Collections.Generic;

using Lanlavik.ServiceModel.Runtime.Proxies;



namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
  /// <summary>
  /// Adaptater de service AxeService
  /// </summary>
  [StackTraceEntryAttribute()]
  public class AxeService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.IAxeService>, IAxeServiceDynamic_ForWCF
  {
    /// <summary>
    /// ChargerAxe
    /// </summary>
    /// <param name="dossierId">Identifiant du dossier pour lequel on souhaite charger l'axe</param>
    /// <param name="exerciceId">Identifiant de l'exercice pour lequel on souhaite charger l'axe</param>
    [StackTraceEntryAttribute()]
    public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Axe> ChargerAxe(System.Guid dossierId, System.Guid exerciceId)
    {
      // This stub works in the reverse direction from the dynamic adapter. It exposes
      // IAxeServiceDynamic_ForWCF and forwards to the IAxeService implementation in
      // InnerInterface. BeforeCall precedes the try, so AfterCall only follows a BeforeCall that
      // completed.
      BeforeCall("ChargerAxe");
      // Retries granted so far. It is passed to OnExceptionCall, which alone can stop the loop
      // after some count.
      int exceptionCallRetriesNB = 0;
      try
      {
        // Each pass is one attempt at the inner call. The loop is left only through return or
        // throw.
        while(true)
        {
          try
          {
            return InnerInterface.ChargerAxe(dossierId, exerciceId);
          }
          catch (Exception ex)
          {
            // Every exception is offered here, including those raised by the inner service itself.
            // Business exceptions therefore go through the same retry decision as transport
            // errors.
            if (OnExceptionCall(ex, exceptionCallRetriesNB))
            {
              // Ré-appel sur InnerInterface.
              exceptionCallRetriesNB++;
            }
            else
            {
              // A bare throw keeps the original exception and its stack trace.
              throw;
            }
          }
        }
      }
      finally
      {
        // The after-hook runs exactly once per call, after all attempts, on success and on
        // failure.
        AfterCall("ChargerAxe");
      }
    }
    
    /// <summary>
    /// ChargerListeAxe
    /// </summary>
    /// <param name="domaineId">Identifiant du domaine des axes à charger (null si aucun domaine spécifique)</param>
    /// <param name="dossierId">Identifiant du dossier à partir duquel on souhaite récupérer la liste des axes</param>
    /// <param name="exerciceId">Identifiant de l'exercice à partir duquel on souhaite récupérer la liste des axes</param>
    [StackTraceEntryAttribute()]
    public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Axe>> ChargerListeAxe(System.Nullable<int> domaineId, System.Guid dossierId, System.Guid exerciceId)
    {
      // Same hooks and retry counter as ChargerAxe. A null domaineId is forwarded as is.
      BeforeCall("ChargerListeAxe");
      int exceptionCallRetriesNB = 0;
      try
      {
        while(true)
        {
          try
          {
            return InnerInterface.ChargerListeAxe(domaineId, dossierId, exerciceId);
          }
          catch (Exception ex)
          {
            if (OnExceptionCall(ex, exceptionCallRetriesNB))
            {
              // Ré-appel sur InnerInterface.
              exceptionCallRetriesNB++;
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
        AfterCall("ChargerListeAxe");
      }
    }
    
    /// <summary>
    /// ChargerListeAxeEtalon
    /// </summary>
    /// <param name="dossierEtalonId">Identifiant du dossier étalon pour lequel on souhaite charger la liste des axes</param>
    /// <param name="domaineEtalonId">Identifiant du domaine dans le dossier étalon</param>
    [StackTraceEntryAttribute()]
    public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Axe>> ChargerListeAxeEtalon(System.Guid dossierEtalonId, int domaineEtalonId)
    {
      BeforeCall("ChargerListeAxeEtalon");
      int exceptionCallRetriesNB = 0;
      try
      {
        while(true)
        {
          try
          {
            return InnerInterface.ChargerListeAxeEtalon(dossierEtalonId, domaineEtalonId);
          }
          catch (Exception ex)
          {
            if (OnExceptionCall(ex, exceptionCallRetriesNB))
            {
              // Ré-appel sur InnerInterface.
              exceptionCallRetriesNB++;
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
        AfterCall("ChargerListeAxeEtalon");
      }
    }
    
    /// <summary>
    /// EnregistrerAxe
    /// </summary>
    /// <param name="axe">Axe à enregistrer en base.</param>
    /// <param name="domaineId">En cas de création d'axe, l'identifiant du domaine courant (null si aucun domaine spécifique)</param>
    [StackTraceEntryAttribute()]
    public virtual Lanlavik.Data.BusinessResult EnregistrerAxe(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Axe axe, System.Nullable<int> domaineId)
    {
      // Same pattern. The same axe instance reaches the inner service on every attempt.
      BeforeCall("EnregistrerAxe");
      int exceptionCallRetriesNB = 0;
      try
      {
        while(true)
        {
          try
          {
            return InnerInterface.EnregistrerAxe(axe, domaineId);
          }
          catch (Exception ex)
          {
            if (OnExceptionCall(ex, exceptionCallRetriesNB))
            {
              // Ré-appel sur InnerInterface.
              exceptionCallRetriesNB++;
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
        AfterCall("EnregistrerAxe");
      }
    }
    
    /// <summary>
    /// Reporter l'axe sur la nouvelle année
    /// </summary>
    /// <param name="dossierId">Identifiant du dossier auquel appartient exerciceN1Id</param>
    /// <param name="exerciceId">Identifiant de l'exercice N (exercice courant)</param>
    /// <param name="axeId">GUID de l'axe à reporter</param>
    /// <param name="exerciceN1Id">GUID de l'exercice N+1 sur lequel l'axe n'existe pas encore</param>
    /// <returns>Si Success = true et Ok = false alors WarningMessage contient plusieurs données indiquant les axes qui n'ont pas pu être créés.</returns>
    [StackTraceEntryAttribute()]
    public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> ReporterSurN1(System.Guid dossierId, System.Guid exerciceId, System.Guid axeId, System.Guid exerciceN1Id)
    {
      BeforeCall("ReporterSurN1");
      int exceptionCallRetriesNB = 0;
      try
      {
        while(true)
        {
          try
          {
            return InnerInterface.ReporterSurN1(dossierId, exerciceId, axeId, exerciceN1Id);
          }
          catch (Exception ex)
          {
            if (OnExceptionCall(ex, exceptionCallRetriesNB))
            {
              // Ré-appel sur InnerInterface.
              exceptionCallRetriesNB++;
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
        AfterCall("ReporterSurN1");
      }
    }
  }
}
