using System;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Provide the wcf client adapter of IRechercherParametrageStreamingServiceDynamic_ForWCF, that implement IRechercherParametrageStreamingService instance.
    /// </summary>
    public class RechercherParametrageStreamingServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IRechercherParametrageStreamingServiceDynamic_ForWCF>, IRechercherParametrageStreamingService
    {

      #region constructors
      /// <summary>
      /// Constructor of <see cref="RechercherParametrageStreamingServiceDynamic_ForWCF_Adapter" />.
      /// </summary>
      /// <param name="endpointConfigurationName"> Name of the endpoint configuration. </param>
      /// <param name="wcfFileConfig"> WCF configuration file. </param>
      /// <param name="context"> Implement <see cref="ClientContextBase"/> provide an instance of ClientContextBase implemented. Containing all information about client context. </param>
      /// <param name="serviceProvider"> Implement <see cref="ServiceProvider"/> provide an instance of IServiceBase implemented. For using "based" method. </param>
      public RechercherParametrageStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) { }
      #endregion
      
      #region methodes
      /// <summary>
      /// Obtient la liste des parametres
      /// Spécial streaming : l'envoi s'effectue par fragment de la liste de parametrages
      /// </summary>
      /// <param name="parametres">ensemble de parametres impliques dans la recherche</param>
      /// <returns>liste des parametrages resultats</returns>
      public virtual Lanlavik.ServiceModel.Streaming.StreamResponse RechercherParametrage(ParametreOptionsRechercheParametrage parametres)
      {
          // BeforeCall runs outside the try. If it throws, no attempt is made and AfterCall is
          // skipped.
          BeforeCall("RechercherParametrage");
          int retryCount = 0;
          try
          {
              while (true)
              {
                  try
                  {
                      // The StreamResponse is returned as soon as it is obtained, so AfterCall
                      // runs before the caller reads from it. The retry loop covers only obtaining
                      // the response, not failures while reading it.
                      return InnerInterface.RechercherParametrage(parametres);
                  }
                  catch (Exception ex)
                  {
                      // The count passed is the number of retries already granted, 0 on the first
                      // failure. A refusal rethrows with the original stack trace.
                      if (OnExceptionCall(ex, retryCount))
                          retryCount++;
                      else
                          throw;
                  }
              }
          }
          finally
          {
              // This runs once per call, after the last attempt.
              AfterCall("RechercherParametrage");
          }
      }
      
      /// <summary>
      /// Lance la recherche de parametrage au sein de la classe et la version courante selectionnee
      /// et dont l'element est inclus dans le parametrage contenu
      /// </summary>
      /// <param name="parametres">patern de parametre a localiser</param>
      /// <returns>liste des parametres sous forme de stream</returns>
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
                      // As above, only obtaining the stream is retried. Reading it happens after
                      // this method has returned.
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
