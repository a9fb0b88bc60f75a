#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    using System;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.Common.Entities;
    
    /// <summary>
    /// Declares no constructor, so C# supplies an implicit parameterless one that calls the
    /// parameterless constructor of StandardServiceStubBase. InnerInterface comes entirely from the
    /// base.
    /// </summary>
    public class PrefAdminGeneralesService_Adapter
        : StandardServiceStubBase<IPrefAdminGeneralesService>, IPrefAdminGeneralesServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// Forwards contexte and idConcept unchanged and returns the inner BusinessResult itself.
        /// This layer adds no validation, mapping or caching.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, String idConcept)
        {
            // BeforeCall sits before and outside the try/finally, so if it throws, AfterCall is
            // never called for this operation.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            // Counts the failed attempts so far. Because it is local, every call to this method
            // starts again at 0.
            Int32 iTryCount;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales>> tmpReturn;
            // This outer try exists only to pair with the finally below. That guarantees AfterCall
            // after a success, after a rethrow, and after an exception thrown by OnExceptionCall
            // itself.
            try {
                iTryCount = 0;
                // The loop ends only through the break after a successful call or through an
                // exception leaving the catch; this method sets no limit on attempts.
                while(true) {
                    try {
                        tmpReturn = this.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept);
                        break;
                    }
                    catch (Exception e) {
                        // Trace: the first call throws and OnExceptionCall(e, 0) returns true, so
                        // iTryCount becomes 1. The second call throws and OnExceptionCall(e, 1)
                        // returns false, so the bare throw rethrows that second exception with its
                        // stack trace intact. The first exception is not kept anywhere.
                        if (this.OnExceptionCall(e, iTryCount))
                            iTryCount++;
                        else
                            throw;
                    }
                }
            }
            finally {
                // Uses the same literal as BeforeCall so the two hooks can be matched by name.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
            // The compiler accepts this read because tmpReturn is assigned on the only path that
            // reaches the break.
            return tmpReturn;
        }
        
        /// <summary>
        /// Adds idMasque, which is passed through untouched whether it holds a value or is null.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, String idConcept, Nullable<Int32> idMasque)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            Int32 iTryCount;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales>> tmpReturn;
            try {
                iTryCount = 0;
                while(true) {
                    try {
                        tmpReturn = this.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                        break;
                    }
                    catch (Exception e) {
                        if (this.OnExceptionCall(e, iTryCount))
                            iTryCount++;
                        else
                            throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
            return tmpReturn;
        }
        
        /// <summary>
        /// Smallest synthesis overload: only idConcept is sent, with no contexte or idMasque.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales> ChargerSynthesePreferenceValeur(String idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            Int32 iTryCount;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales> tmpReturn;
            try {
                iTryCount = 0;
                while(true) {
                    try {
                        tmpReturn = this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
                        break;
                    }
                    catch (Exception e) {
                        if (this.OnExceptionCall(e, iTryCount))
                            iTryCount++;
                        else
                            throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
            return tmpReturn;
        }
        
        /// <summary>
        /// On every retry of this overload, idConcept and idMasque are sent again unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales> ChargerSynthesePreferenceValeur(String idConcept, Nullable<Int32> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            Int32 iTryCount;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales> tmpReturn;
            try {
                iTryCount = 0;
                while(true) {
                    try {
                        tmpReturn = this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque);
                        break;
                    }
                    catch (Exception e) {
                        if (this.OnExceptionCall(e, iTryCount))
                            iTryCount++;
                        else
                            throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
            return tmpReturn;
        }
        
        /// <summary>
        /// The four ChargerSynthesePreferenceValeur overloads share one name string for BeforeCall
        /// and AfterCall, so those hooks cannot tell which overload ran.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, String idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            Int32 iTryCount;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales> tmpReturn;
            try {
                iTryCount = 0;
                while(true) {
                    try {
                        tmpReturn = this.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept);
                        break;
                    }
                    catch (Exception e) {
                        if (this.OnExceptionCall(e, iTryCount))
                            iTryCount++;
                        else
                            throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
            return tmpReturn;
        }
        
        /// <summary>
        /// Carries all three inputs, in the order contexte, idConcept, idMasque, which matches the
        /// inner overload exactly.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, String idConcept, Nullable<Int32> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            Int32 iTryCount;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales> tmpReturn;
            try {
                iTryCount = 0;
                while(true) {
                    try {
                        tmpReturn = this.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                        break;
                    }
                    catch (Exception e) {
                        if (this.OnExceptionCall(e, iTryCount))
                            iTryCount++;
                        else
                            throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
            return tmpReturn;
        }
        
        /// <summary>
        /// A retried save sends the same entite object again. The BusinessResult returned is the
        /// one from the attempt that did not throw.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, String idConcept, Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            Int32 iTryCount;
            Lanlavik.Data.BusinessResult tmpReturn;
            try {
                iTryCount = 0;
                while(true) {
                    try {
                        tmpReturn = this.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite);
                        break;
                    }
                    catch (Exception e) {
                        if (this.OnExceptionCall(e, iTryCount))
                            iTryCount++;
                        else
                            throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
            return tmpReturn;
        }
        
        /// <summary>
        /// Here idMasque comes before entite, whereas in the load overloads it is the last
        /// argument.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, String idConcept, Nullable<Int32> idMasque, Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            Int32 iTryCount;
            Lanlavik.Data.BusinessResult tmpReturn;
            try {
                iTryCount = 0;
                while(true) {
                    try {
                        tmpReturn = this.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                        break;
                    }
                    catch (Exception e) {
                        if (this.OnExceptionCall(e, iTryCount))
                            iTryCount++;
                        else
                            throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
            return tmpReturn;
        }
        
        /// <summary>
        /// Returns a plain ContextePreference rather than a BusinessResult. An inner exception that
        /// OnExceptionCall declines therefore propagates straight to the caller.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference ObtenirContexte(String idConcept, Nullable<Int32> idMasque)
        {
            this.BeforeCall("ObtenirContexte");
            Int32 iTryCount;
            Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference tmpReturn;
            try {
                iTryCount = 0;
                while(true) {
                    try {
                        tmpReturn = this.InnerInterface.ObtenirContexte(idConcept, idMasque);
                        break;
                    }
                    catch (Exception e) {
                        if (this.OnExceptionCall(e, iTryCount))
                            iTryCount++;
                        else
                            throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirContexte");
            }
            return tmpReturn;
        }
        
        /// <summary>
        /// Returns the inner list result untouched. Whatever list the BusinessResult holds, empty
        /// or not, is passed on as-is.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.TypePrefAdminGenerales>>> ChargerListePreferenceCompta(System.Guid idCategorie)
        {
            this.BeforeCall("ChargerListePreferenceCompta");
            Int32 iTryCount;
            Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.TypePrefAdminGenerales>>> tmpReturn;
            try {
                iTryCount = 0;
                while(true) {
                    try {
                        tmpReturn = this.InnerInterface.ChargerListePreferenceCompta(idCategorie);
                        break;
                    }
                    catch (Exception e) {
                        if (this.OnExceptionCall(e, iTryCount))
                            iTryCount++;
                        else
                            throw;
                    }
                }
            }
            finally {
                // As in the other methods, this hook runs even while the exception from the final
                // attempt is propagating.
                this.AfterCall("ChargerListePreferenceCompta");
            }
            return tmpReturn;
        }
    }
}
#pragma warning restore 1591
