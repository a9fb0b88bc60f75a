/*
 * Client-side proxy that forwards preference calls (load aggregate, load summary, save, get
 * context, list) over a single channel and returns the typed result. Every public method follows
 * the same sequence: announce the call with BeforeCall, wrap each argument in a
 * SingleChannelCallParameter carrying its declared type, send it with CallMethod under a remote
 * operation name, and cast the returned object. When an attempt throws, OnExceptionCall is given
 * the exception and the number of retries already made, and its boolean answer decides between
 * another attempt and rethrowing. AfterCall runs exactly once per public call, after the last
 * attempt.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.ServiceModel;
    using Lanlavik.Data;

    
    /// <summary>
    /// One class serves three contracts: ISauvegardePrefService, the value-transfer preference
    /// service closed over CO_PrefSvg, and the accounting preference service closed over
    /// PrefSauvegarde. Every dispatch passes typeof(ISauvegardePrefService) to CallMethod,
    /// including members that satisfy the other two interfaces. Members are virtual, so a subclass
    /// can override a single operation and keep the others.
    /// </summary>
    public class ISauvegardePrefService_Proxy
    : SingleChannelProxyBase
    , global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.ISauvegardePrefService
    ,global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences.IPreferenceValeurTransfertsService<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg>
    ,global::Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceComptaService<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.PrefSauvegarde>
    {
        /// <summary>
        /// Passes caller, provider and client context to the base unchanged. The proxy keeps no
        /// fields of its own, so all per-call state lives in local variables inside each method.
        /// </summary>
        public ISauvegardePrefService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Overload without a mask. It is sent as remote operation
        /// "ChargerAggregatPreferenceValeurContexte". The three-argument overload below sends
        /// "...ContexteMasque". A suffix therefore tells the overloads apart on the wire, because
        /// the C# name alone is shared.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg>> ChargerAggregatPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.String idConcept)
        {
            // The hook receives the C# method name and not the remote operation name, so both
            // aggregate overloads report the same label. The finally block must pass this same
            // string to AfterCall.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            // Counts failed attempts that led to a retry. On the first failure OnExceptionCall
            // sees 0. If it allows a retry and the second attempt also fails, it sees 1, and so
            // on.
            Int32 retryCount = 0;
            try
            {
                // The loop ends only through the return inside the try or the rethrow in the
                // catch. How many times it repeats depends entirely on OnExceptionCall.
                while (true)
                {
                    try
                    {
                        // Parameters are rebuilt on every iteration, so each retry sends freshly
                        // wrapped values. Each value travels with its declared type, so the
                        // parameter still has a type when contexte or idConcept is null.
                        var param__contexte = new SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), SingleChannelCallParameterModifier.None);
                        var param__idConcept = new SingleChannelCallParameter(idConcept, typeof(System.String), SingleChannelCallParameterModifier.None);
                        
                        // CallMethod's result is cast to the expected BusinessResult type. Because
                        // the cast sits inside the try, an InvalidCastException from an unexpected
                        // payload is also handed to OnExceptionCall and may trigger a retry.
                        var result = (global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg>>)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.ISauvegardePrefService), "ChargerAggregatPreferenceValeurContexte", param__contexte, param__idConcept);
                        return result;
                    }
                    catch (Exception exception)
                    {
                        // True means try again: the counter is incremented and the loop restarts
                        // from parameter creation. False ends the call with the original
                        // exception.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        else
                        {
                            // A bare throw keeps the original stack trace. "throw exception" would
                            // reset it to this line.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once whether the method returns or throws, never once per retry, so
                // BeforeCall and AfterCall stay paired one to one.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }

        /// <summary>
        /// Same as the two-argument overload plus a nullable mask id. A null idMasque is still sent
        /// as a typed parameter rather than being dropped, so the server-side operation always
        /// receives three arguments.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg>> ChargerAggregatPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.String idConcept, System.Nullable<System.Int32> idMasque)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            Int32 retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        var param__contexte = new SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), SingleChannelCallParameterModifier.None);
                        var param__idConcept = new SingleChannelCallParameter(idConcept, typeof(System.String), SingleChannelCallParameterModifier.None);
                        // The declared type is Nullable<Int32> and not Int32, so both a null and a
                        // concrete mask value fit this slot.
                        var param__idMasque = new SingleChannelCallParameter(idMasque, typeof(System.Nullable<System.Int32>), SingleChannelCallParameterModifier.None);
                        
                        // The remote name carries both the Contexte and Masque suffixes. The
                        // argument order contexte, idConcept, idMasque must match what that
                        // operation expects.
                        var result = (global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg>>)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.ISauvegardePrefService), "ChargerAggregatPreferenceValeurContexteMasque", param__contexte, param__idConcept, param__idMasque);
                        return result;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                            continue;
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
                // Pairs with the BeforeCall above under the shared label
                // "ChargerAggregatPreferenceValeur".
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }

        /// <summary>
        /// Summary overload taking only a concept id, with no context and no mask. It returns a
        /// single CO_PrefSvg inside the BusinessResult instead of an aggregate.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg> ChargerSynthesePreferenceValeur(System.String idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            Int32 retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        var param__idConcept = new SingleChannelCallParameter(idConcept, typeof(System.String), SingleChannelCallParameterModifier.None);
                        
                        // This is the base form, so the remote operation name equals the method
                        // name with no suffix.
                        var result = (global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg>)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.ISauvegardePrefService), "ChargerSynthesePreferenceValeur", param__idConcept);
                        return result;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        else
                        {
                            // An exception is only rethrown after OnExceptionCall has seen it, so
                            // the caller receives the last failure and not the first.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Mask-only summary overload. The suffix "Masque" reaches the server; the label given to
        /// BeforeCall and AfterCall stays unchanged.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg> ChargerSynthesePreferenceValeur(System.String idConcept, System.Nullable<System.Int32> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            Int32 retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        var param__idConcept = new SingleChannelCallParameter(idConcept, typeof(System.String), SingleChannelCallParameterModifier.None);
                        var param__idMasque = new SingleChannelCallParameter(idMasque, typeof(System.Nullable<System.Int32>), SingleChannelCallParameterModifier.None);
                        
                        // Two parameters are sent, concept then mask, under
                        // "ChargerSynthesePreferenceValeurMasque".
                        var result = (global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg>)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.ISauvegardePrefService), "ChargerSynthesePreferenceValeurMasque", param__idConcept, param__idMasque);
                        return result;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                            continue;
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
        }

        /// <summary>
        /// Context-only summary overload, the summary counterpart of the two-argument aggregate
        /// overload.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg> ChargerSynthesePreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.String idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            Int32 retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        var param__contexte = new SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), SingleChannelCallParameterModifier.None);
                        var param__idConcept = new SingleChannelCallParameter(idConcept, typeof(System.String), SingleChannelCallParameterModifier.None);
                        
                        // Across the four summary overloads, the remote name adds "Contexte" when
                        // a context is passed and "Masque" when a mask is passed, always in that
                        // order.
                        var result = (global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg>)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.ISauvegardePrefService), "ChargerSynthesePreferenceValeurContexte", param__contexte, param__idConcept);
                        return result;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                            continue;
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
        }

        /// <summary>
        /// Summary overload with every argument: context, concept and mask.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg> ChargerSynthesePreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.String idConcept, System.Nullable<System.Int32> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            Int32 retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        var param__contexte = new SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), SingleChannelCallParameterModifier.None);
                        var param__idConcept = new SingleChannelCallParameter(idConcept, typeof(System.String), SingleChannelCallParameterModifier.None);
                        var param__idMasque = new SingleChannelCallParameter(idMasque, typeof(System.Nullable<System.Int32>), SingleChannelCallParameterModifier.None);
                        
                        // Sent as "ChargerSynthesePreferenceValeurContexteMasque" with three
                        // parameters, in the same order as the aggregate mask overload.
                        var result = (global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg>)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.ISauvegardePrefService), "ChargerSynthesePreferenceValeurContexteMasque", param__contexte, param__idConcept, param__idMasque);
                        return result;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                            continue;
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
        }

        /// <summary>
        /// Saves a CO_PrefSvg for a context and concept. It returns the non-generic BusinessResult,
        /// so the caller gets an outcome but no loaded data.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.String idConcept, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            Int32 retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        var param__contexte = new SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), SingleChannelCallParameterModifier.None);
                        var param__idConcept = new SingleChannelCallParameter(idConcept, typeof(System.String), SingleChannelCallParameterModifier.None);
                        // The entity is wrapped with its declared type, like the other arguments.
                        // A null entite still goes out as a typed parameter; the proxy does not
                        // check for it.
                        var param__entite = new SingleChannelCallParameter(entite, typeof(global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg), SingleChannelCallParameterModifier.None);
                        
                        // Sent without suffix as "EnregistrerPreferenceValeur". On retry the same
                        // entity object is wrapped again and sent again.
                        var result = (global::Lanlavik.Data.BusinessResult)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.ISauvegardePrefService), "EnregistrerPreferenceValeur", param__contexte, param__idConcept, param__entite);
                        return result;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        else
                        {
                            // A failure that OnExceptionCall does not retry surfaces here, so the
                            // caller cannot tell from the proxy alone whether an earlier failed
                            // attempt had reached the server.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }

        /// <summary>
        /// Mask variant of the save. In the signature and on the wire the entity comes last, after
        /// idMasque.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.String idConcept, System.Nullable<System.Int32> idMasque, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            Int32 retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        var param__contexte = new SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), SingleChannelCallParameterModifier.None);
                        var param__idConcept = new SingleChannelCallParameter(idConcept, typeof(System.String), SingleChannelCallParameterModifier.None);
                        var param__idMasque = new SingleChannelCallParameter(idMasque, typeof(System.Nullable<System.Int32>), SingleChannelCallParameterModifier.None);
                        var param__entite = new SingleChannelCallParameter(entite, typeof(global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg), SingleChannelCallParameterModifier.None);
                        
                        // Four parameters in the order contexte, idConcept, idMasque, entite,
                        // under the "Masque"-suffixed operation name.
                        var result = (global::Lanlavik.Data.BusinessResult)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.ISauvegardePrefService), "EnregistrerPreferenceValeurMasque", param__contexte, param__idConcept, param__idMasque, param__entite);
                        return result;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                            continue;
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
                // The label stays "EnregistrerPreferenceValeur" for both save overloads, even
                // though the remote names differ.
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }

        /// <summary>
        /// Returns the ContextePreference directly, not wrapped in a BusinessResult. It takes the
        /// same concept and mask pair as the other overloads, so its result can be passed back as
        /// their contexte argument.
        /// </summary>
        public virtual global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference ObtenirContexte(System.String idConcept, System.Nullable<System.Int32> idMasque)
        {
            this.BeforeCall("ObtenirContexte");
            Int32 retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        var param__idConcept = new SingleChannelCallParameter(idConcept, typeof(System.String), SingleChannelCallParameterModifier.None);
                        var param__idMasque = new SingleChannelCallParameter(idMasque, typeof(System.Nullable<System.Int32>), SingleChannelCallParameterModifier.None);
                        
                        // The remote name equals the method name here. The cast target is
                        // ContextePreference itself.
                        var result = (global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.ISauvegardePrefService), "ObtenirContexte", param__idConcept, param__idMasque);
                        return result;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                            continue;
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
                this.AfterCall("ObtenirContexte");
            }
        }

        /// <summary>
        /// Lists accounting preferences for a category, typed over PrefSauvegarde rather than
        /// CO_PrefSvg. This member belongs to the accounting preference contract, yet it is
        /// dispatched through the ISauvegardePrefService type like every other call.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.PrefSauvegarde>>> ChargerListePreferenceCompta(System.Guid idCategorie)
        {
            this.BeforeCall("ChargerListePreferenceCompta");
            Int32 retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The Guid is sent as is. Guid.Empty is not rejected here and reaches the
                        // remote operation like any other id.
                        var param__idCategorie = new SingleChannelCallParameter(idCategorie, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        
                        // The result is cast to a BusinessResult holding a List of
                        // PreferenceCompta<PrefSauvegarde>. A payload of any other shape fails
                        // this cast inside the try and goes through OnExceptionCall.
                        var result = (global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.PrefSauvegarde>>>)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.ISauvegardePrefService), "ChargerListePreferenceCompta", param__idCategorie);
                        return result;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                            continue;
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
                // Closes the call under "ChargerListePreferenceCompta", the last BeforeCall and
                // AfterCall pair in the class.
                this.AfterCall("ChargerListePreferenceCompta");
            }
        }
    }
}
