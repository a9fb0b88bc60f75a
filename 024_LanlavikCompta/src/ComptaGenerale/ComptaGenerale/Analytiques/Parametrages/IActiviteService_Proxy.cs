/*
 * Client-side proxy for IActiviteService. Each interface method wraps its arguments in
 * SingleChannelCallParameter objects, each tagged with the declared parameter type, passes them
 * with an operation name to the inherited CallMethod, and casts the returned object to the
 * method's result type. Every method uses the same frame: BeforeCall once, then a loop that
 * repeats the remote call while OnExceptionCall answers true for the current exception and attempt
 * count, then AfterCall in a finally block. The class declares no fields of its own, so one call
 * carries no state into the next beyond what the base class keeps.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.Compta.ComptaGenerale;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
    using Lanlavik.Data;
    /// <summary>
    /// Implements IActiviteService by delegating every member to SingleChannelProxyBase, and
    /// IServiceBase through the same base. Members are virtual, so a subclass can override one
    /// operation, for example to add logging around it, without touching the transport loop in the
    /// others.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("IW Generator", "1.0.0.0")]
    public class IActiviteService_Proxy : SingleChannelProxyBase, IActiviteService, IServiceBase
    {
        
        /// <summary>
        /// Hands the caller, the service provider and the client context unchanged to the base
        /// class. BeforeCall, CallMethod, OnExceptionCall and AfterCall all run on that base, so
        /// this constructor must receive the channel every method below depends on.
        /// </summary>
        public IActiviteService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Overload that takes an axis id, as well as the exercise id, as a filter. It returns one
        /// page of Activite objects, keyed by a nullable Guid. firstKey is sent as-is, so passing
        /// null, or a key from a previous page, is left to the remote side to interpret.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("IW Generator", "1.0.0.0")]
        public virtual PaginatedBusinessResult<global::System.Nullable<global::System.Guid>, global::System.Collections.Generic.List<Activite>> ChargerListeActiviteParPage(global::System.Nullable<int> domaineId, global::System.Guid dossierId, global::System.Guid exerciceId, global::System.Guid axeAnalytiqueId, global::System.Nullable<global::System.Guid> firstKey)
        {
            // This call sits outside the try/finally. If BeforeCall itself throws, AfterCall below
            // is skipped, so the two hooks are paired only once BeforeCall has returned.
            this.BeforeCall("ChargerListeActiviteParPage");
            int retryCounter;
            try
            {
                retryCounter = 0;
                // The loop has no bound of its own. It ends only on a successful return, or when
                // OnExceptionCall returns false and the exception is rethrown, so the retry limit
                // lives entirely in OnExceptionCall.
                for (;;)
                {
                    try
                    {
                        // The type is given explicitly because boxing a Nullable<int> loses it. A
                        // null domaineId boxes to a plain null reference and 5 boxes to an int, so
                        // only this typeof records that the declared parameter is int?. The
                        // parameters are rebuilt on every attempt from the same argument values.
                        SingleChannelCallParameter param0 = new SingleChannelCallParameter(domaineId, typeof(global::System.Nullable<int>));
                        SingleChannelCallParameter param1 = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid));
                        SingleChannelCallParameter param2 = new SingleChannelCallParameter(exerciceId, typeof(global::System.Guid));
                        SingleChannelCallParameter param3 = new SingleChannelCallParameter(axeAnalytiqueId, typeof(global::System.Guid));
                        SingleChannelCallParameter param4 = new SingleChannelCallParameter(firstKey, typeof(global::System.Nullable<global::System.Guid>));
                        // The operation name sent here is "ChargerListeActiviteParAxeParPage",
                        // while BeforeCall and AfterCall receive "ChargerListeActiviteParPage".
                        // The two overloads therefore reach different remote operation names but
                        // report the same name to the hooks. The cast sits inside the try, so an
                        // unexpected result type raises InvalidCastException, which also goes
                        // through OnExceptionCall.
                        return ((PaginatedBusinessResult<global::System.Nullable<global::System.Guid>, global::System.Collections.Generic.List<Activite>>)(this.CallMethod(typeof(IActiviteService), "ChargerListeActiviteParAxeParPage", param0, param1, param2, param3, param4)));
                    }
                    catch (global::System.Exception ex)
                    {
                        // The counter counts retries already made, starting at 0. Example: the
                        // first attempt fails and OnExceptionCall(ex, 0) returns true, so the
                        // counter becomes 1 and the call runs again. If that attempt fails and
                        // OnExceptionCall(ex, 1) returns false, the exception propagates after two
                        // CallMethod calls and a single BeforeCall/AfterCall pair.
                        bool retry = this.OnExceptionCall(ex, retryCounter);
                        if ((retry == true))
                        {
                            retryCounter = (retryCounter + 1);
                            continue;
                        }
                        // A bare throw rethrows the caught exception with its original stack
                        // trace. Writing throw ex here would reset the trace to this line.
                        throw;
                    }
                }
            }
            finally
            {
                // The finally block runs once per public call, whether it succeeds or finally
                // rethrows, not once per attempt. Retries therefore never produce extra AfterCall
                // notifications.
                this.AfterCall("ChargerListeActiviteParPage");
            }
        }

        /// <summary>
        /// Overload without an axis id: the same page result, filtered only by domain, dossier and
        /// exercise. It has four parameters instead of five, so the two overloads are told apart by
        /// their argument lists in C#, and on the wire by the string passed to CallMethod below.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("IW Generator", "1.0.0.0")]
        public virtual PaginatedBusinessResult<global::System.Nullable<global::System.Guid>, global::System.Collections.Generic.List<Activite>> ChargerListeActiviteParPage(global::System.Nullable<int> domaineId, global::System.Guid dossierId, global::System.Guid exerciceId, global::System.Nullable<global::System.Guid> firstKey)
        {
            this.BeforeCall("ChargerListeActiviteParPage");
            int retryCounter;
            try
            {
                retryCounter = 0;
                for (;;)
                {
                    try
                    {
                        SingleChannelCallParameter param0 = new SingleChannelCallParameter(domaineId, typeof(global::System.Nullable<int>));
                        SingleChannelCallParameter param1 = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid));
                        SingleChannelCallParameter param2 = new SingleChannelCallParameter(exerciceId, typeof(global::System.Guid));
                        SingleChannelCallParameter param3 = new SingleChannelCallParameter(firstKey, typeof(global::System.Nullable<global::System.Guid>));
                        // Sends the operation name "ChargerListeActiviteParExerciceParPage",
                        // unlike the first overload, with firstKey as the fourth and last
                        // positional parameter. The hooks still receive the shared overload name.
                        return ((PaginatedBusinessResult<global::System.Nullable<global::System.Guid>, global::System.Collections.Generic.List<Activite>>)(this.CallMethod(typeof(IActiviteService), "ChargerListeActiviteParExerciceParPage", param0, param1, param2, param3)));
                    }
                    catch (global::System.Exception ex)
                    {
                        bool retry = this.OnExceptionCall(ex, retryCounter);
                        if ((retry == true))
                        {
                            retryCounter = (retryCounter + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeActiviteParPage");
            }
        }

        /// <summary>
        /// Fetches one Activite identified by dossier, exercise and activity ids. The result is
        /// whatever BusinessResult&lt;Activite&gt; the remote side returns. This proxy neither
        /// checks nor unwraps it, so success, failure or a missing activity must be read from the
        /// result object by the caller.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("IW Generator", "1.0.0.0")]
        public virtual BusinessResult<Activite> ChargerActiviteParId(global::System.Guid dossierId, global::System.Guid exerciceId, global::System.Guid activiteId)
        {
            this.BeforeCall("ChargerActiviteParId");
            int retryCounter;
            try
            {
                retryCounter = 0;
                for (;;)
                {
                    try
                    {
                        SingleChannelCallParameter param0 = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid));
                        SingleChannelCallParameter param1 = new SingleChannelCallParameter(exerciceId, typeof(global::System.Guid));
                        SingleChannelCallParameter param2 = new SingleChannelCallParameter(activiteId, typeof(global::System.Guid));
                        // Unlike the paging overloads, this method passes its operation name with
                        // nameof. Renaming the method changes the string sent to CallMethod
                        // automatically, while the literal strings given to BeforeCall and
                        // AfterCall would keep the old name.
                        return ((BusinessResult<Activite>)(this.CallMethod(typeof(IActiviteService), nameof(ChargerActiviteParId), param0, param1, param2)));
                    }
                    catch (global::System.Exception ex)
                    {
                        bool retry = this.OnExceptionCall(ex, retryCounter);
                        if ((retry == true))
                        {
                            retryCounter = (retryCounter + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerActiviteParId");
            }
        }

        /// <summary>
        /// Resolves a code to an activity Guid within a dossier and exercise. The code is passed
        /// through the ICodeActivite interface rather than a concrete type, so any implementation
        /// the caller holds is accepted at compile time.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("IW Generator", "1.0.0.0")]
        public virtual BusinessResult<global::System.Guid> ChargerActiviteId(global::System.Guid dossierId, global::System.Guid exerciceId, ICodeActivite codeActivite)
        {
            this.BeforeCall("ChargerActiviteId");
            int retryCounter;
            try
            {
                retryCounter = 0;
                for (;;)
                {
                    try
                    {
                        SingleChannelCallParameter param0 = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid));
                        SingleChannelCallParameter param1 = new SingleChannelCallParameter(exerciceId, typeof(global::System.Guid));
                        // The parameter is tagged with typeof(ICodeActivite), the declared
                        // interface, not the runtime class of codeActivite. What the channel does
                        // with that type when serializing is decided in the base layer.
                        SingleChannelCallParameter param2 = new SingleChannelCallParameter(codeActivite, typeof(ICodeActivite));
                        return ((BusinessResult<global::System.Guid>)(this.CallMethod(typeof(IActiviteService), nameof(ChargerActiviteId), param0, param1, param2)));
                    }
                    catch (global::System.Exception ex)
                    {
                        bool retry = this.OnExceptionCall(ex, retryCounter);
                        if ((retry == true))
                        {
                            retryCounter = (retryCounter + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerActiviteId");
            }
        }

        /// <summary>
        /// Sends a single Activite and returns a non-generic BusinessResult, so the caller learns
        /// only whether the operation succeeded and gets no data back.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("IW Generator", "1.0.0.0")]
        public virtual BusinessResult MettreAJourGroupeActivite(Activite activite)
        {
            this.BeforeCall("MettreAJourGroupeActivite");
            int retryCounter;
            try
            {
                retryCounter = 0;
                for (;;)
                {
                    try
                    {
                        // The Activite instance is wrapped by reference, and the same object is
                        // wrapped again on each retry. Any change the caller makes to it before
                        // the call returns could be seen by a later attempt.
                        SingleChannelCallParameter param0 = new SingleChannelCallParameter(activite, typeof(Activite));
                        return ((BusinessResult)(this.CallMethod(typeof(IActiviteService), nameof(MettreAJourGroupeActivite), param0)));
                    }
                    catch (global::System.Exception ex)
                    {
                        bool retry = this.OnExceptionCall(ex, retryCounter);
                        if ((retry == true))
                        {
                            retryCounter = (retryCounter + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("MettreAJourGroupeActivite");
            }
        }

        /// <summary>
        /// Fetches several activities at once from a set of ids, scoped by an optional domain, a
        /// dossier and an exercise. It returns them as a List&lt;Activite&gt; inside a
        /// BusinessResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("IW Generator", "1.0.0.0")]
        public virtual BusinessResult<global::System.Collections.Generic.List<Activite>> ChargerListeActiviteParId(global::System.Nullable<int> domaineId, global::System.Guid dossierId, global::System.Guid exerciceId, global::System.Collections.Generic.IEnumerable<global::System.Guid> listeActiviteId)
        {
            this.BeforeCall("ChargerListeActiviteParId");
            int retryCounter;
            try
            {
                retryCounter = 0;
                for (;;)
                {
                    try
                    {
                        SingleChannelCallParameter param0 = new SingleChannelCallParameter(domaineId, typeof(global::System.Nullable<int>));
                        SingleChannelCallParameter param1 = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid));
                        SingleChannelCallParameter param2 = new SingleChannelCallParameter(exerciceId, typeof(global::System.Guid));
                        // The sequence is declared as IEnumerable<Guid>, so a list, an array or a
                        // query can be passed. The same sequence object is wrapped anew on each
                        // retry rather than copied first.
                        SingleChannelCallParameter param3 = new SingleChannelCallParameter(listeActiviteId, typeof(global::System.Collections.Generic.IEnumerable<global::System.Guid>));
                        return ((BusinessResult<global::System.Collections.Generic.List<Activite>>)(this.CallMethod(typeof(IActiviteService), nameof(ChargerListeActiviteParId), param0, param1, param2, param3)));
                    }
                    catch (global::System.Exception ex)
                    {
                        bool retry = this.OnExceptionCall(ex, retryCounter);
                        if ((retry == true))
                        {
                            retryCounter = (retryCounter + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeActiviteParId");
            }
        }

        /// <summary>
        /// Saves a batch of changes for one axis in a single remote call: added activities,
        /// modified activities and ids to delete travel together as three separate lists. Each of
        /// the eight parameters is passed in signature order.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("IW Generator", "1.0.0.0")]
        public virtual BusinessResult EnregistrerListeActivite(global::System.Guid dossierId, global::System.Guid exerciceId, global::System.Guid axeId, global::System.Collections.Generic.List<Activite> activiteAjoutees, global::System.Collections.Generic.List<Activite> activiteModifiees, global::System.Collections.Generic.List<global::System.Guid> activiteIdSupprimees, bool avecLesValeurs, bool reportN1)
        {
            this.BeforeCall("EnregistrerListeActivite");
            int retryCounter;
            try
            {
                retryCounter = 0;
                for (;;)
                {
                    try
                    {
                        SingleChannelCallParameter param0 = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid));
                        SingleChannelCallParameter param1 = new SingleChannelCallParameter(exerciceId, typeof(global::System.Guid));
                        SingleChannelCallParameter param2 = new SingleChannelCallParameter(axeId, typeof(global::System.Guid));
                        SingleChannelCallParameter param3 = new SingleChannelCallParameter(activiteAjoutees, typeof(global::System.Collections.Generic.List<Activite>));
                        SingleChannelCallParameter param4 = new SingleChannelCallParameter(activiteModifiees, typeof(global::System.Collections.Generic.List<Activite>));
                        SingleChannelCallParameter param5 = new SingleChannelCallParameter(activiteIdSupprimees, typeof(global::System.Collections.Generic.List<global::System.Guid>));
                        // The two flags travel as typeof(bool) values at positions 6 and 7.
                        // Swapping avecLesValeurs and reportN1 in the call, or in this packing,
                        // would not be caught by the compiler, because both are bool.
                        SingleChannelCallParameter param6 = new SingleChannelCallParameter(avecLesValeurs, typeof(bool));
                        SingleChannelCallParameter param7 = new SingleChannelCallParameter(reportN1, typeof(bool));
                        return ((BusinessResult)(this.CallMethod(typeof(IActiviteService), nameof(EnregistrerListeActivite), param0, param1, param2, param3, param4, param5, param6, param7)));
                    }
                    catch (global::System.Exception ex)
                    {
                        bool retry = this.OnExceptionCall(ex, retryCounter);
                        if ((retry == true))
                        {
                            retryCounter = (retryCounter + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeActivite");
            }
        }

        /// <summary>
        /// Fetches the LigneGroupeActivite rows for one activity. The parameter order here is
        /// dossier, axis, exercise, activity, with the axis before the exercise, unlike most
        /// methods in this class, and that order is kept in the positional parameters below.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("IW Generator", "1.0.0.0")]
        public virtual BusinessResult<global::System.Collections.Generic.List<LigneGroupeActivite>> ChargerListeLigneGroupeActivite(global::System.Guid dossierId, global::System.Guid anaAxeId, global::System.Guid exercieId, global::System.Guid anaActiviteId)
        {
            this.BeforeCall("ChargerListeLigneGroupeActivite");
            int retryCounter;
            try
            {
                retryCounter = 0;
                for (;;)
                {
                    try
                    {
                        SingleChannelCallParameter param0 = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid));
                        SingleChannelCallParameter param1 = new SingleChannelCallParameter(anaAxeId, typeof(global::System.Guid));
                        SingleChannelCallParameter param2 = new SingleChannelCallParameter(exercieId, typeof(global::System.Guid));
                        SingleChannelCallParameter param3 = new SingleChannelCallParameter(anaActiviteId, typeof(global::System.Guid));
                        return ((BusinessResult<global::System.Collections.Generic.List<LigneGroupeActivite>>)(this.CallMethod(typeof(IActiviteService), nameof(ChargerListeLigneGroupeActivite), param0, param1, param2, param3)));
                    }
                    catch (global::System.Exception ex)
                    {
                        bool retry = this.OnExceptionCall(ex, retryCounter);
                        if ((retry == true))
                        {
                            retryCounter = (retryCounter + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeLigneGroupeActivite");
            }
        }

        /// <summary>
        /// Asks whether an activity can be deleted, scoped by dossier, exercise and axis. The
        /// answer comes back as BusinessResult&lt;bool&gt;, so a false value and a failed result
        /// are two separate cases for the caller to check.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("IW Generator", "1.0.0.0")]
        public virtual BusinessResult<bool> VerifierActiviteSupprimable(global::System.Guid dossierId, global::System.Guid exerciceId, global::System.Guid axeId, global::System.Guid activiteId)
        {
            this.BeforeCall("VerifierActiviteSupprimable");
            int retryCounter;
            try
            {
                retryCounter = 0;
                for (;;)
                {
                    try
                    {
                        SingleChannelCallParameter param0 = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid));
                        SingleChannelCallParameter param1 = new SingleChannelCallParameter(exerciceId, typeof(global::System.Guid));
                        SingleChannelCallParameter param2 = new SingleChannelCallParameter(axeId, typeof(global::System.Guid));
                        SingleChannelCallParameter param3 = new SingleChannelCallParameter(activiteId, typeof(global::System.Guid));
                        return ((BusinessResult<bool>)(this.CallMethod(typeof(IActiviteService), nameof(VerifierActiviteSupprimable), param0, param1, param2, param3)));
                    }
                    catch (global::System.Exception ex)
                    {
                        bool retry = this.OnExceptionCall(ex, retryCounter);
                        if ((retry == true))
                        {
                            retryCounter = (retryCounter + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierActiviteSupprimable");
            }
        }

        /// <summary>
        /// Creates an activity in a target dossier and exercise from a code, returning a
        /// ResultatCreation. Here the code is typed as the concrete CodeActivite, not
        /// ICodeActivite. The two etalon arguments are nullable and are sent even when null, with
        /// their declared types preserved.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("IW Generator", "1.0.0.0")]
        public virtual BusinessResult<ResultatCreation> CreerActiviteDepuisEtalonParCode(global::System.Guid dossierCibleId, global::System.Guid exerciceCibleId, CodeActivite codeActivite, global::System.Nullable<global::System.Guid> dossierEtalonMaitreId, global::System.Nullable<int> domaineEtalonMaitreId)
        {
            this.BeforeCall("CreerActiviteDepuisEtalonParCode");
            int retryCounter;
            try
            {
                retryCounter = 0;
                for (;;)
                {
                    try
                    {
                        SingleChannelCallParameter param0 = new SingleChannelCallParameter(dossierCibleId, typeof(global::System.Guid));
                        SingleChannelCallParameter param1 = new SingleChannelCallParameter(exerciceCibleId, typeof(global::System.Guid));
                        SingleChannelCallParameter param2 = new SingleChannelCallParameter(codeActivite, typeof(CodeActivite));
                        SingleChannelCallParameter param3 = new SingleChannelCallParameter(dossierEtalonMaitreId, typeof(global::System.Nullable<global::System.Guid>));
                        // The domain is declared int? here, while the sibling method below takes a
                        // plain int. A null value reaches the channel as a null tagged with
                        // Nullable<int>.
                        SingleChannelCallParameter param4 = new SingleChannelCallParameter(domaineEtalonMaitreId, typeof(global::System.Nullable<int>));
                        return ((BusinessResult<ResultatCreation>)(this.CallMethod(typeof(IActiviteService), nameof(CreerActiviteDepuisEtalonParCode), param0, param1, param2, param3, param4)));
                    }
                    catch (global::System.Exception ex)
                    {
                        bool retry = this.OnExceptionCall(ex, retryCounter);
                        if ((retry == true))
                        {
                            retryCounter = (retryCounter + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CreerActiviteDepuisEtalonParCode");
            }
        }

        /// <summary>
        /// Overload-free variant that names the source activity directly by id. Note the signature
        /// order: axis, exercise, dossier for the target, then activity, axis, dossier and domain
        /// for the source. CallMethod receives exactly that order, which differs from the
        /// dossier-first order used elsewhere.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("IW Generator", "1.0.0.0")]
        public virtual BusinessResult<ResultatCreation> CreerActiviteDepuisEtalon(global::System.Guid axeCibleId, global::System.Guid exerciceCibleId, global::System.Guid dossierCibleId, global::System.Guid activiteEtalonId, global::System.Guid axeEtalonId, global::System.Guid dossierEtalonId, int domaineEtalonId)
        {
            this.BeforeCall("CreerActiviteDepuisEtalon");
            int retryCounter;
            try
            {
                retryCounter = 0;
                for (;;)
                {
                    try
                    {
                        SingleChannelCallParameter param0 = new SingleChannelCallParameter(axeCibleId, typeof(global::System.Guid));
                        SingleChannelCallParameter param1 = new SingleChannelCallParameter(exerciceCibleId, typeof(global::System.Guid));
                        SingleChannelCallParameter param2 = new SingleChannelCallParameter(dossierCibleId, typeof(global::System.Guid));
                        SingleChannelCallParameter param3 = new SingleChannelCallParameter(activiteEtalonId, typeof(global::System.Guid));
                        SingleChannelCallParameter param4 = new SingleChannelCallParameter(axeEtalonId, typeof(global::System.Guid));
                        SingleChannelCallParameter param5 = new SingleChannelCallParameter(dossierEtalonId, typeof(global::System.Guid));
                        // domaineEtalonId is a non-nullable int here, so a value is always sent
                        // and tagged typeof(int).
                        SingleChannelCallParameter param6 = new SingleChannelCallParameter(domaineEtalonId, typeof(int));
                        return ((BusinessResult<ResultatCreation>)(this.CallMethod(typeof(IActiviteService), nameof(CreerActiviteDepuisEtalon), param0, param1, param2, param3, param4, param5, param6)));
                    }
                    catch (global::System.Exception ex)
                    {
                        bool retry = this.OnExceptionCall(ex, retryCounter);
                        if ((retry == true))
                        {
                            retryCounter = (retryCounter + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CreerActiviteDepuisEtalon");
            }
        }

        /// <summary>
        /// Fetches the etalon activities for one dossier. It is the only operation in this class
        /// that takes a single Guid and no exercise.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("IW Generator", "1.0.0.0")]
        public virtual BusinessResult<global::System.Collections.Generic.List<ActiviteEtalon>> ChargerListeActiviteEtalon(global::System.Guid dossierId)
        {
            this.BeforeCall("ChargerListeActiviteEtalon");
            int retryCounter;
            try
            {
                retryCounter = 0;
                for (;;)
                {
                    try
                    {
                        SingleChannelCallParameter param0 = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid));
                        return ((BusinessResult<global::System.Collections.Generic.List<ActiviteEtalon>>)(this.CallMethod(typeof(IActiviteService), nameof(ChargerListeActiviteEtalon), param0)));
                    }
                    catch (global::System.Exception ex)
                    {
                        bool retry = this.OnExceptionCall(ex, retryCounter);
                        if ((retry == true))
                        {
                            retryCounter = (retryCounter + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeActiviteEtalon");
            }
        }

        /// <summary>
        /// Duplicates activities matching a CodeActivite mask on one axis. It returns only a
        /// success status. Besides the ids and the mask, it sends a string and two flags.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("IW Generator", "1.0.0.0")]
        public virtual BusinessResult DupliquerDecoupe(global::System.Guid dossierId, global::System.Guid exerciceId, global::System.Guid axeAnalytiqueId, CodeActivite masqueActivites, string decoupeACreer, bool repriseValeur, bool reportN1)
        {
            this.BeforeCall("DupliquerDecoupe");
            int retryCounter;
            try
            {
                retryCounter = 0;
                for (;;)
                {
                    try
                    {
                        SingleChannelCallParameter param0 = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid));
                        SingleChannelCallParameter param1 = new SingleChannelCallParameter(exerciceId, typeof(global::System.Guid));
                        SingleChannelCallParameter param2 = new SingleChannelCallParameter(axeAnalytiqueId, typeof(global::System.Guid));
                        SingleChannelCallParameter param3 = new SingleChannelCallParameter(masqueActivites, typeof(CodeActivite));
                        // The string is tagged typeof(string), so a null decoupeACreer is still
                        // sent as a typed null instead of failing here. Whether null or empty is
                        // accepted is decided on the remote side.
                        SingleChannelCallParameter param4 = new SingleChannelCallParameter(decoupeACreer, typeof(string));
                        SingleChannelCallParameter param5 = new SingleChannelCallParameter(repriseValeur, typeof(bool));
                        SingleChannelCallParameter param6 = new SingleChannelCallParameter(reportN1, typeof(bool));
                        return ((BusinessResult)(this.CallMethod(typeof(IActiviteService), nameof(DupliquerDecoupe), param0, param1, param2, param3, param4, param5, param6)));
                    }
                    catch (global::System.Exception ex)
                    {
                        bool retry = this.OnExceptionCall(ex, retryCounter);
                        if ((retry == true))
                        {
                            retryCounter = (retryCounter + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DupliquerDecoupe");
            }
        }

        /// <summary>
        /// Runs a computation for a whole dossier and exercise with only those two ids. No axis or
        /// activity narrows the scope, and the result carries no data beyond success or failure.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("IW Generator", "1.0.0.0")]
        public virtual BusinessResult CalculerActivitesCumulees(global::System.Guid dossierId, global::System.Guid exerciceId)
        {
            this.BeforeCall("CalculerActivitesCumulees");
            int retryCounter;
            try
            {
                retryCounter = 0;
                for (;;)
                {
                    try
                    {
                        SingleChannelCallParameter param0 = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid));
                        SingleChannelCallParameter param1 = new SingleChannelCallParameter(exerciceId, typeof(global::System.Guid));
                        return ((BusinessResult)(this.CallMethod(typeof(IActiviteService), nameof(CalculerActivitesCumulees), param0, param1)));
                    }
                    catch (global::System.Exception ex)
                    {
                        bool retry = this.OnExceptionCall(ex, retryCounter);
                        if ((retry == true))
                        {
                            retryCounter = (retryCounter + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CalculerActivitesCumulees");
            }
        }

        /// <summary>
        /// Carries a single activity from one exercise to the exercise named by exerciceN1Id,
        /// returning a ResultatCreation. The source exercise and the target exercise are two
        /// separate Guid parameters, at positions 1 and 4.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("IW Generator", "1.0.0.0")]
        public virtual BusinessResult<ResultatCreation> ReporterSurN1(global::System.Guid dossierId, global::System.Guid exerciceId, global::System.Guid axeId, global::System.Guid activiteId, global::System.Guid exerciceN1Id)
        {
            this.BeforeCall("ReporterSurN1");
            int retryCounter;
            try
            {
                retryCounter = 0;
                for (;;)
                {
                    try
                    {
                        SingleChannelCallParameter param0 = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid));
                        SingleChannelCallParameter param1 = new SingleChannelCallParameter(exerciceId, typeof(global::System.Guid));
                        SingleChannelCallParameter param2 = new SingleChannelCallParameter(axeId, typeof(global::System.Guid));
                        SingleChannelCallParameter param3 = new SingleChannelCallParameter(activiteId, typeof(global::System.Guid));
                        SingleChannelCallParameter param4 = new SingleChannelCallParameter(exerciceN1Id, typeof(global::System.Guid));
                        return ((BusinessResult<ResultatCreation>)(this.CallMethod(typeof(IActiviteService), nameof(ReporterSurN1), param0, param1, param2, param3, param4)));
                    }
                    catch (global::System.Exception ex)
                    {
                        bool retry = this.OnExceptionCall(ex, retryCounter);
                        if ((retry == true))
                        {
                            retryCounter = (retryCounter + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ReporterSurN1");
            }
        }

        /// <summary>
        /// List form of the carry-over above. It identifies activities by a
        /// List&lt;CodeActivite&gt; instead of an axis and an activity id, and still returns a
        /// single ResultatCreation for the whole batch.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("IW Generator", "1.0.0.0")]
        public virtual BusinessResult<ResultatCreation> ReporterListeSurN1(global::System.Guid dossierId, global::System.Guid exerciceId, global::System.Collections.Generic.List<CodeActivite> listeCodeActivite, global::System.Guid exerciceN1Id)
        {
            this.BeforeCall("ReporterListeSurN1");
            int retryCounter;
            try
            {
                retryCounter = 0;
                for (;;)
                {
                    try
                    {
                        SingleChannelCallParameter param0 = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid));
                        SingleChannelCallParameter param1 = new SingleChannelCallParameter(exerciceId, typeof(global::System.Guid));
                        SingleChannelCallParameter param2 = new SingleChannelCallParameter(listeCodeActivite, typeof(global::System.Collections.Generic.List<CodeActivite>));
                        SingleChannelCallParameter param3 = new SingleChannelCallParameter(exerciceN1Id, typeof(global::System.Guid));
                        return ((BusinessResult<ResultatCreation>)(this.CallMethod(typeof(IActiviteService), nameof(ReporterListeSurN1), param0, param1, param2, param3)));
                    }
                    catch (global::System.Exception ex)
                    {
                        bool retry = this.OnExceptionCall(ex, retryCounter);
                        if ((retry == true))
                        {
                            retryCounter = (retryCounter + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // As in every method here, the name given to AfterCall matches the one given to
                // BeforeCall. Code that pairs the two hooks by name, for timing or counting,
                // relies on these strings matching.
                this.AfterCall("ReporterListeSurN1");
            }
        }
    }
}
