/* Généré le : 02/08/2012 11:59:13. */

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
  public class ModeleQuantiteServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.IModeleQuantiteServiceDynamic_ForWCF>, IModeleQuantiteService
  {
    /// <summary>
    /// Constructeur de l'adaptateur du service dynamique IModeleQuantiteService
    /// </summary>
    /// <param name="endpointConfigurationName">Nom de la configuration du point de terminaison à utiliser pour appeler le service</param>
    /// <param name="wcfFileConfig">Fichier de configuration de WCF</param>
    /// <param name="context">Contexte client en cours</param>
    /// <param name="serviceProvider">Fournisseur du service à appeler</param>
    public ModeleQuantiteServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider): base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
    {
    }
    
    /// <summary>
    /// ChargerListeModeleSaisieQuantite
    /// </summary>
    /// <param name="dossierId">Identifiant du dossier pour lequel on souhaite charger la liste des modèles de quantité</param>
    /// <param name="exerciceId">Identifiant de l'exercice pour lequel on souhaite charger la liste des modèles de quantité</param>
    [StackTraceEntryAttribute()]
    public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ModeleQuantite>> ChargerListeModeleSaisieQuantite(System.Guid dossierId, System.Guid exerciceId)
    {
      // This adapter exposes IModeleQuantiteService and forwards to the
      // IModeleQuantiteServiceDynamic_ForWCF channel in InnerInterface. As with the axis adapters,
      // BeforeCall runs once and sits outside the try.
      BeforeCall("ChargerListeModeleSaisieQuantite");
      // Retries granted so far. The first failure reports 0.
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
            // OnExceptionCall alone decides whether to retry, because the loop has no limit of its
            // own.
            if (OnExceptionCall(ex, exceptionCallRetriesNB))
            {
              // Ré-appel sur InnerInterface.
              exceptionCallRetriesNB++;
            }
            else
            {
              // A bare throw keeps the original stack trace.
              throw;
            }
          }
        }
      }
      finally
      {
        // Runs once per call, after the last attempt, on success or failure.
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
      // Same bracketing and retry rule, with dossierId as the only argument.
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
      // The same three list instances are passed on every attempt. A retry sends the same added,
      // modified and removed sets again.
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
