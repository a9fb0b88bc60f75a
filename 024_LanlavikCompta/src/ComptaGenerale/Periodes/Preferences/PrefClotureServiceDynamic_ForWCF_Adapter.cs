/*
 * Forwards every IPrefClotureService operation on CO_PrefCloture values and TypePrefCloture
 * preferences to the InnerInterface exposed by ServiceProxyBase, passing the arguments through and
 * returning the inner result unchanged. Each method follows the same sequence: BeforeCall with the
 * operation name, then a loop that invokes the inner method, then AfterCall in a finally block.
 * When the inner call throws, OnExceptionCall receives the exception and the current attempt
 * count. If it returns true, the call is repeated. If it returns false, the exception is rethrown.
 * The only state added here is a per-call retry counter; connection settings and context go to the
 * base constructor.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;


namespace Lanlavik.Compta.ComptaGenerale.Periodes.Preferences
{
    /// <summary>
    /// The generic argument of ServiceProxyBase fixes the type of InnerInterface used by every
    /// method below, so each inner call must exist with the same parameters on
    /// IPrefClotureServiceDynamic_ForWCF.
    /// </summary>
    public class PrefClotureServiceDynamic_ForWCF_Adapter
    : ServiceProxyBase<IPrefClotureServiceDynamic_ForWCF>
    , Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.IPrefClotureService
    {

        #region CONSTRUCTEURS & DESTRUCTEURS

        // .CTR
        public  PrefClotureServiceDynamic_ForWCF_Adapter( string endpointConfigurationName, string wcfFileConfig,  Lanlavik.ServiceModel.ClientContextBase  context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
        : base( endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #endregion CONSTRUCTEURS & DESTRUCTEURS


        #region IPreferenceValeurService<CO_PrefCloture> Membres

        /// <summary>
        /// Loads the aggregate for a context and concept. It returns whatever the inner call
        /// returns, and the retry policy is left entirely to OnExceptionCall. If the inner call
        /// never throws, the loop body runs once.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefCloture>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            // The counter is local to this call, so separate or concurrent calls never share
            // attempt counts. It starts at zero and is what OnExceptionCall sees for the first
            // failure.
            int tryCount = 0;
            try
            {
                // This loop has no exit condition of its own. It ends only through the return or
                // through the rethrow below, so the number of attempts is bounded only by
                // OnExceptionCall eventually returning false.
                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept); 
                    }
                    catch (Exception ex)
                    {
                        // Example: the first attempt throws, and OnExceptionCall(ex, 0) returns
                        // true, so tryCount becomes 1 and the call is repeated. The second attempt
                        // throws, and OnExceptionCall(ex, 1) returns false, so the bare throw
                        // rethrows that second exception with its original stack trace. Exceptions
                        // raised inside OnExceptionCall itself propagate directly.
                        if (this.OnExceptionCall(ex, tryCount))
                            ++tryCount;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs exactly once per public call, after a successful return or after the final
                // rethrow, whatever the number of attempts. It uses the same operation name that
                // was passed to BeforeCall.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }

        /// <summary>
        /// Same as the two-argument overload, with idMasque passed through unchanged, including
        /// when it is null.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefCloture>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<Int32> idMasque)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            int tryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque); 
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCount))
                            ++tryCount;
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
        /// Concept-only overload of the synthesis load: no ContextePreference is sent to the inner
        /// call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefCloture> ChargerSynthesePreferenceValeur(System.Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int tryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerSynthesePreferenceValeur(idConcept); 
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCount))
                            ++tryCount;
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
        /// Adds the nullable idMasque to the concept-only synthesis load. Null is forwarded as is.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefCloture> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<Int32> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int tryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque); 
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCount))
                            ++tryCount;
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
        /// Synthesis load scoped by a ContextePreference. The operation name reported to BeforeCall
        /// and AfterCall is the same for all four synthesis overloads.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefCloture> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int tryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept); 
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCount))
                            ++tryCount;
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
        /// The most specific synthesis overload: context, concept and idMasque are all forwarded in
        /// this order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefCloture> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<Int32> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int tryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque); 
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCount))
                            ++tryCount;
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
        /// Saves the entity through the inner call. On a retry, the same contexte, idConcept and
        /// entite references are sent again, so any change the failed attempt made to them carries
        /// into the next attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, CO_PrefCloture entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int tryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite); 
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCount))
                            ++tryCount;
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
        /// Save variant carrying idMasque. Note that the inner call takes idMasque before entite,
        /// matching this signature.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<Int32> idMasque, CO_PrefCloture entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int tryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite); 
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCount))
                            ++tryCount;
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

        #endregion IPreferenceValeurService<CO_PrefCloture> Membres

        #region IPreferenceComptaService<TypePrefCloture> Membres

        /// <summary>
        /// Lists the preferences of a category. The outcome is returned as the inner BusinessResult
        /// wrapping a list, so emptiness or failure is whatever the inner call reports.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.TypePrefCloture>>> ChargerListePreferenceCompta(System.Guid idCategorie)
        {
            this.BeforeCall("ChargerListePreferenceCompta");
            int tryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerListePreferenceCompta(idCategorie); 
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCount))
                            ++tryCount;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListePreferenceCompta");
            }
        }

        #endregion IPreferenceComptaService<TypePrefCloture> Membres



    }
}
