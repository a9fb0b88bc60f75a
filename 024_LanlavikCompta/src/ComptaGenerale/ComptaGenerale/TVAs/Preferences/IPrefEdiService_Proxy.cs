/*
 * Forwards the IPrefEdiService operations to a remote endpoint through the single-channel call
 * machinery inherited from SingleChannelProxyBase. Each method packs its arguments into
 * SingleChannelCallParameter entries, calls CallMethod with a remote operation name, and casts the
 * returned object to the declared BusinessResult type. Every call sits between BeforeCall and
 * AfterCall under the method's own name. Any exception goes to OnExceptionCall with the attempt
 * count, which decides whether the same call is sent again or the exception propagates. Overloads
 * share one name for BeforeCall/AfterCall but target distinct remote operation names.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The class declares no fields; everything it uses comes through the base constructor. Callers
    /// may reach it through the generic preference interfaces, but every call is still dispatched
    /// against typeof(IPrefEdiService).
    /// </summary>
    public class IPrefEdiService_Proxy : SingleChannelProxyBase, IPrefEdiService, IServiceBase, IPreferenceValeurService<CO_PrefEdi>, IPreferenceComptaService<TypePrefEdi>
    {
        /// <summary>
        /// Hands the caller, service provider and client context straight to
        /// SingleChannelProxyBase; the body adds nothing, so any channel setup happens in the base
        /// class.
        /// </summary>
        public IPrefEdiService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Loads the aggregate of preference values for one concept within a context. Every method
        /// below repeats this shape: one BeforeCall, a retry loop around CallMethod, and one
        /// AfterCall in finally.
        /// </summary>
        public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefEdi>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept)
        {
            // BeforeCall runs once per public call, not once per attempt, so all retries stay
            // inside a single Before/After pair.
            base.BeforeCall("ChargerAggregatPreferenceValeur");
            try
            {
                // num counts failed attempts: OnExceptionCall sees 0 for the first failure, 1 for
                // the second, and so on.
                int num = 0;
                // The loop has no exit condition of its own. It ends only by returning the cast
                // result or by rethrowing when OnExceptionCall returns false, so any retry limit
                // comes from that base method.
                while (true)
                {
                    try
                    {
                        // The parameter array is rebuilt on every attempt. Each entry carries its
                        // declared type explicitly, so a parameter's type is still sent when its
                        // value is null.
                        SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[] { new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None), new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None) };
                        // The cast sits inside the try. A result of another type therefore raises
                        // InvalidCastException, which reaches OnExceptionCall like any other
                        // failure. The remote name here carries a Contexte suffix that the
                        // BeforeCall/AfterCall name lacks.
                        return (BusinessResult<AggregatPreferenceValeur<CO_PrefEdi>>) base.CallMethod(typeof(IPrefEdiService), "ChargerAggregatPreferenceValeurContexte", parameters);
                    }
                    catch (Exception exception)
                    {
                        // On false, the bare throw rethrows the original exception with its stack
                        // trace. On true, control falls through to num++ and the call is sent
                        // again.
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    // Reached only after a handled exception, because a successful call returns
                    // from inside the try.
                    num++;
                }
            }
            finally
            {
                // Runs exactly once per public call, whether the call returned a result or the
                // exception was rethrown.
                base.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }

        /// <summary>
        /// Same as the two-argument overload, with idMasque added. A null idMasque is still sent,
        /// typed as int?, to the ContexteMasque operation.
        /// </summary>
        public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefEdi>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque)
        {
            base.BeforeCall("ChargerAggregatPreferenceValeur");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[] { new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None), new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None), new SingleChannelCallParameter(idMasque, typeof(int?), SingleChannelCallParameterModifier.None) };
                        // The three entries must stay in signature order (contexte, idConcept,
                        // idMasque), the order the array is built in.
                        return (BusinessResult<AggregatPreferenceValeur<CO_PrefEdi>>) base.CallMethod(typeof(IPrefEdiService), "ChargerAggregatPreferenceValeurContexteMasque", parameters);
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                base.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }

        /// <summary>
        /// Loads the CO_PrefEdi synthesis for a concept with neither context nor mask, using the
        /// bare operation name. The overloads that follow add Masque, Contexte, or ContexteMasque
        /// to that name.
        /// </summary>
        public virtual BusinessResult<CO_PrefEdi> ChargerSynthesePreferenceValeur(Guid idConcept)
        {
            base.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // The single-entry array is built inline; the call, cast and retry
                        // handling match the methods that use a named array.
                        return (BusinessResult<CO_PrefEdi>) base.CallMethod(typeof(IPrefEdiService), "ChargerSynthesePreferenceValeur", new SingleChannelCallParameter[] { new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None) });
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                base.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// idMasque is sent even when null, so the remote Masque operation decides what a missing
        /// mask means.
        /// </summary>
        public virtual BusinessResult<CO_PrefEdi> ChargerSynthesePreferenceValeur(Guid idConcept, int? idMasque)
        {
            base.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // Entry order is idConcept then idMasque, the same order as the
                        // parameters.
                        return (BusinessResult<CO_PrefEdi>) base.CallMethod(typeof(IPrefEdiService), "ChargerSynthesePreferenceValeurMasque", new SingleChannelCallParameter[] { new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None), new SingleChannelCallParameter(idMasque, typeof(int?), SingleChannelCallParameterModifier.None) });
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                base.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Context variant without a mask; it targets ChargerSynthesePreferenceValeurContexte.
        /// </summary>
        public virtual BusinessResult<CO_PrefEdi> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept)
        {
            base.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[] { new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None), new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None) };
                        return (BusinessResult<CO_PrefEdi>) base.CallMethod(typeof(IPrefEdiService), "ChargerSynthesePreferenceValeurContexte", parameters);
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                base.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Most specific synthesis overload: context, concept and mask together go to the
        /// ContexteMasque operation.
        /// </summary>
        public virtual BusinessResult<CO_PrefEdi> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque)
        {
            base.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[] { new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None), new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None), new SingleChannelCallParameter(idMasque, typeof(int?), SingleChannelCallParameterModifier.None) };
                        return (BusinessResult<CO_PrefEdi>) base.CallMethod(typeof(IPrefEdiService), "ChargerSynthesePreferenceValeurContexteMasque", parameters);
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                base.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Saves entite for a concept within a context and returns the non-generic BusinessResult.
        /// Unlike the load overloads that take a context, it uses the bare operation name with no
        /// Contexte suffix.
        /// </summary>
        public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, CO_PrefEdi entite)
        {
            base.BeforeCall("EnregistrerPreferenceValeur");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // When OnExceptionCall allows a retry, the same contexte, idConcept and
                        // entite are sent again in full.
                        SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[] { new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None), new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None), new SingleChannelCallParameter(entite, typeof(CO_PrefEdi), SingleChannelCallParameterModifier.None) };
                        return (BusinessResult) base.CallMethod(typeof(IPrefEdiService), "EnregistrerPreferenceValeur", parameters);
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                base.AfterCall("EnregistrerPreferenceValeur");
            }
        }

        /// <summary>
        /// Mask variant of the save. idMasque sits third, before entite, in both the signature and
        /// the parameter array.
        /// </summary>
        public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque, CO_PrefEdi entite)
        {
            base.BeforeCall("EnregistrerPreferenceValeur");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // The operation name is EnregistrerPreferenceValeurMasque, while
                        // BeforeCall/AfterCall still use the shared name
                        // EnregistrerPreferenceValeur.
                        SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[] { new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None), new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None), new SingleChannelCallParameter(idMasque, typeof(int?), SingleChannelCallParameterModifier.None), new SingleChannelCallParameter(entite, typeof(CO_PrefEdi), SingleChannelCallParameterModifier.None) };
                        return (BusinessResult) base.CallMethod(typeof(IPrefEdiService), "EnregistrerPreferenceValeurMasque", parameters);
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                base.AfterCall("EnregistrerPreferenceValeur");
            }
        }

        /// <summary>
        /// Lists the accounting preferences typed by TypePrefEdi for one category, identified only
        /// by idCategorie.
        /// </summary>
        public virtual BusinessResult<List<PreferenceCompta<TypePrefEdi>>> ChargerListePreferenceCompta(Guid idCategorie)
        {
            base.BeforeCall("ChargerListePreferenceCompta");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // The returned object must cast exactly to
                        // BusinessResult<List<PreferenceCompta<TypePrefEdi>>>. Otherwise the
                        // resulting InvalidCastException goes through the same retry decision.
                        return (BusinessResult<List<PreferenceCompta<TypePrefEdi>>>) base.CallMethod(typeof(IPrefEdiService), "ChargerListePreferenceCompta", new SingleChannelCallParameter[] { new SingleChannelCallParameter(idCategorie, typeof(Guid), SingleChannelCallParameterModifier.None) });
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                // Closes the call under the same name passed to BeforeCall, so each Before has a
                // matching After.
                base.AfterCall("ChargerListePreferenceCompta");
            }
        }
    }
}
