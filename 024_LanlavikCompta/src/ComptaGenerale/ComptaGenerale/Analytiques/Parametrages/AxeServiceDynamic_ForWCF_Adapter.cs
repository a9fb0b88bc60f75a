/* Généré le : 24/07/2012 09:48:58. */

using System;
using System.Collections.Generic;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.ServiceModel.Runtime.Proxies;



namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
  /// <summary>
  /// Adaptateur (proxy) du service
  /// </summary>
  [StackTraceEntryAttribute()]
  public class AxeServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.IAxeServiceDynamic_ForWCF>, IAxeService
  {
    /// <summary>
    /// Constructeur de l'adaptateur du service dynamique IAxeService
    /// </summary>
    /// <param name="endpointConfigurationName">Nom de la configuration du point de terminaison à utiliser pour appeler le service</param>
    /// <param name="wcfFileConfig">Fichier de configuration de WCF</param>
    /// <param name="context">Contexte client en cours</param>
    /// <param name="serviceProvider">Fournisseur du service à appeler</param>
    public AxeServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider): base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
    {
    }
    
    /// <summary>
    /// ChargerAxe
    /// </summary>
    /// <param name="dossierId">Identifiant du dossier pour lequel on souhaite charger l'axe</param>
    /// <param name="exerciceId">Identifiant de l'exercice pour lequel on souhaite charger l'axe</param>
    [StackTraceEntryAttribute()]
    public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Axe> ChargerAxe(System.Guid dossierId, System.Guid exerciceId)
    {
      // This adapter exposes IAxeService and forwards each call to the IAxeServiceDynamic_ForWCF
      // channel held in InnerInterface. BeforeCall runs once, before any attempt, and sits outside
      // the try, so if it throws, AfterCall is not run.
      BeforeCall("ChargerAxe");
      // Counts the retries already granted. OnExceptionCall sees 0 on the first failure, 1 on the
      // second, and so on.
      int exceptionCallRetriesNB = 0;
      try
      {
        // The loop ends only by returning a result or rethrowing. The number of attempts is
        // decided entirely by OnExceptionCall.
        while(true)
        {
          try
          {
            return InnerInterface.ChargerAxe(dossierId, exerciceId);
          }
          catch (Exception ex)
          {
            // True sends the same arguments again. False gives up on the call.
            if (OnExceptionCall(ex, exceptionCallRetriesNB))
            {
              // Ré-appel sur InnerInterface.
              exceptionCallRetriesNB++;
            }
            else
            {
              // A bare throw rethrows the original exception with its stack trace intact.
              throw;
            }
          }
        }
      }
      finally
      {
        // Runs once per public call, after the last attempt, whether that attempt returned or
        // threw.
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
      // Same bracketing and retry rule as ChargerAxe. A null domaineId is passed through to the
      // channel unchanged.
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
      BeforeCall("EnregistrerAxe");
      int exceptionCallRetriesNB = 0;
      try
      {
        while(true)
        {
          try
          {
            // The same axe instance is passed on every attempt.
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
      // Same bracketing and retry rule as ChargerAxe. On a retry, all four identifiers are sent
      // again as they were.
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
