/*
 * Exposes IProcessusServiceDynamic_ForWCF on top of an IProcessusService held by
 * StandardServiceStubBase, the mirror of ProcessusServiceDynamic_ForWCF_Adapter. Each of the six
 * operations forwards its arguments to InnerInterface and returns the result unchanged. Every
 * method calls BeforeCall and then tries the inner call in a loop. In that loop OnExceptionCall,
 * given the exception and the count of failed attempts, decides between another try and a rethrow,
 * and AfterCall follows in a finally block.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  using System;
  using System.Collections.Generic;
  using Lanlavik.Compta.Common.ApplicationParametree.Commun;
  using Lanlavik.Data;
  using Lanlavik.ServiceModel;
  using Lanlavik.ServiceModel.Runtime.Proxies;

  [Component("4e7599e8-4aef-4b7b-9d95-56d0fb560bc5")]
  public class ProcessusService_Adapter : StandardServiceStubBase<IProcessusService>, IProcessusServiceDynamic_ForWCF
  {
    /// <summary>
    /// Nothing is checked or converted; null lists and a versionId without a value reach
    /// InnerInterface as given.
    /// </summary>
    public virtual BusinessResult<List<Processus>> ObtenirListeProcessus(List<Guid> listePerimetreId, Guid perimetreVersionId, Nullable<Guid> versionId)
    {
      this.BeforeCall("ObtenirListeProcessus");
      try {
        // Starts at 0 for each public call, so a count never carries over from one call to the
        // next.
        int i = 0;
        while (true) {
          try {
            return this.InnerInterface.ObtenirListeProcessus(listePerimetreId, perimetreVersionId, versionId);
          } catch (System.Exception e) {
            // A true result only raises i; the loop then repeats the inner call with the same
            // arguments.
            if (this.OnExceptionCall(e, i)) {
              i++;
            } else {
              // Rethrows the caught exception unchanged when OnExceptionCall declines another
              // attempt.
              throw;
            }
          }
        }
      } finally {
        // Runs after a success and after the rethrow, once per public call however many attempts
        // were made.
        this.AfterCall("ObtenirListeProcessus");
      }
    }
    /// <summary>
    /// Five arguments go through in signature order, including the Boolean flag and the nullable
    /// versionId.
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
    /// Returns the non-generic BusinessResult; with retries, InnerInterface can receive the same
    /// three lists more than once.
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
    /// Same forwarding as ObtenirListeProcessus, but with listeClasseMetierId in place of
    /// listePerimetreId.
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
    /// Takes two Guid values, which cannot be null, and returns InnerInterface's
    /// BusinessResult&lt;Boolean&gt;.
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
    /// Last of the six operations, with the same loop, hooks and forwarding as the others.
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
