/*
 * Implements IProcessusService over a ServiceProxyBase typed on IProcessusServiceDynamic_ForWCF:
 * each of its six operations passes its arguments unchanged to the matching InnerInterface method
 * and returns that result. All six share one shape: BeforeCall with the operation name, an open
 * loop of attempts, and AfterCall in finally. As a result, the hooks see one before and one after
 * per public call regardless of retries. The retry decision comes from OnExceptionCall, which
 * receives the exception and the number of attempts that have already failed.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  using System;
  using System.Collections.Generic;
  using Lanlavik.Compta.Common.ApplicationParametree.Commun;
  using Lanlavik.Data;
  using Lanlavik.ServiceModel;
  using Lanlavik.ServiceModel.Runtime.Proxies;

  [Component("b0b552fa-9ee8-407e-9815-f2e4e74e7b3b")]
  public class ProcessusServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IProcessusServiceDynamic_ForWCF>, IProcessusService
  {
    /// <summary>
    /// The configuration name, configuration file, client context and service provider all go to
    /// the base; this class keeps no state of its own.
    /// </summary>
    public ProcessusServiceDynamic_ForWCF_Adapter(System.String endpointConfigurationName, System.String wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
      : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
    }
    /// <summary>
    /// versionId is a Nullable&lt;Guid&gt; and is handed on as is, including when it has no value.
    /// </summary>
    public virtual BusinessResult<List<Processus>> ObtenirListeProcessus(List<Guid> listePerimetreId, Guid perimetreVersionId, Nullable<Guid> versionId)
    {
      this.BeforeCall("ObtenirListeProcessus");
      try {
        // Counts failed attempts: 0 is passed for the first failure, 1 for the second, and so on.
        int i = 0;
        while (true) {
          try {
            return this.InnerInterface.ObtenirListeProcessus(listePerimetreId, perimetreVersionId, versionId);
          } catch (System.Exception e) {
            // Example: OnExceptionCall returns true for 0 and false for 1, so the call is tried
            // twice and the second exception reaches the caller.
            if (this.OnExceptionCall(e, i)) {
              i++;
            } else {
              // A throw without an operand rethrows the caught exception with its original stack
              // trace.
              throw;
            }
          }
        }
      } finally {
        // Runs once per public call, after the last attempt, including when that attempt threw.
        this.AfterCall("ObtenirListeProcessus");
      }
    }
    /// <summary>
    /// listePerimetreId is an IEnumerable&lt;Guid&gt; here; each retry passes the same instance, so
    /// a lazy sequence can be enumerated again by InnerInterface.
    /// </summary>
    public virtual BusinessResult<List<ProcessusPourUtilisation>> ObtenirListeProcessusClasseEtalon(System.String nomProcessus, System.Boolean obtenirUniquementClasseEtalon, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId, Nullable<Guid> versionId)
    {
      this.BeforeCall("ObtenirListeProcessusClasseEtalon");
      try {
        int i = 0;
        while (true) {
          try {
            return this.InnerInterface.ObtenirListeProcessusClasseEtalon(nomProcessus, obtenirUniquementClasseEtalon, listePerimetreId, perimetreVersionId, versionId);
          } catch (System.Exception e) {
            if (this.OnExceptionCall(e, i)) {
              i++;
            } else {
              throw;
            }
          }
        }
      } finally {
        this.AfterCall("ObtenirListeProcessusClasseEtalon");
      }
    }
    /// <summary>
    /// The three IList&lt;Processus&gt; arguments keep their order, and a retry sends the same list
    /// instances again, so any change InnerInterface made to them during a failed attempt is what
    /// the next attempt receives.
    /// </summary>
    public virtual BusinessResult EnregistrerListeProcessus(IList<Processus> listeProcessusAjout, IList<Processus> listeProcessusModification, IList<Processus> listeProcessusSuppression, Guid perimetreVersionId, Nullable<Guid> versionId)
    {
      this.BeforeCall("EnregistrerListeProcessus");
      try {
        int i = 0;
        while (true) {
          try {
            return this.InnerInterface.EnregistrerListeProcessus(listeProcessusAjout, listeProcessusModification, listeProcessusSuppression, perimetreVersionId, versionId);
          } catch (System.Exception e) {
            if (this.OnExceptionCall(e, i)) {
              i++;
            } else {
              throw;
            }
          }
        }
      } finally {
        this.AfterCall("EnregistrerListeProcessus");
      }
    }
    /// <summary>
    /// Returns the same result type as ObtenirListeProcessus,
    /// BusinessResult&lt;List&lt;Processus&gt;&gt;, though its input is listeClasseMetierId.
    /// </summary>
    public virtual BusinessResult<List<Processus>> ObtenirListeProcessusPourListeClasseMetier(List<Guid> listeClasseMetierId, Guid perimetreVersionId, Nullable<Guid> versionId)
    {
      this.BeforeCall("ObtenirListeProcessusPourListeClasseMetier");
      try {
        int i = 0;
        while (true) {
          try {
            return this.InnerInterface.ObtenirListeProcessusPourListeClasseMetier(listeClasseMetierId, perimetreVersionId, versionId);
          } catch (System.Exception e) {
            if (this.OnExceptionCall(e, i)) {
              i++;
            } else {
              throw;
            }
          }
        }
      } finally {
        this.AfterCall("ObtenirListeProcessusPourListeClasseMetier");
      }
    }
    /// <summary>
    /// Returns BusinessResult&lt;Boolean&gt;; the result is passed back without being read here.
    /// </summary>
    public virtual BusinessResult<System.Boolean> VerifierSuppressionProcessus(Guid processusId, Guid perimetreVersionId)
    {
      this.BeforeCall("VerifierSuppressionProcessus");
      try {
        int i = 0;
        while (true) {
          try {
            return this.InnerInterface.VerifierSuppressionProcessus(processusId, perimetreVersionId);
          } catch (System.Exception e) {
            if (this.OnExceptionCall(e, i)) {
              i++;
            } else {
              throw;
            }
          }
        }
      } finally {
        this.AfterCall("VerifierSuppressionProcessus");
      }
    }
    /// <summary>
    /// listeIdentifiantMenu is a List&lt;String&gt;, forwarded with no check for null or an empty
    /// list.
    /// </summary>
    public virtual BusinessResult<List<Guid>> ObtenirListeProcessusIdSelonMenu(List<System.String> listeIdentifiantMenu, Guid perimetreVersionId)
    {
      this.BeforeCall("ObtenirListeProcessusIdSelonMenu");
      try {
        int i = 0;
        while (true) {
          try {
            return this.InnerInterface.ObtenirListeProcessusIdSelonMenu(listeIdentifiantMenu, perimetreVersionId);
          } catch (System.Exception e) {
            if (this.OnExceptionCall(e, i)) {
              i++;
            } else {
              throw;
            }
          }
        }
      } finally {
        this.AfterCall("ObtenirListeProcessusIdSelonMenu");
      }
    }
  }
}
