using System;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Provide the wcf adapter of IRechercherParametrageStreamingService, that implement IRechercherParametrageStreamingService instance.
    /// </summary>
    public class RechercherParametrageStreamingService_Adapter : StandardServiceStubBase<IRechercherParametrageStreamingService>, IRechercherParametrageStreamingServiceDynamic_ForWCF
    {

      #region methodes
      /// <summary>
      /// Obtient la liste des parametres
      /// Spécial streaming : l'envoi s'effectue par fragment de la liste de parametrages
      /// </summary>
      /// <param name="parametres">ensemble de parametres impliques dans la recherche</param>
      /// <returns>liste des parametrages resultats</returns>
      /// <exception cref="System.Exception">en cas d'erreur innatendue</exception>
      /// <exception cref=".ArgumentNullException">en cas de :
      /// argument null</exception>
      public virtual Lanlavik.ServiceModel.Streaming.StreamResponse RechercherParametrage(ParametreOptionsRechercheParametrage parametres)
      {
          // This has the same retry loop as the client adapter. Where both sit on one call path,
          // each retries independently.
          BeforeCall("RechercherParametrage");
          int retryCount = 0;
          try
          {
              while (true)
              {
                  try
                  {
                      // InnerInterface is read inside the try, so a failure to reach it is also
                      // offered to OnExceptionCall.
                      return InnerInterface.RechercherParametrage(parametres);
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
              // AfterCall runs once, as soon as the StreamResponse is handed back, before it is
              // read.
              AfterCall("RechercherParametrage");
          }
      }
      
      /// <summary>
      /// Lance la recherche de parametrage au sein de la classe et la version courante selectionnee
      /// et dont  l'element est inclus dans le parametrage contenu
      /// </summary>
      /// <param name="parametres">patern de parametre a localisé</param>
      /// <returns>listre des parametre sous forme de steam</returns>
      public virtual Lanlavik.ServiceModel.Streaming.StreamResponse RechercherParametrageUtilisantElement(ParametreOptionsRechercheParametrage parametres)
      {
          BeforeCall("RechercherParametrageUtilisantElement");
          int retryCount = 0;
          try
          {
              while (true)
              {
                  try
                  {
                      // A retry resends the same parametres instance to the wrapped service.
                      return InnerInterface.RechercherParametrageUtilisantElement(parametres);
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
              AfterCall("RechercherParametrageUtilisantElement");
          }
      }
      #endregion methodes
    }
}
