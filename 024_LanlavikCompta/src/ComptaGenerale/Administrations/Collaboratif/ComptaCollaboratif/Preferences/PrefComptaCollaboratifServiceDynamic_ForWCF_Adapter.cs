/*
 * Exposes the collaborative-accounting preference service contract to callers and forwards every
 * call, with its arguments unchanged, to the InnerInterface supplied by the ServiceProxyBase
 * parent, whose type argument is the _ForWCF interface. Each of the nine methods follows one
 * pattern: BeforeCall once with the method name, a retry loop around the forwarded call, and
 * AfterCall in a finally block. Inside the loop, OnExceptionCall receives the exception and the
 * number of retries so far and decides whether to try again; if it declines, the original
 * exception is rethrown. The class keeps no state of its own, and the retry counter is local to
 * each call.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences
{
    /// <summary>
    /// Implements the specific IPrefComptaCollaboratifService and also the generic value and
    /// accounting preference interfaces, so one instance can be passed to code written against any
    /// of them. CO_PrefComptaCollaboratif and TypeParametrageComptaCollaboratif fix the type
    /// parameters of those generic interfaces.
    /// </summary>
    public class PrefComptaCollaboratifServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.IPrefComptaCollaboratifServiceDynamic_ForWCF>, IPrefComptaCollaboratifService, Lanlavik.ServiceModel.IServiceBase, Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefComptaCollaboratif>, Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceComptaService<Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations.TypeParametrageComptaCollaboratif>
    {
        /// <summary>
        /// All four values go straight to the base constructor and this class keeps none of them,
        /// so endpoint and configuration handling lies with ServiceProxyBase.
        /// </summary>
        public PrefComptaCollaboratifServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefComptaCollaboratif>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            // Called once per public call, before any attempt, so retries do not repeat it. Both
            // ChargerAggregatPreferenceValeur overloads pass the same name string, so the hooks
            // cannot tell them apart.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            // Counts the retries made so far. OnExceptionCall sees 0 for the first failure, 1 for
            // the second, and so on.
            int num = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefComptaCollaboratif>> result;
            try
            {
                // The loop is left only through break after a successful call or through throw, so
                // result is always assigned before the return below.
                while (true)
                {
                    try
                    {
                        // Worked case: if this call fails twice and then succeeds, OnExceptionCall
                        // is called with 0 and then 1. The third attempt's value is returned, and
                        // AfterCall still runs only once.
                        result = this.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept);
                        break;
                    }
                    catch (Exception exception)
                    {
                        // A true answer repeats the call with the same arguments; false lets the
                        // original exception escape.
                        if (this.OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        // A bare throw keeps the original exception object and its stack trace
                        // instead of starting a new one.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs both after success and on the final rethrow, once per public call and not
                // once per attempt.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
            return result;
        }
        /// <summary>
        /// Same retry wrapper as the two-argument overload. idMasque is passed through as given,
        /// including null, so the meaning of a missing mask is left to the inner service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefComptaCollaboratif>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            int num = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefComptaCollaboratif>> result;
            try
            {
                while (true)
                {
                    try
                    {
                        result = this.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                        break;
                    }
                    catch (Exception exception)
                    {
                        // num is local to this call, so retry counts never carry over between
                        // calls or between overloads.
                        if (this.OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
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
        /// The only overload without a ContextePreference; only idConcept is forwarded.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefComptaCollaboratif> ChargerSynthesePreferenceValeur(System.Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int num = 0;
            Lanlavik.Data.BusinessResult<CO_PrefComptaCollaboratif> result;
            try
            {
                while (true)
                {
                    try
                    {
                        result = this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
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
        /// Adds idMasque to the idConcept-only form; the nullable value is forwarded unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefComptaCollaboratif> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int num = 0;
            Lanlavik.Data.BusinessResult<CO_PrefComptaCollaboratif> result;
            try
            {
                while (true)
                {
                    try
                    {
                        result = this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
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
        /// Context-taking read without a mask; both arguments keep their order in the forwarded
        /// call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefComptaCollaboratif> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int num = 0;
            Lanlavik.Data.BusinessResult<CO_PrefComptaCollaboratif> result;
            try
            {
                while (true)
                {
                    try
                    {
                        result = this.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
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
        /// Widest read overload: context, concept and mask are all forwarded in the order they
        /// arrive.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefComptaCollaboratif> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int num = 0;
            Lanlavik.Data.BusinessResult<CO_PrefComptaCollaboratif> result;
            try
            {
                while (true)
                {
                    try
                    {
                        result = this.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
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
        /// Save operation. It returns the non-generic BusinessResult, so the caller gets no entity
        /// back from this method.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, CO_PrefComptaCollaboratif entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int num = 0;
            Lanlavik.Data.BusinessResult result;
            try
            {
                while (true)
                {
                    try
                    {
                        // On a retry the same entite reference is sent again; nothing here copies
                        // or resets it between attempts.
                        result = this.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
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
        /// In this overload idMasque sits between idConcept and entite, and the forwarded call
        /// keeps that order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, CO_PrefComptaCollaboratif entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int num = 0;
            Lanlavik.Data.BusinessResult result;
            try
            {
                while (true)
                {
                    try
                    {
                        result = this.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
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
        /// Comes from IPreferenceComptaService rather than the value interface. The list is
        /// selected by a category id and typed by TypeParametrageComptaCollaboratif.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations.TypeParametrageComptaCollaboratif>>> ChargerListePreferenceCompta(System.Guid idCategorie)
        {
            this.BeforeCall("ChargerListePreferenceCompta");
            int num = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations.TypeParametrageComptaCollaboratif>>> result;
            try
            {
                while (true)
                {
                    try
                    {
                        // A failure here is handled like one in the value methods: it goes to
                        // OnExceptionCall with the current count before the list call is repeated.
                        result = this.InnerInterface.ChargerListePreferenceCompta(idCategorie);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Receives the same name as BeforeCall, so the two hooks stay paired for this
                // operation.
                this.AfterCall("ChargerListePreferenceCompta");
            }
            return result;
        }
    }
}
