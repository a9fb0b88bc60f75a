/*
 * Implements IExerciceService on the client side by forwarding every call, with the same arguments
 * in the same order, to InnerInterface, the IExerciceServiceDynamic_ForWCF channel held by
 * ServiceProxyBase. Each of the 48 public methods follows one pattern. It calls BeforeCall with
 * the method name, then runs a loop that invokes the inner method and returns its BusinessResult
 * untouched. Whenever that call throws, the loop asks OnExceptionCall whether to try again, and a
 * finally block calls AfterCall with the same name. The adapter keeps no state of its own: the
 * only per-call state is a local retry counter, and endpoint, configuration and context all live
 * in the base class.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Derives from ServiceProxyBase closed over IExerciceServiceDynamic_ForWCF, so InnerInterface,
    /// BeforeCall, AfterCall and OnExceptionCall all come from that base rather than from this
    /// class. It also implements IExerciceService, so callers can hold it through that interface
    /// alone and swap it for any other implementation of the same contract.
    /// </summary>
    public class ExerciceServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IExerciceServiceDynamic_ForWCF>, IExerciceService, IServiceBase
    {
        /// <summary>
        /// All four arguments go straight to the base constructor and nothing else happens here.
        /// The adapter declares no fields, so everything the methods below rely on (the inner
        /// channel and the hook behaviour) is set up by the base class.
        /// </summary>
        public ExerciceServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) { }
        #region Virtual method call
        /// <summary>
        /// Every method in this class is virtual, so a subclass can replace the handling of one
        /// operation without touching the others. This one forwards dossierId to the one-parameter
        /// inner ChargerListeExercice and returns whatever BusinessResult that call yields.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Exercice>> ChargerListeExercice(System.Guid dossierId)
        {
            // BeforeCall runs outside the try, so if it throws, neither the inner call nor the
            // AfterCall in the finally runs. The name passed here is the same string AfterCall
            // receives below, which is what pairs the two hooks for one public call.
            BeforeCall("ChargerListeExercice");
            // This outer try exists only so that its finally runs AfterCall exactly once per
            // public call, after any number of retries. That holds whether the call returns a
            // result or the last exception escapes.
            try
            {
                // Counts failed attempts that were allowed to repeat. It restarts at zero on every
                // public call, so the first failure reaches OnExceptionCall with 0, the second
                // with 1, and so on.
                int retryCount = 0;
                // The loop has no bound of its own. It ends only when the inner call returns or
                // OnExceptionCall answers false, so any cap on the number of retries must come
                // from that method.
                while (true)
                {
                    try
                    {
                        // The BusinessResult is returned exactly as received. A failure reported
                        // inside the result rather than thrown leaves the loop at once and is
                        // never retried.
                        return InnerInterface.ChargerListeExercice(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        // Trace where the call throws twice and then succeeds: OnExceptionCall(ex,
                        // 0) returns true, so retryCount becomes 1; OnExceptionCall(ex, 1) returns
                        // true, so it becomes 2; the third attempt returns and AfterCall runs
                        // once. Any exception type reaches this test, not only transport errors.
                        if (OnExceptionCall(ex, retryCount))

                        {
                            // Incrementing before the loop repeats is what lets OnExceptionCall
                            // see how many retries have already been granted. Without it, every
                            // failure would report 0.
                            retryCount = retryCount + 1;
                        }
                        else
                        {
                            // A bare throw rethrows the original exception object with its stack
                            // trace intact. The finally still runs AfterCall while the exception
                            // propagates.
                            throw;
                        }
                    }
                }
            }

            finally
            {
                // A finally runs after the return expression has already been evaluated, so
                // AfterCall cannot observe or replace the result handed back to the caller.
                AfterCall("ChargerListeExercice");
            }
        }

        /// <summary>
        /// Forwards dossierId to the inner ChargerListeExerciceOuvert. The returned list is not
        /// filtered, sorted or copied on this side, so callers receive exactly the inner result.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Exercice>> ChargerListeExerciceOuvert(System.Guid dossierId)
        {
            BeforeCall("ChargerListeExerciceOuvert");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerListeExerciceOuvert(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("ChargerListeExerciceOuvert");
            }
        }

        /// <summary>
        /// Overload that adds domaineId. Its hooks receive the same name string as the one-argument
        /// overload above, so BeforeCall, AfterCall and anything keyed on that name cannot tell the
        /// two overloads apart.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Exercice>> ChargerListeExercice(System.Guid dossierId, int domaineId)
        {
            BeforeCall("ChargerListeExercice");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // Overload resolution picks the two-argument inner ChargerListeExercice
                        // here, matching this method's own signature. dossierId stays in first
                        // position.
                        return InnerInterface.ChargerListeExercice(dossierId, domaineId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("ChargerListeExercice");
            }
        }

        /// <summary>
        /// The argument order here is domaineId, dossierId, codeExercice, whereas most methods in
        /// this class take dossierId first. The inner call uses the same order, and because
        /// domaineId and codeExercice are both int, swapping them at a call site compiles without
        /// complaint.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Exercice> ChargerExerciceParCode(int domaineId, System.Guid dossierId, int codeExercice)
        {
            BeforeCall("ChargerExerciceParCode");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerExerciceParCode(domaineId, dossierId, codeExercice);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("ChargerExerciceParCode");
            }
        }

        /// <summary>
        /// Takes a list of dossier ids and returns a dictionary keyed by Guid from the inner call.
        /// The list is handed over as received, null, empty or with duplicates, because nothing
        /// here checks it, and the same list instance is sent again on each retry.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, IntervalleDate>> ChargerIntervalleDateExoOuvertParDossier(System.Collections.Generic.List<System.Guid> listeDossierId)
        {
            BeforeCall("ChargerIntervalleDateExoOuvertParDossier");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerIntervalleDateExoOuvertParDossier(listeDossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("ChargerIntervalleDateExoOuvertParDossier");
            }
        }

        /// <summary>
        /// The two booleans are forwarded by position, donnerInfosNbMvtEcr before donnerInfosVisa.
        /// Since both are bool, reversing them at a call site compiles silently, so keep the order
        /// in mind when calling or overriding.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ConsultationExercice>> ChargerConsultationExercices(System.Guid dossierId, bool donnerInfosNbMvtEcr, bool donnerInfosVisa)
        {
            BeforeCall("ChargerConsultationExercices");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerConsultationExercices(dossierId, donnerInfosNbMvtEcr, donnerInfosVisa);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("ChargerConsultationExercices");
            }
        }

        /// <summary>
        /// Forwards dossierId and the periodesbase list in that order. An empty or null list
        /// reaches the inner service unchanged, so how either case is answered is decided there and
        /// not here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Exercice>> DonnerExercicesCorrespondantAuxPeriodesBalanceBase(System.Guid dossierId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.PeriodeBalanceBase> periodesbase)
        {
            BeforeCall("DonnerExercicesCorrespondantAuxPeriodesBalanceBase");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.DonnerExercicesCorrespondantAuxPeriodesBalanceBase(dossierId, periodesbase);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("DonnerExercicesCorrespondantAuxPeriodesBalanceBase");
            }
        }

        /// <summary>
        /// Forwards a list of exercice ids together with dossierId. This adapter does not
        /// deduplicate or validate the ids, and the order of the returned list is whatever the
        /// inner call produces.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Exercice>> DonnerExercicesCorrespondantAuxGuidsExercices(System.Guid dossierId, System.Collections.Generic.List<System.Guid> exercicesId)
        {
            BeforeCall("DonnerExercicesCorrespondantAuxGuidsExercices");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.DonnerExercicesCorrespondantAuxGuidsExercices(dossierId, exercicesId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("DonnerExercicesCorrespondantAuxGuidsExercices");
            }
        }

        /// <summary>
        /// dateDebut and dateFin are passed exactly as received. Nothing here checks that dateDebut
        /// precedes dateFin or converts the DateTime kind, so the inner service sees precisely what
        /// the caller built.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Exercice>> DonnerExerciceEntre2Dates(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin)
        {
            BeforeCall("DonnerExerciceEntre2Dates");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.DonnerExerciceEntre2Dates(dossierId, dateDebut, dateFin);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("DonnerExerciceEntre2Dates");
            }
        }

        /// <summary>
        /// The result wraps a nullable Guid. A null value inside a returned BusinessResult is
        /// handed back like any other value; it is neither treated as a failure nor retried,
        /// because only exceptions trigger OnExceptionCall.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Guid?> DonnerExerciceIdDepuisDate(System.Guid dossierId, System.DateTime dateExo)
        {
            BeforeCall("DonnerExerciceIdDepuisDate");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.DonnerExerciceIdDepuisDate(dossierId, dateExo);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("DonnerExerciceIdDepuisDate");
            }
        }

        /// <summary>
        /// Forwards dossierId to the inner DonnerDernierExerciceOuvert. The single-Exercice result,
        /// filled or not, is returned without inspection.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Exercice> DonnerDernierExerciceOuvert(System.Guid dossierId)
        {
            BeforeCall("DonnerDernierExerciceOuvert");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.DonnerDernierExerciceOuvert(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("DonnerDernierExerciceOuvert");
            }
        }

        /// <summary>
        /// Same shape as the method above, but it calls DonnerDernierExerciceClos and passes its
        /// own name to the hooks. That keeps the two operations distinct in anything keyed on the
        /// BeforeCall and AfterCall names.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Exercice> DonnerDernierExerciceClos(System.Guid dossierId)
        {
            BeforeCall("DonnerDernierExerciceClos");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.DonnerDernierExerciceClos(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("DonnerDernierExerciceClos");
            }
        }

        /// <summary>
        /// Forwards dossierId to the inner DonnerPremierExerciceOuvert. As everywhere in this
        /// class, no caching takes place, so each call goes through the hooks and the inner channel
        /// again.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Exercice> DonnerPremierExerciceOuvert(System.Guid dossierId)
        {
            BeforeCall("DonnerPremierExerciceOuvert");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.DonnerPremierExerciceOuvert(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("DonnerPremierExerciceOuvert");
            }
        }

        /// <summary>
        /// Forwards dossierId and exerciceId, in that order, to the inner DonnerExerciceParId. Both
        /// parameters are Guid, so swapping them at a call site compiles without warning.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Exercice> DonnerExerciceParId(System.Guid dossierId, System.Guid exerciceId)
        {
            BeforeCall("DonnerExerciceParId");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.DonnerExerciceParId(dossierId, exerciceId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("DonnerExerciceParId");
            }
        }

        /// <summary>
        /// Has the same signature as DonnerExerciceParId above. The two differ only in which inner
        /// method is invoked and in the name given to the hooks, so callers choose between them by
        /// method name, not by arguments.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Exercice> DonnerExerciceParIdExcept(System.Guid dossierId, System.Guid exerciceId)
        {
            BeforeCall("DonnerExerciceParIdExcept");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.DonnerExerciceParIdExcept(dossierId, exerciceId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("DonnerExerciceParIdExcept");
            }
        }

        /// <summary>
        /// Forwards dossierId and an int codeExercice to the inner DonnerExerciceParCode. Unlike
        /// ChargerExerciceParCode earlier, it takes no domaineId and puts dossierId first.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Exercice> DonnerExerciceParCode(System.Guid dossierId, int codeExercice)
        {
            BeforeCall("DonnerExerciceParCode");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.DonnerExerciceParCode(dossierId, codeExercice);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("DonnerExerciceParCode");
            }
        }

        /// <summary>
        /// Same signature as DonnerExerciceParCode. Only the inner method called and the hook name
        /// differ, mirroring the relationship between DonnerExerciceParId and
        /// DonnerExerciceParIdExcept.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Exercice> DonnerExerciceParCodeExcept(System.Guid dossierId, int codeExercice)
        {
            BeforeCall("DonnerExerciceParCodeExcept");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.DonnerExerciceParCodeExcept(dossierId, codeExercice);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("DonnerExerciceParCodeExcept");
            }
        }

        /// <summary>
        /// Forwards dossierId and exerciceId to the inner ChargerExerciceSuivantActif. The result
        /// is returned as is; any handling of a missing following exercice is left to the caller.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Exercice> ChargerExerciceSuivantActif(System.Guid dossierId, System.Guid exerciceId)
        {
            BeforeCall("ChargerExerciceSuivantActif");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerExerciceSuivantActif(dossierId, exerciceId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("ChargerExerciceSuivantActif");
            }
        }

        /// <summary>
        /// Returns a BusinessResult wrapping a nullable DateTime. A null date inside the result
        /// passes through untouched; only a thrown exception brings OnExceptionCall into play.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.DateTime?> ObtenirDateDebutLaPlusProcheDepuisDate(System.Guid dossierId, System.DateTime dateDemandee)
        {
            BeforeCall("ObtenirDateDebutLaPlusProcheDepuisDate");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.ObtenirDateDebutLaPlusProcheDepuisDate(dossierId, dateDemandee);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("ObtenirDateDebutLaPlusProcheDepuisDate");
            }
        }

        /// <summary>
        /// Counterpart of the method above with the same two parameters. It calls
        /// ObtenirDateFinLaPlusProcheDepuisDate instead and uses that name for both hooks.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.DateTime?> ObtenirDateFinLaPlusProcheDepuisDate(System.Guid dossierId, System.DateTime dateDemandee)
        {
            BeforeCall("ObtenirDateFinLaPlusProcheDepuisDate");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.ObtenirDateFinLaPlusProcheDepuisDate(dossierId, dateDemandee);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("ObtenirDateFinLaPlusProcheDepuisDate");
            }
        }

        /// <summary>
        /// exerciceNId is nullable and forwarded as is, null included. As with every method here, a
        /// retry repeats the whole inner call with the same six arguments, so OnExceptionCall's
        /// answer alone decides whether this request can be sent more than once.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Exercice> CreerExercice(System.Guid dossierId, System.Guid? exerciceNId, System.DateTime dateDebut, System.DateTime dateFin, string codeAlpha, TypeReportValeur reportValeurs)
        {
            BeforeCall("CreerExercice");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // reportValeurs is the only TypeReportValeur argument and goes in last
                        // position, matching the order of the inner signature.
                        return InnerInterface.CreerExercice(dossierId, exerciceNId, dateDebut, dateFin, codeAlpha, reportValeurs);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("CreerExercice");
            }
        }

        /// <summary>
        /// Unlike CreerExercice, exerciceNId here is a non-nullable Guid and there is no
        /// TypeReportValeur argument. The five values are forwarded in the declared order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Exercice> CreerExerciceAnterieur(System.Guid dossierId, System.Guid exerciceNId, System.DateTime dateDebut, System.DateTime dateFin, string codeAlpha)
        {
            BeforeCall("CreerExerciceAnterieur");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.CreerExerciceAnterieur(dossierId, exerciceNId, dateDebut, dateFin, codeAlpha);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("CreerExerciceAnterieur");
            }
        }

        /// <summary>
        /// Takes no exercice id; instead it passes codeAlpha as a string and codeInterne as an int
        /// after the two dates. A retry re-sends these same values.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Exercice> CreerExerciceAnterieurClosArchive(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, string codeAlpha, int codeInterne)
        {
            BeforeCall("CreerExerciceAnterieurClosArchive");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.CreerExerciceAnterieurClosArchive(dossierId, dateDebut, dateFin, codeAlpha, codeInterne);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("CreerExerciceAnterieurClosArchive");
            }
        }

        /// <summary>
        /// Returns the non-generic BusinessResult, so callers get only the outcome and no payload.
        /// dossierId and dateDebut are forwarded unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EstPossibleCreerExercice(System.Guid dossierId, System.DateTime dateDebut)
        {
            BeforeCall("EstPossibleCreerExercice");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.EstPossibleCreerExercice(dossierId, dateDebut);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("EstPossibleCreerExercice");
            }
        }

        /// <summary>
        /// Forwards dossierId and exerciceId to the inner ModifierExerciceParDefaut and returns its
        /// non-generic BusinessResult without looking at it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierExerciceParDefaut(System.Guid dossierId, System.Guid exerciceId)
        {
            BeforeCall("ModifierExerciceParDefaut");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.ModifierExerciceParDefaut(dossierId, exerciceId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("ModifierExerciceParDefaut");
            }
        }

        /// <summary>
        /// Passes the EtatExercice value through without checking which member it holds. An
        /// undefined enum value cast by a caller would reach the inner service as is.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MettreAJourEtatExercice(System.Guid dossierId, System.Guid exerciceId, EtatExercice etatExercice)
        {
            BeforeCall("MettreAJourEtatExercice");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.MettreAJourEtatExercice(dossierId, exerciceId, etatExercice);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("MettreAJourEtatExercice");
            }
        }

        /// <summary>
        /// Same shape as MettreAJourEtatExercice, with the EtatExercice value named etatImmos. It
        /// calls a separate inner method and uses a separate hook name, so the two updates are
        /// never combined here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MettreAJourEtatExerciceImmos(System.Guid dossierId, System.Guid exerciceId, EtatExercice etatImmos)
        {
            BeforeCall("MettreAJourEtatExerciceImmos");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.MettreAJourEtatExerciceImmos(dossierId, exerciceId, etatImmos);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("MettreAJourEtatExerciceImmos");
            }
        }

        /// <summary>
        /// A third variant taking an EtatExercice, named etatStocks. Like the two above, it is a
        /// single forwarded call with no ordering enforced between the three.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MettreAJourEtatExerciceStocks(System.Guid dossierId, System.Guid exerciceId, EtatExercice etatStocks)
        {
            BeforeCall("MettreAJourEtatExerciceStocks");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.MettreAJourEtatExerciceStocks(dossierId, exerciceId, etatStocks);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("MettreAJourEtatExerciceStocks");
            }
        }

        /// <summary>
        /// Forwards dossierId, exerciceNId and the TypeReportValeur in that order. The same enum
        /// type is also accepted by CreerExercice, which takes it as its last argument.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ReporterValeurN1(System.Guid dossierId, System.Guid exerciceNId, TypeReportValeur reportValeurs)
        {
            BeforeCall("ReporterValeurN1");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.ReporterValeurN1(dossierId, exerciceNId, reportValeurs);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("ReporterValeurN1");
            }
        }

        /// <summary>
        /// The third argument is a ModeReportInfosJuridiques value, forwarded unchanged together
        /// with dossierId and exerciceNId.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ReporterValeurInfosJuridiquesNVersNPlus1(System.Guid dossierId, System.Guid exerciceNId, ModeReportInfosJuridiques modeReport)
        {
            BeforeCall("ReporterValeurInfosJuridiquesNVersNPlus1");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.ReporterValeurInfosJuridiquesNVersNPlus1(dossierId, exerciceNId, modeReport);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("ReporterValeurInfosJuridiquesNVersNPlus1");
            }
        }

        /// <summary>
        /// The payload of the result is a TypeInterdictionModifDateExo enumeration value rather
        /// than a bool. The adapter returns it without interpreting it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.TypeInterdictionModifDateExo> EstPossibleModifierDatesExercice(System.Guid dossierId, System.Guid exerciceModifieId)
        {
            BeforeCall("EstPossibleModifierDatesExercice");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.EstPossibleModifierDatesExercice(dossierId, exerciceModifieId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("EstPossibleModifierDatesExercice");
            }
        }

        /// <summary>
        /// Returns a BusinessResult of bool built by the inner call. The five arguments (two ids,
        /// two dates and a string) are passed in the same order as to ModifierExercice below.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> EstPossibleModifierExercice(System.Guid dossierId, System.Guid exerciceModifieId, System.DateTime nouvelleDateDebut, System.DateTime nouvelleDateFin, string nouveauCodeAlpha)
        {
            BeforeCall("EstPossibleModifierExercice");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.EstPossibleModifierExercice(dossierId, exerciceModifieId, nouvelleDateDebut, nouvelleDateFin, nouveauCodeAlpha);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("EstPossibleModifierExercice");
            }
        }

        /// <summary>
        /// Takes the same five arguments as EstPossibleModifierExercice above, but this adapter
        /// does not call that check first. Any required ordering between the check and the change
        /// is left to the caller or the inner service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierExercice(System.Guid dossierId, System.Guid exerciceModifieId, System.DateTime nouvelleDateDebut, System.DateTime nouvelleDateFin, string nouveauCodeAlpha)
        {
            BeforeCall("ModifierExercice");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.ModifierExercice(dossierId, exerciceModifieId, nouvelleDateDebut, nouvelleDateFin, nouveauCodeAlpha);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("ModifierExercice");
            }
        }

        /// <summary>
        /// Forwards dossierId and exerciceSupprimeId to the inner
        /// EstPossibleSupprimerDernierExercice. Nothing on this side relates the result to any
        /// later deletion call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EstPossibleSupprimerDernierExercice(System.Guid dossierId, System.Guid exerciceSupprimeId)
        {
            BeforeCall("EstPossibleSupprimerDernierExercice");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.EstPossibleSupprimerDernierExercice(dossierId, exerciceSupprimeId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("EstPossibleSupprimerDernierExercice");
            }
        }

        /// <summary>
        /// Forwards dossierId and exerciceId to the inner DonnerExercicePrecedent and returns the
        /// Exercice result as received.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Exercice> DonnerExercicePrecedent(System.Guid dossierId, System.Guid exerciceId)
        {
            BeforeCall("DonnerExercicePrecedent");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.DonnerExercicePrecedent(dossierId, exerciceId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("DonnerExercicePrecedent");
            }
        }

        /// <summary>
        /// Counterpart of DonnerExercicePrecedent with the same two Guid parameters. It calls
        /// DonnerExerciceSuivant and uses that name for the hooks.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Exercice> DonnerExerciceSuivant(System.Guid dossierId, System.Guid exerciceId)
        {
            BeforeCall("DonnerExerciceSuivant");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.DonnerExerciceSuivant(dossierId, exerciceId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("DonnerExerciceSuivant");
            }
        }

        /// <summary>
        /// Identifies the dossier by a string codeDossier rather than a dossierId Guid. The string
        /// is forwarded as received, null or empty included.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult HarmoniserListeExercicesGI(string codeDossier)
        {
            BeforeCall("HarmoniserListeExercicesGI");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.HarmoniserListeExercicesGI(codeDossier);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("HarmoniserListeExercicesGI");
            }
        }

        /// <summary>
        /// Returns a BusinessResult of bool from the inner EstANouveauxGeneresSurExercice, for the
        /// given dossierId and exerciceId.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> EstANouveauxGeneresSurExercice(System.Guid dossierId, System.Guid exerciceId)
        {
            BeforeCall("EstANouveauxGeneresSurExercice");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.EstANouveauxGeneresSurExercice(dossierId, exerciceId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("EstANouveauxGeneresSurExercice");
            }
        }

        /// <summary>
        /// Also keyed by the string codeDossier. The result wraps a nullable int, and a null inside
        /// it is returned as is, not treated as an error.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int?> DonnerCodeExerciceBasculeGestionTiers(string codeDossier)
        {
            BeforeCall("DonnerCodeExerciceBasculeGestionTiers");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.DonnerCodeExerciceBasculeGestionTiers(codeDossier);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("DonnerCodeExerciceBasculeGestionTiers");
            }
        }

        /// <summary>
        /// Sends a whole TreatmentReport object. On a retry the same instance is passed to the
        /// inner call again.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterRapportTraitement(TreatmentReport rapportTraitement)
        {
            BeforeCall("AjouterRapportTraitement");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.AjouterRapportTraitement(rapportTraitement);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("AjouterRapportTraitement");
            }
        }

        /// <summary>
        /// Forwards dossierId to the inner ChargerExerciceParDefaut. Combined with
        /// ModifierExerciceParDefaut above, a caller reading right after a change simply gets
        /// whatever the inner service returns at that moment.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Exercice> ChargerExerciceParDefaut(System.Guid dossierId)
        {
            BeforeCall("ChargerExerciceParDefaut");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerExerciceParDefaut(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("ChargerExerciceParDefaut");
            }
        }

        /// <summary>
        /// Takes a Dossier and an Exercice object instead of ids. Both references are forwarded
        /// unchanged, and a retry passes the same instances again.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerExerciceGI(Dossier dossier, Exercice exerciceSupprime)
        {
            BeforeCall("SupprimerExerciceGI");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.SupprimerExerciceGI(dossier, exerciceSupprime);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("SupprimerExerciceGI");
            }
        }

        /// <summary>
        /// Forwards five values in order: dossierId, exerciceId, rapportId, the
        /// listeIdEcheanceAExclure list and the autonome flag. The list is not copied or checked
        /// here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerExerciceClos(System.Guid dossierId, System.Guid exerciceId, System.Guid rapportId, System.Collections.Generic.List<System.Guid> listeIdEcheanceAExclure, bool autonome)
        {
            BeforeCall("SupprimerExerciceClos");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.SupprimerExerciceClos(dossierId, exerciceId, rapportId, listeIdEcheanceAExclure, autonome);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("SupprimerExerciceClos");
            }
        }

        /// <summary>
        /// Forwards dossierId to the inner ChargerConsultationExerciceCollaboratif and returns the
        /// list of ConsultationExerciceCollaboratif exactly as received.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ConsultationExerciceCollaboratif>> ChargerConsultationExerciceCollaboratif(System.Guid dossierId)
        {
            BeforeCall("ChargerConsultationExerciceCollaboratif");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerConsultationExerciceCollaboratif(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("ChargerConsultationExerciceCollaboratif");
            }
        }

        /// <summary>
        /// Forwards dossierId and exerciceId to the inner ChargerExercice. It has the same
        /// signature as DonnerExerciceParId, but it calls a different inner method and uses a
        /// different hook name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Exercice> ChargerExercice(System.Guid dossierId, System.Guid exerciceId)
        {
            BeforeCall("ChargerExercice");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerExercice(dossierId, exerciceId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("ChargerExercice");
            }
        }

        /// <summary>
        /// Takes a single FiltreExerciceSupprimable object and passes it on untouched. The returned
        /// list of ExerciceSupprimableDossier comes straight from the inner call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ExerciceSupprimableDossier>> ChargerListeExerciceSupprimable(FiltreExerciceSupprimable filtre)
        {
            BeforeCall("ChargerListeExerciceSupprimable");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerListeExerciceSupprimable(filtre);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("ChargerListeExerciceSupprimable");
            }
        }

        /// <summary>
        /// Forwards dossierId, exerciceId and rapportId, all Guid, in that order. Because the types
        /// match, any swap at a call site compiles without notice.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierEtatExerciceVersSupprime(System.Guid dossierId, System.Guid exerciceId, System.Guid rapportId)
        {
            BeforeCall("ModifierEtatExerciceVersSupprime");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.ModifierEtatExerciceVersSupprime(dossierId, exerciceId, rapportId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                AfterCall("ModifierEtatExerciceVersSupprime");
            }
        }

        /// <summary>
        /// Forwards dossierId and exerciceId to the inner
        /// MettreAJourDictionnaireApresCreationExercice. This adapter does not invoke it from the
        /// creation methods above, so the caller decides when it runs.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MettreAJourDictionnaireApresCreationExercice(System.Guid dossierId, System.Guid exerciceId)
        {
            BeforeCall("MettreAJourDictionnaireApresCreationExercice");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.MettreAJourDictionnaireApresCreationExercice(dossierId, exerciceId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))

                        {
                            retryCount = retryCount + 1;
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
                // As in every method here, AfterCall receives the same literal string as the
                // BeforeCall above, so renaming a method means updating both strings together to
                // keep the hooks paired.
                AfterCall("MettreAJourDictionnaireApresCreationExercice");
            }
        }
        #endregion
    }
}
