/*
 * Client-side proxy for IDiffusionGEService that turns each interface method into a CallMethod
 * request, identified by the interface type and the method's name. Every method follows the same
 * path. BeforeCall runs once. Then a loop of attempts builds SingleChannelCallParameter objects
 * for the arguments, invokes CallMethod and casts its object result to the declared return type.
 * AfterCall runs once in a finally block. Each failed attempt goes to OnExceptionCall with a
 * zero-based attempt counter, and its answer decides whether the loop tries again or the exception
 * is rethrown. The class declares no fields, so any state shared between calls lives in
 * SingleChannelProxyBase.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Security;
using System.Runtime.ExceptionServices;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
  /// <summary>
  /// The caller, service provider and client context go straight to SingleChannelProxyBase, and
  /// every operation is virtual so a subclass can wrap or replace a single call.
  /// </summary>
  public class IDiffusionGEService_Proxy : SingleChannelProxyBase, IDiffusionGEService
  {
    public IDiffusionGEService_Proxy (SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
      : base (caller, serviceProvider, clientContext)
    {
    }

    /// <summary>
    /// This method is the model for all the others in the class, which differ only in argument
    /// count, declared parameter types and the cast applied to the result.
    /// </summary>
    public virtual BusinessResult<ListeEtatFormeDiffusion> ChargerListeEtatFormeDiffusion (FiltreSvgGE filtre)
    {
      // BeforeCall sits outside the retry loop, so it runs once per public call however many
      // attempts follow, and it is paired with the AfterCall in the finally block.
      BeforeCall (nameof (ChargerListeEtatFormeDiffusion));
      try
      {
        // The loop has no exit condition: it ends only by returning or by rethrowing, so it stops
        // retrying only when OnExceptionCall returns false. For example, if the first attempt
        // throws and OnExceptionCall(ex, 0) returns true, retryCounter becomes 1 and a second
        // attempt runs; if that one throws and OnExceptionCall(ex, 1) returns false, the second
        // exception propagates.
        for (var retryCounter = 0; ; retryCounter++) {
          try
          {
            // Created inside the inner try, so it is rebuilt on every attempt around the same
            // filtre reference; the declared type typeof(FiltreSvgGE) is passed explicitly, so a
            // type is given even when filtre is null.
            var param0 = new SingleChannelCallParameter (filtre, typeof (FiltreSvgGE), 0);
            // The cast sits inside the try, so a result of an unexpected type raises an
            // InvalidCastException that also goes through OnExceptionCall and may be retried.
            var result = (BusinessResult<ListeEtatFormeDiffusion>) CallMethod (typeof (IDiffusionGEService), nameof (ChargerListeEtatFormeDiffusion), param0);
            return result;
          }
          catch (Exception ex) {
            // retryCounter is 0 for the first failure, 1 for the second and so on; a true answer
            // discards this exception and starts a fresh attempt.
            if (OnExceptionCall (ex, retryCounter))
              continue;
            // A bare throw rethrows the caught exception with its original stack trace, so callers
            // see where the failure really came from.
            throw;
          }
        }
      }
      finally
      {
        // AfterCall runs exactly once, whether the call returned on the first attempt, returned
        // after retries or ended with an exception.
        AfterCall (nameof (ChargerListeEtatFormeDiffusion));
      }
    }

    /// <summary>
    /// With no arguments, CallMethod receives only the interface type and the method name, and no
    /// parameter objects are built.
    /// </summary>
    public virtual BusinessResult<List<string>> ChargerListeNoBug ()
    {
      BeforeCall (nameof (ChargerListeNoBug));
      try
      {
        for (var retryCounter = 0; ; retryCounter++) {
          try
          {
            var result = (BusinessResult<List<string>>) CallMethod (typeof (IDiffusionGEService), nameof (ChargerListeNoBug));
            return result;
          }
          catch (Exception ex) {
            if (OnExceptionCall (ex, retryCounter))
              continue;
            throw;
          }
        }
      }
      finally
      {
        AfterCall (nameof (ChargerListeNoBug));
      }
    }

    public virtual BusinessResult AjouterHistoriqueSvgGE (HistoSvgGE historique)
    {
      BeforeCall (nameof (AjouterHistoriqueSvgGE));
      try
      {
        for (var retryCounter = 0; ; retryCounter++) {
          try
          {
            var param0 = new SingleChannelCallParameter (historique, typeof (HistoSvgGE), 0);
            var result = (BusinessResult) CallMethod (typeof (IDiffusionGEService), nameof (AjouterHistoriqueSvgGE), param0);
            return result;
          }
          catch (Exception ex) {
            if (OnExceptionCall (ex, retryCounter))
              continue;
            throw;
          }
        }
      }
      finally
      {
        AfterCall (nameof (AjouterHistoriqueSvgGE));
      }
    }

    /// <summary>
    /// CallMethod takes the parameters positionally in signature order, so reordering param0 to
    /// param2 would change which value fills which argument of the target operation.
    /// </summary>
    public virtual BusinessResult AjouterListeFormeHistoriqueSvgGE (int domaineId, Guid histoId, List<HistoFormeSvgGE> listeHistoForme)
    {
      BeforeCall (nameof (AjouterListeFormeHistoriqueSvgGE));
      try
      {
        for (var retryCounter = 0; ; retryCounter++) {
          try
          {
            var param0 = new SingleChannelCallParameter (domaineId, typeof (int), 0);
            var param1 = new SingleChannelCallParameter (histoId, typeof (Guid), 0);
            var param2 = new SingleChannelCallParameter (listeHistoForme, typeof (List<HistoFormeSvgGE>), 0);
            var result = (BusinessResult) CallMethod (typeof (IDiffusionGEService), nameof (AjouterListeFormeHistoriqueSvgGE), param0, param1, param2);
            return result;
          }
          catch (Exception ex) {
            if (OnExceptionCall (ex, retryCounter))
              continue;
            throw;
          }
        }
      }
      finally
      {
        AfterCall (nameof (AjouterListeFormeHistoriqueSvgGE));
      }
    }

    public virtual BusinessResult AjouterListeEtatHistoriqueSvgGE (int domaineId, Guid histoId, List<HistoEtatSvgGE> listeHistoEtat)
    {
      BeforeCall (nameof (AjouterListeEtatHistoriqueSvgGE));
      try
      {
        for (var retryCounter = 0; ; retryCounter++) {
          try
          {
            var param0 = new SingleChannelCallParameter (domaineId, typeof (int), 0);
            var param1 = new SingleChannelCallParameter (histoId, typeof (Guid), 0);
            var param2 = new SingleChannelCallParameter (listeHistoEtat, typeof (List<HistoEtatSvgGE>), 0);
            var result = (BusinessResult) CallMethod (typeof (IDiffusionGEService), nameof (AjouterListeEtatHistoriqueSvgGE), param0, param1, param2);
            return result;
          }
          catch (Exception ex) {
            if (OnExceptionCall (ex, retryCounter))
              continue;
            throw;
          }
        }
      }
      finally
      {
        AfterCall (nameof (AjouterListeEtatHistoriqueSvgGE));
      }
    }

    public virtual BusinessResult<List<HistoSvgGE>> ChargerListeHistoSvgGE (FiltreHistoSvgGE filtresHistoSvg)
    {
      BeforeCall (nameof (ChargerListeHistoSvgGE));
      try
      {
        for (var retryCounter = 0; ; retryCounter++) {
          try
          {
            var param0 = new SingleChannelCallParameter (filtresHistoSvg, typeof (FiltreHistoSvgGE), 0);
            var result = (BusinessResult<List<HistoSvgGE>>) CallMethod (typeof (IDiffusionGEService), nameof (ChargerListeHistoSvgGE), param0);
            return result;
          }
          catch (Exception ex) {
            if (OnExceptionCall (ex, retryCounter))
              continue;
            throw;
          }
        }
      }
      finally
      {
        AfterCall (nameof (ChargerListeHistoSvgGE));
      }
    }

    /// <summary>
    /// domaineId and histoId are value types, so each attempt wraps copies of the same values.
    /// </summary>
    public virtual BusinessResult<HistoSvgGE> ChargerHistoSvgGE (int domaineId, Guid histoId)
    {
      BeforeCall (nameof (ChargerHistoSvgGE));
      try
      {
        for (var retryCounter = 0; ; retryCounter++) {
          try
          {
            var param0 = new SingleChannelCallParameter (domaineId, typeof (int), 0);
            var param1 = new SingleChannelCallParameter (histoId, typeof (Guid), 0);
            var result = (BusinessResult<HistoSvgGE>) CallMethod (typeof (IDiffusionGEService), nameof (ChargerHistoSvgGE), param0, param1);
            return result;
          }
          catch (Exception ex) {
            if (OnExceptionCall (ex, retryCounter))
              continue;
            throw;
          }
        }
      }
      finally
      {
        AfterCall (nameof (ChargerHistoSvgGE));
      }
    }

    /// <summary>
    /// histoId and perimetreId both declare typeof(Guid), so only their position tells them apart;
    /// swapping param1 and param2 would still compile but send the two identifiers in each other's
    /// place.
    /// </summary>
    public virtual BusinessResult SupprimerParametresHistoSvgGE (int domaineId, Guid histoId, Guid perimetreId)
    {
      BeforeCall (nameof (SupprimerParametresHistoSvgGE));
      try
      {
        for (var retryCounter = 0; ; retryCounter++) {
          try
          {
            var param0 = new SingleChannelCallParameter (domaineId, typeof (int), 0);
            var param1 = new SingleChannelCallParameter (histoId, typeof (Guid), 0);
            var param2 = new SingleChannelCallParameter (perimetreId, typeof (Guid), 0);
            var result = (BusinessResult) CallMethod (typeof (IDiffusionGEService), nameof (SupprimerParametresHistoSvgGE), param0, param1, param2);
            return result;
          }
          catch (Exception ex) {
            if (OnExceptionCall (ex, retryCounter))
              continue;
            throw;
          }
        }
      }
      finally
      {
        AfterCall (nameof (SupprimerParametresHistoSvgGE));
      }
    }

    public virtual BusinessResult<ListeEtatFormeDiffusion> VerifierDateModificationEtatForme (ListeEtatFormeDiffusion etatsEtFormesAVerifier)
    {
      BeforeCall (nameof (VerifierDateModificationEtatForme));
      try
      {
        for (var retryCounter = 0; ; retryCounter++) {
          try
          {
            var param0 = new SingleChannelCallParameter (etatsEtFormesAVerifier, typeof (ListeEtatFormeDiffusion), 0);
            var result = (BusinessResult<ListeEtatFormeDiffusion>) CallMethod (typeof (IDiffusionGEService), nameof (VerifierDateModificationEtatForme), param0);
            return result;
          }
          catch (Exception ex) {
            if (OnExceptionCall (ex, retryCounter))
              continue;
            throw;
          }
        }
      }
      finally
      {
        AfterCall (nameof (VerifierDateModificationEtatForme));
      }
    }

    public virtual BusinessResult<List<ModeleSvgGE>> ChargerListeModeleSvgGE (int domaineId)
    {
      BeforeCall (nameof (ChargerListeModeleSvgGE));
      try
      {
        for (var retryCounter = 0; ; retryCounter++) {
          try
          {
            var param0 = new SingleChannelCallParameter (domaineId, typeof (int), 0);
            var result = (BusinessResult<List<ModeleSvgGE>>) CallMethod (typeof (IDiffusionGEService), nameof (ChargerListeModeleSvgGE), param0);
            return result;
          }
          catch (Exception ex) {
            if (OnExceptionCall (ex, retryCounter))
              continue;
            throw;
          }
        }
      }
      finally
      {
        AfterCall (nameof (ChargerListeModeleSvgGE));
      }
    }

    public virtual BusinessResult<ModeleSvgGE> ChargerModeleSvgGE (int domaineId, string codeModele)
    {
      BeforeCall (nameof (ChargerModeleSvgGE));
      try
      {
        for (var retryCounter = 0; ; retryCounter++) {
          try
          {
            var param0 = new SingleChannelCallParameter (domaineId, typeof (int), 0);
            // Nothing here checks codeModele, so a null code is wrapped with its declared string
            // type and sent as is.
            var param1 = new SingleChannelCallParameter (codeModele, typeof (string), 0);
            var result = (BusinessResult<ModeleSvgGE>) CallMethod (typeof (IDiffusionGEService), nameof (ChargerModeleSvgGE), param0, param1);
            return result;
          }
          catch (Exception ex) {
            if (OnExceptionCall (ex, retryCounter))
              continue;
            throw;
          }
        }
      }
      finally
      {
        AfterCall (nameof (ChargerModeleSvgGE));
      }
    }

    public virtual BusinessResult<bool> ExisteModeleSvgGE (int domaineId, string codeModele)
    {
      BeforeCall (nameof (ExisteModeleSvgGE));
      try
      {
        for (var retryCounter = 0; ; retryCounter++) {
          try
          {
            var param0 = new SingleChannelCallParameter (domaineId, typeof (int), 0);
            var param1 = new SingleChannelCallParameter (codeModele, typeof (string), 0);
            var result = (BusinessResult<bool>) CallMethod (typeof (IDiffusionGEService), nameof (ExisteModeleSvgGE), param0, param1);
            return result;
          }
          catch (Exception ex) {
            if (OnExceptionCall (ex, retryCounter))
              continue;
            throw;
          }
        }
      }
      finally
      {
        AfterCall (nameof (ExisteModeleSvgGE));
      }
    }

    /// <summary>
    /// The whole ModeleSvgGE goes as one parameter, and only a non-generic BusinessResult comes
    /// back, carrying no data.
    /// </summary>
    public virtual BusinessResult EnregistrerModeleSvgGE (ModeleSvgGE modeleSvg)
    {
      BeforeCall (nameof (EnregistrerModeleSvgGE));
      try
      {
        for (var retryCounter = 0; ; retryCounter++) {
          try
          {
            var param0 = new SingleChannelCallParameter (modeleSvg, typeof (ModeleSvgGE), 0);
            var result = (BusinessResult) CallMethod (typeof (IDiffusionGEService), nameof (EnregistrerModeleSvgGE), param0);
            return result;
          }
          catch (Exception ex) {
            if (OnExceptionCall (ex, retryCounter))
              continue;
            throw;
          }
        }
      }
      finally
      {
        AfterCall (nameof (EnregistrerModeleSvgGE));
      }
    }

    /// <summary>
    /// Uses the same domaineId and codeModele pair, in the same order, as ChargerModeleSvgGE and
    /// ExisteModeleSvgGE.
    /// </summary>
    public virtual BusinessResult SupprimerModeleSvgGE (int domaineId, string codeModele)
    {
      BeforeCall (nameof (SupprimerModeleSvgGE));
      try
      {
        for (var retryCounter = 0; ; retryCounter++) {
          try
          {
            var param0 = new SingleChannelCallParameter (domaineId, typeof (int), 0);
            var param1 = new SingleChannelCallParameter (codeModele, typeof (string), 0);
            var result = (BusinessResult) CallMethod (typeof (IDiffusionGEService), nameof (SupprimerModeleSvgGE), param0, param1);
            return result;
          }
          catch (Exception ex) {
            if (OnExceptionCall (ex, retryCounter))
              continue;
            throw;
          }
        }
      }
      finally
      {
        // AfterCall gets the same nameof string as the BeforeCall at the top of the method, so the
        // two hooks always see a matching name.
        AfterCall (nameof (SupprimerModeleSvgGE));
      }
    }
  }
}
