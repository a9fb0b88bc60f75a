using System;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Provide the proxy that calls <see cref="IRechercherParametrageStreamingService"/> for single channel call, that implement IRechercherParametrageStreamingService instance.
    /// </summary>
    public class IRechercherParametrageStreamingService_Proxy : SingleChannelProxyBase, IRechercherParametrageStreamingService
    {

      #region constructors
      /// <summary>
      /// Constructor of <see cref="IRechercherParametrageStreamingService_Proxy" />.
      /// </summary>
      /// <param name="caller"> Implement <see cref="SingleChannelCaller "/> call methods to configure a service containing an outputChannel. </param>
      /// <param name="serviceProvider"> Implement <see cref="ServiceProvider"/> provide an instance of IServiceBase implemented. For using "based" method. </param>
      /// <param name="clientContext"> Implement <see cref="ClientContextBase"/> provide an instance of ClientContextBase implemented. Containing all information about client context. </param>
      public IRechercherParametrageStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) { }
      #endregion
      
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
      public virtual Lanlavik.ServiceModel.Streaming.StreamResponse RechercherParametrage(Lanlavik.Compta.Common.ApplicationParametree.Commun.ParametreOptionsRechercheParametrage parametres)
      {
          // The hooks run once around every attempt. If BeforeCall throws, AfterCall is not
          // reached.
          BeforeCall("RechercherParametrage");
          int retryCount = 0;
          try
          {
              while (true)
              {
                  try
                  {
                      // The explicit declared type lets a null parametres still be sent typed.
                      SingleChannelCallParameter arg0 = new SingleChannelCallParameter(parametres, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.ParametreOptionsRechercheParametrage));
                      // The string operation name is not checked by the compiler. A failed cast of
                      // the reply lands in the catch and may be retried.
                      return (Lanlavik.ServiceModel.Streaming.StreamResponse)CallMethod(typeof(IRechercherParametrageStreamingService), "RechercherParametrage", arg0);
                  }
                  catch (Exception ex)
                  {
                      // The count starts at 0 on the first failure. When the retry is refused, the
                      // bare throw keeps the original stack trace.
                      if (OnExceptionCall(ex, retryCount))
                          retryCount++;
                      else
                          throw;
                  }
              }
          }
          finally
          {
              // This runs once the StreamResponse is returned, so errors while the caller reads
              // the stream are outside this retry loop.
              AfterCall("RechercherParametrage");
          }
      }
      
      /// <summary>
      /// Lance la recherche de parametrage au sein de la classe et la version courante selectionnee
      /// et dont  l'element est inclus dans le parametrage contenu
      /// </summary>
      /// <param name="parametres">patern de parametre a localisé</param>
      /// <returns>listre des parametre sous forme de steam</returns>
      public virtual Lanlavik.ServiceModel.Streaming.StreamResponse RechercherParametrageUtilisantElement(Lanlavik.Compta.Common.ApplicationParametree.Commun.ParametreOptionsRechercheParametrage parametres)
      {
          BeforeCall("RechercherParametrageUtilisantElement");
          int retryCount = 0;
          try
          {
              while (true)
              {
                  try
                  {
                      // The parameter is rebuilt on every attempt with the same parametres
                      // instance.
                      SingleChannelCallParameter arg0 = new SingleChannelCallParameter(parametres, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.ParametreOptionsRechercheParametrage));
                      // Only obtaining the stream is retried here. Reading it happens after
                      // AfterCall has run.
                      return (Lanlavik.ServiceModel.Streaming.StreamResponse)CallMethod(typeof(IRechercherParametrageStreamingService), "RechercherParametrageUtilisantElement", arg0);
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
