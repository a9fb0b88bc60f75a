/*
 * Forwards each preference-revision operation to an inner service object, wrapping every forwarded
 * call in the same envelope. That envelope is BeforeCall with the operation name, then a loop that
 * repeats the call while OnExceptionCall allows it, then AfterCall in a finally block.
 * StandardServiceStubBase supplies InnerInterface and these three hooks. This class only casts
 * InnerInterface to the matching generic contract and passes the arguments through unchanged.
 * Results, including any BusinessResult, are returned exactly as the inner service gives them, so
 * only thrown exceptions reach the retry logic.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using System.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences
{
  /// <summary>
  /// Stub over IPrefRevisionService that also implements IPrefRevisionServiceDynamic_ForWCF. Every
  /// method is virtual, so a subclass can override one operation and leave the envelope of the
  /// others as it is.
  /// </summary>
  public class PrefRevisionService_Adapter : StandardServiceStubBase<IPrefRevisionService> , IPrefRevisionServiceDynamic_ForWCF
  {
    #region Contract Methods

    /// <summary>
    /// Loads the preference value aggregate for a context and a concept. The same envelope is
    /// repeated in every method below, so a change to how calls are retried has to be made in each
    /// of them.
    /// </summary>
    public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefRevision>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
    {
      // BeforeCall sits outside the try, so if it throws, AfterCall is not called for this
      // operation.
      this.BeforeCall("ChargerAggregatPreferenceValeur");
      try
      {
        // Counts failed attempts, starting at zero, and is handed to OnExceptionCall on each
        // failure. It is local, so it starts again at zero on every public call.
        int __callCount = 0;
        while (true)
        {
          try
          {
            // The cast is inside the inner try, so an InvalidCastException from an inner object
            // that does not implement IPreferenceValeurService<CO_PrefRevision> also goes through
            // OnExceptionCall, like any other call failure.
            return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefRevision>)base.InnerInterface).ChargerAggregatPreferenceValeur(contexte, idConcept);
          }
          catch (Exception ex)
          {
            // Example: the first attempt throws, OnExceptionCall(ex, 0) returns true and the
            // counter becomes 1. The second attempt throws, OnExceptionCall(ex, 1) returns false,
            // and the bare throw rethrows the exception with its original stack trace. The loop
            // ends only through a return or this rethrow.
            if (this.OnExceptionCall(ex, __callCount))
              __callCount++;
            else
              throw;
          }
        }
      }
      finally
      {
        // Runs once per public call, after success or after the final rethrow, not once per
        // attempt.
        this.AfterCall("ChargerAggregatPreferenceValeur");
      }
    }
    /// <summary>
    /// Same load with an optional mask identifier. A null idMasque is passed through as is; it does
    /// not fall back to the two-argument overload.
    /// </summary>
    public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefRevision>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
    {
      this.BeforeCall("ChargerAggregatPreferenceValeur");
      try
      {
        int __callCount = 0;
        while (true)
        {
          try
          {
            return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefRevision>)base.InnerInterface).ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, __callCount))
              __callCount++;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("ChargerAggregatPreferenceValeur");
      }
    }
    /// <summary>
    /// Loads the synthesized preference value from the concept alone, with no context argument.
    /// </summary>
    public virtual Lanlavik.Data.BusinessResult<CO_PrefRevision> ChargerSynthesePreferenceValeur(System.Guid idConcept)
    {
      this.BeforeCall("ChargerSynthesePreferenceValeur");
      try
      {
        int __callCount = 0;
        while (true)
        {
          try
          {
            return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefRevision>)base.InnerInterface).ChargerSynthesePreferenceValeur(idConcept);
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, __callCount))
              __callCount++;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("ChargerSynthesePreferenceValeur");
      }
    }
    /// <summary>
    /// Synthesis by concept with an optional mask; the nullable value reaches the inner service
    /// unchanged.
    /// </summary>
    public virtual Lanlavik.Data.BusinessResult<CO_PrefRevision> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque)
    {
      this.BeforeCall("ChargerSynthesePreferenceValeur");
      try
      {
        int __callCount = 0;
        while (true)
        {
          try
          {
            return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefRevision>)base.InnerInterface).ChargerSynthesePreferenceValeur(idConcept, idMasque);
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, __callCount))
              __callCount++;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("ChargerSynthesePreferenceValeur");
      }
    }
    /// <summary>
    /// Synthesis for a given context and concept, forwarded through the same contract as the
    /// overloads above.
    /// </summary>
    public virtual Lanlavik.Data.BusinessResult<CO_PrefRevision> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
    {
      this.BeforeCall("ChargerSynthesePreferenceValeur");
      try
      {
        int __callCount = 0;
        while (true)
        {
          try
          {
            return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefRevision>)base.InnerInterface).ChargerSynthesePreferenceValeur(contexte, idConcept);
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, __callCount))
              __callCount++;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("ChargerSynthesePreferenceValeur");
      }
    }
    /// <summary>
    /// Most specific synthesis overload: context, concept and optional mask, all forwarded as
    /// received.
    /// </summary>
    public virtual Lanlavik.Data.BusinessResult<CO_PrefRevision> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
    {
      this.BeforeCall("ChargerSynthesePreferenceValeur");
      try
      {
        int __callCount = 0;
        while (true)
        {
          try
          {
            return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefRevision>)base.InnerInterface).ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, __callCount))
              __callCount++;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("ChargerSynthesePreferenceValeur");
      }
    }
    /// <summary>
    /// Saves the entity for a context and a concept. When OnExceptionCall allows a retry, the same
    /// entite object is sent again with the same arguments.
    /// </summary>
    public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, CO_PrefRevision entite)
    {
      this.BeforeCall("EnregistrerPreferenceValeur");
      try
      {
        int __callCount = 0;
        while (true)
        {
          try
          {
            return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefRevision>)base.InnerInterface).EnregistrerPreferenceValeur(contexte, idConcept, entite);
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, __callCount))
              __callCount++;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("EnregistrerPreferenceValeur");
      }
    }
    /// <summary>
    /// Save with an optional mask identifier; the retry envelope behaves as in the other save
    /// overload.
    /// </summary>
    public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, CO_PrefRevision entite)
    {
      this.BeforeCall("EnregistrerPreferenceValeur");
      try
      {
        int __callCount = 0;
        while (true)
        {
          try
          {
            return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefRevision>)base.InnerInterface).EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, __callCount))
              __callCount++;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("EnregistrerPreferenceValeur");
      }
    }
    /// <summary>
    /// Lists accounting preferences for a category, typed by TypeParametragePrefRevision.
    /// </summary>
    public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeParametragePrefRevision>>> ChargerListePreferenceCompta(System.Guid idCategorie)
    {
      this.BeforeCall("ChargerListePreferenceCompta");
      try
      {
        int __callCount = 0;
        while (true)
        {
          try
          {
            // Goes through a different contract,
            // IPreferenceComptaService<TypeParametragePrefRevision>. InnerInterface must implement
            // both generic contracts for every method of this class to get past its cast.
            return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceComptaService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeParametragePrefRevision>)base.InnerInterface).ChargerListePreferenceCompta(idCategorie);
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, __callCount))
              __callCount++;
            else
              throw;
          }
        }
      }
      finally
      {
        // Passes the same operation name that BeforeCall received at the start of this method.
        this.AfterCall("ChargerListePreferenceCompta");
      }
    }
    #endregion
  }
}
