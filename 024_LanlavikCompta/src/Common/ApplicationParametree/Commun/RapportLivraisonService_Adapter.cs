using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Provide the wcf adapter of IRapportLivraisonService, that implement IRapportLivraisonService instance.
    /// </summary>
    public class RapportLivraisonService_Adapter : StandardServiceStubBase<IRapportLivraisonService>, IRapportLivraisonServiceDynamic_ForWCF
    {

      #region methodes
      /// <summary>
      /// Obtient la liste des rapports de livraisons appartenant au domaine fur fonctionnel livraison
      /// </summary>
      /// <param name="domaineId">identifiant de domaine fonctionnel recherche</param>
      /// <param name="listeTypeTraitement">liste des types de traitement</param>
      /// <returns>liste des parametres situes dans le domaine fonctionnel Livraison</returns>
      /// <exception cref="System.Exception">en cas d'erreur innatendue</exception>
      /// <exception cref=".ArgumentNullException">en cas de :
      /// argument null</exception>
      public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.RapportLivraison>> ObtenirListeRapportLivraison(int domaineId, System.Collections.Generic.IEnumerable<EnumTypeTraitement> listeTypeTraitement)
      {
          // This has the same loop as the client adapter. Where both layers sit on one call path,
          // each one retries on its own, with its own count.
          BeforeCall("ObtenirListeRapportLivraison");
          int retryCount = 0;
          try
          {
              while (true)
              {
                  try
                  {
                      // Reading InnerInterface inside the try means a failure to reach the wrapped
                      // service also goes through OnExceptionCall.
                      return InnerInterface.ObtenirListeRapportLivraison(domaineId, listeTypeTraitement);
                  }
                  catch (Exception ex)
                  {
                      // Only a false from OnExceptionCall ends the loop with an exception, and the
                      // bare throw preserves the stack trace.
                      if (OnExceptionCall(ex, retryCount))
                          retryCount++;
                      else
                          throw;
                  }
              }
          }
          finally
          {
              // AfterCall runs once per call, not once per attempt.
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
                      // Each retry deletes by the same packagerId, including a null one.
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
      /// Supprimer tous les rapports selon dans le domaine fonctionnel Livraison offrant les identifiants 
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
                      // The same listeRapportId sequence instance is handed over on every attempt.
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
