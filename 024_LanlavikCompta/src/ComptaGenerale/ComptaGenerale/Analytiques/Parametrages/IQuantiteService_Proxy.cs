/*
 * Client-side implementation of IQuantiteService that turns each method call into a named remote
 * call through the SingleChannelProxyBase machinery. Every method follows the same path.
 * BeforeCall receives the method name, and then a loop wraps each argument with its declared type,
 * passes the wrapped arguments in signature order to CallMethod, and casts the returned object to
 * the expected BusinessResult type. Any exception inside the loop goes to OnExceptionCall with the
 * current attempt number: a true answer bumps the counter and repeats the call, and a false one
 * rethrows. AfterCall then runs in a finally block, whether the call returned or threw.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using CFGIP.General;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.Data;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;

    /// <summary>
    /// Every operation is virtual, so a subclass can override a single call and keep the wrapping
    /// of the others.
    /// </summary>
    public class IQuantiteService_Proxy : SingleChannelProxyBase, IQuantiteService, IServiceBase
    {

        /// <summary>
        /// Passes the caller, service provider and client context unchanged to the base class; the
        /// proxy itself holds no fields, only the attempt counter local to each method.
        /// </summary>
        public IQuantiteService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) :
                base(caller, serviceProvider, clientContext)
        {
        }


        /// <summary>
        /// Sends three arguments to the remote operation ChargerListeQuantite in the order domaine,
        /// dossier, exercice, which is also the signature order.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<Quantite>> ChargerListeQuantite(Nullable<System.Int32> domaineId, System.Guid dossierId, System.Guid exerciceId)
        {

            // BeforeCall sits outside the try, so if it throws, the finally is never entered and
            // AfterCall does not run for this call.
            this.BeforeCall("ChargerListeQuantite");
            // attempt is 0 for the first call and rises by one for each retry that OnExceptionCall
            // accepts.
            int attempt = 0;
            try
            {
                // The loop ends only through the return or a rethrow. Nothing in this method caps
                // the number of retries, so the only bound is when OnExceptionCall returns false.
                for (; ; )
                {
                    try
                    {
                        // The declared type travels with each value because boxing a Nullable<int>
                        // gives either null or a plain boxed int. The explicit typeof keeps the
                        // Nullable<int> parameter type, for example when domaineId is null.
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(domaineId, typeof(System.Nullable<System.Int32>));
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(exerciceId, typeof(System.Guid));

                        // The cast sits inside the try, so an InvalidCastException from an
                        // unexpected result type also goes to OnExceptionCall and may be retried
                        // like any other failure.
                        return (BusinessResult<System.Collections.Generic.List<Quantite>>)CallMethod(
                                typeof(IQuantiteService),
                                "ChargerListeQuantite",
                                new SingleChannelCallParameter[]
                                {
                                    parameter1, parameter2, parameter3
                                });
                    }
                    catch (Exception ex)
                    {
                        // Example: if OnExceptionCall returns true for attempts 0 and 1 and false
                        // for attempt 2, the remote call runs three times. The third exception
                        // then propagates with its original stack trace, because a bare throw is
                        // used.
                        if (OnExceptionCall(ex, attempt)) attempt++; else throw;
                    }
                }
            }
            finally
            {
                // Runs once per method call, after the last attempt, on both the return path and
                // the exception path.
                this.AfterCall("ChargerListeQuantite");
            }
        }


        /// <summary>
        /// The sequence object itself is wrapped and is not enumerated in this method, so every
        /// retry hands the same IEnumerable&lt;string&gt; reference to CallMethod again.
        /// </summary>
        public virtual BusinessResult SupprimerListeQuantite(System.Guid dossierId, System.Collections.Generic.IEnumerable<string> listeASupprimer)
        {

            this.BeforeCall("SupprimerListeQuantite");
            int attempt = 0;
            try
            {
                for (; ; )
                {
                    try
                    {
                        // The parameters are rebuilt inside the loop, so each retry wraps the same
                        // argument values afresh instead of reusing the wrappers from the failed
                        // attempt.
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(listeASupprimer, typeof(System.Collections.Generic.IEnumerable<string>));

                        return (BusinessResult)CallMethod(
                                typeof(IQuantiteService),
                                "SupprimerListeQuantite",
                                new SingleChannelCallParameter[]
                                {
                                    parameter1, parameter2
                                });
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, attempt)) attempt++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerListeQuantite");
            }
        }


        /// <summary>
        /// This overload has the same C# name as the two-argument one but targets the remote
        /// operation SupprimerListeQuantiteParExercice, which keeps the two overloads apart on the
        /// remote side.
        /// </summary>
        public virtual BusinessResult SupprimerListeQuantite(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.IEnumerable<string> listeASupprimer)
        {

            // The hooks receive the C# method name, not the remote operation name, so both
            // SupprimerListeQuantite overloads report the same name to BeforeCall and AfterCall.
            this.BeforeCall("SupprimerListeQuantite");
            int attempt = 0;
            try
            {
                for (; ; )
                {
                    try
                    {
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(exerciceId, typeof(System.Guid));
                        // The sequence is typed as IEnumerable<string> here too, matching the
                        // two-argument overload, with exerciceId inserted before it as the second
                        // parameter.
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(listeASupprimer, typeof(System.Collections.Generic.IEnumerable<string>));

                        return (BusinessResult)CallMethod(
                                typeof(IQuantiteService),
                                "SupprimerListeQuantiteParExercice",
                                new SingleChannelCallParameter[]
                                {
                                    parameter1, parameter2, parameter3
                                });
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, attempt)) attempt++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerListeQuantite");
            }
        }


        /// <summary>
        /// All six arguments travel in one remote call, so the added, modified and removed entries
        /// reach the remote side together rather than through separate calls.
        /// </summary>
        public virtual BusinessResult EnregistrerListeQuantite(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<Quantite> quantiteAjoutees, System.Collections.Generic.List<Quantite> quantiteModifiees, System.Collections.Generic.List<System.Guid> quantiteIdSupprimees
            , bool estReportN1)
        {

            this.BeforeCall("EnregistrerListeQuantite");
            int attempt = 0;
            try
            {
                for (; ; )
                {
                    try
                    {
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(exerciceId, typeof(System.Guid));
                        // The added and modified lists both use List<Quantite> as their declared
                        // type, while the removed list uses List<Guid>; a null list is still
                        // wrapped with its declared type.
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(quantiteAjoutees, typeof(System.Collections.Generic.List<Quantite>));
                        SingleChannelCallParameter parameter4 = new SingleChannelCallParameter(quantiteModifiees, typeof(System.Collections.Generic.List<Quantite>));
                        SingleChannelCallParameter parameter5 = new SingleChannelCallParameter(quantiteIdSupprimees, typeof(System.Collections.Generic.List<System.Guid>));
                        // The bool flag is boxed into the last wrapper, matching its last place in
                        // the signature.
                        SingleChannelCallParameter parameter6 = new SingleChannelCallParameter(estReportN1, typeof(bool));

                        // This result is the non-generic BusinessResult, so the caller gets a
                        // status wrapper but no data back.
                        return (BusinessResult)CallMethod(
                                typeof(IQuantiteService),
                                "EnregistrerListeQuantite",
                                new SingleChannelCallParameter[]
                                {
                                    parameter1, parameter2, parameter3, parameter4, parameter5, parameter6
                                });
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, attempt)) attempt++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeQuantite");
            }
        }


        /// <summary>
        /// This Guid-keyed overload goes to the remote operation ChargerQuantiteParId.
        /// </summary>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Quantite> ChargerQuantite(System.Guid dossierId, System.Guid exerciceId, System.Guid quantiteId)
        {

            this.BeforeCall("ChargerQuantite");
            int attempt = 0;
            try
            {
                for (; ; )
                {
                    try
                    {
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(exerciceId, typeof(System.Guid));
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(quantiteId, typeof(System.Guid));

                        // The result is cast to BusinessResult<Quantite>, and a mismatch raises
                        // inside the try, so it goes through the retry decision.
                        return (BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Quantite>)CallMethod(
                                typeof(IQuantiteService),
                                "ChargerQuantiteParId",
                                new SingleChannelCallParameter[]
                                {
                                    parameter1, parameter2, parameter3
                                });
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, attempt)) attempt++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerQuantite");
            }
        }


        /// <summary>
        /// This string-keyed overload calls the remote operation ChargerQuantiteParCode. The two
        /// ChargerQuantite overloads therefore reach different remote operations, even though both
        /// report ChargerQuantite to the hooks.
        /// </summary>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Quantite> ChargerQuantite(System.Guid dossierId, System.Guid exerciceId, string quantiteCode)
        {

            this.BeforeCall("ChargerQuantite");
            int attempt = 0;
            try
            {
                for (; ; )
                {
                    try
                    {
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(exerciceId, typeof(System.Guid));
                        // Nothing checks quantiteCode before sending, so a null or empty code goes
                        // to the remote side typed as string.
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(quantiteCode, typeof(string));

                        return (BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Quantite>)CallMethod(
                                typeof(IQuantiteService),
                                "ChargerQuantiteParCode",
                                new SingleChannelCallParameter[]
                                {
                                    parameter1, parameter2, parameter3
                                });
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, attempt)) attempt++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerQuantite");
            }
        }


        /// <summary>
        /// The answer comes back as BusinessResult&lt;bool&gt;, and the cast inside the try fails
        /// if the remote side returns another type.
        /// </summary>
        public virtual BusinessResult<bool> VerifierQuantiteSupprimable(System.Guid dossierId, System.Guid exerciceId, System.Guid quantiteId)
        {

            this.BeforeCall("VerifierQuantiteSupprimable");
            int attempt = 0;
            try
            {
                for (; ; )
                {
                    try
                    {
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(exerciceId, typeof(System.Guid));
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(quantiteId, typeof(System.Guid));

                        return (BusinessResult<bool>)CallMethod(
                                typeof(IQuantiteService),
                                "VerifierQuantiteSupprimable",
                                new SingleChannelCallParameter[]
                                {
                                    parameter1, parameter2, parameter3
                                });
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, attempt)) attempt++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierQuantiteSupprimable");
            }
        }


        /// <summary>
        /// This is the only operation with a single argument, so its parameter array holds just the
        /// dossier id.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<Quantite>> ChargerListeQuantiteEtalon(System.Guid dossierId)
        {

            this.BeforeCall("ChargerListeQuantiteEtalon");
            int attempt = 0;
            try
            {
                for (; ; )
                {
                    try
                    {
                        // dossierId is the only input; there is no exercice or domaine argument to
                        // narrow the remote lookup.
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));

                        return (BusinessResult<System.Collections.Generic.List<Quantite>>)CallMethod(
                                typeof(IQuantiteService),
                                "ChargerListeQuantiteEtalon",
                                new SingleChannelCallParameter[]
                                {
                                    parameter1
                                });
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, attempt)) attempt++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeQuantiteEtalon");
            }
        }


        /// <summary>
        /// dossierEtalonMaitreId and domaineEtalonMaitreId are nullable and are wrapped as
        /// Nullable&lt;Guid&gt; and Nullable&lt;int&gt;, so a missing value still carries its
        /// parameter type after boxing turns it into null.
        /// </summary>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerQuantiteDepuisEtalonParCode(System.Guid dossierCibleId, System.Guid exerciceCibleId, string codeQuantite, Nullable<System.Guid> dossierEtalonMaitreId, Nullable<System.Int32> domaineEtalonMaitreId)
        {

            this.BeforeCall("CreerQuantiteDepuisEtalonParCode");
            int attempt = 0;
            try
            {
                for (; ; )
                {
                    try
                    {
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(dossierCibleId, typeof(System.Guid));
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(exerciceCibleId, typeof(System.Guid));
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(codeQuantite, typeof(string));
                        // Without the explicit Nullable<Guid> type, a null here would carry no
                        // type information at all, because a boxed empty Nullable is a plain null.
                        SingleChannelCallParameter parameter4 = new SingleChannelCallParameter(dossierEtalonMaitreId, typeof(System.Nullable<System.Guid>));
                        SingleChannelCallParameter parameter5 = new SingleChannelCallParameter(domaineEtalonMaitreId, typeof(System.Nullable<System.Int32>));

                        return (BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation>)CallMethod(
                                typeof(IQuantiteService),
                                "CreerQuantiteDepuisEtalonParCode",
                                new SingleChannelCallParameter[]
                                {
                                    parameter1, parameter2, parameter3, parameter4, parameter5
                                });
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, attempt)) attempt++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CreerQuantiteDepuisEtalonParCode");
            }
        }


        /// <summary>
        /// Unlike CreerQuantiteDepuisEtalonParCode, every etalon argument here is required: the
        /// quantite, dossier and domaine are given directly, and domaineEtalonId is a plain int
        /// wrapped with typeof(int).
        /// </summary>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerQuantiteDepuisEtalon(System.Guid dossierCibleId, System.Guid exerciceCibleId, System.Guid quantiteEtalonId, System.Guid dossierEtalonId, Int32 domaineEtalonId)
        {

            this.BeforeCall("CreerQuantiteDepuisEtalon");
            int attempt = 0;
            try
            {
                for (; ; )
                {
                    try
                    {
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(dossierCibleId, typeof(System.Guid));
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(exerciceCibleId, typeof(System.Guid));
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(quantiteEtalonId, typeof(System.Guid));
                        SingleChannelCallParameter parameter4 = new SingleChannelCallParameter(dossierEtalonId, typeof(System.Guid));
                        SingleChannelCallParameter parameter5 = new SingleChannelCallParameter(domaineEtalonId, typeof(int));

                        // This returns BusinessResult<ResultatCreation>, the same result type as
                        // the ParCode variant, so callers can handle both creation paths alike.
                        return (BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation>)CallMethod(
                                typeof(IQuantiteService),
                                "CreerQuantiteDepuisEtalon",
                                new SingleChannelCallParameter[]
                                {
                                    parameter1, parameter2, parameter3, parameter4, parameter5
                                });
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, attempt)) attempt++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CreerQuantiteDepuisEtalon");
            }
        }


        /// <summary>
        /// This takes only the etalon dossier, the etalon domaine and the quantite id, with no
        /// target dossier or exercice among its arguments.
        /// </summary>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Quantite> ChargerQuantiteDepuisEtalonParId(System.Guid dossierEtalonId, int domaineEtalonId, System.Guid quantiteId
    )
        {

            this.BeforeCall("ChargerQuantiteDepuisEtalonParId");
            int attempt = 0;
            try
            {
                for (; ; )
                {
                    try
                    {
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(dossierEtalonId, typeof(System.Guid));
                        // domaineEtalonId is a plain int here, so unlike the nullable domaine
                        // arguments elsewhere it always carries a value.
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(domaineEtalonId, typeof(int));
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(quantiteId, typeof(System.Guid));

                        return (BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Quantite>)CallMethod(
                                typeof(IQuantiteService),
                                "ChargerQuantiteDepuisEtalonParId",
                                new SingleChannelCallParameter[]
                                {
                                    parameter1, parameter2, parameter3
                                });
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, attempt)) attempt++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerQuantiteDepuisEtalonParId");
            }
        }


        /// <summary>
        /// This sends four Guid arguments, with exerciceN1Id last after the dossier, exercice and
        /// quantite ids.
        /// </summary>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> ReporterSurN1(System.Guid dossierId, System.Guid exerciceId, System.Guid quantiteId, System.Guid exerciceN1Id)
        {

            this.BeforeCall("ReporterSurN1");
            int attempt = 0;
            try
            {
                for (; ; )
                {
                    try
                    {
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(exerciceId, typeof(System.Guid));
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(quantiteId, typeof(System.Guid));
                        SingleChannelCallParameter parameter4 = new SingleChannelCallParameter(exerciceN1Id, typeof(System.Guid));

                        // The result is a BusinessResult<ResultatCreation>, the same result type
                        // as the two creation operations.
                        return (BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation>)CallMethod(
                                typeof(IQuantiteService),
                                "ReporterSurN1",
                                new SingleChannelCallParameter[]
                                {
                                    parameter1, parameter2, parameter3, parameter4
                                });
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, attempt)) attempt++; else throw;
                    }
                }
            }
            finally
            {
                // As in every method of this class, AfterCall runs once, even when the retries end
                // in a rethrown exception.
                this.AfterCall("ReporterSurN1");
            }
        }
    }
}
