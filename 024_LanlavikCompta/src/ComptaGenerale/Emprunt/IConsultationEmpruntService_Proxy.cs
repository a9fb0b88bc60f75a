/*
 * Implements the loan consultation service interface on the client side by turning each interface
 * call into one remote invocation made through the base class. Every method follows the same path.
 * It announces the call with BeforeCall, then wraps each argument in a SingleChannelCallParameter
 * that records its value, its declared type and an in/out modifier. It hands that array to
 * CallMethod with the interface type and the method name, then copies the out values and any
 * return value back into typed results. A failed attempt goes to OnExceptionCall with the number
 * of retries granted so far, which decides between another attempt and a rethrow, and AfterCall
 * closes every call that got past BeforeCall. Warning 1591 (missing XML documentation on public
 * members) is turned off for everything up to the matching restore after the namespace.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Emprunt {
    
    
    /// <summary>
    /// Each member is virtual, so a subclass can override one operation and still inherit the
    /// forwarding of all the others. The class declares no fields of its own. Any state shared
    /// between calls lives in the base class and is reached only through BeforeCall, CallMethod,
    /// OnExceptionCall and AfterCall.
    /// </summary>
    public class IConsultationEmpruntService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase , Lanlavik.Compta.ComptaGenerale.Emprunt.IConsultationEmpruntService {
        
        /// <summary>
        /// Passes the caller, the service provider and the client context straight to the base
        /// constructor without checking or storing anything here. How they are used, including what
        /// happens when one of them is null, is decided by the base class.
        /// </summary>
        public IConsultationEmpruntService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Loads nine results in one remote call, all through out parameters because the method is
        /// void: eight lists or objects plus the BusinessResult br. The parameter objects carry a
        /// value, a type and a modifier but no name, so only their position in the array ties p1 to
        /// p18 to the remote signature. Adding, removing or moving a parameter means changing the
        /// signature, the p-variables, the array and the copy-back lines together.
        /// </summary>
        public virtual void ChargerListesConsultationEmprunt(System.Guid idEntreprise, System.Guid idEtalon, System.Nullable<int> domaineEtalonId, string typeDossier, Lanlavik.Compta.ComptaGenerale.Emprunt.FiltresConsultationEmprunt filtres, int tailleComptes, int codeExerciceDateFinConsultation, System.Guid exerciceAnalytiqueId, bool analytique, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.SituationConsultationEmprunt> listeSituations, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt> listeComptesEmpruntConsultation, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> listeEmpruntsConsultation, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt> listeDonneesCalculeesConsultation, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite> listeVisa, out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visaModule, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalConsultationEmprunt> listeRadicalConsultation, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCapitalRestantDuSaisiEmprunt> listeDonneesCapitalRestantDuSaisi, out Lanlavik.Data.BusinessResult br) {
            // Runs before the try, so if BeforeCall itself throws, neither the retry loop nor
            // AfterCall runs. The same string literal appears in BeforeCall, CallMethod and
            // AfterCall and is not tied to the method name, so renaming the method does not change
            // any of the three.
            this.BeforeCall("ChargerListesConsultationEmprunt");
            try {
                // Counts the retries granted for this one invocation. It starts at 0 on every call
                // and is passed as the second argument to OnExceptionCall, which therefore sees
                // how many earlier attempts have already failed.
                int _retryCount = 0;
                // The loop has no bound of its own. It ends only through the return after a
                // successful call or through the rethrow when OnExceptionCall returns false.
                // Trace: the first failure reports 0 and, if accepted, the counter becomes 1; a
                // second failure then reports 1, and so on.
                for (; ; ) {
                    try {
                        // Every out parameter is reset to its default at the start of each
                        // attempt. C# needs these assignments because the values are read right
                        // below to build the Out slots p10 to p18. It also means a new attempt
                        // never starts with results copied during an earlier one that failed
                        // partway through the copy-back.
                        listeSituations = default(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.SituationConsultationEmprunt>);
                        listeComptesEmpruntConsultation = default(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt>);
                        listeEmpruntsConsultation = default(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt>);
                        listeDonneesCalculeesConsultation = default(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt>);
                        listeVisa = default(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite>);
                        visaModule = default(Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule);
                        listeRadicalConsultation = default(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalConsultationEmprunt>);
                        listeDonneesCapitalRestantDuSaisi = default(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCapitalRestantDuSaisiEmprunt>);
                        br = default(Lanlavik.Data.BusinessResult);
                        // Inputs use modifier None, so their values go to the service and are
                        // never read back here. The declared type is given explicitly because a
                        // value such as a null string, a null filter or an empty Nullable<int>
                        // becomes a null reference once boxed, and a null reference carries no
                        // type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idEntreprise, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idEtalon, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // When domaineEtalonId has no value, boxing it yields null. The only
                        // record of what this slot holds is then typeof(System.Nullable<int>).
                        Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineEtalonId, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeDossier, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtres, typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.FiltresConsultationEmprunt), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(tailleComptes, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p7 = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeExerciceDateFinConsultation, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p8 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceAnalytiqueId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p9 = new Lanlavik.ServiceModel.SingleChannelCallParameter(analytique, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Out slots are built from the defaults just assigned and flagged Out.
                        // Only their Value after CallMethod matters, and it is read back below
                        // from these same parameter objects, which is why they are kept in named
                        // locals rather than created inline in the array.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p10 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeSituations, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.SituationConsultationEmprunt>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p11 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeComptesEmpruntConsultation, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p12 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeEmpruntsConsultation, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p13 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDonneesCalculeesConsultation, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p14 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeVisa, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p15 = new Lanlavik.ServiceModel.SingleChannelCallParameter(visaModule, typeof(Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p16 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeRadicalConsultation, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalConsultationEmprunt>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p17 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDonneesCapitalRestantDuSaisi, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCapitalRestantDuSaisiEmprunt>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p18 = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The value CallMethod returns is ignored here because the method is void,
                        // so every result comes through the Out slots. The interface type and the
                        // method name string together name the remote operation, and the array
                        // order p1 to p18 must follow that operation's parameter order.
                        this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.IConsultationEmpruntService), "ChargerListesConsultationEmprunt", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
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
                                p12,
                                p13,
                                p14,
                                p15,
                                p16,
                                p17,
                                p18});
                        // Each cast turns the object in an Out slot back into its declared type. A
                        // null Value casts to null without error, so the caller can receive null
                        // lists rather than empty ones. A Value of another type throws
                        // InvalidCastException inside the try and reaches OnExceptionCall like any
                        // other failure of the attempt.
                        listeSituations = ((System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.SituationConsultationEmprunt>)(p10.Value));
                        listeComptesEmpruntConsultation = ((System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt>)(p11.Value));
                        listeEmpruntsConsultation = ((System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt>)(p12.Value));
                        listeDonneesCalculeesConsultation = ((System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt>)(p13.Value));
                        listeVisa = ((System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite>)(p14.Value));
                        visaModule = ((Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule)(p15.Value));
                        listeRadicalConsultation = ((System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalConsultationEmprunt>)(p16.Value));
                        listeDonneesCapitalRestantDuSaisi = ((System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCapitalRestantDuSaisiEmprunt>)(p17.Value));
                        br = ((Lanlavik.Data.BusinessResult)(p18.Value));
                        // Returning from inside the try still runs the finally, so AfterCall
                        // follows a successful call exactly once.
                        return;
                    }
                    catch (System.Exception exception) {
                        // OnExceptionCall receives the exception and the current retry count and
                        // returns whether to try again. On true, the next pass resets every out
                        // parameter and rebuilds every parameter object. BeforeCall is not
                        // repeated, so BeforeCall and AfterCall bracket the whole sequence of
                        // attempts rather than each attempt.
                        if (this.OnExceptionCall(exception, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            // throw; rethrows the caught exception with its original stack trace.
                            // The finally then runs AfterCall before the exception leaves the
                            // method, and the out parameters keep whatever the failed attempt last
                            // assigned.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once per call, after the last attempt, whether the method returned or
                // threw.
                this.AfterCall("ChargerListesConsultationEmprunt");
            }
        }
        
        /// <summary>
        /// Unlike the list loader, this method both returns a value and fills out parameters. The
        /// Emprunt comes from CallMethod's return value, while visaEntite,
        /// donneesCalculeesConsultation, radical, listeDonneesCapitalRestantDuSaisi and br come
        /// from the Out slots p9 to p13. Its inputs follow this signature's own order, with
        /// tailleComptes before idEmprunt and the filter last. That order differs from
        /// ChargerListesConsultationEmprunt, so a parameter array cannot be copied from one method
        /// to the other without reordering it.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt ChargerEmpruntPourConsultation(System.Guid idEntreprise, System.Guid idEtalon, System.Nullable<int> domaineEtalonId, string typeDossier, int tailleComptes, System.Guid idEmprunt, int codeExerciceDateFinConsultation, Lanlavik.Compta.ComptaGenerale.Emprunt.FiltresConsultationEmprunt filtreConsultation, out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite visaEntite, out Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt donneesCalculeesConsultation, out Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalConsultationEmprunt radical, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCapitalRestantDuSaisiEmprunt> listeDonneesCapitalRestantDuSaisi, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ChargerEmpruntPourConsultation");
            try {
                int _retryCount = 0;
                for (; ; ) {
                    try {
                        // The five out values are reset on each attempt, since p9 to p13 read them
                        // before the call and a retry must not keep values from a previous pass.
                        visaEntite = default(Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite);
                        donneesCalculeesConsultation = default(Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt);
                        radical = default(Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalConsultationEmprunt);
                        listeDonneesCapitalRestantDuSaisi = default(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCapitalRestantDuSaisiEmprunt>);
                        br = default(Lanlavik.Data.BusinessResult);
                        // The first four inputs, idEntreprise, idEtalon, domaineEtalonId and
                        // typeDossier, are built in the same positions and with the same types as
                        // in the other loaders that take this context.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idEntreprise, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idEtalon, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineEtalonId, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeDossier, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(tailleComptes, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idEmprunt, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p7 = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeExerciceDateFinConsultation, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p8 = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtreConsultation, typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.FiltresConsultationEmprunt), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p9 = new Lanlavik.ServiceModel.SingleChannelCallParameter(visaEntite, typeof(Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p10 = new Lanlavik.ServiceModel.SingleChannelCallParameter(donneesCalculeesConsultation, typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p11 = new Lanlavik.ServiceModel.SingleChannelCallParameter(radical, typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalConsultationEmprunt), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p12 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDonneesCapitalRestantDuSaisi, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCapitalRestantDuSaisiEmprunt>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p13 = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // returnValue is the remote method's own result, kept separate from the
                        // Out slots. It is cast only after the outs have been copied, so if that
                        // cast throws, the outs already hold the service's values, but the attempt
                        // still counts as failed and goes to OnExceptionCall.
                        object returnValue = this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.IConsultationEmpruntService), "ChargerEmpruntPourConsultation", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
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
                                p12,
                                p13});
                        visaEntite = ((Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite)(p9.Value));
                        donneesCalculeesConsultation = ((Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt)(p10.Value));
                        radical = ((Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalConsultationEmprunt)(p11.Value));
                        listeDonneesCapitalRestantDuSaisi = ((System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCapitalRestantDuSaisiEmprunt>)(p12.Value));
                        br = ((Lanlavik.Data.BusinessResult)(p13.Value));
                        // A null returnValue yields a null Emprunt rather than an exception, so
                        // the caller gets null and must look at br to learn more.
                        return ((Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt)(returnValue));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerEmpruntPourConsultation");
            }
        }
        
        /// <summary>
        /// Sends the edited loan in emprunt and receives a loan in the separate out empruntOut.
        /// Because emprunt is sent with modifier None and p1.Value is never read back, this method
        /// copies nothing back into the object the caller passed, and the returned loan is
        /// available only through empruntOut. Besides the loan, the call sends idExercice, an
        /// EnumCriteresEtendueEmprunt, an ObjetEmprunt, dateRealisation and a
        /// DonneesCapitalRestantDuSaisiEmprunt.
        /// </summary>
        public virtual void ModifierEmprunt(Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt, System.Guid idExercice, Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt etendue, Lanlavik.Compta.ComptaGenerale.Emprunt.ObjetEmprunt objet, System.DateTime dateRealisation, Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCapitalRestantDuSaisiEmprunt kRestantDu, out Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt empruntOut, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ModifierEmprunt");
            try {
                int _retryCount = 0;
                for (; ; ) {
                    try {
                        // Only two outs exist in this call, and both are reset before p7 and p8
                        // read them.
                        empruntOut = default(Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt);
                        br = default(Lanlavik.Data.BusinessResult);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(emprunt, typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(etendue, typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(objet, typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.ObjetEmprunt), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // dateRealisation is a DateTime struct, so this slot always carries a
                        // value. There is no null date here, and a caller without a date can only
                        // send some DateTime value such as default(DateTime).
                        Lanlavik.ServiceModel.SingleChannelCallParameter p5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateRealisation, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(kRestantDu, typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCapitalRestantDuSaisiEmprunt), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // p7 and p8 are the only Out slots. Their default values are placeholders
                        // that the service replaces.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p7 = new Lanlavik.ServiceModel.SingleChannelCallParameter(empruntOut, typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p8 = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.IConsultationEmpruntService), "ModifierEmprunt", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                p1,
                                p2,
                                p3,
                                p4,
                                p5,
                                p6,
                                p7,
                                p8});
                        // empruntOut is read from p7, not from p1, because the loan sent in and
                        // the loan returned travel in distinct slots.
                        empruntOut = ((Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt)(p7.Value));
                        br = ((Lanlavik.Data.BusinessResult)(p8.Value));
                        return;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ModifierEmprunt");
            }
        }
        
        /// <summary>
        /// Sends one list of RadicalEmprunt and returns a Dictionary&lt;string, Guid&gt; taken
        /// directly from CallMethod's return value. There is no BusinessResult here, so the only
        /// signals are the dictionary itself, which can come back null, and an exception that
        /// OnExceptionCall declines to retry.
        /// </summary>
        public virtual System.Collections.Generic.Dictionary<string, System.Guid> TransformeListeRadicauxEnDictionnaireDossier(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmprunt> listeRad) {
            this.BeforeCall("TransformeListeRadicauxEnDictionnaireDossier");
            try {
                int _retryCount = 0;
                for (; ; ) {
                    try {
                        // The list is sent with modifier None. A null or empty list is passed
                        // through without any check in this proxy, and nothing in it is read back
                        // after the call.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeRad, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmprunt>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        object returnValue = this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.IConsultationEmpruntService), "TransformeListeRadicauxEnDictionnaireDossier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                p1});
                        // A return value of any type other than Dictionary<string, Guid> throws
                        // InvalidCastException inside the try, where OnExceptionCall decides
                        // whether it is retried like a transport error.
                        return ((System.Collections.Generic.Dictionary<string, System.Guid>)(returnValue));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("TransformeListeRadicauxEnDictionnaireDossier");
            }
        }
        
        /// <summary>
        /// Has the same shape as the dossier variant and differs only in the element type
        /// RadicalEmpruntEtalon and in the method name. The three name strings in BeforeCall,
        /// CallMethod and AfterCall must all read TransformeListeRadicauxEnDictionnaireEtalon for
        /// them to refer to the same call.
        /// </summary>
        public virtual System.Collections.Generic.Dictionary<string, System.Guid> TransformeListeRadicauxEnDictionnaireEtalon(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntEtalon> listeRad) {
            this.BeforeCall("TransformeListeRadicauxEnDictionnaireEtalon");
            try {
                int _retryCount = 0;
                for (; ; ) {
                    try {
                        // The typeof here must name List<RadicalEmpruntEtalon>, matching this
                        // signature. The three conversion methods differ only in this element type
                        // and in their names.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeRad, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntEtalon>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        object returnValue = this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.IConsultationEmpruntService), "TransformeListeRadicauxEnDictionnaireEtalon", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                p1});
                        return ((System.Collections.Generic.Dictionary<string, System.Guid>)(returnValue));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("TransformeListeRadicauxEnDictionnaireEtalon");
            }
        }
        
        /// <summary>
        /// The third list-to-dictionary conversion, this time for RadicalEmpruntStandard. It has no
        /// out BusinessResult either, so its result is the returned dictionary or null.
        /// </summary>
        public virtual System.Collections.Generic.Dictionary<string, System.Guid> TransformeListeRadicauxEnDictionnaireStandard(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntStandard> listeRad) {
            this.BeforeCall("TransformeListeRadicauxEnDictionnaireStandard");
            try {
                int _retryCount = 0;
                for (; ; ) {
                    try {
                        // Every attempt builds a new p1 and a new array, so a retry reuses nothing
                        // from the failed pass except the list reference itself.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeRad, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntStandard>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        object returnValue = this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.IConsultationEmpruntService), "TransformeListeRadicauxEnDictionnaireStandard", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                p1});
                        return ((System.Collections.Generic.Dictionary<string, System.Guid>)(returnValue));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("TransformeListeRadicauxEnDictionnaireStandard");
            }
        }
        
        /// <summary>
        /// Takes the same five context values as the consultation loaders: entreprise, etalon,
        /// optional domain, dossier type and tailleComptes. It returns the list of CompteEmprunt
        /// directly, with br as its single Out slot in p6.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt> ChargerListesComptesClotureEmprunt(System.Guid idEntreprise, System.Guid idEtalon, System.Nullable<int> domaineEtalonId, string typeDossier, int tailleComptes, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ChargerListesComptesClotureEmprunt");
            try {
                int _retryCount = 0;
                for (; ; ) {
                    try {
                        // br must be assigned before p6 reads it, and the default is only a
                        // placeholder for the service's value.
                        br = default(Lanlavik.Data.BusinessResult);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idEntreprise, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idEtalon, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineEtalonId, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeDossier, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(tailleComptes, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        object returnValue = this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.IConsultationEmpruntService), "ChargerListesComptesClotureEmprunt", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                p1,
                                p2,
                                p3,
                                p4,
                                p5,
                                p6});
                        // br is copied from p6 before the list is cast. If that cast fails, br
                        // already holds the service's value, but the exception still goes to
                        // OnExceptionCall and a retry resets it.
                        br = ((Lanlavik.Data.BusinessResult)(p6.Value));
                        return ((System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt>)(returnValue));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListesComptesClotureEmprunt");
            }
        }
        
        /// <summary>
        /// Sends numeroEmprunt with a domain id, a dossier id and a loan id and returns the
        /// service's boolean answer together with a BusinessResult. Here domaineId is a plain int,
        /// unlike the nullable domaineEtalonId of other methods, so a domain value is always sent.
        /// </summary>
        public virtual bool NumeroEstDejaUtiliser(int domaineId, System.Guid dossierId, System.Guid empruntId, string numeroEmprunt, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("NumeroEstDejaUtiliser");
            try {
                int _retryCount = 0;
                for (; ; ) {
                    try {
                        br = default(Lanlavik.Data.BusinessResult);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(empruntId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(numeroEmprunt, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        object returnValue = this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.IConsultationEmpruntService), "NumeroEstDejaUtiliser", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                p1,
                                p2,
                                p3,
                                p4,
                                p5});
                        br = ((Lanlavik.Data.BusinessResult)(p5.Value));
                        // Casting the object to bool unboxes it. A null returnValue throws
                        // NullReferenceException and a value of any other type throws
                        // InvalidCastException, both inside the try, so they go to OnExceptionCall
                        // and may cause another attempt instead of returning false.
                        return ((bool)(returnValue));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("NumeroEstDejaUtiliser");
            }
        }
        
        /// <summary>
        /// A void call whose only output is br. It sends idEmprunt, dossierId, two
        /// TotalEcheancesConsultationEmprunt values (prevue and corrigee), an IntervalDate periode,
        /// two DateTime values and nombreDecimales. prevue and corrigee share one type, so only
        /// their positions, p3 then p4, keep them apart, and swapping them would still pass every
        /// type given here.
        /// </summary>
        public virtual void ValiderAjustementVersement(System.Guid idEmprunt, System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Emprunt.TotalEcheancesConsultationEmprunt prevue, Lanlavik.Compta.ComptaGenerale.Emprunt.TotalEcheancesConsultationEmprunt corrigee, Lanlavik.Compta.ComptaGenerale.Common.IntervalDate periode, System.DateTime dateModifEcheancier, System.DateTime dateModifCriteresEcheancier, int nombreDecimales, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ValiderAjustementVersement");
            try {
                int _retryCount = 0;
                for (; ; ) {
                    try {
                        br = default(Lanlavik.Data.BusinessResult);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idEmprunt, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(prevue, typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.TotalEcheancesConsultationEmprunt), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(corrigee, typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.TotalEcheancesConsultationEmprunt), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(periode, typeof(Lanlavik.Compta.ComptaGenerale.Common.IntervalDate), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateModifEcheancier, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p7 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateModifCriteresEcheancier, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // nombreDecimales is sent exactly as given. This proxy does not check its
                        // range, so zero or negative counts reach the service unchanged.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p8 = new Lanlavik.ServiceModel.SingleChannelCallParameter(nombreDecimales, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p9 = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The value CallMethod returns is ignored, and the outcome is read from br
                        // in p9 alone.
                        this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.IConsultationEmpruntService), "ValiderAjustementVersement", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                p1,
                                p2,
                                p3,
                                p4,
                                p5,
                                p6,
                                p7,
                                p8,
                                p9});
                        br = ((Lanlavik.Data.BusinessResult)(p9.Value));
                        return;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ValiderAjustementVersement");
            }
        }
        
        /// <summary>
        /// Returns a BusinessResult&lt;ConteneurCaracteristiqueCompteEmprunt&gt; as the method
        /// result instead of through an out br, so status and data come back in one object. If the
        /// service returns null, the caller gets null rather than an empty result. Both lists,
        /// listeComptesEmpruntConsultation and listeInfoEtalon, are inputs only, and nothing is
        /// copied back into them here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.ConteneurCaracteristiqueCompteEmprunt> CompleteCaracteristiquesCompteRadicalPlusProche(System.Guid idEntreprise, System.Guid idEtalon, System.Nullable<int> domaineEtalonId, string typeDossier, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt> listeComptesEmpruntConsultation, System.Collections.Generic.List<System.Guid> listeInfoEtalon, int tailleComptes) {
            this.BeforeCall("CompleteCaracteristiquesCompteRadicalPlusProche");
            try {
                int _retryCount = 0;
                for (; ; ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idEntreprise, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idEtalon, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineEtalonId, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeDossier, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeComptesEmpruntConsultation, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeInfoEtalon, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p7 = new Lanlavik.ServiceModel.SingleChannelCallParameter(tailleComptes, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // All seven parameters are inputs and there is no Out slot, so returnValue
                        // alone carries what the service sends back.
                        object returnValue = this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.IConsultationEmpruntService), "CompleteCaracteristiquesCompteRadicalPlusProche", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                p1,
                                p2,
                                p3,
                                p4,
                                p5,
                                p6,
                                p7});
                        // A null returnValue casts to a null BusinessResult, so a caller that
                        // reads its fields without checking for null would throw outside this
                        // method's retry handling.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.ConteneurCaracteristiqueCompteEmprunt>)(returnValue));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("CompleteCaracteristiquesCompteRadicalPlusProche");
            }
        }
        
        /// <summary>
        /// Takes dossierId and idExercice rather than the entreprise and etalon context of the
        /// consultation loaders, along with the period as an IntervalDate and
        /// codeExerciceDateFinConsultation. It returns four results through Out slots p7 to p10 and
        /// br in p11, all copied back in that order after CallMethod.
        /// </summary>
        public virtual void ChargerListesClotureEmprunt(System.Guid dossierId, System.Guid idExercice, Lanlavik.Compta.ComptaGenerale.Emprunt.FiltresConsultationEmprunt filtres, Lanlavik.Compta.ComptaGenerale.Common.IntervalDate dateConsultation, int codeExerciceDateFinConsultation, bool analytique, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> listeEmpruntsCloture, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt> listeDonneesCalculeesConsultation, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite> listeVisasEntites, out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visaModule, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ChargerListesClotureEmprunt");
            try {
                int _retryCount = 0;
                for (; ; ) {
                    try {
                        // The five outs are reset on each attempt. listeVisasEntites and
                        // visaModule have the same types as listeVisa and visaModule in
                        // ChargerListesConsultationEmprunt.
                        listeEmpruntsCloture = default(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt>);
                        listeDonneesCalculeesConsultation = default(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt>);
                        listeVisasEntites = default(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite>);
                        visaModule = default(Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule);
                        br = default(Lanlavik.Data.BusinessResult);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtres, typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.FiltresConsultationEmprunt), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateConsultation, typeof(Lanlavik.Compta.ComptaGenerale.Common.IntervalDate), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeExerciceDateFinConsultation, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(analytique, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p7 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeEmpruntsCloture, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p8 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDonneesCalculeesConsultation, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p9 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeVisasEntites, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p10 = new Lanlavik.ServiceModel.SingleChannelCallParameter(visaModule, typeof(Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p11 = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // Passes eleven parameters, six inputs followed by five outputs. Their
                        // order must match the remote signature because the parameter objects
                        // carry no names.
                        this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.IConsultationEmpruntService), "ChargerListesClotureEmprunt", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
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
                                p11});
                        listeEmpruntsCloture = ((System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt>)(p7.Value));
                        listeDonneesCalculeesConsultation = ((System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt>)(p8.Value));
                        listeVisasEntites = ((System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite>)(p9.Value));
                        visaModule = ((Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule)(p10.Value));
                        br = ((Lanlavik.Data.BusinessResult)(p11.Value));
                        return;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListesClotureEmprunt");
            }
        }
        
        /// <summary>
        /// etalonId and domaineEtalonId are both nullable, so the call can be made with no etalon
        /// or no domain. Unlike the methods that take idEtalon second, typeDossierCode comes second
        /// here, before the etalon, and the array keeps this order.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalConsultationEmprunt> ChargerListeRadicauxConsultation(System.Guid idEntreprise, string typeDossierCode, System.Nullable<System.Guid> etalonId, System.Nullable<int> domaineEtalonId, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ChargerListeRadicauxConsultation");
            try {
                int _retryCount = 0;
                for (; ; ) {
                    try {
                        br = default(Lanlavik.Data.BusinessResult);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idEntreprise, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeDossierCode, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // typeof(System.Nullable<System.Guid>) keeps the slot typed when etalonId
                        // is empty, since boxing an empty Nullable<Guid> yields a null reference.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(etalonId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineEtalonId, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        object returnValue = this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.IConsultationEmpruntService), "ChargerListeRadicauxConsultation", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                p1,
                                p2,
                                p3,
                                p4,
                                p5});
                        br = ((Lanlavik.Data.BusinessResult)(p5.Value));
                        // A null returnValue gives a null list rather than an empty one, so code
                        // that iterates the result must allow for both.
                        return ((System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalConsultationEmprunt>)(returnValue));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeRadicauxConsultation");
            }
        }
        
        /// <summary>
        /// Sends a start DateTime, an end DateTime and a dossier id, and returns a bool together
        /// with br. This proxy does not compare the two dates, so a start later than the end
        /// reaches the service unchanged.
        /// </summary>
        public virtual bool RembourserEcheancesModuleEmpruntPourPeriodeConsultation(System.DateTime dateDebutConsultation, System.DateTime dateFinConsultation, System.Guid dossierId, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("RembourserEcheancesModuleEmpruntPourPeriodeConsultation");
            try {
                int _retryCount = 0;
                for (; ; ) {
                    try {
                        br = default(Lanlavik.Data.BusinessResult);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebutConsultation, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFinConsultation, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        object returnValue = this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.IConsultationEmpruntService), "RembourserEcheancesModuleEmpruntPourPeriodeConsultation", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                p1,
                                p2,
                                p3,
                                p4});
                        br = ((Lanlavik.Data.BusinessResult)(p4.Value));
                        // Unboxed in the same way as in NumeroEstDejaUtiliser. A missing or
                        // non-bool result raises an exception inside the try and goes through
                        // OnExceptionCall instead of being read as false.
                        return ((bool)(returnValue));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // The name given here matches the one passed to BeforeCall at the start of the
                // method, so the two bracket the same call even when several retries happened
                // between them.
                this.AfterCall("RembourserEcheancesModuleEmpruntPourPeriodeConsultation");
            }
        }
    }
}
#pragma warning restore 1591
