/*
 * Exposes IAnalytiquePrefService by turning each call into a by-name operation call over a single
 * channel. Every method wraps its arguments in SingleChannelCallParameter objects and hands them,
 * with the interface type and an operation name, to the inherited CallMethod. It then casts the
 * returned object to the method's declared result. Each call is bracketed by BeforeCall and
 * AfterCall, and failed attempts are retried for as long as OnExceptionCall agrees. Overloads of
 * one C# method go out under different operation names (for example
 * ChargerSynthesePreferenceValeur, ...Masque, ...Contexte and ...ContexteMasque), so the string,
 * not the signature, picks the remote operation.
 */
#region System Statements

using System;
using System.Collections.Generic;
using System.ServiceModel;

#endregion // System Statements

#region Lanlavik Statements

using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
#endregion // Lanlavik Statements
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences
{
    public class IAnalytiquePrefService_Proxy : SingleChannelProxyBase, IAnalytiquePrefService
    {
        #region Methodes d'interface

        #region Interface : IAnalytiquePrefService

        #region Constructeur

        /// <summary>
        /// Passes the caller, service provider and client context straight to
        /// SingleChannelProxyBase and does no checking of its own; the class declares no fields, so
        /// all state lives in the base.
        /// </summary>
        public IAnalytiquePrefService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        #endregion // Constructeur

        #region MethodeMetier

        /// <summary>
        /// Sent as the operation ChargerAggregatPreferenceValeurContexte, while the hooks receive
        /// ChargerAggregatPreferenceValeur, the same name the three-argument overload reports.
        /// </summary>
        public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefAnalytique>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept)
        {
            // BeforeCall runs before the try, so if it throws the finally block is never entered
            // and AfterCall is not called for this invocation.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            try
            {
                // Counts failed attempts reported to OnExceptionCall: the first failure is
                // reported as 0, the second as 1, and so on; being local, it restarts at 0 on each
                // public call.
                Int32 __ActualTry = 0;
                // The loop ends only by returning a result or by rethrowing; e.g. if the first two
                // attempts throw and OnExceptionCall returns true both times, a third attempt
                // runs, and OnExceptionCall would see 2 if it fails too.
                while (true)
                {
                    try
                    {
                        // Parameter objects are rebuilt on every attempt from the same argument
                        // values, each with its declared type given explicitly next to the value.
                        SingleChannelCallParameter param_contexte = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter param_idConcept = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // The cast sits inside the inner try, so a result of an unexpected type
                        // raises InvalidCastException, which goes through OnExceptionCall like a
                        // call failure and may be retried.
                        return (BusinessResult<AggregatPreferenceValeur<CO_PrefAnalytique>>)this.CallMethod(typeof(IAnalytiquePrefService), "ChargerAggregatPreferenceValeurContexte", new SingleChannelCallParameter[] { param_contexte, param_idConcept });
                    }
                    catch (Exception __ex)
                    {
                        // True means try again with the counter raised; false rethrows with throw;
                        // so the caller gets the original exception and stack trace.
                        if (this.OnExceptionCall(__ex, __ActualTry))
                            __ActualTry += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs once per public call, after the final attempt, whether it returned or
                // threw, not once per attempt.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }

        /// <summary>
        /// Adds idMasque and targets ChargerAggregatPreferenceValeurContexteMasque; otherwise the
        /// flow matches the two-argument overload.
        /// </summary>
        public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefAnalytique>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept, Nullable<Int32> idMasque)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            try
            {
                Int32 __ActualTry = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter param_contexte = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter param_idConcept = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // Giving Nullable<Int32> explicitly matters when idMasque is null, because
                        // a null value carries no runtime type of its own.
                        SingleChannelCallParameter param_idMasque = new SingleChannelCallParameter(idMasque, typeof(Nullable<Int32>), SingleChannelCallParameterModifier.None);
                        return (BusinessResult<AggregatPreferenceValeur<CO_PrefAnalytique>>)this.CallMethod(typeof(IAnalytiquePrefService), "ChargerAggregatPreferenceValeurContexteMasque", new SingleChannelCallParameter[] { param_contexte, param_idConcept, param_idMasque });
                    }
                    catch (Exception __ex)
                    {
                        if (this.OnExceptionCall(__ex, __ActualTry))
                            __ActualTry += 1;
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
        /// The only Synthese overload sent under its own C# name, ChargerSynthesePreferenceValeur,
        /// with idConcept as its sole parameter.
        /// </summary>
        public virtual BusinessResult<CO_PrefAnalytique> ChargerSynthesePreferenceValeur(Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                Int32 __ActualTry = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter param_idConcept = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
                        return (BusinessResult<CO_PrefAnalytique>)this.CallMethod(typeof(IAnalytiquePrefService), "ChargerSynthesePreferenceValeur", new SingleChannelCallParameter[] { param_idConcept });
                    }
                    catch (Exception __ex)
                    {
                        if (this.OnExceptionCall(__ex, __ActualTry))
                            __ActualTry += 1;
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
        /// Targets ChargerSynthesePreferenceValeurMasque; all four ChargerSynthesePreferenceValeur
        /// overloads report the same name to BeforeCall and AfterCall, so those hooks cannot tell
        /// them apart.
        /// </summary>
        public virtual BusinessResult<CO_PrefAnalytique> ChargerSynthesePreferenceValeur(Guid idConcept, Nullable<Int32> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                Int32 __ActualTry = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter param_idConcept = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter param_idMasque = new SingleChannelCallParameter(idMasque, typeof(Nullable<Int32>), SingleChannelCallParameterModifier.None);
                        return (BusinessResult<CO_PrefAnalytique>)this.CallMethod(typeof(IAnalytiquePrefService), "ChargerSynthesePreferenceValeurMasque", new SingleChannelCallParameter[] { param_idConcept, param_idMasque });
                    }
                    catch (Exception __ex)
                    {
                        if (this.OnExceptionCall(__ex, __ActualTry))
                            __ActualTry += 1;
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
        /// Context without mask goes to the operation ChargerSynthesePreferenceValeurContexte.
        /// </summary>
        public virtual BusinessResult<CO_PrefAnalytique> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                Int32 __ActualTry = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter param_contexte = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter param_idConcept = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
                        return (BusinessResult<CO_PrefAnalytique>)this.CallMethod(typeof(IAnalytiquePrefService), "ChargerSynthesePreferenceValeurContexte", new SingleChannelCallParameter[] { param_contexte, param_idConcept });
                    }
                    catch (Exception __ex)
                    {
                        if (this.OnExceptionCall(__ex, __ActualTry))
                            __ActualTry += 1;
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
        /// Context and mask go to ChargerSynthesePreferenceValeurContexteMasque, with parameters in
        /// the order contexte, idConcept, idMasque.
        /// </summary>
        public virtual BusinessResult<CO_PrefAnalytique> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept, Nullable<Int32> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                Int32 __ActualTry = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter param_contexte = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter param_idConcept = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter param_idMasque = new SingleChannelCallParameter(idMasque, typeof(Nullable<Int32>), SingleChannelCallParameterModifier.None);
                        // Each parameter carries only a value, a type and a modifier, no name, so
                        // its position in the array is what ties it to its place in the operation.
                        return (BusinessResult<CO_PrefAnalytique>)this.CallMethod(typeof(IAnalytiquePrefService), "ChargerSynthesePreferenceValeurContexteMasque", new SingleChannelCallParameter[] { param_contexte, param_idConcept, param_idMasque });
                    }
                    catch (Exception __ex)
                    {
                        if (this.OnExceptionCall(__ex, __ActualTry))
                            __ActualTry += 1;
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
        /// Sent to the operation EnregistrerPreferenceValeur with no Contexte suffix, unlike the
        /// Charger overloads that take a context; the result is a BusinessResult without payload.
        /// </summary>
        public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, CO_PrefAnalytique entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            try
            {
                Int32 __ActualTry = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter param_contexte = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter param_idConcept = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // The entity is declared as CO_PrefAnalytique, so a null entite still has
                        // a type attached.
                        SingleChannelCallParameter param_entite = new SingleChannelCallParameter(entite, typeof(CO_PrefAnalytique), SingleChannelCallParameterModifier.None);
                        return (BusinessResult)this.CallMethod(typeof(IAnalytiquePrefService), "EnregistrerPreferenceValeur", new SingleChannelCallParameter[] { param_contexte, param_idConcept, param_entite });
                    }
                    catch (Exception __ex)
                    {
                        if (this.OnExceptionCall(__ex, __ActualTry))
                            __ActualTry += 1;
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
        /// With a mask the save targets EnregistrerPreferenceValeurMasque; idMasque sits between
        /// idConcept and entite in both the signature and the array.
        /// </summary>
        public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, Nullable<Int32> idMasque, CO_PrefAnalytique entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            try
            {
                Int32 __ActualTry = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter param_contexte = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter param_idConcept = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter param_idMasque = new SingleChannelCallParameter(idMasque, typeof(Nullable<Int32>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter param_entite = new SingleChannelCallParameter(entite, typeof(CO_PrefAnalytique), SingleChannelCallParameterModifier.None);
                        return (BusinessResult)this.CallMethod(typeof(IAnalytiquePrefService), "EnregistrerPreferenceValeurMasque", new SingleChannelCallParameter[] { param_contexte, param_idConcept, param_idMasque, param_entite });
                    }
                    catch (Exception __ex)
                    {
                        if (this.OnExceptionCall(__ex, __ActualTry))
                            __ActualTry += 1;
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
        /// Sends only the category id to ChargerListePreferenceCompta and casts the reply to a list
        /// of PreferenceCompta typed by TypePrefAnalytique.
        /// </summary>
        public virtual BusinessResult<List<PreferenceCompta<TypePrefAnalytique>>> ChargerListePreferenceCompta(Guid idCategorie)
        {
            this.BeforeCall("ChargerListePreferenceCompta");
            try
            {
                Int32 __ActualTry = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter param_idCategorie = new SingleChannelCallParameter(idCategorie, typeof(Guid), SingleChannelCallParameterModifier.None);
                        return (BusinessResult<List<PreferenceCompta<TypePrefAnalytique>>>)this.CallMethod(typeof(IAnalytiquePrefService), "ChargerListePreferenceCompta", new SingleChannelCallParameter[] { param_idCategorie });
                    }
                    catch (Exception __ex)
                    {
                        if (this.OnExceptionCall(__ex, __ActualTry))
                            __ActualTry += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs after the final attempt, as in every other method.
                this.AfterCall("ChargerListePreferenceCompta");
            }
        }

        #endregion // MethodeMetier

        #endregion // Interface : IAnalytiquePrefService
        #endregion // Methodes d'interface
    }
}
