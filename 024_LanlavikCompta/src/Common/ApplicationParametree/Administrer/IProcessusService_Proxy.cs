using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Provide the proxy that calls <see cref="IProcessusService"/> for single channel call, that implement IProcessusService instance.
    /// </summary>
    public class IProcessusService_Proxy : SingleChannelProxyBase, IProcessusService
    {

      #region constructors
      /// <summary>
      /// Constructor of <see cref="IProcessusService_Proxy" />.
      /// </summary>
      /// <param name="caller"> Implement <see cref="SingleChannelCaller "/> call methods to configure a service containing an outputChannel. </param>
      /// <param name="serviceProvider"> Implement <see cref="ServiceProvider"/> provide an instance of IServiceBase implemented. For using "based" method. </param>
      /// <param name="clientContext"> Implement <see cref="ClientContextBase"/> provide an instance of ClientContextBase implemented. Containing all information about client context. </param>
      public IProcessusService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) { }
      #endregion
      
      #region methodes
      /// <summary>
      /// Obtient la liste complète des processus d'un perimetre version
      /// </summary>
      /// <param name="listePerimetreId">Liste des id des perimetre à partir du perimetre version courant</param>
      /// <param name="perimetreVersionId">Id du perimetre version courant</param>
      /// <param name="versionId">Id de la version archive courante</param>
      /// <returns>La liste des objets métiers trouvées</returns>
      /// <exception cref="Exception">en cas d'erreur innatendue</exception>
      /// <exception cref="ArgumentNullException">en cas de :
      /// argument null</exception>
      public virtual BusinessResult<System.Collections.Generic.List<Processus>> ObtenirListeProcessus(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, Nullable<System.Guid> versionId)
      {
          // BeforeCall runs once per call and sits outside the try. If it throws, no attempt is
          // made and AfterCall is not run.
          BeforeCall("ObtenirListeProcessus");
          // This counts the retries already granted. It starts at 0 for each call and is never
          // reset inside the loop.
          int retryCount = 0;
          try
          {
              // The loop has no bound of its own. It ends only when the remote call returns or
              // when OnExceptionCall refuses a retry.
              while (true)
              {
                  try
                  {
                      // The parameters are rebuilt on every attempt. Each one carries its declared
                      // type explicitly, because a null list or a null versionId has no runtime
                      // type to read.
                      SingleChannelCallParameter arg0 = new SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>));
                      SingleChannelCallParameter arg1 = new SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                      SingleChannelCallParameter arg2 = new SingleChannelCallParameter(versionId, typeof(Nullable<System.Guid>));
                      // The operation name is a plain string, so the compiler does not catch a
                      // rename of the interface method here. If the cast of the reply fails, that
                      // exception also lands in the catch below and may be retried.
                      return (BusinessResult<System.Collections.Generic.List<Processus>>)CallMethod(typeof(IProcessusService), "ObtenirListeProcessus", arg0, arg1, arg2);
                  }
                  catch (Exception ex)
                  {
                      // OnExceptionCall sees the count before it is incremented: 0 on the first
                      // failure, 1 on the second, and so on. When it returns false, the bare throw
                      // rethrows the exception with its original stack trace.
                      if (OnExceptionCall(ex, retryCount))
                          retryCount++;
                      else
                          throw;
                  }
              }
          }
          finally
          {
              // This runs exactly once per call, after the last attempt, whether that attempt
              // returned or threw.
              AfterCall("ObtenirListeProcessus");
          }
      }
      
      /// <summary>
      /// Obtient la liste des processus, avec information d'utilisation, utilise par l'administrationApp
      /// </summary>
      /// <param name="nomProcessus"></param>
      /// <param name="obtenirUniquementClasseEtalon"></param>
      /// <param name="listePerimetreId">Liste des id des perimetre à partir du perimetre version courant</param>
      /// <param name="perimetreVersionId">Id du perimetre version courant</param>
      /// <param name="versionId">Id de la version archive courante</param>
      /// <returns></returns>
      public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ProcessusPourUtilisation>> ObtenirListeProcessusClasseEtalon(string nomProcessus, bool obtenirUniquementClasseEtalon, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, Nullable<System.Guid> versionId)
      {
          // The hooks bracket the whole call, including every retry, not each attempt.
          BeforeCall("ObtenirListeProcessusClasseEtalon");
          int retryCount = 0;
          try
          {
              while (true)
              {
                  try
                  {
                      SingleChannelCallParameter arg0 = new SingleChannelCallParameter(nomProcessus, typeof(string));
                      SingleChannelCallParameter arg1 = new SingleChannelCallParameter(obtenirUniquementClasseEtalon, typeof(bool));
                      // The declared type IEnumerable<Guid> is passed, not the runtime type of
                      // whatever sequence the caller supplies.
                      SingleChannelCallParameter arg2 = new SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.IEnumerable<System.Guid> ));
                      SingleChannelCallParameter arg3 = new SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                      SingleChannelCallParameter arg4 = new SingleChannelCallParameter(versionId, typeof(Nullable<System.Guid>));
                      // Arguments go by position, arg0 to arg4, in the same order as this method's
                      // parameters.
                      return (BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ProcessusPourUtilisation>>)CallMethod(typeof(IProcessusService), "ObtenirListeProcessusClasseEtalon", arg0, arg1, arg2, arg3, arg4);
                  }
                  catch (Exception ex)
                  {
                      // A retry resends all five arguments unchanged. A refusal rethrows the
                      // exception that was caught.
                      if (OnExceptionCall(ex, retryCount))
                          retryCount++;
                      else
                          throw;
                  }
              }
          }
          finally
          {
              AfterCall("ObtenirListeProcessusClasseEtalon");
          }
      }
      
      /// <summary>
      /// Service pour enregistrer une liste de processus
      /// </summary>
      /// <param name="listeProcessusAjout"></param>
      /// <param name="listeProcessusModification"></param>
      /// <param name="listeProcessusSuppression"></param>
      /// <param name="perimetreVersionId">perimetreVersion courant</param>
      /// <param name="versionId">null si est un perimetre non archive</param>
      /// <returns></returns>
      public virtual BusinessResult EnregistrerListeProcessus(System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Commun.Processus> listeProcessusAjout, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Commun.Processus> listeProcessusModification, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Commun.Processus> listeProcessusSuppression, System.Guid perimetreVersionId, Nullable<System.Guid> versionId)
      {
          // BeforeCall and AfterCall wrap the whole save once, however many attempts it takes.
          BeforeCall("EnregistrerListeProcessus");
          int retryCount = 0;
          try
          {
              while (true)
              {
                  try
                  {
                      SingleChannelCallParameter arg0 = new SingleChannelCallParameter(listeProcessusAjout, typeof(System.Collections.Generic.IList<Processus>));
                      SingleChannelCallParameter arg1 = new SingleChannelCallParameter(listeProcessusModification, typeof(System.Collections.Generic.IList<Processus>));
                      SingleChannelCallParameter arg2 = new SingleChannelCallParameter(listeProcessusSuppression, typeof(System.Collections.Generic.IList<Processus>));
                      SingleChannelCallParameter arg3 = new SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                      SingleChannelCallParameter arg4 = new SingleChannelCallParameter(versionId, typeof(Nullable<System.Guid>));
                      // A retry sends the whole add, modify and delete set again. If the service
                      // applied it before the failure surfaced, the service receives the same set
                      // a second time.
                      return (BusinessResult)CallMethod(typeof(IProcessusService), "EnregistrerListeProcessus", arg0, arg1, arg2, arg3, arg4);
                  }
                  catch (Exception ex)
                  {
                      // Whether this write may be retried is decided only by OnExceptionCall. This
                      // method treats it exactly like the read calls.
                      if (OnExceptionCall(ex, retryCount))
                          retryCount++;
                      else
                          throw;
                  }
              }
          }
          finally
          {
              AfterCall("EnregistrerListeProcessus");
          }
      }
      
      /// <summary>
      /// Etablit et renvoit une liste de processus en fonction d'une liste de Classe métiers
      /// </summary>
      /// <param name="listeClasseMetierId">Liste de Classe métiers</param>
      /// <param name="perimetreVersionId">Identifiant de la version courante du périmètre</param>
      /// <param name="versionId">Identifiant de la version archive</param>
      /// <returns>Renvoi la liste des processus trouvé</returns>
      public virtual BusinessResult<System.Collections.Generic.List<Processus>> ObtenirListeProcessusPourListeClasseMetier(System.Collections.Generic.List<System.Guid> listeClasseMetierId, System.Guid perimetreVersionId, Nullable<System.Guid> versionId)
      {
          // The counter is local, so every call starts again from 0, even on the same proxy
          // instance.
          BeforeCall("ObtenirListeProcessusPourListeClasseMetier");
          int retryCount = 0;
          try
          {
              while (true)
              {
                  try
                  {
                      SingleChannelCallParameter arg0 = new SingleChannelCallParameter(listeClasseMetierId, typeof(System.Collections.Generic.List<System.Guid>));
                      SingleChannelCallParameter arg1 = new SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                      // A null versionId still travels typed as Nullable<Guid>.
                      SingleChannelCallParameter arg2 = new SingleChannelCallParameter(versionId, typeof(Nullable<System.Guid>));
                      return (BusinessResult<System.Collections.Generic.List<Processus>>)CallMethod(typeof(IProcessusService), "ObtenirListeProcessusPourListeClasseMetier", arg0, arg1, arg2);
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
              AfterCall("ObtenirListeProcessusPourListeClasseMetier");
          }
      }
      
      /// <summary>
      /// Vérifier si le processus passé en argument est autorisé à être supprimé
      /// </summary>
      /// <param name="processusId">Id du processus pour lequel la vérification est attendue</param>
      /// <param name="perimetreVersionId">Id de la version du périmètre sur laquelle se réalise la vérification</param>
      /// <returns>Un bool pour indiquer si le processus peut être supprimé</returns>
      public virtual BusinessResult<bool> VerifierSuppressionProcessus(System.Guid processusId, System.Guid perimetreVersionId)
      {
          // The hooks run once, even if the check is retried several times.
          BeforeCall("VerifierSuppressionProcessus");
          int retryCount = 0;
          try
          {
              while (true)
              {
                  try
                  {
                      SingleChannelCallParameter arg0 = new SingleChannelCallParameter(processusId, typeof(System.Guid));
                      SingleChannelCallParameter arg1 = new SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                      // A failed call never turns into false here. The method either retries,
                      // throws, or returns the service's answer.
                      return (BusinessResult<bool>)CallMethod(typeof(IProcessusService), "VerifierSuppressionProcessus", arg0, arg1);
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
              AfterCall("VerifierSuppressionProcessus");
          }
      }
      
      /// <summary>
      /// Obtient la liste des identifiants des processus pour lesquelles certain menu dépend
      /// </summary>
      /// <param name="listeIdentifiantMenu"></param>
      /// <param name="perimetreVersionId"></param>
      /// <returns></returns>
      public virtual BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeProcessusIdSelonMenu(System.Collections.Generic.List<string> listeIdentifiantMenu, System.Guid perimetreVersionId)
      {
          // The hooks and the retry count are scoped to this one call.
          BeforeCall("ObtenirListeProcessusIdSelonMenu");
          int retryCount = 0;
          try
          {
              while (true)
              {
                  try
                  {
                      // A null menu list keeps its declared type List<string> through the explicit
                      // typeof.
                      SingleChannelCallParameter arg0 = new SingleChannelCallParameter(listeIdentifiantMenu, typeof(System.Collections.Generic.List<string>));
                      SingleChannelCallParameter arg1 = new SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                      // The string operation name must be kept in step with the interface method
                      // name by hand.
                      return (BusinessResult<System.Collections.Generic.List<System.Guid>>)CallMethod(typeof(IProcessusService), "ObtenirListeProcessusIdSelonMenu", arg0, arg1);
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
              AfterCall("ObtenirListeProcessusIdSelonMenu");
          }
      }
      #endregion methodes
    }
}
