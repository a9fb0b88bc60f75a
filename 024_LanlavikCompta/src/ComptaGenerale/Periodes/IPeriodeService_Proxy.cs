/*
 * Client-side implementation of IPeriodeService that does not hold an inner object but packages
 * each call for SingleChannelProxyBase.CallMethod. Each method wraps every argument in a
 * SingleChannelCallParameter carrying the value, its declared type and the In modifier. It passes
 * these in signature order, with typeof(IPeriodeService) and the operation name, and casts the
 * returned object back to the method's BusinessResult type. Around that runs the same pattern as
 * the closure adapters: BeforeCall once, a retry loop steered by OnExceptionCall with a per-call
 * attempt counter, and AfterCall in finally.
 */
namespace Lanlavik.Compta.ComptaGenerale.Periodes
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.ServiceModel;
    using Lanlavik.Data;
    
    
    //ORIGINAL SERVICE INTERFACE TYPE = Lanlavik.Compta.ComptaGenerale.Periodes.IPeriodeService

    public class IPeriodeService_Proxy : SingleChannelProxyBase, IPeriodeService
    {

        /// <summary>
        /// The caller, service provider and client context all go to SingleChannelProxyBase
        /// unchanged; this class keeps no field of its own.
        /// </summary>
        public IPeriodeService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        public virtual BusinessResult<bool> ExisteVisaIsareviseDepuisDate(System.Guid dossierId, DateTime datePeriode)
        {
            // BeforeCall is outside the try, so an exception from it skips the finally block and
            // AfterCall is not run.
            this.BeforeCall("ExisteVisaIsareviseDepuisDate");
            try
            {
                // nbTries is a local, so each call starts counting retries from 0 and concurrent
                // calls on the same proxy do not share a counter.
                int nbTries = 0;
                while (true)
                {
                    try
                    {
                        // The parameters are built inside the inner try, so each retry creates
                        // fresh SingleChannelCallParameter objects from the same argument values.
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(datePeriode, typeof(DateTime), SingleChannelCallParameterModifier.In);
                        // CallMethod hands back an object and the cast sits inside the try, so a
                        // result of another type raises InvalidCastException, which also goes
                        // through OnExceptionCall and can be retried.
                        BusinessResult<bool> retour = ((BusinessResult<bool>)(this.CallMethod(typeof(IPeriodeService), "ExisteVisaIsareviseDepuisDate", parameter, parameter2)));
                        return retour;
                    }
                    catch (Exception exception)
                    {
                        // Trace: if the first attempt fails and OnExceptionCall(e, 0) returns
                        // true, nbTries becomes 1 and the parameters are rebuilt; if it returns
                        // false instead, the bare throw rethrows the original exception with its
                        // stack trace.
                        if (this.OnExceptionCall(exception, nbTries)) nbTries++;
                        else throw;
                    }
                }
            }
            finally
            {
                // In finally, so AfterCall runs once per call, on success or on a rethrown failure
                // alike.
                this.AfterCall("ExisteVisaIsareviseDepuisDate");
            }
        }
        public virtual BusinessResult<bool> ExisteVisaIsareviseDepuisId(System.Guid dossierId, System.Guid periodeId)
        {
            this.BeforeCall("ExisteVisaIsareviseDepuisId");
            try
            {
                int nbTries = 0;
                while (true)
                {
                    try
                    {
                        // dossierId goes first and periodeId second, as in the signature; since
                        // both are Guid, swapping them would still compile.
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(periodeId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        // The operation name is a plain string next to typeof(IPeriodeService);
                        // the compiler does not tie it to the interface member, so renaming that
                        // member leaves this string unchanged.
                        BusinessResult<bool> retour = ((BusinessResult<bool>)(this.CallMethod(typeof(IPeriodeService), "ExisteVisaIsareviseDepuisId", parameter, parameter2)));
                        return retour;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, nbTries)) nbTries++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ExisteVisaIsareviseDepuisId");
            }
        }
        public virtual BusinessResult<bool> EstSituationCloseDepuisId(System.Guid dossierId, System.Guid periodeId)
        {
            this.BeforeCall("EstSituationCloseDepuisId");
            try
            {
                int nbTries = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(periodeId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        // Same two Guid arguments as ExisteVisaIsareviseDepuisId; only the name
                        // string tells the two requests apart, so a wrong literal would silently
                        // send the other operation.
                        BusinessResult<bool> retour = ((BusinessResult<bool>)(this.CallMethod(typeof(IPeriodeService), "EstSituationCloseDepuisId", parameter, parameter2)));
                        return retour;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, nbTries)) nbTries++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EstSituationCloseDepuisId");
            }
        }
        public virtual BusinessResult<bool> EstSituationCloseDepuisDate(System.Guid dossierId, DateTime dateFinPeriode)
        {
            this.BeforeCall("EstSituationCloseDepuisDate");
            try
            {
                int nbTries = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        // This date-based variant differs from EstSituationCloseDepuisId only in
                        // the second parameter's declared type and in the operation name.
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(dateFinPeriode, typeof(DateTime), SingleChannelCallParameterModifier.In);
                        BusinessResult<bool> retour = ((BusinessResult<bool>)(this.CallMethod(typeof(IPeriodeService), "EstSituationCloseDepuisDate", parameter, parameter2)));
                        return retour;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, nbTries)) nbTries++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EstSituationCloseDepuisDate");
            }
        }
        public virtual BusinessResult<bool> ExistePeriode(System.Guid dossierId, DateTime startDate, DateTime endDate)
        {
            this.BeforeCall("ExistePeriode");
            try
            {
                int nbTries = 0;
                while (true)
                {
                    try
                    {
                        // Three parameters follow in signature order: dossierId, then startDate,
                        // then endDate.
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(startDate, typeof(DateTime), SingleChannelCallParameterModifier.In);
                        // startDate and endDate are both DateTime, so their order is not checked
                        // by the compiler, and nothing here checks that startDate comes before
                        // endDate.
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(endDate, typeof(DateTime), SingleChannelCallParameterModifier.In);
                        BusinessResult<bool> retour = ((BusinessResult<bool>)(this.CallMethod(typeof(IPeriodeService), "ExistePeriode", parameter, parameter2, parameter3)));
                        return retour;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, nbTries)) nbTries++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ExistePeriode");
            }
        }
        public virtual BusinessResult<Periode> ChargerPeriodeParId(System.Guid dossierId, System.Guid periodeId)
        {
            this.BeforeCall("ChargerPeriodeParId");
            try
            {
                int nbTries = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(periodeId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        // The BusinessResult<Periode> produced by CallMethod is returned without
                        // inspecting its content or success state.
                        BusinessResult<Periode> retour = ((BusinessResult<Periode>)(this.CallMethod(typeof(IPeriodeService), "ChargerPeriodeParId", parameter, parameter2)));
                        return retour;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, nbTries)) nbTries++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerPeriodeParId");
            }
        }
        public virtual BusinessResult<Periode> ChargerPeriodePourExercice(System.Guid dossierId, System.Guid exerciceId)
        {
            this.BeforeCall("ChargerPeriodePourExercice");
            try
            {
                int nbTries = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(exerciceId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        // exerciceId takes the place where ChargerPeriodeParId sends periodeId;
                        // both are Guid, so only the operation name and position distinguish them.
                        BusinessResult<Periode> retour = ((BusinessResult<Periode>)(this.CallMethod(typeof(IPeriodeService), "ChargerPeriodePourExercice", parameter, parameter2)));
                        return retour;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, nbTries)) nbTries++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerPeriodePourExercice");
            }
        }
        public virtual BusinessResult<List<Periode>> ChargerListePeriodeDossier(System.Guid dossierId, Enumerations.NiveauContenuPeriode niveauContenuPeriode)
        {
            this.BeforeCall("ChargerListePeriodeDossier");
            try
            {
                int nbTries = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        // The enum is wrapped with typeof(Enumerations.NiveauContenuPeriode), so
                        // the parameter states its enum type rather than leaving it to be worked
                        // out from the value.
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(niveauContenuPeriode, typeof(Enumerations.NiveauContenuPeriode), SingleChannelCallParameterModifier.In);
                        // The cast is to BusinessResult<List<Periode>>; an empty list or a failed
                        // result comes back exactly as CallMethod returned it, with no special
                        // handling here.
                        BusinessResult<List<Periode>> retour = ((BusinessResult<List<Periode>>)(this.CallMethod(typeof(IPeriodeService), "ChargerListePeriodeDossier", parameter, parameter2)));
                        return retour;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, nbTries)) nbTries++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListePeriodeDossier");
            }
        }
        public virtual BusinessResult EnregistrerCommentairePeriode(System.Guid dossierId, System.Guid periodId, string commentaire)
        {
            this.BeforeCall("EnregistrerCommentairePeriode");
            try
            {
                int nbTries = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(periodId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        // Nothing prevents commentaire from being null; its type is supplied as
                        // typeof(string) rather than read from the value, so the parameter still
                        // states a type in that case.
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(commentaire, typeof(string), SingleChannelCallParameterModifier.In);
                        // Operations with no payload return the non-generic BusinessResult, so the
                        // cast is to that type.
                        BusinessResult retour = ((BusinessResult)(this.CallMethod(typeof(IPeriodeService), "EnregistrerCommentairePeriode", parameter, parameter2, parameter3)));
                        return retour;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, nbTries)) nbTries++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerCommentairePeriode");
            }
        }
        public virtual BusinessResult EnregistrerVisaEtCommentairePeriode(PerioVisa visa, string commentaire)
        {
            this.BeforeCall("EnregistrerVisaEtCommentairePeriode");
            try
            {
                int nbTries = 0;
                while (true)
                {
                    try
                    {
                        // The PerioVisa object is wrapped as received, and the visa and comment
                        // travel together in this one request instead of a separate
                        // EnregistrerCommentairePeriode call.
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(visa, typeof(PerioVisa), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(commentaire, typeof(string), SingleChannelCallParameterModifier.In);
                        BusinessResult retour = ((BusinessResult)(this.CallMethod(typeof(IPeriodeService), "EnregistrerVisaEtCommentairePeriode", parameter, parameter2)));
                        return retour;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, nbTries)) nbTries++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerVisaEtCommentairePeriode");
            }
        }
        public virtual BusinessResult EnregistrerPeriode(Periode periode)
        {
            this.BeforeCall("EnregistrerPeriode");
            try
            {
                int nbTries = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(periode, typeof(Periode), SingleChannelCallParameterModifier.In);
                        // With a single parameter, CallMethod receives exactly one
                        // SingleChannelCallParameter after the operation name.
                        BusinessResult retour = ((BusinessResult)(this.CallMethod(typeof(IPeriodeService), "EnregistrerPeriode", parameter)));
                        return retour;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, nbTries)) nbTries++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerPeriode");
            }
        }
        public virtual BusinessResult EnregistrerSituation(Periode periode, bool recalcul)
        {
            this.BeforeCall("EnregistrerSituation");
            try
            {
                int nbTries = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(periode, typeof(Periode), SingleChannelCallParameterModifier.In);
                        // recalcul is forwarded as a plain bool beside the period; this proxy does
                        // not act on it.
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(recalcul, typeof(bool), SingleChannelCallParameterModifier.In);
                        BusinessResult retour = ((BusinessResult)(this.CallMethod(typeof(IPeriodeService), "EnregistrerSituation", parameter, parameter2)));
                        return retour;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, nbTries)) nbTries++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerSituation");
            }
        }
        public virtual BusinessResult<bool> SupprimerPeriodeSituation(System.Guid dossierId, System.Guid periodeId, System.Guid exerciceId)
        {
            this.BeforeCall("SupprimerPeriodeSituation");
            try
            {
                int nbTries = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(periodeId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(exerciceId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        // Unlike SupprimerClotureParam in the closure adapters, this deletion
                        // returns BusinessResult<bool>, so the cast is to the generic form.
                        BusinessResult<bool> retour = ((BusinessResult<bool>)(this.CallMethod(typeof(IPeriodeService), "SupprimerPeriodeSituation", parameter, parameter2, parameter3)));
                        return retour;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, nbTries)) nbTries++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerPeriodeSituation");
            }
        }
        public virtual BusinessResult<bool> ControlerEcritureANouveauxNMoins1(System.Guid dossierId, System.Guid exerciceId, DateTime dtFin)
        {
            this.BeforeCall("ControlerEcritureANouveauxNMoins1");
            try
            {
                int nbTries = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(exerciceId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        // dtFin is the third argument after two Guids and is wrapped unchanged,
                        // with no conversion of its value here.
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(dtFin, typeof(DateTime), SingleChannelCallParameterModifier.In);
                        BusinessResult<bool> retour = ((BusinessResult<bool>)(this.CallMethod(typeof(IPeriodeService), "ControlerEcritureANouveauxNMoins1", parameter, parameter2, parameter3)));
                        return retour;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, nbTries)) nbTries++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ControlerEcritureANouveauxNMoins1");
            }
        }
        public virtual BusinessResult<Periode> ChargerSituationHarmonisation(System.Guid dossierId, System.Guid exerciceId)
        {
            this.BeforeCall("ChargerSituationHarmonisation");
            try
            {
                int nbTries = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(exerciceId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        // Built the same way as ChargerPeriodePourExercice, with dossierId and
                        // exerciceId, but sent under its own operation name.
                        BusinessResult<Periode> retour = ((BusinessResult<Periode>)(this.CallMethod(typeof(IPeriodeService), "ChargerSituationHarmonisation", parameter, parameter2)));
                        return retour;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, nbTries)) nbTries++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSituationHarmonisation");
            }
        }
        public virtual BusinessResult<List<System.Guid>> ChargerListeSituationsBalAna(int domaineId, System.Guid dossierId)
        {
            this.BeforeCall("ChargerListeSituationsBalAna");
            try
            {
                int nbTries = 0;
                while (true)
                {
                    try
                    {
                        // domaineId is an int and comes first, as in SupprimerClotureParam, and is
                        // described with typeof(int).
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        // The result is cast to BusinessResult<List<System.Guid>>, so callers get
                        // identifiers only, not Periode objects.
                        BusinessResult<List<System.Guid>> retour = ((BusinessResult<List<System.Guid>>)(this.CallMethod(typeof(IPeriodeService), "ChargerListeSituationsBalAna", parameter, parameter2)));
                        return retour;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, nbTries)) nbTries++;
                        else throw;
                    }
                }
            }
            finally
            {
                // This last operation ends like all the others: AfterCall runs once in finally
                // after the final attempt.
                this.AfterCall("ChargerListeSituationsBalAna");
            }
        }
    }
}
