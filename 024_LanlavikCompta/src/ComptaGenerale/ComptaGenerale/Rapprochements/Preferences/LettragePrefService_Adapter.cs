/*
 * Exposes the lettrage preference operations through a stub that forwards each call to the inner
 * service held by its base class and wraps every call in the same envelope. Each method calls
 * BeforeCall with the operation name, then makes one or more attempts on InnerInterface cast to
 * the matching preference interface, then calls AfterCall from a finally block. Whether a failed
 * attempt is repeated is decided only by OnExceptionCall, which receives the exception and the
 * zero-based attempt count. The adapter keeps no state of its own beyond what the base class
 * holds. Its nine public virtual methods load aggregate and synthesis values, save a value, and
 * list the preference definitions of a category.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
    using System.ServiceModel;
    
    
    /// <summary>
    /// The base stub is typed over ILettragePrefService, but the methods cast InnerInterface to
    /// IPreferenceValeurService&lt;CO_PrefLettrage&gt; or
    /// IPreferenceComptaService&lt;TypePrefLettrage&gt;, so the inner object must implement both
    /// interfaces for every method to reach it.
    /// </summary>
    public class LettragePrefService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<ILettragePrefService>, ILettragePrefServiceDynamic_ForWCF
    {
        /// <summary>
        /// The constructor sets nothing, so which inner service the calls reach depends only on the
        /// base class.
        /// </summary>
        public LettragePrefService_Adapter()
        {
        }
        
        /// <summary>
        /// Loads the aggregate value for a context and concept without a mask; the body is the
        /// attempt-and-retry pattern every other method repeats.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefLettrage>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            // BeforeCall sits outside the try/finally, so if it throws, no attempt is made and
            // AfterCall is not run.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            // Counts the retries already granted and is handed to OnExceptionCall: 0 with the
            // first failure, 1 with the second, and so on; it grows only when a retry is granted.
            int tentative = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefLettrage>> result;
            // The finally pairs AfterCall with BeforeCall whether an attempt succeeds or the
            // exception escapes to the caller.
            try
            {
                // The loop exits only by break after result is assigned or by rethrow, which is
                // why result is definitely assigned at the return. Nothing here bounds the number
                // of attempts; that limit exists only if OnExceptionCall eventually returns false.
                while (true)
                {
                    try
                    {
                        // The cast is inside the inner try, so an InnerInterface that does not
                        // implement the value interface throws an InvalidCastException that gets
                        // the same retry decision as a failure of the service call itself.
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefLettrage>)(this.InnerInterface)).ChargerAggregatPreferenceValeur(contexte, idConcept);
                        break;
                    }
                    catch (System.Exception exceptionWhile_ChargerAggregatPreferenceValeur)
                    {
                        // Example: the first attempt throws, OnExceptionCall(ex, 0) returns true
                        // and tentative becomes 1; the second attempt succeeds, the loop breaks
                        // and AfterCall runs once. Had OnExceptionCall returned false, the
                        // exception would have left the method.
                        if (this.OnExceptionCall(exceptionWhile_ChargerAggregatPreferenceValeur, tentative))
                        {
                            tentative = (tentative + 1);
                        }
                        else
                        {
                            // A bare throw hands the caller the original exception with its stack
                            // trace.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Both aggregate overloads report under the same name, so BeforeCall and AfterCall
                // cannot tell them apart.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
            return result;
        }
        
        /// <summary>
        /// Same envelope as the two-argument overload; idMasque is forwarded unchanged, null
        /// included.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefLettrage>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            int tentative = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefLettrage>> result;
            try
            {
                while (true)
                {
                    try
                    {
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefLettrage>)(this.InnerInterface)).ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                        break;
                    }
                    catch (System.Exception exceptionWhile_ChargerAggregatPreferenceValeur)
                    {
                        if (this.OnExceptionCall(exceptionWhile_ChargerAggregatPreferenceValeur, tentative))
                        {
                            tentative = (tentative + 1);
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
            return result;
        }
        
        /// <summary>
        /// Loads the synthesis value from the concept alone, with the same attempt, retry and
        /// AfterCall rules.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefLettrage> ChargerSynthesePreferenceValeur(System.Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int tentative = 0;
            Lanlavik.Data.BusinessResult<CO_PrefLettrage> result;
            try
            {
                while (true)
                {
                    try
                    {
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefLettrage>)(this.InnerInterface)).ChargerSynthesePreferenceValeur(idConcept);
                        break;
                    }
                    catch (System.Exception exceptionWhile_ChargerSynthesePreferenceValeur)
                    {
                        if (this.OnExceptionCall(exceptionWhile_ChargerSynthesePreferenceValeur, tentative))
                        {
                            tentative = (tentative + 1);
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
            return result;
        }
        
        /// <summary>
        /// Synthesis by concept and mask; a null idMasque is forwarded as is, with no fallback to
        /// the overload without a mask.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefLettrage> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int tentative = 0;
            Lanlavik.Data.BusinessResult<CO_PrefLettrage> result;
            try
            {
                while (true)
                {
                    try
                    {
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefLettrage>)(this.InnerInterface)).ChargerSynthesePreferenceValeur(idConcept, idMasque);
                        break;
                    }
                    catch (System.Exception exceptionWhile_ChargerSynthesePreferenceValeur)
                    {
                        if (this.OnExceptionCall(exceptionWhile_ChargerSynthesePreferenceValeur, tentative))
                        {
                            tentative = (tentative + 1);
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
            return result;
        }
        
        /// <summary>
        /// Synthesis for an explicit context and concept, with the same envelope.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefLettrage> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int tentative = 0;
            Lanlavik.Data.BusinessResult<CO_PrefLettrage> result;
            try
            {
                while (true)
                {
                    try
                    {
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefLettrage>)(this.InnerInterface)).ChargerSynthesePreferenceValeur(contexte, idConcept);
                        break;
                    }
                    catch (System.Exception exceptionWhile_ChargerSynthesePreferenceValeur)
                    {
                        if (this.OnExceptionCall(exceptionWhile_ChargerSynthesePreferenceValeur, tentative))
                        {
                            tentative = (tentative + 1);
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
            return result;
        }
        
        /// <summary>
        /// The fullest synthesis overload; all four synthesis overloads report under the single
        /// name ChargerSynthesePreferenceValeur.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefLettrage> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int tentative = 0;
            Lanlavik.Data.BusinessResult<CO_PrefLettrage> result;
            try
            {
                while (true)
                {
                    try
                    {
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefLettrage>)(this.InnerInterface)).ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                        break;
                    }
                    catch (System.Exception exceptionWhile_ChargerSynthesePreferenceValeur)
                    {
                        if (this.OnExceptionCall(exceptionWhile_ChargerSynthesePreferenceValeur, tentative))
                        {
                            tentative = (tentative + 1);
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
            return result;
        }
        
        /// <summary>
        /// Saves a value and returns the non-generic BusinessResult. When OnExceptionCall grants a
        /// retry, the inner save is invoked again, so one call here can reach the service more than
        /// once.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, CO_PrefLettrage entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int tentative = 0;
            Lanlavik.Data.BusinessResult result;
            try
            {
                while (true)
                {
                    try
                    {
                        // The entity is forwarded to the inner service unchanged; this method
                        // neither copies nor checks it.
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefLettrage>)(this.InnerInterface)).EnregistrerPreferenceValeur(contexte, idConcept, entite);
                        break;
                    }
                    catch (System.Exception exceptionWhile_EnregistrerPreferenceValeur)
                    {
                        if (this.OnExceptionCall(exceptionWhile_EnregistrerPreferenceValeur, tentative))
                        {
                            tentative = (tentative + 1);
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
            return result;
        }
        
        /// <summary>
        /// Saves a value under a mask. entite comes last, after idMasque, in the same order the
        /// inner interface takes.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, CO_PrefLettrage entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int tentative = 0;
            Lanlavik.Data.BusinessResult result;
            try
            {
                while (true)
                {
                    try
                    {
                        // A failure here gets the same OnExceptionCall decision and counter as the
                        // save without a mask.
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefLettrage>)(this.InnerInterface)).EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                        break;
                    }
                    catch (System.Exception exceptionWhile_EnregistrerPreferenceValeur)
                    {
                        if (this.OnExceptionCall(exceptionWhile_EnregistrerPreferenceValeur, tentative))
                        {
                            tentative = (tentative + 1);
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
            return result;
        }
        
        /// <summary>
        /// Lists the preference definitions of a category; unlike the other eight methods it goes
        /// through the preference list interface rather than the value interface.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<TypePrefLettrage>>> ChargerListePreferenceCompta(System.Guid idCategorie)
        {
            this.BeforeCall("ChargerListePreferenceCompta");
            int tentative = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<TypePrefLettrage>>> result;
            try
            {
                while (true)
                {
                    try
                    {
                        // The cast targets IPreferenceComptaService<TypePrefLettrage>, so an inner
                        // object lacking that interface fails here even when every value method
                        // works.
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceComptaService<TypePrefLettrage>)(this.InnerInterface)).ChargerListePreferenceCompta(idCategorie);
                        break;
                    }
                    catch (System.Exception exceptionWhile_ChargerListePreferenceCompta)
                    {
                        if (this.OnExceptionCall(exceptionWhile_ChargerListePreferenceCompta, tentative))
                        {
                            tentative = (tentative + 1);
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListePreferenceCompta");
            }
            // Reached only after a successful attempt; a failure that OnExceptionCall declined has
            // already left the method, after AfterCall ran.
            return result;
        }
    }
}
