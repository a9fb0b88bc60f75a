/* Généré le : 24/07/2012 09:48:58. */

using System;
using System.Collections.Generic;

using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;



namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
  /// <summary>
  /// Proxy de la classe IAxeService
  /// </summary>
  [StackTraceEntryAttribute()]
  public class IAxeService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.IAxeService
  {
    /// <summary>
    /// Constructeur du proxy du service IAxeService
    /// </summary>
    /// <param name="caller">Objet permettant d'appeler le serveur.</param>
    /// <param name="serviceProvider">Fournisseur du service à appeler.</param>
    /// <param name="clientContext">Contexte client en cours.</param>
    [StackTraceEntryAttribute()]
    public IAxeService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext): base(caller, serviceProvider, clientContext)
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
      // This is the lowest layer. Instead of a typed channel, each argument is wrapped in a
      // SingleChannelCallParameter and sent through CallMethod, with the method name given as a
      // string. BeforeCall stays outside both the retry loop and the try/finally.
      BeforeCall("ChargerAxe");
      // Failed attempts retried so far. It is 0 on the first failure.
      int exceptionCallRetriesNB = 0;
      try
      {
        while(true)
        {
          try
          {
            // Instanciation des paramètres
            Lanlavik.ServiceModel.SingleChannelCallParameter ser_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            // The wrappers are rebuilt inside the loop, so each attempt sends new wrappers holding
            // the same values. The array order must match the order declared for ChargerAxe in
            // IAxeService.
            Lanlavik.ServiceModel.SingleChannelCallParameter ser_exerciceId = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            // Appel de la méthode du service
            return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Axe>)CallMethod(typeof(IAxeService), "ChargerAxe", new Lanlavik.ServiceModel.SingleChannelCallParameter[]{ser_dossierId, ser_exerciceId});
          }
          catch (Exception ex)
          {
            // The cast of the result is inside the try. An InvalidCastException from an unexpected
            // result type therefore reaches OnExceptionCall just like a transport error.
            if (OnExceptionCall(ex, exceptionCallRetriesNB))
            {
              // Counts this retry before looping back to rebuild the parameters and call again.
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
        // Runs once after the final attempt, whether it returned or threw.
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
      // Same bracketing and retry rule as ChargerAxe.
      BeforeCall("ChargerListeAxe");
      int exceptionCallRetriesNB = 0;
      try
      {
        while(true)
        {
          try
          {
            // Instanciation des paramètres
            Lanlavik.ServiceModel.SingleChannelCallParameter ser_domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            // The domaineId wrapper just above declares typeof(Nullable<int>) explicitly. A null
            // nullable boxes to a null reference, so no type could be read from the value itself.
            Lanlavik.ServiceModel.SingleChannelCallParameter ser_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            // The wrappers go into the array in the contract's declared order: domaineId,
            // dossierId, exerciceId.
            Lanlavik.ServiceModel.SingleChannelCallParameter ser_exerciceId = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            // Appel de la méthode du service
            return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Axe>>)CallMethod(typeof(IAxeService), "ChargerListeAxe", new Lanlavik.ServiceModel.SingleChannelCallParameter[]{ser_domaineId, ser_dossierId, ser_exerciceId});
          }
          catch (Exception ex)
          {
            if (OnExceptionCall(ex, exceptionCallRetriesNB))
            {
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
            // Instanciation des paramètres
            Lanlavik.ServiceModel.SingleChannelCallParameter ser_dossierEtalonId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierEtalonId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            // Here domaineEtalonId is a plain int, unlike the nullable domaineId of the other
            // calls, so it always carries a value.
            Lanlavik.ServiceModel.SingleChannelCallParameter ser_domaineEtalonId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineEtalonId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            // Appel de la méthode du service
            return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Axe>>)CallMethod(typeof(IAxeService), "ChargerListeAxeEtalon", new Lanlavik.ServiceModel.SingleChannelCallParameter[]{ser_dossierEtalonId, ser_domaineEtalonId});
          }
          catch (Exception ex)
          {
            if (OnExceptionCall(ex, exceptionCallRetriesNB))
            {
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
            // Instanciation des paramètres
            Lanlavik.ServiceModel.SingleChannelCallParameter ser_axe = new Lanlavik.ServiceModel.SingleChannelCallParameter(axe, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Axe), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            // Both declared types are given explicitly. A null axe or a null domaineId still goes
            // out with its contract type.
            Lanlavik.ServiceModel.SingleChannelCallParameter ser_domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            // Appel de la méthode du service
            return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IAxeService), "EnregistrerAxe", new Lanlavik.ServiceModel.SingleChannelCallParameter[]{ser_axe, ser_domaineId});
          }
          catch (Exception ex)
          {
            if (OnExceptionCall(ex, exceptionCallRetriesNB))
            {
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
            // Instanciation des paramètres
            Lanlavik.ServiceModel.SingleChannelCallParameter ser_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            // The method name handed to CallMethod is a string. Renaming ReporterSurN1 in
            // IAxeService would not be caught by the compiler here.
            Lanlavik.ServiceModel.SingleChannelCallParameter ser_exerciceId = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            Lanlavik.ServiceModel.SingleChannelCallParameter ser_axeId = new Lanlavik.ServiceModel.SingleChannelCallParameter(axeId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            // The four arguments are all Guids, so swapping two wrappers in the array would still
            // compile. The order must stay dossierId, exerciceId, axeId, exerciceN1Id.
            Lanlavik.ServiceModel.SingleChannelCallParameter ser_exerciceN1Id = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceN1Id, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            // Appel de la méthode du service
            return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation>)CallMethod(typeof(IAxeService), "ReporterSurN1", new Lanlavik.ServiceModel.SingleChannelCallParameter[]{ser_dossierId, ser_exerciceId, ser_axeId, ser_exerciceN1Id});
          }
          catch (Exception ex)
          {
            // As in the other calls, OnExceptionCall alone decides whether all four wrappers are
            // rebuilt and sent again.
            if (OnExceptionCall(ex, exceptionCallRetriesNB))
            {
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
