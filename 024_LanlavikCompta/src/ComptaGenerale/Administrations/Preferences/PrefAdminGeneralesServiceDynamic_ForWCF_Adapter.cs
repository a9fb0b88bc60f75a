/*
 * Exposes the general-administration preference operations as IPrefAdminGeneralesService by
 * forwarding each call, with the same arguments and result, to the proxy's InnerInterface of type
 * IPrefAdminGeneralesServiceDynamic_ForWCF. Every method follows one pattern: BeforeCall with the
 * operation name, then a loop that repeats the inner call while OnExceptionCall agrees, then
 * AfterCall in a finally block. The attempt counter starts at 0 on each call and is local to that
 * call, so calls share no retry state.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.Data;
using CO_PrefAdminGenerales = Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.Common.Entities;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    /// <summary>
    /// Consumes the WCF-facing contract and presents the plain service contract, which is the
    /// reverse of PrefAdminGeneralesService_Adapter. Every method is virtual, so a subclass can
    /// override a single operation.
    /// </summary>
    public class PrefAdminGeneralesServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IPrefAdminGeneralesServiceDynamic_ForWCF>, IPrefAdminGeneralesService
    {
        #region Construction
        /// <summary>
        /// Passes all four arguments to ServiceProxyBase unchanged. The adapter declares no fields
        /// of its own, so all configuration and context stay in the base.
        /// </summary>
        public PrefAdminGeneralesServiceDynamic_ForWCF_Adapter(System.String endpointConfigurationName, System.String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        { }
        #endregion
        #region Methods

        public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefAdminGenerales>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.String idConcept)
        {
            // BeforeCall runs once for each public call, outside the retry loop, so a call that
            // takes three attempts still reports only one start.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            Int32 num;
            BusinessResult<AggregatPreferenceValeur<CO_PrefAdminGenerales>> result;
            // On an exception, OnExceptionCall receives it together with the number of earlier
            // failed attempts: 0 after the first failure and 1 after the second. If it returns
            // true, num is incremented and the call is tried again. If it returns false, the bare
            // throw rethrows the exception and keeps its original stack trace. The loop has no
            // limit of its own, so it ends only on success or when OnExceptionCall returns false.
            try { num = 0; while (true) { try { result = base.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept); break; } catch (Exception e) { if (this.OnExceptionCall(e, num)) num++; else throw; } } }
            finally { this.AfterCall("ChargerAggregatPreferenceValeur"); }
            // result is definitely assigned here because the loop can only be left through the
            // break after the assignment or by an exception.
            return result;
        }

        /// <summary>
        /// Same as the two-argument overload, except that idMasque is also passed through as-is,
        /// including when it is null.
        /// </summary>
        public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefAdminGenerales>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.String idConcept, Nullable<Int32> idMasque)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            Int32 num;
            BusinessResult<AggregatPreferenceValeur<CO_PrefAdminGenerales>> result;
            try { num = 0; while (true) { try { result = base.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque); break; } catch (Exception e) { if (this.OnExceptionCall(e, num)) num++; else throw; } } }
            finally { this.AfterCall("ChargerAggregatPreferenceValeur"); }
            return result;
        }

        /// <summary>
        /// Passes only idConcept. Each overload that adds contexte or idMasque calls a different
        /// inner overload, so the overload chosen here decides which inner method runs.
        /// </summary>
        public virtual BusinessResult<CO_PrefAdminGenerales> ChargerSynthesePreferenceValeur(System.String idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            Int32 num;
            BusinessResult<CO_PrefAdminGenerales> result;
            try { num = 0; while (true) { try { result = base.InnerInterface.ChargerSynthesePreferenceValeur(idConcept); break; } catch (Exception e) { if (this.OnExceptionCall(e, num)) num++; else throw; } } }
            finally { this.AfterCall("ChargerSynthesePreferenceValeur"); }
            return result;
        }

        /// <summary>
        /// All four ChargerSynthesePreferenceValeur overloads give BeforeCall and AfterCall the
        /// same name string, so that name alone does not tell them apart.
        /// </summary>
        public virtual BusinessResult<CO_PrefAdminGenerales> ChargerSynthesePreferenceValeur(System.String idConcept, Nullable<Int32> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            Int32 num;
            BusinessResult<CO_PrefAdminGenerales> result;
            try { num = 0; while (true) { try { result = base.InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque); break; } catch (Exception e) { if (this.OnExceptionCall(e, num)) num++; else throw; } } }
            finally { this.AfterCall("ChargerSynthesePreferenceValeur"); }
            return result;
        }

        /// <summary>
        /// When OnExceptionCall declines an exception, AfterCall still runs in the finally block
        /// before the exception leaves this method.
        /// </summary>
        public virtual BusinessResult<CO_PrefAdminGenerales> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.String idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            Int32 num;
            BusinessResult<CO_PrefAdminGenerales> result;
            try { num = 0; while (true) { try { result = base.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept); break; } catch (Exception e) { if (this.OnExceptionCall(e, num)) num++; else throw; } } }
            finally { this.AfterCall("ChargerSynthesePreferenceValeur"); }
            return result;
        }

        /// <summary>
        /// Fullest form of the synthesis load: contexte, idConcept and idMasque are forwarded in
        /// that order.
        /// </summary>
        public virtual BusinessResult<CO_PrefAdminGenerales> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.String idConcept, Nullable<Int32> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            Int32 num;
            BusinessResult<CO_PrefAdminGenerales> result;
            try { num = 0; while (true) { try { result = base.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque); break; } catch (Exception e) { if (this.OnExceptionCall(e, num)) num++; else throw; } } }
            finally { this.AfterCall("ChargerSynthesePreferenceValeur"); }
            return result;
        }


        /// <summary>
        /// A retried save sends the same contexte, idConcept and entite objects again. The
        /// BusinessResult returned is the one from the attempt that completed without throwing.
        /// </summary>
        public virtual BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.String idConcept, CO_PrefAdminGenerales entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            Int32 num;
            BusinessResult result;
            try { num = 0; while (true) { try { result = base.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite); break; } catch (Exception e) { if (this.OnExceptionCall(e, num)) num++; else throw; } } }
            finally { this.AfterCall("EnregistrerPreferenceValeur"); }
            return result;
        }

        /// <summary>
        /// In this overload idMasque sits between idConcept and entite, whereas in the load
        /// overloads it comes last.
        /// </summary>
        public virtual BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.String idConcept, Nullable<Int32> idMasque, CO_PrefAdminGenerales entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            Int32 num;
            BusinessResult result;
            try { num = 0; while (true) { try { result = base.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite); break; } catch (Exception e) { if (this.OnExceptionCall(e, num)) num++; else throw; } } }
            finally { this.AfterCall("EnregistrerPreferenceValeur"); }
            return result;
        }

        /// <summary>
        /// Unlike the other operations, this one returns a bare ContextePreference instead of a
        /// BusinessResult, exactly as the inner call gives it.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference ObtenirContexte(System.String idConcept, Nullable<Int32> idMasque)
        {
            this.BeforeCall("ObtenirContexte");
            Int32 num;
            Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference result;
            try { num = 0; while (true) { try { result = base.InnerInterface.ObtenirContexte(idConcept, idMasque); break; } catch (Exception e) { if (this.OnExceptionCall(e, num)) num++; else throw; } } }
            finally { this.AfterCall("ObtenirContexte"); }
            return result;
        }

        /// <summary>
        /// idCategorie is a Guid value, so each attempt receives its own copy. The list result is
        /// returned without being read here.
        /// </summary>
        public virtual BusinessResult<List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<TypePrefAdminGenerales>>> ChargerListePreferenceCompta(Guid idCategorie)
        {
            this.BeforeCall("ChargerListePreferenceCompta");
            Int32 num;
            BusinessResult<List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<TypePrefAdminGenerales>>> result;
            try { num = 0; while (true) { try { result = base.InnerInterface.ChargerListePreferenceCompta(idCategorie); break; } catch (Exception e) { if (this.OnExceptionCall(e, num)) num++; else throw; } } }
            finally { this.AfterCall("ChargerListePreferenceCompta"); }
            return result;
        }

        #endregion
    }
}
