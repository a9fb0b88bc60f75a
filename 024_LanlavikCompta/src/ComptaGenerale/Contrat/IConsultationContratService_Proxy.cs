namespace Lanlavik.Compta.ComptaGenerale.Contrat {
    using System;
    using System.ServiceModel;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using Lanlavik.ServiceModel;
    using System.Security.Principal;
    using System.Security.AccessControl;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.Common.Visa;

    /// <summary>
    /// Implements IConsultationContratService by forwarding every member through CallMethod, and
    /// also IServiceBase; it declares no fields of its own, so everything it needs at call time
    /// comes from the base built in the constructor.
    /// </summary>
    public class IConsultationContratService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IConsultationContratService, Lanlavik.ServiceModel.IServiceBase {

        /// <summary>
        /// Hands the caller, service provider and client context unchanged to
        /// SingleChannelProxyBase, which supplies CallMethod and the BeforeCall, AfterCall and
        /// OnExceptionCall hooks that every method below depends on.
        /// </summary>
        public IConsultationContratService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }

        /// <summary>
        /// Sends domaineId, dossierId, contratId and numero in signature order and returns the
        /// result as a nullable bool, with br read back from the Out slot.
        /// </summary>
        public virtual System.Nullable<bool> NumeroEstDejaUtiliser(int domaineId, System.Guid dossierId, System.Guid contratId, string numero, out Lanlavik.Data.BusinessResult br) {
            // Runs once before the first attempt; later retries inside the loop do not call it
            // again.
            this.BeforeCall("NumeroEstDejaUtiliser");
            try {
                // i counts the failed attempts so far and is passed to OnExceptionCall, so the
                // first failure is reported as 0, the second as 1, and so on.
                int i = 0;
                // The only ways out of this loop are the return of a successful attempt and the
                // rethrow in the catch, so any limit on the number of attempts lies entirely in
                // OnExceptionCall.
                for (; (true == true); ) {
                    try {
                        // br must be definitely assigned before p4 reads it; null here is only a
                        // placeholder for the Out slot, and the value the caller sees is the one
                        // read back after CallMethod returns.
                        br = null;
                        // Each parameter records its declared type next to the value, so an
                        // argument that is null, such as a null numero, still goes out with string
                        // as its type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contratId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(numero, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Marked Out: the null passed here is not sent as input, and p4 is the
                        // same object whose Value is read back once the call returns.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The interface type and this string together name the operation for
                        // CallMethod; the compiler does not check the string, so it has to be kept
                        // equal to the member name by hand.
                        object inst = this.CallMethod(typeof(IConsultationContratService), "NumeroEstDejaUtiliser", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    p0,
                                    p1,
                                    p2,
                                    p3,
                                    p4});
                        // The out value is read back before the return; if this cast throws, the
                        // exception is still inside the try and goes through OnExceptionCall like
                        // any failure of the call itself.
                        br = ((Lanlavik.Data.BusinessResult)(p4.Value));
                        // Casting to bool? turns a null result into null and a boxed bool into its
                        // value, so a missing answer does not fail here.
                        return ((System.Nullable<bool>)(inst));
                    }
                    catch (System.Exception e) {
                        // True means try again: i is increased and the loop starts a fresh
                        // attempt, rebuilding every parameter. Example: if OnExceptionCall accepts
                        // i = 0 and refuses i = 1, two attempts run and the second exception is
                        // rethrown.
                        if ((this.OnExceptionCall(e, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            // The bare throw rethrows the caught exception with its original stack
                            // trace.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once per call, whether it ends in success or in the final rethrow, and
                // never between retries.
                this.AfterCall("NumeroEstDejaUtiliser");
            }
        }

        /// <summary>
        /// Returns the DetailSynthese list from the call, with dateModifEcheancier and br read back
        /// from their Out parameters; the five inputs go first in signature order.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.DetailSynthese> ChargerDetailSynthese(System.Guid contratId, System.DateTime dateDebut, System.DateTime dateFin, System.Guid dossierId, System.Guid idExercice, out System.DateTime dateModifEcheancier, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ChargerDetailSynthese");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        // default(DateTime) is DateTime.MinValue; it only satisfies definite
                        // assignment before p5 is built and is replaced by the read-back value
                        // after the call.
                        dateModifEcheancier = default(System.DateTime);
                        br = null;
                        Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contratId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebut, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFin, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // dateModifEcheancier takes the sixth slot, after the five inputs and
                        // before br, matching its place in the signature; the read-back below
                        // relies on the same p5 object.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateModifEcheancier, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        object inst = this.CallMethod(typeof(IConsultationContratService), "ChargerDetailSynthese", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    p0,
                                    p1,
                                    p2,
                                    p3,
                                    p4,
                                    p5,
                                    p6});
                        // Unboxing p5.Value to DateTime needs a boxed DateTime; a null Value
                        // throws NullReferenceException here, inside the try, and is handled like
                        // any other failed attempt.
                        dateModifEcheancier = ((System.DateTime)(p5.Value));
                        br = ((Lanlavik.Data.BusinessResult)(p6.Value));
                        // A null result passes through this reference cast as a null list without
                        // error.
                        return ((System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.DetailSynthese>)(inst));
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerDetailSynthese");
            }
        }

        /// <summary>
        /// Returns a plain bool with br as the only out value; unlike NumeroEstDejaUtiliser, the
        /// result is not nullable.
        /// </summary>
        public virtual bool VerifierEcheancierIntact(System.Guid contratId, System.Guid idExercice, System.DateTime dateModif, System.Guid dossierId, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("VerifierEcheancierIntact");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        br = null;
                        Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contratId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // dateModif is an ordinary input of declared type DateTime in the third
                        // slot, not an Out parameter.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateModif, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        object inst = this.CallMethod(typeof(IConsultationContratService), "VerifierEcheancierIntact", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    p0,
                                    p1,
                                    p2,
                                    p3,
                                    p4});
                        br = ((Lanlavik.Data.BusinessResult)(p4.Value));
                        // Unboxing to a non-nullable bool: a null result throws
                        // NullReferenceException inside the try, so OnExceptionCall decides
                        // whether that counts as a retryable failure.
                        return ((bool)(inst));
                    }
                    catch (System.Exception e) {
                        // The attempt number passed here is the count of failures before this one,
                        // so it starts at 0, as in the other methods.
                        if ((this.OnExceptionCall(e, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("VerifierEcheancierIntact");
            }
        }

        /// <summary>
        /// Returns the Contrat list for dossierId and idExercice filtered by filtreConsultation,
        /// together with four out values read back after the call: cumuls, visasEntite, visaModule
        /// and br.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.Contrat> ChargerListeContratAvecFiltreConsultation(System.Guid dossierId, System.Guid idExercice, Lanlavik.Compta.ComptaGenerale.Contrat.FiltresConsultationContrat filtreConsultation, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.CalculContrat> cumuls, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite> visasEntite, out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visaModule, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ChargerListeContratAvecFiltreConsultation");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        // All four out parameters are cleared at the start of each attempt. This
                        // makes each one definitely assigned before it is wrapped in p3 to p6, and
                        // no value read back by an earlier failed attempt is carried into the
                        // next.
                        cumuls = null;
                        visasEntite = null;
                        visaModule = null;
                        br = null;
                        Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The filter goes out as an input with declared type
                        // FiltresConsultationContrat, so a null filter still carries that type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtreConsultation, typeof(Lanlavik.Compta.ComptaGenerale.Contrat.FiltresConsultationContrat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(cumuls, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.CalculContrat>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(visasEntite, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(visaModule, typeof(Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The array follows the signature order: the three inputs first, then the
                        // four Out slots.
                        object inst = this.CallMethod(typeof(IConsultationContratService), "ChargerListeContratAvecFiltreConsultation", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    p0,
                                    p1,
                                    p2,
                                    p3,
                                    p4,
                                    p5,
                                    p6});
                        // Out values are read back in the order p3 to p6, each cast to the
                        // declared type of its out parameter; a null Value gives a null reference.
                        cumuls = ((System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.CalculContrat>)(p3.Value));
                        visasEntite = ((System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite>)(p4.Value));
                        visaModule = ((Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule)(p5.Value));
                        br = ((Lanlavik.Data.BusinessResult)(p6.Value));
                        // The contract list comes from the call's return value, kept apart from
                        // the lists delivered through the out parameters.
                        return ((System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.Contrat>)(inst));
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeContratAvecFiltreConsultation");
            }
        }

        /// <summary>
        /// Makes the same request as ChargerListeContratAvecFiltreConsultation but adds one more
        /// out list, donneesCloture, placed between cumuls and visasEntite, so every later
        /// parameter index shifts by one.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.Contrat> ChargerListeContratAvecFiltreConsultationPourCloture(System.Guid dossierId, System.Guid idExercice, Lanlavik.Compta.ComptaGenerale.Contrat.FiltresConsultationContrat filtreConsultation, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.CalculContrat> cumuls, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.InfoClotureContrat> donneesCloture, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite> visasEntite, out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visaModule, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ChargerListeContratAvecFiltreConsultationPourCloture");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        cumuls = null;
                        donneesCloture = null;
                        visasEntite = null;
                        visaModule = null;
                        br = null;
                        Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtreConsultation, typeof(Lanlavik.Compta.ComptaGenerale.Contrat.FiltresConsultationContrat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(cumuls, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.CalculContrat>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // donneesCloture is p4 here, which moves visasEntite, visaModule and br to
                        // p5, p6 and p7; the read-back lines below have to use the same indexes.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(donneesCloture, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.InfoClotureContrat>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(visasEntite, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(visaModule, typeof(Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p7 = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // Eight parameters go out: three inputs followed by five Out slots.
                        object inst = this.CallMethod(typeof(IConsultationContratService), "ChargerListeContratAvecFiltreConsultationPourCloture", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    p0,
                                    p1,
                                    p2,
                                    p3,
                                    p4,
                                    p5,
                                    p6,
                                    p7});
                        cumuls = ((System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.CalculContrat>)(p3.Value));
                        donneesCloture = ((System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.InfoClotureContrat>)(p4.Value));
                        visasEntite = ((System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite>)(p5.Value));
                        visaModule = ((Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule)(p6.Value));
                        // br is read from p7, the last slot, after the four other out values.
                        br = ((Lanlavik.Data.BusinessResult)(p7.Value));
                        return ((System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.Contrat>)(inst));
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeContratAvecFiltreConsultationPourCloture");
            }
        }

        /// <summary>
        /// Single-contract counterpart of the list loaders: it returns one Contrat and single
        /// CalculContrat, InfoClotureContrat and VisaEntite objects through its out parameters
        /// instead of lists, and it has no VisaModule output.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Contrat.Contrat ChargerContratPourConsultation(System.Guid idContrat, Lanlavik.Compta.ComptaGenerale.Contrat.FiltresConsultationContrat filtreConsultation, System.Guid dossierId, System.Guid idExercice, out Lanlavik.Compta.ComptaGenerale.Contrat.CalculContrat cumul, out Lanlavik.Compta.ComptaGenerale.Contrat.InfoClotureContrat donneesCloture, out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite visaEntite, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ChargerContratPourConsultation");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        cumul = null;
                        donneesCloture = null;
                        visaEntite = null;
                        br = null;
                        // Input order here is idContrat, filtreConsultation, dossierId,
                        // idExercice, unlike the list loaders, which start with dossierId; the
                        // array must follow this signature.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idContrat, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtreConsultation, typeof(Lanlavik.Compta.ComptaGenerale.Contrat.FiltresConsultationContrat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(cumul, typeof(Lanlavik.Compta.ComptaGenerale.Contrat.CalculContrat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(donneesCloture, typeof(Lanlavik.Compta.ComptaGenerale.Contrat.InfoClotureContrat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(visaEntite, typeof(Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p7 = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        object inst = this.CallMethod(typeof(IConsultationContratService), "ChargerContratPourConsultation", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    p0,
                                    p1,
                                    p2,
                                    p3,
                                    p4,
                                    p5,
                                    p6,
                                    p7});
                        // Each Value is cast to a single object type; a null Value simply gives a
                        // null out value.
                        cumul = ((Lanlavik.Compta.ComptaGenerale.Contrat.CalculContrat)(p4.Value));
                        donneesCloture = ((Lanlavik.Compta.ComptaGenerale.Contrat.InfoClotureContrat)(p5.Value));
                        visaEntite = ((Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite)(p6.Value));
                        br = ((Lanlavik.Data.BusinessResult)(p7.Value));
                        // The contract returned comes from inst, not from any of the out slots.
                        return ((Lanlavik.Compta.ComptaGenerale.Contrat.Contrat)(inst));
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerContratPourConsultation");
            }
        }

        /// <summary>
        /// Returns the RadicalContratConsultationContrat list for dossierId and typeDossierCode;
        /// domaineIdEtalon and etalonId are nullable inputs that may be left empty.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.RadicalContratConsultationContrat> ChargerListeRadicauxContratConsultation(System.Guid dossierId, string typeDossierCode, System.Nullable<int> domaineIdEtalon, System.Nullable<System.Guid> etalonId, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ChargerListeRadicauxContratConsultation");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        br = null;
                        Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // typeDossierCode may be null; its declared type still goes out as string.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeDossierCode, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The declared type is passed explicitly because boxing a Nullable<int>
                        // gives either null or a plain boxed int, so the value alone no longer
                        // shows that it was nullable; p3 does the same for Nullable<Guid>.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineIdEtalon, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(etalonId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        object inst = this.CallMethod(typeof(IConsultationContratService), "ChargerListeRadicauxContratConsultation", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    p0,
                                    p1,
                                    p2,
                                    p3,
                                    p4});
                        br = ((Lanlavik.Data.BusinessResult)(p4.Value));
                        // A null result casts to a null list.
                        return ((System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.RadicalContratConsultationContrat>)(inst));
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeRadicauxContratConsultation");
            }
        }

        /// <summary>
        /// Has the most inputs in this class: twelve values in signature order, with br as the only
        /// out value; it returns the Contrat produced by the call.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Contrat.Contrat MettreAJourContratApresLeveeOptionOuResiliation(System.Guid dossierId, System.Guid contratId, System.Guid idExercice, Lanlavik.Compta.ComptaGenerale.Contrat.EnumLeveeOptionResiliationModeMiseAJour modeMAJ, System.DateTime dateTraitement, System.Nullable<decimal> montant, System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> exercices, System.Nullable<bool> gestionAssPreference, System.Nullable<bool> gestionPrestPreference, short NombreDecimalesArrondiMontant, System.Nullable<System.DateTime> dateFinDernierExerciceClos, bool estExerciceCreationOuvert, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("MettreAJourContratApresLeveeOptionOuResiliation");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        br = null;
                        Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contratId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // modeMAJ goes out with its enum type as the declared type, so the enum
                        // value travels as such rather than as a bare number.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(modeMAJ, typeof(Lanlavik.Compta.ComptaGenerale.Contrat.EnumLeveeOptionResiliationModeMiseAJour), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateTraitement, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // montant, the two preference flags and dateFinDernierExerciceClos are
                        // nullable and are sent with their Nullable declared types, so a null
                        // value keeps its type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(montant, typeof(System.Nullable<decimal>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // exercices is wrapped as received, with declared type
                        // IEnumerable<Exercice>.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exercices, typeof(System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p7 = new Lanlavik.ServiceModel.SingleChannelCallParameter(gestionAssPreference, typeof(System.Nullable<bool>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p8 = new Lanlavik.ServiceModel.SingleChannelCallParameter(gestionPrestPreference, typeof(System.Nullable<bool>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // NombreDecimalesArrondiMontant keeps short as its declared type in the
                        // call.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p9 = new Lanlavik.ServiceModel.SingleChannelCallParameter(NombreDecimalesArrondiMontant, typeof(short), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p10 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFinDernierExerciceClos, typeof(System.Nullable<System.DateTime>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p11 = new Lanlavik.ServiceModel.SingleChannelCallParameter(estExerciceCreationOuvert, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // br takes index 12, the last slot, and the read-back below uses p12.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p12 = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        object inst = this.CallMethod(typeof(IConsultationContratService), "MettreAJourContratApresLeveeOptionOuResiliation", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    p0,
                                    p1,
                                    p2,
                                    p3,
                                    p4,
                                    p5,
                                    p6,
                                    p7,
                                    p8,
                                    p9,
                                    p10,
                                    p11,
                                    p12});
                        br = ((Lanlavik.Data.BusinessResult)(p12.Value));
                        return ((Lanlavik.Compta.ComptaGenerale.Contrat.Contrat)(inst));
                    }
                    catch (System.Exception e) {
                        // Each retry resends all thirteen parameters, built again from inputs that
                        // this method never changes.
                        if ((this.OnExceptionCall(e, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Balances the BeforeCall at the top of the method.
                this.AfterCall("MettreAJourContratApresLeveeOptionOuResiliation");
            }
        }
    }
}
