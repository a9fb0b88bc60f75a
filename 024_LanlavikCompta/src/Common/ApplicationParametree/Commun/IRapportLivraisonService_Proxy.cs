using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Provide the proxy that calls <see cref="IRapportLivraisonService"/> for single channel call, that implement IRapportLivraisonService instance.
    /// </summary>
    public class IRapportLivraisonService_Proxy : SingleChannelProxyBase, IRapportLivraisonService
    {

      #region constructors
      /// <summary>
      /// Constructor of <see cref="IRapportLivraisonService_Proxy" />.
      /// </summary>
      /// <param name="caller"> Implement <see cref="SingleChannelCaller "/> call methods to configure a service containing an outputChannel. </param>
      /// <param name="serviceProvider"> Implement <see cref="ServiceProvider"/> provide an instance of IServiceBase implemented. For using "based" method. </param>
      /// <param name="clientContext"> Implement <see cref="ClientContextBase"/> provide an instance of ClientContextBase implemented. Containing all information about client context. </param>
      public IRapportLivraisonService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) { }
      #endregion
      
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
      public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.RapportLivraison>> ObtenirListeRapportLivraison(int domaineId, System.Collections.Generic.IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeTraitement> listeTypeTraitement)
      {
          // The hooks run once around all attempts. If BeforeCall throws, AfterCall is not
          // reached.
          BeforeCall("ObtenirListeRapportLivraison");
          int retryCount = 0;
          try
          {
              while (true)
              {
                  try
                  {
                      // The parameters are rebuilt inside the try on every attempt, each with its
                      // declared type.
                      SingleChannelCallParameter arg0 = new SingleChannelCallParameter(domaineId, typeof(int));
                      // The declared type is given explicitly because a null sequence has no
                      // runtime type to read.
                      SingleChannelCallParameter arg1 = new SingleChannelCallParameter(listeTypeTraitement, typeof(System.Collections.Generic.IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeTraitement> ));
                      // The interface is passed as a Type and the operation as a string, so the
                      // compiler does not catch a rename of the method here. If the cast of the
                      // reply fails, it also goes to the catch and may be retried.
                      return (BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.RapportLivraison>>)CallMethod(typeof(IRapportLivraisonService), "ObtenirListeRapportLivraison", arg0, arg1);
                  }
                  catch (Exception ex)
                  {
                      // The count is 0 on the first failure and grows by one per granted retry. On
                      // a refusal, the caught exception is rethrown as is.
                      if (OnExceptionCall(ex, retryCount))
                          retryCount++;
                      else
                          throw;
                  }
              }
          }
          finally
          {
              // This runs exactly once, whether the last attempt returned or threw.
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
                      // A null packagerId is still sent typed as Nullable<Guid>.
                      SingleChannelCallParameter arg0 = new SingleChannelCallParameter(packagerId, typeof(Nullable<System.Guid>));
                      // The reply is cast to the non-generic BusinessResult. A reply of another
                      // type throws here, inside the retry loop.
                      return (BusinessResult)CallMethod(typeof(IRapportLivraisonService), "SupprimerRapportPourPackageId", arg0);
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
                      // The parameters are rebuilt for every attempt, so a retry sends the same
                      // domaineId and identifiers again.
                      SingleChannelCallParameter arg0 = new SingleChannelCallParameter(domaineId, typeof(int));
                      SingleChannelCallParameter arg1 = new SingleChannelCallParameter(listeRapportId, typeof(System.Collections.Generic.IEnumerable<System.Guid> ));
                      // Reports deleted before a failure may be requested for deletion again on
                      // the retry.
                      return (BusinessResult)CallMethod(typeof(IRapportLivraisonService), "SupprimerListeRapport", arg0, arg1);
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
