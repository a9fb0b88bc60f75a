using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Provide the wcf client adapter of IRapportLivraisonServiceDynamic_ForWCF, that implement IRapportLivraisonService instance.
    /// </summary>
    public class RapportLivraisonServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IRapportLivraisonServiceDynamic_ForWCF>, IRapportLivraisonService
    {

      #region constructors
      /// <summary>
      /// Constructor of <see cref="RapportLivraisonServiceDynamic_ForWCF_Adapter" />.
      /// </summary>
      /// <param name="endpointConfigurationName"> Name of the endpoint configuration. </param>
      /// <param name="wcfFileConfig"> WCF configuration file. </param>
      /// <param name="context"> Implement <see cref="ClientContextBase"/> provide an instance of ClientContextBase implemented. Containing all information about client context. </param>
      /// <param name="serviceProvider"> Implement <see cref="ServiceProvider"/> provide an instance of IServiceBase implemented. For using "based" method. </param>
      public RapportLivraisonServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) { }
      #endregion
      
      #region methodes
      /// <summary>
      /// Obtient la liste des rapports de livraisons appartenant au domaine fonctionnel livraison
      /// </summary>
      /// <param name="domaineId">identifiant de domaine fonctionnel recherche</param>
      /// <param name="listeTypeTraitement">liste des types de traitement</param>
      /// <returns>liste des parametres situes dans le domaine fonctionnel Livraison</returns>
      public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.RapportLivraison>> ObtenirListeRapportLivraison(int domaineId, System.Collections.Generic.IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeTraitement> listeTypeTraitement)
      {
          // BeforeCall runs outside the try. If it throws, no attempt is made and AfterCall is
          // skipped.
          BeforeCall("ObtenirListeRapportLivraison");
          int retryCount = 0;
          try
          {
              // This loop ends only on a return or when OnExceptionCall refuses a retry.
              while (true)
              {
                  try
                  {
                      // InnerInterface is read on every attempt inside the try. A failure to
                      // obtain it is therefore also handed to OnExceptionCall and may be retried.
                      return InnerInterface.ObtenirListeRapportLivraison(domaineId, listeTypeTraitement);
                  }
                  catch (Exception ex)
                  {
                      // The count passed is the number of retries already granted, 0 on the first
                      // failure. When the retry is refused, the bare throw keeps the original
                      // stack trace.
                      if (OnExceptionCall(ex, retryCount))
                          retryCount++;
                      else
                          throw;
                  }
              }
          }
          finally
          {
              // This runs once per call, after the final attempt, on success or failure.
              AfterCall("ObtenirListeRapportLivraison");
          }
      }
      
      /// <summary>
      /// Supprimer tous les rapport associées au package d'id en paramètre
      /// </summary>
      /// <param name="packagerId"></param>
      /// <returns></returns>
      public virtual BusinessResult SupprimerRapportPourPackageId(Nullable<System.Guid> packagerId)
      {
          BeforeCall("SupprimerRapportPourPackageId");
          int retryCount = 0;
          try
          {
              while (true)
              {
                  try
                  {
                      // A null packagerId is passed on unchanged, and each retry sends it again.
                      return InnerInterface.SupprimerRapportPourPackageId(packagerId);
                  }
                  catch (Exception ex)
                  {
                      if (OnExceptionCall(ex, retryCount))
                          retryCount++;
                      else
                          throw;
                  }
              }
          }
          finally
          {
              AfterCall("SupprimerRapportPourPackageId");
          }
      }
      
      /// <summary>
      /// Supprimer tous les rapports dans le domaine fonctionnel Livraison offrant les identifiants 
      /// passes en parametre
      /// </summary>
      /// <param name="domaineId">identifiant de domaine fonctionnel recherche</param>
      /// <param name="listeRapportId">liste des identifiants de rapports de livraison a supprimer</param>
      /// <returns></returns>
      public virtual BusinessResult SupprimerListeRapport(int domaineId, System.Collections.Generic.IEnumerable<System.Guid> listeRapportId)
      {
          BeforeCall("SupprimerListeRapport");
          int retryCount = 0;
          try
          {
              while (true)
              {
                  try
                  {
                      // A retry resends the same domaineId and listeRapportId. Reports deleted
                      // before the failure are therefore requested for deletion a second time.
                      return InnerInterface.SupprimerListeRapport(domaineId, listeRapportId);
                  }
                  catch (Exception ex)
                  {
                      if (OnExceptionCall(ex, retryCount))
                          retryCount++;
                      else
                          throw;
                  }
              }
          }
          finally
          {
              AfterCall("SupprimerListeRapport");
          }
      }
      #endregion methodes
    }
}
