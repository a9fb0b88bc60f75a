/*
 * Client-side proxy for IUtilisateurPrefService: each method forwards its call through the base
 * class's CallMethod, giving the interface type, a remote operation name and the arguments wrapped
 * with their declared types, then casts the returned object to the interface's result type. Every
 * call is bracketed by BeforeCall and AfterCall with a name string. AfterCall sits in a finally
 * block, so it runs whether the call returns or throws. A failed attempt is handed to
 * OnExceptionCall with the number of earlier failures; true retries the same call, false rethrows.
 * Overloads share one name for BeforeCall/AfterCall but send distinct remote operation names.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.MigrationLive;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Holds no state of its own: the channel, retry decisions and call hooks all come from
    /// SingleChannelProxyBase. Every method is virtual, so a subclass can override a single
    /// operation and keep the rest.
    /// </summary>
    public class IUtilisateurPrefService_Proxy : SingleChannelProxyBase, IUtilisateurPrefService
    {
        /// <summary>
        /// Hands the caller, service provider and client context to the base class unchanged;
        /// nothing is checked or stored here.
        /// </summary>
        public IUtilisateurPrefService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Parameterless remote call whose operation name is the same as the method name; the
        /// result is the server's list wrapped in a BusinessResult.
        /// </summary>
        public virtual BusinessResult<List<CO_PrefUtilisateur>> ChargerToutesPreferencesUtilisateur()
        {
            // BeforeCall runs outside the try, so if it throws, no call is made and AfterCall is
            // not reached.
            BeforeCall("ChargerToutesPreferencesUtilisateur");
            try
            {
                // Counts failed attempts; it starts at 0, so the first failure is reported to
                // OnExceptionCall as attempt 0.
                int _tries = 0;
                BusinessResult<List<CO_PrefUtilisateur>> _result;
                // The loop ends only by break after a successful call or by rethrowing; this code
                // sets no upper bound, so it stops when a call succeeds or OnExceptionCall returns
                // false.
                while (true)
                {
                    try
                    {
                        // The cast is inside the try, so a result of an unexpected type raises
                        // InvalidCastException, which goes through OnExceptionCall like a
                        // transport error.
                        _result = (BusinessResult<List<CO_PrefUtilisateur>>)CallMethod(typeof(IUtilisateurPrefService), "ChargerToutesPreferencesUtilisateur");
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Example: the first failure calls OnExceptionCall(ex, 0); if true, _tries
                        // becomes 1 and the loop retries; a second failure calls
                        // OnExceptionCall(ex, 1); if that returns false, the exception is
                        // rethrown.
                        if (OnExceptionCall(ex, _tries))
                        {
                            _tries++;
                        }
                        else
                        {
                            // A bare throw keeps the original exception and stack trace for the
                            // caller.
                            throw;
                        }
                    }
                }
                // _result is definitely assigned here, because the loop can only be left normally
                // through the break that follows a successful call.
                return (_result);
            }
            finally
            {
                // Runs on both the return path and the rethrow path, with the same name string
                // passed to BeforeCall.
                AfterCall("ChargerToutesPreferencesUtilisateur");
            }
        }

        /// <summary>
        /// Same retry and hook pattern as the other loaders; the remote operation name equals the
        /// method name and takes no arguments.
        /// </summary>
        public virtual BusinessResult<List<PrefEcritureUtilisateurMigrationLive>> ChargerToutesPreferencesEcritureUtilisateur()
        {
            BeforeCall("ChargerToutesPreferencesEcritureUtilisateur");
            try
            {
                int _tries = 0;
                BusinessResult<List<PrefEcritureUtilisateurMigrationLive>> _result;
                while (true)
                {
                    try
                    {
                        // The result is cast to the list of PrefEcritureUtilisateurMigrationLive
                        // that the interface declares.
                        _result = (BusinessResult<List<PrefEcritureUtilisateurMigrationLive>>)CallMethod(typeof(IUtilisateurPrefService), "ChargerToutesPreferencesEcritureUtilisateur");
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, _tries))
                        {
                            _tries++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
                return (_result);
            }
            finally
            {
                AfterCall("ChargerToutesPreferencesEcritureUtilisateur");
            }
        }

        /// <summary>
        /// Loads every bank statement preference through the same retry loop; no arguments are
        /// sent.
        /// </summary>
        public virtual BusinessResult<List<CO_PrefReleveBancaire>> ChargerToutesPreferencesReleveBancaire()
        {
            BeforeCall("ChargerToutesPreferencesReleveBancaire");
            try
            {
                int _tries = 0;
                BusinessResult<List<CO_PrefReleveBancaire>> _result;
                while (true)
                {
                    try
                    {
                        // Operation name and cast type must stay consistent with the
                        // IUtilisateurPrefService signature, since the string is the only link to
                        // the remote operation.
                        _result = (BusinessResult<List<CO_PrefReleveBancaire>>)CallMethod(typeof(IUtilisateurPrefService), "ChargerToutesPreferencesReleveBancaire");
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, _tries))
                        {
                            _tries++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
                return (_result);
            }
            finally
            {
                AfterCall("ChargerToutesPreferencesReleveBancaire");
            }
        }

        /// <summary>
        /// Returns a non-generic BusinessResult; the two arguments are sent in declaration order,
        /// preference first, then domaineId.
        /// </summary>
        public virtual BusinessResult EnregistrerPreferencesUtilisateur(CO_PrefUtilisateur prefUtilisateur, int domaineId)
        {
            BeforeCall("EnregistrerPreferencesUtilisateur");
            try
            {
                int _tries = 0;
                BusinessResult _result;
                while (true)
                {
                    try
                    {
                        // The wrappers are created inside the loop, so each retry builds new
                        // SingleChannelCallParameter objects around the same argument values. Each
                        // declared type is given apart from the value, so it is available even
                        // when prefUtilisateur is null.
                        _result = (BusinessResult)CallMethod(typeof(IUtilisateurPrefService), "EnregistrerPreferencesUtilisateur", new SingleChannelCallParameter(prefUtilisateur, typeof(CO_PrefUtilisateur)), new SingleChannelCallParameter(domaineId, typeof(int)));
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, _tries))
                        {
                            _tries++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
                return (_result);
            }
            finally
            {
                AfterCall("EnregistrerPreferencesUtilisateur");
            }
        }

        /// <summary>
        /// Same shape as EnregistrerPreferencesUtilisateur, but for
        /// PrefEcritureUtilisateurMigrationLive; the argument order is preference, then domaineId.
        /// </summary>
        public virtual BusinessResult EnregistrerPreferencesEcritureUtilisateur(PrefEcritureUtilisateurMigrationLive prefEcriUtilisateur, int domaineId)
        {
            BeforeCall("EnregistrerPreferencesEcritureUtilisateur");
            try
            {
                int _tries = 0;
                BusinessResult _result;
                while (true)
                {
                    try
                    {
                        // Declared type PrefEcritureUtilisateurMigrationLive is passed explicitly
                        // alongside the value, and domaineId is sent as int.
                        _result = (BusinessResult)CallMethod(typeof(IUtilisateurPrefService), "EnregistrerPreferencesEcritureUtilisateur", new SingleChannelCallParameter(prefEcriUtilisateur, typeof(PrefEcritureUtilisateurMigrationLive)), new SingleChannelCallParameter(domaineId, typeof(int)));
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, _tries))
                        {
                            _tries++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
                return (_result);
            }
            finally
            {
                AfterCall("EnregistrerPreferencesEcritureUtilisateur");
            }
        }

        /// <summary>
        /// Saves one bank statement preference for a domain through the same retry loop and
        /// finally-guarded hooks.
        /// </summary>
        public virtual BusinessResult EnregistrerPreferencesReleveBancaire(CO_PrefReleveBancaire prefReleveBancaire, int domaineId)
        {
            BeforeCall("EnregistrerPreferencesReleveBancaire");
            try
            {
                int _tries = 0;
                BusinessResult _result;
                while (true)
                {
                    try
                    {
                        // Parameter order and declared types here must match the remote
                        // EnregistrerPreferencesReleveBancaire operation.
                        _result = (BusinessResult)CallMethod(typeof(IUtilisateurPrefService), "EnregistrerPreferencesReleveBancaire", new SingleChannelCallParameter(prefReleveBancaire, typeof(CO_PrefReleveBancaire)), new SingleChannelCallParameter(domaineId, typeof(int)));
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, _tries))
                        {
                            _tries++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
                return (_result);
            }
            finally
            {
                AfterCall("EnregistrerPreferencesReleveBancaire");
            }
        }

        /// <summary>
        /// Overload without a mask: the hooks use the shared name ChargerAggregatPreferenceValeur,
        /// but the remote operation name carries the Contexte suffix, which keeps it separate from
        /// the masked overload.
        /// </summary>
        public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefUtilisateur>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept)
        {
            BeforeCall("ChargerAggregatPreferenceValeur");
            try
            {
                int _tries = 0;
                BusinessResult<AggregatPreferenceValeur<CO_PrefUtilisateur>> _result;
                while (true)
                {
                    try
                    {
                        // Sends the context and concept id, in that order, and casts the reply to
                        // an aggregate of CO_PrefUtilisateur.
                        _result = (BusinessResult<AggregatPreferenceValeur<CO_PrefUtilisateur>>)CallMethod(typeof(IUtilisateurPrefService), "ChargerAggregatPreferenceValeurContexte", new SingleChannelCallParameter(contexte, typeof(ContextePreference)), new SingleChannelCallParameter(idConcept, typeof(Guid)));
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, _tries))
                        {
                            _tries++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
                return (_result);
            }
            finally
            {
                AfterCall("ChargerAggregatPreferenceValeur");
            }
        }

        /// <summary>
        /// Masked overload; idMasque is nullable, and a null value is still wrapped and sent with
        /// declared type int?.
        /// </summary>
        public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefUtilisateur>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque)
        {
            BeforeCall("ChargerAggregatPreferenceValeur");
            try
            {
                int _tries = 0;
                BusinessResult<AggregatPreferenceValeur<CO_PrefUtilisateur>> _result;
                while (true)
                {
                    try
                    {
                        // Remote name gets the ContexteMasque suffix; the three arguments are sent
                        // as context, concept id, mask.
                        _result = (BusinessResult<AggregatPreferenceValeur<CO_PrefUtilisateur>>)CallMethod(typeof(IUtilisateurPrefService), "ChargerAggregatPreferenceValeurContexteMasque", new SingleChannelCallParameter(contexte, typeof(ContextePreference)), new SingleChannelCallParameter(idConcept, typeof(Guid)), new SingleChannelCallParameter(idMasque, typeof(int?)));
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, _tries))
                        {
                            _tries++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
                return (_result);
            }
            finally
            {
                AfterCall("ChargerAggregatPreferenceValeur");
            }
        }

        /// <summary>
        /// First of four ChargerSynthesePreferenceValeur overloads; each sends a different remote
        /// name, chosen by which of context and mask it takes. This one sends only the concept id
        /// under the plain name.
        /// </summary>
        public virtual BusinessResult<CO_PrefUtilisateur> ChargerSynthesePreferenceValeur(Guid idConcept)
        {
            BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int _tries = 0;
                BusinessResult<CO_PrefUtilisateur> _result;
                while (true)
                {
                    try
                    {
                        // The reply is a single CO_PrefUtilisateur inside the BusinessResult, not
                        // a list.
                        _result = (BusinessResult<CO_PrefUtilisateur>)CallMethod(typeof(IUtilisateurPrefService), "ChargerSynthesePreferenceValeur", new SingleChannelCallParameter(idConcept, typeof(Guid)));
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, _tries))
                        {
                            _tries++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
                return (_result);
            }
            finally
            {
                AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Mask without context: the remote name gets the Masque suffix.
        /// </summary>
        public virtual BusinessResult<CO_PrefUtilisateur> ChargerSynthesePreferenceValeur(Guid idConcept, int? idMasque)
        {
            BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int _tries = 0;
                BusinessResult<CO_PrefUtilisateur> _result;
                while (true)
                {
                    try
                    {
                        // Arguments go in the order concept id, then mask, each with its declared
                        // type.
                        _result = (BusinessResult<CO_PrefUtilisateur>)CallMethod(typeof(IUtilisateurPrefService), "ChargerSynthesePreferenceValeurMasque", new SingleChannelCallParameter(idConcept, typeof(Guid)), new SingleChannelCallParameter(idMasque, typeof(int?)));
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, _tries))
                        {
                            _tries++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
                return (_result);
            }
            finally
            {
                AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Context without mask: the remote name gets the Contexte suffix.
        /// </summary>
        public virtual BusinessResult<CO_PrefUtilisateur> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept)
        {
            BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int _tries = 0;
                BusinessResult<CO_PrefUtilisateur> _result;
                while (true)
                {
                    try
                    {
                        // Context is sent before the concept id, which is the reverse of where the
                        // mask goes in the masked-only overload.
                        _result = (BusinessResult<CO_PrefUtilisateur>)CallMethod(typeof(IUtilisateurPrefService), "ChargerSynthesePreferenceValeurContexte", new SingleChannelCallParameter(contexte, typeof(ContextePreference)), new SingleChannelCallParameter(idConcept, typeof(Guid)));
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, _tries))
                        {
                            _tries++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
                return (_result);
            }
            finally
            {
                AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Context and mask together: the remote name gets the ContexteMasque suffix, completing
        /// the four combinations.
        /// </summary>
        public virtual BusinessResult<CO_PrefUtilisateur> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque)
        {
            BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int _tries = 0;
                BusinessResult<CO_PrefUtilisateur> _result;
                while (true)
                {
                    try
                    {
                        // Three arguments in the order context, concept id, mask; a null mask is
                        // passed through as a null int? value.
                        _result = (BusinessResult<CO_PrefUtilisateur>)CallMethod(typeof(IUtilisateurPrefService), "ChargerSynthesePreferenceValeurContexteMasque", new SingleChannelCallParameter(contexte, typeof(ContextePreference)), new SingleChannelCallParameter(idConcept, typeof(Guid)), new SingleChannelCallParameter(idMasque, typeof(int?)));
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, _tries))
                        {
                            _tries++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
                return (_result);
            }
            finally
            {
                AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Saves a preference value for a context and concept; the entity is the last argument and
        /// the plain remote name is used.
        /// </summary>
        public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, CO_PrefUtilisateur entite)
        {
            BeforeCall("EnregistrerPreferenceValeur");
            try
            {
                int _tries = 0;
                BusinessResult _result;
                while (true)
                {
                    try
                    {
                        // Returns only a non-generic BusinessResult, so the caller gets no saved
                        // entity back from this call.
                        _result = (BusinessResult)CallMethod(typeof(IUtilisateurPrefService), "EnregistrerPreferenceValeur", new SingleChannelCallParameter(contexte, typeof(ContextePreference)), new SingleChannelCallParameter(idConcept, typeof(Guid)), new SingleChannelCallParameter(entite, typeof(CO_PrefUtilisateur)));
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, _tries))
                        {
                            _tries++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
                return (_result);
            }
            finally
            {
                AfterCall("EnregistrerPreferenceValeur");
            }
        }

        /// <summary>
        /// Masked overload of EnregistrerPreferenceValeur; the mask sits between the concept id and
        /// the entity, and the remote name gets the Masque suffix.
        /// </summary>
        public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque, CO_PrefUtilisateur entite)
        {
            BeforeCall("EnregistrerPreferenceValeur");
            try
            {
                int _tries = 0;
                BusinessResult _result;
                while (true)
                {
                    try
                    {
                        // Four wrapped arguments in the order context, concept id, mask, entity;
                        // this must match the remote operation's parameter order.
                        _result = (BusinessResult)CallMethod(typeof(IUtilisateurPrefService), "EnregistrerPreferenceValeurMasque", new SingleChannelCallParameter(contexte, typeof(ContextePreference)), new SingleChannelCallParameter(idConcept, typeof(Guid)), new SingleChannelCallParameter(idMasque, typeof(int?)), new SingleChannelCallParameter(entite, typeof(CO_PrefUtilisateur)));
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, _tries))
                        {
                            _tries++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
                return (_result);
            }
            finally
            {
                AfterCall("EnregistrerPreferenceValeur");
            }
        }

        /// <summary>
        /// Loads the preference list for one category id, wrapping PrefUtilisateur rather than
        /// CO_PrefUtilisateur, through the same retry and hook pattern.
        /// </summary>
        public virtual BusinessResult<List<PreferenceCompta<PrefUtilisateur>>> ChargerListePreferenceCompta(Guid idCategorie)
        {
            BeforeCall("ChargerListePreferenceCompta");
            try
            {
                int _tries = 0;
                BusinessResult<List<PreferenceCompta<PrefUtilisateur>>> _result;
                while (true)
                {
                    try
                    {
                        // The remote name equals the method name; the single Guid argument is
                        // wrapped with its declared type before each attempt.
                        _result = (BusinessResult<List<PreferenceCompta<PrefUtilisateur>>>)CallMethod(typeof(IUtilisateurPrefService), "ChargerListePreferenceCompta", new SingleChannelCallParameter(idCategorie, typeof(Guid)));
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, _tries))
                        {
                            _tries++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
                return (_result);
            }
            finally
            {
                AfterCall("ChargerListePreferenceCompta");
            }
        }
    }
}
