/*
 * Serves the _ForWCF preference contract by forwarding each of its nine methods to the
 * InnerInterface of StandardServiceStubBase, whose type argument is
 * IPrefComptaCollaboratifService. This runs in the opposite direction from the proxy adapter
 * above, which implements the service interface over the _ForWCF one. Before each call, the inner
 * object is cast to the generic interface that declares the member:
 * IPreferenceValeurService<CO_PrefComptaCollaboratif> for value reads and saves, and
 * IPreferenceComptaService<TypeParametrageComptaCollaboratif> for the category list. Each method
 * runs BeforeCall once, retries while OnExceptionCall allows it, and runs AfterCall in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences
{
    /// <summary>
    /// Declares no constructor, so C# supplies a public parameterless one that calls the base
    /// parameterless constructor. Callers reach the class through the _ForWCF interface it
    /// implements.
    /// </summary>
    public class PrefComptaCollaboratifService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IPrefComptaCollaboratifService>, Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.IPrefComptaCollaboratifServiceDynamic_ForWCF
    {
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefComptaCollaboratif>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            // Called once before the first attempt; the retries below do not call it again.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            // Retry counter local to this call: OnExceptionCall gets 0 for the first failure and 1
            // for the second.
            int num = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefComptaCollaboratif>> result;
            try
            {
                while (true)
                {
                    try
                    {
                        // The cast is inside the try. If InnerInterface does not implement the
                        // interface, the InvalidCastException goes to OnExceptionCall like any
                        // other call failure and may be retried.
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefComptaCollaboratif>)base.InnerInterface).ChargerAggregatPreferenceValeur(contexte, idConcept);
                        break;
                    }
                    catch (Exception exception)
                    {
                        // Returning true repeats both the cast and the call with the same
                        // arguments; false leads to the rethrow below.
                        if (this.OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        // A bare throw keeps the original exception and its stack trace.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs once per public call, whether the loop ended by break or by rethrow.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
            return result;
        }
        /// <summary>
        /// Same wrapper as the two-argument form, with idMasque added to the forwarded call.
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
                        // Example: with idMasque null the call goes out with null, and with 5 it
                        // goes out with 5; no default is filled in here.
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefComptaCollaboratif>)base.InnerInterface).ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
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
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
            return result;
        }
        /// <summary>
        /// Concept-only read: no context and no mask are forwarded.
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
                        // base.InnerInterface binds to the StandardServiceStubBase member, so an
                        // override declared in this class or a subclass is not consulted.
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefComptaCollaboratif>)base.InnerInterface).ChargerSynthesePreferenceValeur(idConcept);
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
        /// Concept plus mask; the nullable mask is passed unchanged.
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
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefComptaCollaboratif>)base.InnerInterface).ChargerSynthesePreferenceValeur(idConcept, idMasque);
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
        /// Context and concept without a mask, forwarded in the same order.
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
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefComptaCollaboratif>)base.InnerInterface).ChargerSynthesePreferenceValeur(contexte, idConcept);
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
        /// Widest read: all three arguments go to the inner service in their incoming order.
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
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefComptaCollaboratif>)base.InnerInterface).ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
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
        /// Save without a mask. It returns the non-generic BusinessResult, so no entity comes back.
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
                        // A retry resends the same entite reference; this method does not copy or
                        // reset it between attempts.
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefComptaCollaboratif>)base.InnerInterface).EnregistrerPreferenceValeur(contexte, idConcept, entite);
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
        /// Here idMasque sits between idConcept and entite, and the forwarded call keeps that
        /// order.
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
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefComptaCollaboratif>)base.InnerInterface).EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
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
        /// The only method whose cast targets IPreferenceComptaService; the other eight use
        /// IPreferenceValeurService&lt;CO_PrefComptaCollaboratif&gt;.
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
                        // A failure in this cast or in the call itself reaches OnExceptionCall
                        // with the current retry count.
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceComptaService<Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations.TypeParametrageComptaCollaboratif>)base.InnerInterface).ChargerListePreferenceCompta(idCategorie);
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
                // Receives the same name as BeforeCall, so the hooks stay paired for this
                // operation.
                this.AfterCall("ChargerListePreferenceCompta");
            }
            return result;
        }
    }
}
