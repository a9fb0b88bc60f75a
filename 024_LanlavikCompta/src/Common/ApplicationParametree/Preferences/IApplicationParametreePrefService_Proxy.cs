/*
 * Client proxy for IApplicationParametreePrefService that turns each interface call into a named
 * remote operation through the SingleChannelCaller held by its base class. Every method takes the
 * same path: BeforeCall, then each argument packed into a SingleChannelCallParameter with its
 * declared type, then CallMethod with an operation name, then a cast of the returned object to the
 * interface's result type. OnExceptionCall receives each failure and decides whether the loop
 * sends the call again or the exception is rethrown. AfterCall runs in a finally block, so it
 * pairs with BeforeCall whether the call returns or throws. Overloads share one
 * BeforeCall/AfterCall name, but each sends its own operation string.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.Common.Entities.Common.ApplicationParametree.Preferences;

namespace Lanlavik.Compta.Common.ApplicationParametree.Preferences
{
    /// <summary>
    /// Implements IApplicationParametreePrefService with no logic of its own. Each member hands its
    /// work to SingleChannelProxyBase members (BeforeCall, CallMethod, OnExceptionCall, AfterCall),
    /// so transport and retry decisions live there and not here.
    /// </summary>
    public class IApplicationParametreePrefService_Proxy : SingleChannelProxyBase, IApplicationParametreePrefService
    {
        /// <summary>
        /// The caller, service provider and client context go unchanged to the base. The proxy
        /// declares no fields of its own.
        /// </summary>
        public IApplicationParametreePrefService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        #region Method ChargerAggregatPreferenceValeur
        
        /// <summary>
        /// Loads the aggregate of preference values for a context and a concept. It is sent as
        /// ChargerAggregatPreferenceValeurContexte, not under the C# method name; the Contexte
        /// suffix keeps it apart from the overload with idMasque, which sends
        /// ChargerAggregatPreferenceValeurContexteMasque.
        /// </summary>
        public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefApplicationParametree>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept)
        {
            // BeforeCall sits outside the try, so if BeforeCall itself throws, AfterCall is not
            // run for this call.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            // Counts the failures already accepted for retry. The first failure is reported as 0,
            // the second as 1, and so on.
            int retry = 0;
            try
            {
                // The loop has no exit condition of its own. It ends only when CallMethod returns
                // or when OnExceptionCall returns false and the exception is rethrown.
                do
                {
                    try
                    {
                        // The parameters are rebuilt on every attempt, and each one carries its
                        // declared type next to its value.
                        SingleChannelCallParameter paramContexte = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter paramIdConcept = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
        
                        // The cast is inside the try. A result of an unexpected type raises
                        // InvalidCastException, which goes through OnExceptionCall like any other
                        // failure.
                        return (BusinessResult<AggregatPreferenceValeur<CO_PrefApplicationParametree>>)this.CallMethod(typeof(IApplicationParametreePrefService), "ChargerAggregatPreferenceValeurContexte", paramContexte, paramIdConcept);
                    }
                    catch (Exception e)
                    {
                        // A true answer increases the counter and sends the call again. A false
                        // answer reaches the bare throw, which rethrows the original exception
                        // with its stack trace.
                        if (this.OnExceptionCall(e, retry))
                            retry++;//this will retry until retry policy stops it
                        else
                            throw;
                    }
                }
                while (true);
            }
            finally
            {
                // Runs once per call: after a successful return, or after the final rethrow.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Same as the two-argument overload, plus idMasque. It is sent as
        /// ChargerAggregatPreferenceValeurContexteMasque.
        /// </summary>
        public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefApplicationParametree>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept, Nullable<Int32> idMasque)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            int retry = 0;
            try
            {
                do
                {
                    try
                    {
                        SingleChannelCallParameter paramContexte = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter paramIdConcept = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // Boxing a null Nullable<Int32> gives a plain null reference. When
                        // idMasque has no value, the explicit typeof(Nullable<Int32>) is the only
                        // type information this parameter carries.
                        SingleChannelCallParameter paramIdMasque = new SingleChannelCallParameter(idMasque, typeof(Nullable<Int32>), SingleChannelCallParameterModifier.None);
        
                        return (BusinessResult<AggregatPreferenceValeur<CO_PrefApplicationParametree>>)this.CallMethod(typeof(IApplicationParametreePrefService), "ChargerAggregatPreferenceValeurContexteMasque", paramContexte, paramIdConcept, paramIdMasque);
                    }
                    catch (Exception e)
                    {
                        // Example: if OnExceptionCall allows two retries, failures reported with
                        // retry 0 and 1 each resend the call, and a third failure reported with 2
                        // is rethrown.
                        if (this.OnExceptionCall(e, retry))
                            retry++;//this will retry until retry policy stops it
                        else
                            throw;
                    }
                }
                while (true);
            }
            finally
            {
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }
        #endregion
        
        #region Method ChargerSynthesePreferenceValeur
        
        /// <summary>
        /// Returns a single CO_PrefApplicationParametree for idConcept, with no context or mask. Of
        /// the four overloads, it is the only one whose operation string equals the method name.
        /// </summary>
        public virtual BusinessResult<CO_PrefApplicationParametree> ChargerSynthesePreferenceValeur(Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int retry = 0;
            try
            {
                do
                {
                    try
                    {
                        // Guid is a value type, so idConcept can never be null here. Guid.Empty is
                        // sent as is, with no check.
                        SingleChannelCallParameter paramIdConcept = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
        
                        // Across the four overloads, the operation string gets the suffix Masque,
                        // Contexte or ContexteMasque, depending on which of contexte and idMasque
                        // the overload takes.
                        return (BusinessResult<CO_PrefApplicationParametree>)this.CallMethod(typeof(IApplicationParametreePrefService), "ChargerSynthesePreferenceValeur", paramIdConcept);
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, retry))
                            retry++;//this will retry until retry policy stops it
                        else
                            throw;
                    }
                }
                while (true);
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Adds idMasque to the concept-only form. It is sent as
        /// ChargerSynthesePreferenceValeurMasque.
        /// </summary>
        public virtual BusinessResult<CO_PrefApplicationParametree> ChargerSynthesePreferenceValeur(Guid idConcept, Nullable<Int32> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int retry = 0;
            try
            {
                do
                {
                    try
                    {
                        SingleChannelCallParameter paramIdConcept = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter paramIdMasque = new SingleChannelCallParameter(idMasque, typeof(Nullable<Int32>), SingleChannelCallParameterModifier.None);
        
                        return (BusinessResult<CO_PrefApplicationParametree>)this.CallMethod(typeof(IApplicationParametreePrefService), "ChargerSynthesePreferenceValeurMasque", paramIdConcept, paramIdMasque);
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, retry))
                            retry++;//this will retry until retry policy stops it
                        else
                            throw;
                    }
                }
                while (true);
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Context-aware form without a mask. It is sent as
        /// ChargerSynthesePreferenceValeurContexte.
        /// </summary>
        public virtual BusinessResult<CO_PrefApplicationParametree> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int retry = 0;
            try
            {
                do
                {
                    try
                    {
                        // No argument is checked here. contexte goes to the channel exactly as
                        // received, null included.
                        SingleChannelCallParameter paramContexte = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter paramIdConcept = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
        
                        return (BusinessResult<CO_PrefApplicationParametree>)this.CallMethod(typeof(IApplicationParametreePrefService), "ChargerSynthesePreferenceValeurContexte", paramContexte, paramIdConcept);
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, retry))
                            retry++;//this will retry until retry policy stops it
                        else
                            throw;
                    }
                }
                while (true);
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Context and mask form. It is sent as ChargerSynthesePreferenceValeurContexteMasque, the
        /// same naming as the aggregate loader's mask overload.
        /// </summary>
        public virtual BusinessResult<CO_PrefApplicationParametree> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept, Nullable<Int32> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int retry = 0;
            try
            {
                do
                {
                    try
                    {
                        SingleChannelCallParameter paramContexte = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter paramIdConcept = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter paramIdMasque = new SingleChannelCallParameter(idMasque, typeof(Nullable<Int32>), SingleChannelCallParameterModifier.None);
        
                        return (BusinessResult<CO_PrefApplicationParametree>)this.CallMethod(typeof(IApplicationParametreePrefService), "ChargerSynthesePreferenceValeurContexteMasque", paramContexte, paramIdConcept, paramIdMasque);
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, retry))
                            retry++;//this will retry until retry policy stops it
                        else
                            throw;
                    }
                }
                while (true);
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        #endregion
        
        #region Method EnregistrerPreferenceValeur
        
        /// <summary>
        /// Saves entite as the preference value for a context and a concept. It returns the
        /// non-generic BusinessResult, so callers get an outcome but no value.
        /// </summary>
        public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, CO_PrefApplicationParametree entite)
        {
            // The retry loop also covers this save. A failure that OnExceptionCall accepts sends
            // the same entite again, and nothing here checks whether an earlier attempt already
            // took effect.
            this.BeforeCall("EnregistrerPreferenceValeur");
            int retry = 0;
            try
            {
                do
                {
                    try
                    {
                        SingleChannelCallParameter paramContexte = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter paramIdConcept = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // entite is declared with typeof(CO_PrefApplicationParametree), not with
                        // its runtime type from GetType().
                        SingleChannelCallParameter paramEntite = new SingleChannelCallParameter(entite, typeof(CO_PrefApplicationParametree), SingleChannelCallParameterModifier.None);
        
                        return (BusinessResult)this.CallMethod(typeof(IApplicationParametreePrefService), "EnregistrerPreferenceValeur", paramContexte, paramIdConcept, paramEntite);
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, retry))
                            retry++;//this will retry until retry policy stops it
                        else
                            throw;
                    }
                }
                while (true);
            }
            finally
            {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Save with a mask. idMasque comes before entite both in the signature and in the
        /// parameter list sent as EnregistrerPreferenceValeurMasque.
        /// </summary>
        public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, Nullable<Int32> idMasque, CO_PrefApplicationParametree entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int retry = 0;
            try
            {
                do
                {
                    try
                    {
                        SingleChannelCallParameter paramContexte = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter paramIdConcept = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter paramIdMasque = new SingleChannelCallParameter(idMasque, typeof(Nullable<Int32>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter paramEntite = new SingleChannelCallParameter(entite, typeof(CO_PrefApplicationParametree), SingleChannelCallParameterModifier.None);
        
                        return (BusinessResult)this.CallMethod(typeof(IApplicationParametreePrefService), "EnregistrerPreferenceValeurMasque", paramContexte, paramIdConcept, paramIdMasque, paramEntite);
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, retry))
                            retry++;//this will retry until retry policy stops it
                        else
                            throw;
                    }
                }
                while (true);
            }
            finally
            {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }
        #endregion
        
        #region Method ChargerListePreferenceCompta
        
        /// <summary>
        /// Lists the PreferenceCompta entries for one category, typed by
        /// TypeParametrageApplicationParametree. It is a single-argument operation sent under the
        /// method's own name.
        /// </summary>
        public virtual BusinessResult<List<PreferenceCompta<TypeParametrageApplicationParametree>>> ChargerListePreferenceCompta(Guid idCategorie)
        {
            this.BeforeCall("ChargerListePreferenceCompta");
            int retry = 0;
            try
            {
                do
                {
                    try
                    {
                        SingleChannelCallParameter paramIdCategorie = new SingleChannelCallParameter(idCategorie, typeof(Guid), SingleChannelCallParameterModifier.None);
        
                        // The list comes back inside the BusinessResult exactly as CallMethod
                        // produced it. The proxy does not inspect it.
                        return (BusinessResult<List<PreferenceCompta<TypeParametrageApplicationParametree>>>)this.CallMethod(typeof(IApplicationParametreePrefService), "ChargerListePreferenceCompta", paramIdCategorie);
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, retry))
                            retry++;//this will retry until retry policy stops it
                        else
                            throw;
                    }
                }
                while (true);
            }
            finally
            {
                this.AfterCall("ChargerListePreferenceCompta");
            }
        }
        #endregion
    }
}
