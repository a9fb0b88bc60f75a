/* Généré le : 02/08/2012 11:55:32. */

using System;
using System.Collections.Generic;

using Lanlavik.ServiceModel.Runtime.Proxies;



namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
  /// <summary>
  /// Adaptater de service ModeleQuantiteService
  /// </summary>
  [StackTraceEntryAttribute()]
  public class ModeleQuantiteService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.IModeleQuantiteService>, IModeleQuantiteServiceDynamic_ForWCF
  {
    /// <summary>
    /// ChargerListeModeleSaisieQuantite
    /// </summary>
    /// <param name="dossierId">Identifiant du dossier pour lequel on souhaite charger la liste des modèles de quantité</param>
    /// <param name="exerciceId">Identifiant de l'exercice pour lequel on souhaite charger la liste des modèles de quantité</param>
    [StackTraceEntryAttribute()]
    public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ModeleQuantite>> ChargerListeModeleSaisieQuantite(System.Guid dossierId, System.Guid exerciceId)
    {
      // This stub exposes IModeleQuantiteServiceDynamic_ForWCF and forwards to the
      // IModeleQuantiteService in InnerInterface. BeforeCall precedes the try, so a failure there
      // skips AfterCall.
      BeforeCall("ChargerListeModeleSaisieQuantite");
      // Retries granted so far. It starts at 0 for each call.
      int exceptionCallRetriesNB = 0;
      try
      {
        while(true)
        {
          try
          {
            return InnerInterface.ChargerListeModeleSaisieQuantite(dossierId, exerciceId);
          }
          catch (Exception ex)
          {
            // Exceptions thrown by the inner service itself reach OnExceptionCall too, not only
            // transport errors.
            if (OnExceptionCall(ex, exceptionCallRetriesNB))
            {
              // Ré-appel sur InnerInterface.
              exceptionCallRetriesNB++;
            }
            else
            {
              // A bare throw keeps the original exception and stack trace.
              throw;
            }
          }
        }
      }
      finally
      {
        // Once per call, after all attempts.
        AfterCall("ChargerListeModeleSaisieQuantite");
      }
    }
    
    /// <summary>
    /// ChargerListeModeleQuantiteFusionEtalon
    /// </summary>
    /// <param name="dossierId">Identifiant du dossier pour lequel on souhaite charger la liste de modèles de quantité fusionnée</param>
    [StackTraceEntryAttribute()]
    public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ModeleQuantite>> ChargerListeModeleQuantiteFusionEtalon(System.Guid dossierId)
    {
      BeforeCall("ChargerListeModeleQuantiteFusionEtalon");
      int exceptionCallRetriesNB = 0;
      try
      {
        while(true)
        {
          try
          {
            return InnerInterface.ChargerListeModeleQuantiteFusionEtalon(dossierId);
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
        AfterCall("ChargerListeModeleQuantiteFusionEtalon");
      }
    }
    
    /// <summary>
    /// EnregistrerListeModeleQuantite
    /// </summary>
    /// <param name="dossierId">Identifiant du dossier pour lequel on enregistre</param>
    /// <param name="exerciceId">Identifiant de l'exercice pour lequel on enregistre</param>
    /// <param name="modeleQuantiteAjoutes">Modèles de quantité ajoutés</param>
    /// <param name="modeleQuantiteModifies">Modèles de quantité modifiés</param>
    /// <param name="modeleQuantiteIdSupprimes">Identifiants des modèles de quantité supprimés</param>
    [StackTraceEntryAttribute()]
    public virtual Lanlavik.Data.BusinessResult EnregistrerListeModeleQuantite(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ModeleQuantite> modeleQuantiteAjoutes, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ModeleQuantite> modeleQuantiteModifies, System.Collections.Generic.List<System.Guid> modeleQuantiteIdSupprimes)
    {
      // Same pattern. The added, modified and removed lists reach the inner service as received,
      // on each attempt.
      BeforeCall("EnregistrerListeModeleQuantite");
      int exceptionCallRetriesNB = 0;
      try
      {
        while(true)
        {
          try
          {
            return InnerInterface.EnregistrerListeModeleQuantite(dossierId, exerciceId, modeleQuantiteAjoutes, modeleQuantiteModifies, modeleQuantiteIdSupprimes);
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
        AfterCall("EnregistrerListeModeleQuantite");
      }
    }
  }
}
