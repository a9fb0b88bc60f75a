/*
 * Client-side and adapter-side call wrappers route accounting service operations through a shared
 * lifecycle: BeforeCall with the operation name, one or more attempts, then AfterCall in a finally
 * block. ICommentaireService_Proxy wraps each argument in a SingleChannelCallParameter and
 * dispatches by contract type and operation name through CallMethod, then casts the untyped result
 * back to the declared BusinessResult type. ConsultationMvtServiceDynamic_ForWCF_Adapter accepts
 * IConsultationMvtService calls and forwards them as typed arguments to its base's InnerInterface.
 * ConsultationMvtService_Adapter is the mirror: it exposes IConsultationMvtServiceDynamic_ForWCF
 * and forwards the same way. In every method a caught exception goes to OnExceptionCall with the
 * retry count so far, and its boolean answer decides between another attempt and a rethrow.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{

    /// <remarks/>
    public class ICommentaireService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, ICommentaireService
    {


        /// <remarks/>
        public ICommentaireService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        /// <remarks/>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.CompteCommentairePeriode>> ChargerListeCompteCommentairePeriode(System.Guid dossierId, System.Guid periodeId, System.Guid compteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeCommentaireAttendu typeCommentaire)
        {
            // BeforeCall sits outside the try, so if it throws, the matching AfterCall in the
            // finally below never runs. Once BeforeCall returns, AfterCall runs on every exit,
            // whether a result is returned or an exception escapes.
            BeforeCall("ChargerListeCompteCommentairePeriode");
            // The outer try exists only to pair with the finally; all retrying happens in the loop
            // inside it.
            try
            {
                // Counts retries already made, not attempts. The first attempt runs with 0, and
                // OnExceptionCall sees 0 on the first failure, 1 on the second, and so on.
                int retryCount = 0;
                // The loop has no exit condition of its own. It leaves only through the return
                // after a successful CallMethod or through the rethrow when OnExceptionCall
                // answers false, so OnExceptionCall alone decides how many attempts are made.
                while (true)
                {
                    try
                    {
                        // The wrappers are rebuilt on every attempt from the same method
                        // arguments, so a retry sends the same values as the first try. Each
                        // wrapper carries the value, its declared type given explicitly with
                        // typeof rather than read from the value, and the None modifier.
                        SingleChannelCallParameter referenceValue_dossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter referenceValue_periodeId = new SingleChannelCallParameter(periodeId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // dossierId, periodeId and compteId are all Guid, so the compiler cannot
                        // catch a swap among them. Their meaning on the receiving side rests only
                        // on the position in which they are handed to CallMethod.
                        SingleChannelCallParameter referenceValue_compteId = new SingleChannelCallParameter(compteId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter referenceValue_typeCommentaire = new SingleChannelCallParameter(typeCommentaire, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeCommentaireAttendu), SingleChannelCallParameterModifier.None);
                        // Dispatch uses the contract type plus the operation name as a string.
                        // Renaming the ICommentaireService member without changing this literal
                        // breaks the call at run time, not at compile time. CallMethod returns an
                        // untyped object, and the cast sits inside the try. An
                        // InvalidCastException from an unexpected result type is therefore caught
                        // and handed to OnExceptionCall like any other failure.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.CompteCommentairePeriode>>)(CallMethod(typeof(ICommentaireService), "ChargerListeCompteCommentairePeriode", referenceValue_dossierId, referenceValue_periodeId, referenceValue_compteId, referenceValue_typeCommentaire)));
                    }
                    catch (System.Exception serviceException)
                    {
                        // OnExceptionCall receives the exception and the number of retries so far;
                        // true means try again, false means give up. Example: a first failure
                        // calls it with 0. If it answers true, retryCount becomes 1 and the loop
                        // rebuilds the wrappers for a second attempt.
                        if (OnExceptionCall(serviceException, retryCount))
                        {
                            // Only incremented on a retry decision, so the value passed on the
                            // next failure is one higher than on this one.
                            retryCount++;
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace instead of wrapping it; the finally still calls AfterCall
                            // afterwards.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Uses the same name string as BeforeCall above; keep the two literals and the
                // CallMethod name in step when renaming the operation.
                AfterCall("ChargerListeCompteCommentairePeriode");
            }
        }

        /// <remarks/>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCompteCommentairePeriode(System.Guid dossierId, System.Guid periodeId, System.Guid compteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeCommentaireAttendu typeCommentaire, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.CompteCommentairePeriode> listeCompteCommentairePeriode)
        {
            // Same lifecycle as the load operation above: BeforeCall before the try, AfterCall in
            // the finally, and a retry loop driven by OnExceptionCall.
            BeforeCall("EnregistrerListeCompteCommentairePeriode");
            try
            {
                // Reset to 0 for each call of this method; retries are never counted across
                // separate calls.
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter referenceValue_dossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter referenceValue_periodeId = new SingleChannelCallParameter(periodeId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter referenceValue_compteId = new SingleChannelCallParameter(compteId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter referenceValue_typeCommentaire = new SingleChannelCallParameter(typeCommentaire, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeCommentaireAttendu), SingleChannelCallParameterModifier.None);
                        // The list goes into the wrapper as a reference, with its declared type
                        // List of CompteCommentairePeriode given explicitly. That type is known
                        // even when the caller passes null, and a retry sends the same list
                        // instance again.
                        SingleChannelCallParameter referenceValue_listeCompteCommentairePeriode = new SingleChannelCallParameter(listeCompteCommentairePeriode, typeof(System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.CompteCommentairePeriode>), SingleChannelCallParameterModifier.None);
                        // Five wrappers go to CallMethod in the order dossierId, periodeId,
                        // compteId, typeCommentaire, list. Nothing here names the parameters, so
                        // this order must match the contract's own parameter order. The result is
                        // cast to the non-generic BusinessResult, which carries no payload.
                        return ((Lanlavik.Data.BusinessResult)(CallMethod(typeof(ICommentaireService), "EnregistrerListeCompteCommentairePeriode", referenceValue_dossierId, referenceValue_periodeId, referenceValue_compteId, referenceValue_typeCommentaire, referenceValue_listeCompteCommentairePeriode)));
                    }
                    catch (System.Exception serviceException)
                    {
                        // A false answer ends the attempts. A true answer loops back and rebuilds
                        // all five wrappers from the unchanged arguments.
                        if (OnExceptionCall(serviceException, retryCount))
                        {
                            retryCount++;
                        }
                        else
                        {
                            // Rethrows unchanged; the caller sees the last failure, not the
                            // earlier ones that were retried.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Receives the same operation name as BeforeCall above.
                AfterCall("EnregistrerListeCompteCommentairePeriode");
            }
        }

        /// <remarks/>
        public virtual Lanlavik.Data.BusinessResult SupprimerListeCompteCommentairePeriode(System.Guid dossierId, System.Guid periodeId, System.Guid compteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeCommentaireAttendu typeCommentaire)
        {
            // Takes the same four key arguments as the load operation but returns a plain
            // BusinessResult with no payload.
            BeforeCall("SupprimerListeCompteCommentairePeriode");
            try
            {
                // Fresh retry count for this call, starting at 0.
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter referenceValue_dossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter referenceValue_periodeId = new SingleChannelCallParameter(periodeId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter referenceValue_compteId = new SingleChannelCallParameter(compteId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter referenceValue_typeCommentaire = new SingleChannelCallParameter(typeCommentaire, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeCommentaireAttendu), SingleChannelCallParameterModifier.None);
                        // Dispatched under the name SupprimerListeCompteCommentairePeriode. The
                        // four wrappers are passed in the same positional order as for the load
                        // and save operations, so a change to that order in the contract affects
                        // all three.
                        return ((Lanlavik.Data.BusinessResult)(CallMethod(typeof(ICommentaireService), "SupprimerListeCompteCommentairePeriode", referenceValue_dossierId, referenceValue_periodeId, referenceValue_compteId, referenceValue_typeCommentaire)));
                    }
                    catch (System.Exception serviceException)
                    {
                        // Only the exception and the retry count are passed here, not the
                        // operation name; the name reached the base class earlier through
                        // BeforeCall.
                        if (OnExceptionCall(serviceException, retryCount))
                        {
                            retryCount++;
                        }
                        else
                        {
                            // Leaves the loop by rethrow; the finally below still runs.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Paired with the BeforeCall at the top of this method.
                AfterCall("SupprimerListeCompteCommentairePeriode");
            }
        }

        /// <remarks/>
        public virtual Lanlavik.Data.BusinessResult<bool> ImportCompteCommentairePeriode(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ImportCptCommentaire importCompteCommentaire)
        {
            // Single-argument operation wrapped in the same BeforeCall, retry and AfterCall
            // pattern as the others.
            BeforeCall("ImportCompteCommentairePeriode");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The whole import request travels as one ImportCptCommentaire object in a
                        // single wrapper, so this call carries no separate dossier, period or
                        // account keys.
                        SingleChannelCallParameter referenceValue_importCompteCommentaire = new SingleChannelCallParameter(importCompteCommentaire, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ImportCptCommentaire), SingleChannelCallParameterModifier.None);
                        // The result is cast to BusinessResult of bool. Any other returned type
                        // raises InvalidCastException inside the try, and that exception goes
                        // through OnExceptionCall like a call failure.
                        return ((Lanlavik.Data.BusinessResult<bool>)(CallMethod(typeof(ICommentaireService), "ImportCompteCommentairePeriode", referenceValue_importCompteCommentaire)));
                    }
                    catch (System.Exception serviceException)
                    {
                        // Same retry rule: true retries with the same import object, false
                        // rethrows.
                        if (OnExceptionCall(serviceException, retryCount))
                        {
                            retryCount++;
                        }
                        else
                        {
                            // Rethrows the original exception.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Always reached once BeforeCall has returned, whether the import succeeded or
                // failed.
                AfterCall("ImportCompteCommentairePeriode");
            }
        }

        /// <remarks/>
        public virtual Lanlavik.Data.BusinessResult DupliquerCommentairePrestEnClient(System.Guid dossierId)
        {
            // The only argument is dossierId, wrapped exactly like the Guid keys in the operations
            // above.
            BeforeCall("DupliquerCommentairePrestEnClient");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter referenceValue_dossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // Result cast to the non-generic BusinessResult; the operation name
                        // literal must match the ICommentaireService member.
                        return ((Lanlavik.Data.BusinessResult)(CallMethod(typeof(ICommentaireService), "DupliquerCommentairePrestEnClient", referenceValue_dossierId)));
                    }
                    catch (System.Exception serviceException)
                    {
                        // A true answer repeats the whole remote call with the same dossierId.
                        if (OnExceptionCall(serviceException, retryCount))
                        {
                            retryCount++;
                        }
                        else
                        {
                            // Rethrows when OnExceptionCall declines another attempt.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Closes the lifecycle opened by BeforeCall with the same name.
                AfterCall("DupliquerCommentairePrestEnClient");
            }
        }
    }

    /// <remarks/>
    public class ConsultationMvtServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IConsultationMvtServiceDynamic_ForWCF>, IConsultationMvtService
    {
        /// <remarks/>
        public ConsultationMvtServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <remarks/>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeMvt(System.Guid dossierId, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Mouvement> listeMouvements)
        {
            // Unlike ICommentaireService_Proxy, this adapter builds no parameter wrappers.
            // Arguments go as typed values straight to the base's InnerInterface, while the
            // BeforeCall, retry and AfterCall pattern stays the same.
            BeforeCall("EnregistrerListeMvt");
            try
            {
                // Retry count local to this call, starting at 0.
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // Each retry calls InnerInterface again with the same dossierId and the
                        // same list instance. The cast gives the declared return type of
                        // IConsultationMvtService.
                        return ((Lanlavik.Data.BusinessResult)(base.InnerInterface.EnregistrerListeMvt(dossierId, listeMouvements)));
                    }
                    catch (System.Exception serviceException)
                    {
                        // Any exception from InnerInterface, including one thrown by the cast, is
                        // offered to OnExceptionCall with the current retry count.
                        if (OnExceptionCall(serviceException, retryCount))
                        {
                            retryCount++;
                        }
                        else
                        {
                            // Rethrows the original exception when no further attempt is wanted.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Paired with BeforeCall through the same name string.
                AfterCall("EnregistrerListeMvt");
            }
        }

        /// <remarks/>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.DateTime>> EnregistrementConsultationGL(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.CommentairesEtMvtsGL commentairesEtMvtsGL)
        {
            // Returns a dictionary keyed by Guid with DateTime values, passed back from
            // InnerInterface without change.
            BeforeCall("EnregistrementConsultationGL");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The single CommentairesEtMvtsGL argument is forwarded as it is; nothing
                        // in this adapter inspects or copies it.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.DateTime>>)(base.InnerInterface.EnregistrementConsultationGL(commentairesEtMvtsGL)));
                    }
                    catch (System.Exception serviceException)
                    {
                        // Same retry rule as the other operations: true retries, false rethrows.
                        if (OnExceptionCall(serviceException, retryCount))
                        {
                            retryCount++;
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
                // Runs after the return value is produced or after the exception leaves the loop.
                AfterCall("EnregistrementConsultationGL");
            }
        }

        /// <remarks/>
        public virtual Lanlavik.Data.BusinessResult EnregistrerConsultationGLAnalytiqueStockAppro(System.Guid dossierId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.RepartitionAnalytiqueGenerique> listeRepartitionAnalytiqueGenerique, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Stocks.MouvementLibreStockAppro> listeMouvementLibreStockApproAjouteOuModifie, System.Collections.Generic.List<System.Guid> listeMouvementLibreStockApproSupprimeId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Stocks.MouvementStockAppro> listeMouvementStockApproAjouteOuModifie, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.DonneesFusion> listeFusionAjoutee, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.DonneesFusion> listeFusionSupprimee)
        {
            // Largest argument list in the file: one dossier key plus six lists, all forwarded
            // positionally.
            BeforeCall("EnregistrerConsultationGLAnalytiqueStockAppro");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // Seven arguments are forwarded in order. listeFusionAjoutee and
                        // listeFusionSupprimee share the type List of DonneesFusion, so swapping
                        // them would still compile and would pass each list in the other's place.
                        return ((Lanlavik.Data.BusinessResult)(base.InnerInterface.EnregistrerConsultationGLAnalytiqueStockAppro(dossierId, listeRepartitionAnalytiqueGenerique, listeMouvementLibreStockApproAjouteOuModifie, listeMouvementLibreStockApproSupprimeId, listeMouvementStockApproAjouteOuModifie, listeFusionAjoutee, listeFusionSupprimee)));
                    }
                    catch (System.Exception serviceException)
                    {
                        // A retry resends all six list instances exactly as received.
                        if (OnExceptionCall(serviceException, retryCount))
                        {
                            retryCount++;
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
                // Paired with the BeforeCall at the top of this method.
                AfterCall("EnregistrerConsultationGLAnalytiqueStockAppro");
            }
        }

        /// <remarks/>
        public virtual Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.ExportMouvement> ExporterMouvement(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.ExportMouvementFiltre filtreExport)
        {
            // Single filter argument in, ExportMouvement result out, wrapped in the usual
            // lifecycle.
            BeforeCall("ExporterMouvement");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The filter is forwarded as is, and the typed BusinessResult from
                        // InnerInterface is returned to the caller.
                        return ((Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.ExportMouvement>)(base.InnerInterface.ExporterMouvement(filtreExport)));
                    }
                    catch (System.Exception serviceException)
                    {
                        // Failures, including a cast failure, go to OnExceptionCall with the retry
                        // count.
                        if (OnExceptionCall(serviceException, retryCount))
                        {
                            retryCount++;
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
                // Same name string as BeforeCall.
                AfterCall("ExporterMouvement");
            }
        }

        /// <remarks/>
        public virtual Lanlavik.Data.BusinessResult<int> CumulerNbMvtEdition(System.Guid dossierId, Lanlavik.Compta.Common.ApplicationParametree.Commun.IntervalleDeCompte intervalleCompte, Lanlavik.Compta.ComptaGenerale.Common.IntervalDate intervalleDate, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.SensMontant> sensMontant, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture classeEcriture, bool estInclusExtraComptable, System.Nullable<int> tailleCompte)
        {
            // Returns a count wrapped in BusinessResult of int.
            BeforeCall("CumulerNbMvtEdition");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The nullable sensMontant and tailleCompte are forwarded as they are,
                        // null included; no defaulting happens in this adapter.
                        return ((Lanlavik.Data.BusinessResult<int>)(base.InnerInterface.CumulerNbMvtEdition(dossierId, intervalleCompte, intervalleDate, sensMontant, classeEcriture, estInclusExtraComptable, tailleCompte)));
                    }
                    catch (System.Exception serviceException)
                    {
                        // True retries with identical arguments; false rethrows.
                        if (OnExceptionCall(serviceException, retryCount))
                        {
                            retryCount++;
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
                // Closes the lifecycle for this operation.
                AfterCall("CumulerNbMvtEdition");
            }
        }

        /// <remarks/>
        public virtual Lanlavik.Data.BusinessResult<int> CumulerNbEcriEdition(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Common.IntervalDate intervalleDate, Lanlavik.Compta.Common.ApplicationParametree.Commun.IntervalleDeCompte intervalleCompte1, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.SensMontant> sensMontant1, Lanlavik.Compta.Common.ApplicationParametree.Commun.IntervalleDeCompte intervalleCompte2, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.SensMontant> sensMontant2, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture classeEcriture, bool estInclusExtraComptable, System.Nullable<int> tailleCompte)
        {
            // Two account-interval and direction pairs, plus the date interval and filters, are
            // forwarded to InnerInterface.
            BeforeCall("CumulerNbEcriEdition");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // intervalleCompte1 with sensMontant1 and intervalleCompte2 with
                        // sensMontant2 are two pairs of identical types, so their order here must
                        // match the inner signature; a swap would still compile. The date interval
                        // comes before the account intervals here, the reverse of
                        // CumulerNbMvtEdition.
                        return ((Lanlavik.Data.BusinessResult<int>)(base.InnerInterface.CumulerNbEcriEdition(dossierId, intervalleDate, intervalleCompte1, sensMontant1, intervalleCompte2, sensMontant2, classeEcriture, estInclusExtraComptable, tailleCompte)));
                    }
                    catch (System.Exception serviceException)
                    {
                        // Same retry decision as the other operations.
                        if (OnExceptionCall(serviceException, retryCount))
                        {
                            retryCount++;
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
                // Paired with BeforeCall.
                AfterCall("CumulerNbEcriEdition");
            }
        }

        /// <remarks/>
        public virtual Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.CumulMvtEdition> CumulerCpteTypJnxEdition(System.Guid dossierId, Lanlavik.Compta.Common.ApplicationParametree.Commun.IntervalleDeCompte intervalleDeCompte, Lanlavik.Compta.ComptaGenerale.Common.IntervalDate intervalleDate, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture classeEcritureId, bool estInclusExtraComptable, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal typeJournalId, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.SensMontant> typeSolde, System.Guid idSituation)
        {
            // Returns a CumulMvtEdition aggregate rather than a plain count.
            BeforeCall("CumulerCpteTypJnxEdition");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The account interval comes before the date interval, as in
                        // CumulerNbMvtEdition. dossierId and idSituation are both Guid, so their
                        // positions cannot be checked by the compiler.
                        return ((Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.CumulMvtEdition>)(base.InnerInterface.CumulerCpteTypJnxEdition(dossierId, intervalleDeCompte, intervalleDate, classeEcritureId, estInclusExtraComptable, typeJournalId, typeSolde, idSituation)));
                    }
                    catch (System.Exception serviceException)
                    {
                        // Failures go to OnExceptionCall with the retry count.
                        if (OnExceptionCall(serviceException, retryCount))
                        {
                            retryCount++;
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
                // Same name string as BeforeCall.
                AfterCall("CumulerCpteTypJnxEdition");
            }
        }
    }

    /// <remarks/>
    public class ConsultationMvtService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IConsultationMvtService>, IConsultationMvtServiceDynamic_ForWCF
    {
        /// <remarks/>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeMvt(System.Guid dossierId, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Mouvement> listeMouvements)
        {
            // Mirror of ConsultationMvtServiceDynamic_ForWCF_Adapter: this class implements
            // IConsultationMvtServiceDynamic_ForWCF and forwards each call to its base's
            // InnerInterface. It uses the same BeforeCall, retry and AfterCall pattern, and each
            // method body matches its counterpart above, so an argument-list change usually has to
            // be made in both classes.
            BeforeCall("EnregistrerListeMvt");
            try
            {
                // Retry count local to this call, starting at 0.
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // Forwards dossierId and the same list instance on every attempt.
                        return ((Lanlavik.Data.BusinessResult)(base.InnerInterface.EnregistrerListeMvt(dossierId, listeMouvements)));
                    }
                    catch (System.Exception serviceException)
                    {
                        // The exception and retry count go to OnExceptionCall exactly as in the
                        // other adapter.
                        if (OnExceptionCall(serviceException, retryCount))
                        {
                            retryCount++;
                        }
                        else
                        {
                            // Rethrows unchanged.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Paired with BeforeCall.
                AfterCall("EnregistrerListeMvt");
            }
        }

        /// <remarks/>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.DateTime>> EnregistrementConsultationGL(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.CommentairesEtMvtsGL commentairesEtMvtsGL)
        {
            // Same operation as in the other adapter; the dictionary result is passed back as
            // returned.
            BeforeCall("EnregistrementConsultationGL");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The argument is forwarded without inspection.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.DateTime>>)(base.InnerInterface.EnregistrementConsultationGL(commentairesEtMvtsGL)));
                    }
                    catch (System.Exception serviceException)
                    {
                        if (OnExceptionCall(serviceException, retryCount))
                        {
                            retryCount++;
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
                // Paired with BeforeCall.
                AfterCall("EnregistrementConsultationGL");
            }
        }

        /// <remarks/>
        public virtual Lanlavik.Data.BusinessResult EnregistrerConsultationGLAnalytiqueStockAppro(System.Guid dossierId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.RepartitionAnalytiqueGenerique> listeRepartitionAnalytiqueGenerique, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Stocks.MouvementLibreStockAppro> listeMouvementLibreStockApproAjouteOuModifie, System.Collections.Generic.List<System.Guid> listeMouvementLibreStockApproSupprimeId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Stocks.MouvementStockAppro> listeMouvementStockApproAjouteOuModifie, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.DonneesFusion> listeFusionAjoutee, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.DonneesFusion> listeFusionSupprimee)
        {
            // Same seven-argument forwarding as in the other adapter.
            BeforeCall("EnregistrerConsultationGLAnalytiqueStockAppro");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The two List of DonneesFusion arguments must stay in the order added
                        // then removed to match the inner signature; a swap would compile.
                        return ((Lanlavik.Data.BusinessResult)(base.InnerInterface.EnregistrerConsultationGLAnalytiqueStockAppro(dossierId, listeRepartitionAnalytiqueGenerique, listeMouvementLibreStockApproAjouteOuModifie, listeMouvementLibreStockApproSupprimeId, listeMouvementStockApproAjouteOuModifie, listeFusionAjoutee, listeFusionSupprimee)));
                    }
                    catch (System.Exception serviceException)
                    {
                        // A retry resends every list as received.
                        if (OnExceptionCall(serviceException, retryCount))
                        {
                            retryCount++;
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
                // Paired with BeforeCall.
                AfterCall("EnregistrerConsultationGLAnalytiqueStockAppro");
            }
        }

        /// <remarks/>
        public virtual Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.ExportMouvement> ExporterMouvement(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.ExportMouvementFiltre filtreExport)
        {
            // Filter in, export result out, wrapped in the usual lifecycle.
            BeforeCall("ExporterMouvement");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // Forwards the filter and returns the typed result.
                        return ((Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.ExportMouvement>)(base.InnerInterface.ExporterMouvement(filtreExport)));
                    }
                    catch (System.Exception serviceException)
                    {
                        if (OnExceptionCall(serviceException, retryCount))
                        {
                            retryCount++;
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
                // Paired with BeforeCall.
                AfterCall("ExporterMouvement");
            }
        }

        /// <remarks/>
        public virtual Lanlavik.Data.BusinessResult<int> CumulerNbMvtEdition(System.Guid dossierId, Lanlavik.Compta.Common.ApplicationParametree.Commun.IntervalleDeCompte intervalleCompte, Lanlavik.Compta.ComptaGenerale.Common.IntervalDate intervalleDate, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.SensMontant> sensMontant, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture classeEcriture, bool estInclusExtraComptable, System.Nullable<int> tailleCompte)
        {
            // Count operation forwarded with its nullable filters untouched.
            BeforeCall("CumulerNbMvtEdition");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The argument order matches CumulerNbMvtEdition in the other adapter:
                        // account interval, date interval, direction, class, flag, size.
                        return ((Lanlavik.Data.BusinessResult<int>)(base.InnerInterface.CumulerNbMvtEdition(dossierId, intervalleCompte, intervalleDate, sensMontant, classeEcriture, estInclusExtraComptable, tailleCompte)));
                    }
                    catch (System.Exception serviceException)
                    {
                        if (OnExceptionCall(serviceException, retryCount))
                        {
                            retryCount++;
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
                // Paired with BeforeCall.
                AfterCall("CumulerNbMvtEdition");
            }
        }

        /// <remarks/>
        public virtual Lanlavik.Data.BusinessResult<int> CumulerNbEcriEdition(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Common.IntervalDate intervalleDate, Lanlavik.Compta.Common.ApplicationParametree.Commun.IntervalleDeCompte intervalleCompte1, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.SensMontant> sensMontant1, Lanlavik.Compta.Common.ApplicationParametree.Commun.IntervalleDeCompte intervalleCompte2, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.SensMontant> sensMontant2, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture classeEcriture, bool estInclusExtraComptable, System.Nullable<int> tailleCompte)
        {
            // Two same-typed interval and direction pairs are forwarded positionally.
            BeforeCall("CumulerNbEcriEdition");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The date interval is first here, the same as in the other adapter's
                        // CumulerNbEcriEdition; keep the pair order in step with the inner
                        // signature.
                        return ((Lanlavik.Data.BusinessResult<int>)(base.InnerInterface.CumulerNbEcriEdition(dossierId, intervalleDate, intervalleCompte1, sensMontant1, intervalleCompte2, sensMontant2, classeEcriture, estInclusExtraComptable, tailleCompte)));
                    }
                    catch (System.Exception serviceException)
                    {
                        if (OnExceptionCall(serviceException, retryCount))
                        {
                            retryCount++;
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
                // Paired with BeforeCall.
                AfterCall("CumulerNbEcriEdition");
            }
        }

        /// <remarks/>
        public virtual Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.CumulMvtEdition> CumulerCpteTypJnxEdition(System.Guid dossierId, Lanlavik.Compta.Common.ApplicationParametree.Commun.IntervalleDeCompte intervalleDeCompte, Lanlavik.Compta.ComptaGenerale.Common.IntervalDate intervalleDate, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture classeEcritureId, bool estInclusExtraComptable, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal typeJournalId, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.SensMontant> typeSolde, System.Guid idSituation)
        {
            // Aggregate operation forwarded with eight arguments.
            BeforeCall("CumulerCpteTypJnxEdition");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // dossierId and idSituation are both Guid, so their order here is checked
                        // only by position.
                        return ((Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.CumulMvtEdition>)(base.InnerInterface.CumulerCpteTypJnxEdition(dossierId, intervalleDeCompte, intervalleDate, classeEcritureId, estInclusExtraComptable, typeJournalId, typeSolde, idSituation)));
                    }
                    catch (System.Exception serviceException)
                    {
                        // Failures go to OnExceptionCall; true retries and false rethrows.
                        if (OnExceptionCall(serviceException, retryCount))
                        {
                            retryCount++;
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
                // Last lifecycle call in the file, paired with the BeforeCall at the top of this
                // method.
                AfterCall("CumulerCpteTypJnxEdition");
            }
        }

        /// <remarks/>
        public ConsultationMvtService_Adapter()
        {
        }
    }
}
