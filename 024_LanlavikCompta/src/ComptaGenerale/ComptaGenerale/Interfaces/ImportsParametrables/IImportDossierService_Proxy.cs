/*
 * Implements IImportDossierService by forwarding each interface method to the inherited
 * CallMethod. The forwarded call carries the interface type, the method name as a string, and the
 * arguments wrapped in SingleChannelCallParameter objects, each paired with its declared type. The
 * returned object is then cast to the method's declared return type. Every method follows one
 * pattern: BeforeCall with the method name, then a loop that makes the call and, on any exception,
 * asks the inherited OnExceptionCall whether to go round again, then AfterCall in a finally block.
 * The class keeps no fields of its own, so whatever state the calls share lives in the
 * SingleChannelProxyBase it was built with. No argument is checked or altered here, so nulls and
 * out-of-range numbers reach CallMethod as given.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables {
    using System;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
    using System.Collections.Generic;
    using Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
    using Lanlavik.Progiciel.Data.Treatment;
    
    
    /// <summary>
    /// Derives from SingleChannelProxyBase, which supplies BeforeCall, AfterCall, CallMethod and
    /// OnExceptionCall. Every method is virtual, so a subclass can override a single operation and
    /// still call base to keep the retry loop and the BeforeCall/AfterCall bracketing for that
    /// call.
    /// </summary>
    public class IImportDossierService_Proxy : SingleChannelProxyBase, IImportDossierService {
        
        /// <summary>
        /// Stores nothing itself: caller, serviceProvider and clientContext go unchanged to the
        /// base constructor, and every later call reaches them only through inherited members.
        /// </summary>
        public IImportDossierService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }

        /// <summary>
        /// Forwards importDossier as the single argument of the operation named
        /// AjouterImportDossier and returns the non-generic BusinessResult it yields. The structure
        /// of this body is the template every method below repeats, differing only in the name
        /// literal, the parameters wrapped and the type cast to.
        /// </summary>
        public virtual BusinessResult AjouterImportDossier(ImportDossier importDossier) {
            // Sits before the try, so if BeforeCall itself throws, neither the call nor AfterCall
            // happens. The literal passed here is the same one used for CallMethod and AfterCall
            // below, and the three are kept identical in every method of this class.
            this.BeforeCall("AjouterImportDossier");
            // Counts failures that OnExceptionCall has already accepted for another attempt. It
            // starts at 0, so the first failure is reported as 0, the second as 1, and so on.
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        // Built inside the loop, so each attempt creates a fresh parameter object.
                        // The declared type typeof(ImportDossier) travels with the value, which
                        // still gives a type when importDossier is null and has no runtime type to
                        // inspect.
                        SingleChannelCallParameter importDossierCallParam = new SingleChannelCallParameter(importDossier, typeof(ImportDossier), SingleChannelCallParameterModifier.None);
                        // CallMethod returns an object, and the cast sits inside the inner try. A
                        // result of another type therefore raises InvalidCastException, which is
                        // caught below and handled like a failed call. A successful return leaves
                        // the loop and still passes through the finally block.
                        return ((BusinessResult)(this.CallMethod(typeof(IImportDossierService), "AjouterImportDossier", new SingleChannelCallParameter[] {
                                    importDossierCallParam})));
                    }
                    catch (System.Exception exception) {
                        // Worked example: the first attempt throws, OnExceptionCall(e, 0) returns
                        // true, the counter becomes 1 and the loop repeats. The second attempt
                        // throws, OnExceptionCall(e, 1) returns false, and the exception is
                        // rethrown. This code sets no upper bound on attempts; after a failure
                        // only OnExceptionCall's answer ends the loop.
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            // Incremented only when another attempt will follow, so the value
                            // passed to OnExceptionCall is the number of earlier failures that
                            // were let through.
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, so the caller sees the failure of the last attempt rather
                            // than a wrapped exception.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once per call of this method whatever the number of attempts, on a normal
                // return and on a rethrow alike. BeforeCall and AfterCall thus come in matched
                // pairs whenever BeforeCall itself completed.
                this.AfterCall("AjouterImportDossier");
            }
        }
        
        /// <summary>
        /// Same single-ImportDossier shape as AjouterImportDossier, but sent under the name
        /// SupprimerCleRupture. The whole importDossier object is passed rather than an identifier,
        /// so each attempt carries whatever the caller has set on that object at that moment.
        /// </summary>
        public virtual BusinessResult SupprimerCleRupture(ImportDossier importDossier) {
            this.BeforeCall("SupprimerCleRupture");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter importDossierCallParam = new SingleChannelCallParameter(importDossier, typeof(ImportDossier), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult)(this.CallMethod(typeof(IImportDossierService), "SupprimerCleRupture", new SingleChannelCallParameter[] {
                                    importDossierCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            // Once OnExceptionCall declines, the exception leaves through the
                            // finally block, so AfterCall("SupprimerCleRupture") runs before the
                            // caller sees the exception.
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerCleRupture");
            }
        }
        
        /// <summary>
        /// Sends paramCollaboratif and niveauContenu and casts the reply to
        /// BusinessResult&lt;ImportDossier&gt;. niveauContenu is an enum value, so it is boxed into
        /// its parameter and can never be null. paramCollaboratif may be null and is then sent as
        /// null with its declared type.
        /// </summary>
        public virtual BusinessResult<ImportDossier> ChargerImportDossierParParamId(ParamCollaboratif paramCollaboratif, NiveauContenuImportDossier niveauContenu) {
            this.BeforeCall("ChargerImportDossierParParamId");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter paramCollaboratifCallParam = new SingleChannelCallParameter(paramCollaboratif, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter niveauContenuCallParam = new SingleChannelCallParameter(niveauContenu, typeof(NiveauContenuImportDossier), SingleChannelCallParameterModifier.None);
                        // The array lists paramCollaboratif first and niveauContenu second,
                        // matching the signature order. Apart from the name, this array is the
                        // only call data handed to CallMethod.
                        return ((BusinessResult<ImportDossier>)(this.CallMethod(typeof(IImportDossierService), "ChargerImportDossierParParamId", new SingleChannelCallParameter[] {
                                    paramCollaboratifCallParam, 
                                    niveauContenuCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerImportDossierParParamId");
            }
        }
        
        /// <summary>
        /// Sends three Guid identifiers, a domain number and a content level as five parameters.
        /// The three Guids share a type, so the compiler cannot catch them being swapped, and
        /// nothing here checks which is which. They go out in the order dossierId,
        /// interfaceDossierId, importDossierId.
        /// </summary>
        public virtual BusinessResult<ImportDossier> ChargerImportDossierParId(System.Guid dossierId, System.Guid interfaceDossierId, System.Guid importDossierId, int domaineId, NiveauContenuImportDossier niveauContenu) {
            this.BeforeCall("ChargerImportDossierParId");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter dossierIdCallParam = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter interfaceDossierIdCallParam = new SingleChannelCallParameter(interfaceDossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter importDossierIdCallParam = new SingleChannelCallParameter(importDossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // Declared as typeof(int) with no range check, so 0 or a negative
                        // domaineId is sent unchanged.
                        SingleChannelCallParameter domaineIdCallParam = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter niveauContenuCallParam = new SingleChannelCallParameter(niveauContenu, typeof(NiveauContenuImportDossier), SingleChannelCallParameterModifier.None);
                        // The five entries follow the signature order exactly. Reordering either
                        // the signature or this array without the other changes which value sits
                        // in which slot.
                        return ((BusinessResult<ImportDossier>)(this.CallMethod(typeof(IImportDossierService), "ChargerImportDossierParId", new SingleChannelCallParameter[] {
                                    dossierIdCallParam, 
                                    interfaceDossierIdCallParam, 
                                    importDossierIdCallParam, 
                                    domaineIdCallParam, 
                                    niveauContenuCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerImportDossierParId");
            }
        }
        
        /// <summary>
        /// Takes the same arguments as ChargerImportDossierParParamId but casts the reply to
        /// BusinessResult&lt;List&lt;ImportDossier&gt;&gt;. Those two generic types are distinct,
        /// so a reply of the single-item type would fail the cast inside the inner try and be
        /// routed to OnExceptionCall.
        /// </summary>
        public virtual BusinessResult<List<ImportDossier>> ChargerListeImportDossierParParamId(ParamCollaboratif paramCollaboratif, NiveauContenuImportDossier niveauContenu) {
            this.BeforeCall("ChargerListeImportDossierParParamId");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter paramCollaboratifCallParam = new SingleChannelCallParameter(paramCollaboratif, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter niveauContenuCallParam = new SingleChannelCallParameter(niveauContenu, typeof(NiveauContenuImportDossier), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<List<ImportDossier>>)(this.CallMethod(typeof(IImportDossierService), "ChargerListeImportDossierParParamId", new SingleChannelCallParameter[] {
                                    paramCollaboratifCallParam, 
                                    niveauContenuCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeImportDossierParParamId");
            }
        }
        
        /// <summary>
        /// List-returning call that takes dossierId, interfaceDossierId, domaineId and
        /// niveauContenu, four parameters in that order. Unlike ChargerImportDossierParId, it has
        /// no importDossierId.
        /// </summary>
        public virtual BusinessResult<List<ImportDossier>> ChargerListeImportDossier(System.Guid dossierId, System.Guid interfaceDossierId, int domaineId, NiveauContenuImportDossier niveauContenu) {
            this.BeforeCall("ChargerListeImportDossier");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter dossierIdCallParam = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter interfaceDossierIdCallParam = new SingleChannelCallParameter(interfaceDossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter domaineIdCallParam = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter niveauContenuCallParam = new SingleChannelCallParameter(niveauContenu, typeof(NiveauContenuImportDossier), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<List<ImportDossier>>)(this.CallMethod(typeof(IImportDossierService), "ChargerListeImportDossier", new SingleChannelCallParameter[] {
                                    dossierIdCallParam, 
                                    interfaceDossierIdCallParam, 
                                    domaineIdCallParam, 
                                    niveauContenuCallParam})));
                    }
                    catch (System.Exception exception) {
                        // Example: three failures in a row, each accepted, are reported with
                        // counts 0, 1 and 2. If the fourth attempt succeeds, the method returns
                        // normally and the counter value 3 is simply discarded.
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeImportDossier");
            }
        }
        
        /// <summary>
        /// Sends the whole list as one parameter typed List&lt;ImportDossier&gt; rather than one
        /// call per item. An empty list is still exactly one call, and a null list is sent as null.
        /// </summary>
        public virtual BusinessResult ModifierListeImportDossier(List<ImportDossier> listeImportDossier) {
            this.BeforeCall("ModifierListeImportDossier");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter listeImportDossierCallParam = new SingleChannelCallParameter(listeImportDossier, typeof(List<ImportDossier>), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult)(this.CallMethod(typeof(IImportDossierService), "ModifierListeImportDossier", new SingleChannelCallParameter[] {
                                    listeImportDossierCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ModifierListeImportDossier");
            }
        }
        
        /// <summary>
        /// Sends an ImportDossier together with an optional TypeInterface and returns a non-generic
        /// BusinessResult.
        /// </summary>
        public virtual BusinessResult ModifierImportDossier(ImportDossier importDossier, Nullable<TypeInterface> typeInterface) {
            this.BeforeCall("ModifierImportDossier");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter importDossierCallParam = new SingleChannelCallParameter(importDossier, typeof(ImportDossier), SingleChannelCallParameterModifier.None);
                        // When typeInterface has no value, boxing it yields a null reference, so
                        // only the declared type Nullable<TypeInterface> records what the slot
                        // holds. When it has a value, the boxed object is a plain TypeInterface.
                        SingleChannelCallParameter typeInterfaceCallParam = new SingleChannelCallParameter(typeInterface, typeof(Nullable<TypeInterface>), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult)(this.CallMethod(typeof(IImportDossierService), "ModifierImportDossier", new SingleChannelCallParameter[] {
                                    importDossierCallParam, 
                                    typeInterfaceCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ModifierImportDossier");
            }
        }
        
        /// <summary>
        /// Takes a single ParamCollaboratif and returns a non-generic BusinessResult. When
        /// OnExceptionCall allows another attempt, the same request is sent again, and this proxy
        /// has no way to tell whether an earlier failed attempt had already taken effect.
        /// </summary>
        public virtual BusinessResult SuprimerImportDossier(ParamCollaboratif paramCollaboratif) {
            this.BeforeCall("SuprimerImportDossier");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter paramCollaboratifCallParam = new SingleChannelCallParameter(paramCollaboratif, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult)(this.CallMethod(typeof(IImportDossierService), "SuprimerImportDossier", new SingleChannelCallParameter[] {
                                    paramCollaboratifCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            // Reached only when OnExceptionCall returns false; the rethrown
                            // exception is the one from the most recent attempt.
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SuprimerImportDossier");
            }
        }
        
        /// <summary>
        /// Same single-ParamCollaboratif shape as SuprimerImportDossier. The two bodies differ only
        /// in the name literal passed to BeforeCall, CallMethod and AfterCall.
        /// </summary>
        public virtual BusinessResult ArreterTraitementImport(ParamCollaboratif paramCollaboratif) {
            this.BeforeCall("ArreterTraitementImport");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter paramCollaboratifCallParam = new SingleChannelCallParameter(paramCollaboratif, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        // The reply is cast to the non-generic BusinessResult, so any payload a
                        // generic result might carry is not visible through this signature.
                        return ((BusinessResult)(this.CallMethod(typeof(IImportDossierService), "ArreterTraitementImport", new SingleChannelCallParameter[] {
                                    paramCollaboratifCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ArreterTraitementImport");
            }
        }
        
        /// <summary>
        /// Arguments and return type match ChargerListeImportDossierParParamId exactly, and only
        /// the name literal differs. A caller switching between the two changes the operation
        /// requested but not the types involved.
        /// </summary>
        public virtual BusinessResult<List<ImportDossier>> ChargerListeImportDossierDetail(ParamCollaboratif paramCollaboratif, NiveauContenuImportDossier niveauContenu) {
            this.BeforeCall("ChargerListeImportDossierDetail");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter paramCollaboratifCallParam = new SingleChannelCallParameter(paramCollaboratif, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter niveauContenuCallParam = new SingleChannelCallParameter(niveauContenu, typeof(NiveauContenuImportDossier), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<List<ImportDossier>>)(this.CallMethod(typeof(IImportDossierService), "ChargerListeImportDossierDetail", new SingleChannelCallParameter[] {
                                    paramCollaboratifCallParam, 
                                    niveauContenuCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeImportDossierDetail");
            }
        }
        
        /// <summary>
        /// Returns pairs of strings as Tuple&lt;string, string&gt;, which carry no field names
        /// beyond Item1 and Item2. The parameter is named paramImportsDossiers but is the same
        /// ParamCollaboratif type the other methods take.
        /// </summary>
        public virtual BusinessResult<List<Tuple<string, string>>> ChargerListeCompteEntreeImportLigne(ParamCollaboratif paramImportsDossiers) {
            this.BeforeCall("ChargerListeCompteEntreeImportLigne");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter paramImportsDossiersCallParam = new SingleChannelCallParameter(paramImportsDossiers, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        // The cast target spells out the full nested generic type. A reply of
                        // List<string> or of another tuple shape fails the cast here and is handed
                        // to OnExceptionCall like any other exception.
                        return ((BusinessResult<List<Tuple<string, string>>>)(this.CallMethod(typeof(IImportDossierService), "ChargerListeCompteEntreeImportLigne", new SingleChannelCallParameter[] {
                                    paramImportsDossiersCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeCompteEntreeImportLigne");
            }
        }
        
        /// <summary>
        /// First of four consecutive methods with one shape: a ParamCollaboratif in, a
        /// BusinessResult&lt;List&lt;string&gt;&gt; out, differing only in the name literal.
        /// </summary>
        public virtual BusinessResult<List<string>> ChargerListeJournauxEntreeImportLigne(ParamCollaboratif paramImportsDossiers) {
            this.BeforeCall("ChargerListeJournauxEntreeImportLigne");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        // The declared type is fixed at compile time as typeof(ParamCollaboratif).
                        // If the runtime object is of a derived type, the parameter still names
                        // the declared type alongside it.
                        SingleChannelCallParameter paramImportsDossiersCallParam = new SingleChannelCallParameter(paramImportsDossiers, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<List<string>>)(this.CallMethod(typeof(IImportDossierService), "ChargerListeJournauxEntreeImportLigne", new SingleChannelCallParameter[] {
                                    paramImportsDossiersCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeJournauxEntreeImportLigne");
            }
        }
        
        /// <summary>
        /// Second of the four List&lt;string&gt; methods. Its body matches
        /// ChargerListeJournauxEntreeImportLigne apart from the literal
        /// "ChargerListeActivitesEntreeImportLigne" in its three places.
        /// </summary>
        public virtual BusinessResult<List<string>> ChargerListeActivitesEntreeImportLigne(ParamCollaboratif paramImportsDossiers) {
            this.BeforeCall("ChargerListeActivitesEntreeImportLigne");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter paramImportsDossiersCallParam = new SingleChannelCallParameter(paramImportsDossiers, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<List<string>>)(this.CallMethod(typeof(IImportDossierService), "ChargerListeActivitesEntreeImportLigne", new SingleChannelCallParameter[] {
                                    paramImportsDossiersCallParam})));
                    }
                    catch (System.Exception exception) {
                        // Any exception type is caught here, including one thrown while building
                        // the parameter object, so even a local failure goes through
                        // OnExceptionCall and may lead to another attempt.
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeActivitesEntreeImportLigne");
            }
        }
        
        /// <summary>
        /// Third of the four List&lt;string&gt; methods. The list inside the result is passed to
        /// the caller without inspection, so an empty or absent list is the caller's to handle.
        /// </summary>
        public virtual BusinessResult<List<string>> ChargerListeTVAEntreeImportLigne(ParamCollaboratif paramImportsDossiers) {
            this.BeforeCall("ChargerListeTVAEntreeImportLigne");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter paramImportsDossiersCallParam = new SingleChannelCallParameter(paramImportsDossiers, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<List<string>>)(this.CallMethod(typeof(IImportDossierService), "ChargerListeTVAEntreeImportLigne", new SingleChannelCallParameter[] {
                                    paramImportsDossiersCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeTVAEntreeImportLigne");
            }
        }
        
        /// <summary>
        /// Last of the four List&lt;string&gt; methods, under the name
        /// ChargerListeModeReglementEntreeImportLigne.
        /// </summary>
        public virtual BusinessResult<List<string>> ChargerListeModeReglementEntreeImportLigne(ParamCollaboratif paramImportsDossiers) {
            this.BeforeCall("ChargerListeModeReglementEntreeImportLigne");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter paramImportsDossiersCallParam = new SingleChannelCallParameter(paramImportsDossiers, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<List<string>>)(this.CallMethod(typeof(IImportDossierService), "ChargerListeModeReglementEntreeImportLigne", new SingleChannelCallParameter[] {
                                    paramImportsDossiersCallParam})));
                    }
                    catch (System.Exception exception) {
                        // On the retry path the finally block does not run between attempts;
                        // AfterCall runs only once, after the last attempt has returned or its
                        // exception has been rethrown.
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeModeReglementEntreeImportLigne");
            }
        }
        
        /// <summary>
        /// Takes an ImportDossier like AjouterImportDossier and returns a non-generic
        /// BusinessResult. Nothing in the proxy reads or changes the object's state; only the name
        /// literal tells this call apart from AjouterImportDossier and SupprimerCleRupture.
        /// </summary>
        public virtual BusinessResult EnregistrerImportDossierSansModifierEtat(ImportDossier importDossier) {
            this.BeforeCall("EnregistrerImportDossierSansModifierEtat");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter importDossierCallParam = new SingleChannelCallParameter(importDossier, typeof(ImportDossier), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult)(this.CallMethod(typeof(IImportDossierService), "EnregistrerImportDossierSansModifierEtat", new SingleChannelCallParameter[] {
                                    importDossierCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerImportDossierSansModifierEtat");
            }
        }
        
        /// <summary>
        /// nbLignes is forwarded as an int with no check, so 0 or a negative count is sent as
        /// given. The reply is cast to BusinessResult&lt;ImportDossierFlux&gt;, a single object
        /// rather than a list.
        /// </summary>
        public virtual BusinessResult<ImportDossierFlux> SelectionnerNPremiereLigne(ParamCollaboratif paramCollaboratif, int nbLignes) {
            this.BeforeCall("SelectionnerNPremiereLigne");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter paramCollaboratifCallParam = new SingleChannelCallParameter(paramCollaboratif, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        // The count goes second in the array, after paramCollaboratif, matching
                        // the signature.
                        SingleChannelCallParameter nbLignesCallParam = new SingleChannelCallParameter(nbLignes, typeof(int), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<ImportDossierFlux>)(this.CallMethod(typeof(IImportDossierService), "SelectionnerNPremiereLigne", new SingleChannelCallParameter[] {
                                    paramCollaboratifCallParam, 
                                    nbLignesCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SelectionnerNPremiereLigne");
            }
        }
        
        /// <summary>
        /// Single ParamCollaboratif in, BusinessResult&lt;ImportDossierSynthese&gt; out. The proxy
        /// builds nothing from the reply and returns the cast object as received.
        /// </summary>
        public virtual BusinessResult<ImportDossierSynthese> ChargerImportDossierSynthese(ParamCollaboratif paramCollaboratif) {
            this.BeforeCall("ChargerImportDossierSynthese");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter paramCollaboratifCallParam = new SingleChannelCallParameter(paramCollaboratif, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<ImportDossierSynthese>)(this.CallMethod(typeof(IImportDossierService), "ChargerImportDossierSynthese", new SingleChannelCallParameter[] {
                                    paramCollaboratifCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerImportDossierSynthese");
            }
        }
        
        /// <summary>
        /// The two filters are enum values of different types, FiltreAnomalieGravite then
        /// FiltreResultatTraitement, and each is wrapped with its own declared type. Passing two
        /// enum variables in the wrong order fails to compile rather than being sent swapped.
        /// </summary>
        public virtual BusinessResult<List<ImportDossierLigneAnomalie>> ChargerListeAnomalie(ParamCollaboratif paramCollaboratif, FiltreAnomalieGravite filtreAnomalieGravite, FiltreResultatTraitement filtreResultatTraitement) {
            this.BeforeCall("ChargerListeAnomalie");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter paramCollaboratifCallParam = new SingleChannelCallParameter(paramCollaboratif, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter filtreAnomalieGraviteCallParam = new SingleChannelCallParameter(filtreAnomalieGravite, typeof(FiltreAnomalieGravite), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter filtreResultatTraitementCallParam = new SingleChannelCallParameter(filtreResultatTraitement, typeof(FiltreResultatTraitement), SingleChannelCallParameterModifier.None);
                        // Three parameters are sent in signature order, and the reply is cast to
                        // BusinessResult<List<ImportDossierLigneAnomalie>>.
                        return ((BusinessResult<List<ImportDossierLigneAnomalie>>)(this.CallMethod(typeof(IImportDossierService), "ChargerListeAnomalie", new SingleChannelCallParameter[] {
                                    paramCollaboratifCallParam, 
                                    filtreAnomalieGraviteCallParam, 
                                    filtreResultatTraitementCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeAnomalie");
            }
        }
        
        /// <summary>
        /// Adds range and page to the arguments of ChargerListeAnomalie. Both are int and sit next
        /// to each other, so swapping them compiles and is sent as given.
        /// </summary>
        public virtual BusinessResult<List<ImportDossierLigneAnomalie>> ChargerListeAnomalieAvecPagination(ParamCollaboratif paramCollaboratif, int range, int page, FiltreAnomalieGravite filtreAnomalieGravite, FiltreResultatTraitement filtreResultatTraitement) {
            this.BeforeCall("ChargerListeAnomalieAvecPagination");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter paramCollaboratifCallParam = new SingleChannelCallParameter(paramCollaboratif, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter rangeCallParam = new SingleChannelCallParameter(range, typeof(int), SingleChannelCallParameterModifier.None);
                        // Example: a call with range 50 and page 2 puts 50 in the second array
                        // slot and 2 in the third. No zero or negative check is made on either
                        // value before sending.
                        SingleChannelCallParameter pageCallParam = new SingleChannelCallParameter(page, typeof(int), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter filtreAnomalieGraviteCallParam = new SingleChannelCallParameter(filtreAnomalieGravite, typeof(FiltreAnomalieGravite), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter filtreResultatTraitementCallParam = new SingleChannelCallParameter(filtreResultatTraitement, typeof(FiltreResultatTraitement), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<List<ImportDossierLigneAnomalie>>)(this.CallMethod(typeof(IImportDossierService), "ChargerListeAnomalieAvecPagination", new SingleChannelCallParameter[] {
                                    paramCollaboratifCallParam, 
                                    rangeCallParam, 
                                    pageCallParam, 
                                    filtreAnomalieGraviteCallParam, 
                                    filtreResultatTraitementCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeAnomalieAvecPagination");
            }
        }
        
        /// <summary>
        /// Paginated line query that also takes a TypeInterface. Here it is a plain enum, unlike
        /// the nullable one in ModifierImportDossier, so a value is always present. The reply is
        /// cast to BusinessResult&lt;List&lt;ImportLigneResultat&gt;&gt;.
        /// </summary>
        public virtual BusinessResult<List<ImportLigneResultat>> ChargerListeLigneAvecPagination(ParamCollaboratif paramImportsDossiers, int range, int page, TypeInterface typeInterface, FiltreResultatTraitement filtreResultatTraitement) {
            this.BeforeCall("ChargerListeLigneAvecPagination");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter paramImportsDossiersCallParam = new SingleChannelCallParameter(paramImportsDossiers, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter rangeCallParam = new SingleChannelCallParameter(range, typeof(int), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter pageCallParam = new SingleChannelCallParameter(page, typeof(int), SingleChannelCallParameterModifier.None);
                        // Declared as typeof(TypeInterface), not the Nullable form, matching the
                        // non-nullable parameter of this signature.
                        SingleChannelCallParameter typeInterfaceCallParam = new SingleChannelCallParameter(typeInterface, typeof(TypeInterface), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter filtreResultatTraitementCallParam = new SingleChannelCallParameter(filtreResultatTraitement, typeof(FiltreResultatTraitement), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<List<ImportLigneResultat>>)(this.CallMethod(typeof(IImportDossierService), "ChargerListeLigneAvecPagination", new SingleChannelCallParameter[] {
                                    paramImportsDossiersCallParam, 
                                    rangeCallParam, 
                                    pageCallParam, 
                                    typeInterfaceCallParam, 
                                    filtreResultatTraitementCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeLigneAvecPagination");
            }
        }
        
        /// <summary>
        /// Five parameters: the ParamCollaboratif, a TypeInterface, a Guid line identifier, a
        /// string ecritureId and a gravity filter, sent in that order.
        /// </summary>
        public virtual BusinessResult<List<ImportLigneResultat>> ChargerLigneAssocieeAnomalie(ParamCollaboratif paramCollaboratif, TypeInterface typeInterface, System.Guid ligneId, string ecritureId, FiltreAnomalieGravite filtreAnomalieGravite) {
            this.BeforeCall("ChargerLigneAssocieeAnomalie");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter paramCollaboratifCallParam = new SingleChannelCallParameter(paramCollaboratif, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter typeInterfaceCallParam = new SingleChannelCallParameter(typeInterface, typeof(TypeInterface), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter ligneIdCallParam = new SingleChannelCallParameter(ligneId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // ecritureId is the only string argument here. Declared as typeof(string),
                        // it goes out as null if the caller passes null, whereas ligneId as a Guid
                        // always holds some value.
                        SingleChannelCallParameter ecritureIdCallParam = new SingleChannelCallParameter(ecritureId, typeof(string), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter filtreAnomalieGraviteCallParam = new SingleChannelCallParameter(filtreAnomalieGravite, typeof(FiltreAnomalieGravite), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<List<ImportLigneResultat>>)(this.CallMethod(typeof(IImportDossierService), "ChargerLigneAssocieeAnomalie", new SingleChannelCallParameter[] {
                                    paramCollaboratifCallParam, 
                                    typeInterfaceCallParam, 
                                    ligneIdCallParam, 
                                    ecritureIdCallParam, 
                                    filtreAnomalieGraviteCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerLigneAssocieeAnomalie");
            }
        }
        
        /// <summary>
        /// Single ParamCollaboratif in, non-generic BusinessResult out. As with the other
        /// single-argument operations, an accepted failure makes the proxy send the identical
        /// request again.
        /// </summary>
        public virtual BusinessResult SupprimerLignesEtAnomaliesImport(ParamCollaboratif paramCollaboratif) {
            this.BeforeCall("SupprimerLignesEtAnomaliesImport");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter paramCollaboratifCallParam = new SingleChannelCallParameter(paramCollaboratif, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult)(this.CallMethod(typeof(IImportDossierService), "SupprimerLignesEtAnomaliesImport", new SingleChannelCallParameter[] {
                                    paramCollaboratifCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerLignesEtAnomaliesImport");
            }
        }
        
        /// <summary>
        /// Takes the same line and entry identifiers as ChargerLigneAssocieeAnomalie but no
        /// TypeInterface, and returns anomaly rows instead of line results.
        /// </summary>
        public virtual BusinessResult<List<ImportDossierLigneAnomalie>> ChargerListeAnomalieParLigneId(ParamCollaboratif paramCollaboratif, System.Guid ligneId, string ecritureId, FiltreAnomalieGravite filtreAnomalieGravite) {
            this.BeforeCall("ChargerListeAnomalieParLigneId");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter paramCollaboratifCallParam = new SingleChannelCallParameter(paramCollaboratif, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter ligneIdCallParam = new SingleChannelCallParameter(ligneId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter ecritureIdCallParam = new SingleChannelCallParameter(ecritureId, typeof(string), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter filtreAnomalieGraviteCallParam = new SingleChannelCallParameter(filtreAnomalieGravite, typeof(FiltreAnomalieGravite), SingleChannelCallParameterModifier.None);
                        // Four parameters: paramCollaboratif, ligneId, ecritureId and
                        // filtreAnomalieGravite, in signature order.
                        return ((BusinessResult<List<ImportDossierLigneAnomalie>>)(this.CallMethod(typeof(IImportDossierService), "ChargerListeAnomalieParLigneId", new SingleChannelCallParameter[] {
                                    paramCollaboratifCallParam, 
                                    ligneIdCallParam, 
                                    ecritureIdCallParam, 
                                    filtreAnomalieGraviteCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeAnomalieParLigneId");
            }
        }
        
        /// <summary>
        /// Parameter order here is domaineId, dossierId, importDossierId, with the int first. This
        /// differs from ChargerImportDossierParId, where dossierId leads and domaineId comes
        /// fourth, so arguments copied between the two calls need reordering.
        /// </summary>
        public virtual BusinessResult<List<CompteCreationParam>> ChargerListeCompte(int domaineId, System.Guid dossierId, System.Guid importDossierId) {
            this.BeforeCall("ChargerListeCompte");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter domaineIdCallParam = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter dossierIdCallParam = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter importDossierIdCallParam = new SingleChannelCallParameter(importDossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The reply is cast to BusinessResult<List<CompteCreationParam>>.
                        return ((BusinessResult<List<CompteCreationParam>>)(this.CallMethod(typeof(IImportDossierService), "ChargerListeCompte", new SingleChannelCallParameter[] {
                                    domaineIdCallParam, 
                                    dossierIdCallParam, 
                                    importDossierIdCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeCompte");
            }
        }
        
        /// <summary>
        /// Sends a ParamCollaboratif with a List&lt;EtatLigne&gt; as one list parameter. An empty
        /// list is still one call, and a null list is sent as null.
        /// </summary>
        public virtual BusinessResult SupprimerImportDossierLigneSelonEtat(ParamCollaboratif paramCollaboratif, List<EtatLigne> listeEtatLigne) {
            this.BeforeCall("SupprimerImportDossierLigneSelonEtat");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter paramCollaboratifCallParam = new SingleChannelCallParameter(paramCollaboratif, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter listeEtatLigneCallParam = new SingleChannelCallParameter(listeEtatLigne, typeof(List<EtatLigne>), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult)(this.CallMethod(typeof(IImportDossierService), "SupprimerImportDossierLigneSelonEtat", new SingleChannelCallParameter[] {
                                    paramCollaboratifCallParam, 
                                    listeEtatLigneCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerImportDossierLigneSelonEtat");
            }
        }
        
        /// <summary>
        /// Same shape as SupprimerImportDossierLigneSelonEtat, but the list holds
        /// DescriptionAnomalie values and is declared as typeof(List&lt;DescriptionAnomalie&gt;).
        /// </summary>
        public virtual BusinessResult SupprimerListeImportDossierLigneAnomalieSelonDescription(ParamCollaboratif paramCollaboratif, List<DescriptionAnomalie> listeDescriptionAnomalie) {
            this.BeforeCall("SupprimerListeImportDossierLigneAnomalieSelonDescription");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter paramCollaboratifCallParam = new SingleChannelCallParameter(paramCollaboratif, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter listeDescriptionAnomalieCallParam = new SingleChannelCallParameter(listeDescriptionAnomalie, typeof(List<DescriptionAnomalie>), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult)(this.CallMethod(typeof(IImportDossierService), "SupprimerListeImportDossierLigneAnomalieSelonDescription", new SingleChannelCallParameter[] {
                                    paramCollaboratifCallParam, 
                                    listeDescriptionAnomalieCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerListeImportDossierLigneAnomalieSelonDescription");
            }
        }
        
        /// <summary>
        /// Sends a ParamCollaboratif plus a list of ImportLigneInfoStructurees and returns a
        /// non-generic BusinessResult. Its near namesake AjouterListeInfoLigneStructureAvecAnomalie
        /// takes the list alone.
        /// </summary>
        public virtual BusinessResult AjouterModifierListeInfoLigneStructureAvecAnomalie(ParamCollaboratif paramCollaboratif, List<ImportLigneInfoStructurees> listImportLigneInfoStructurees) {
            this.BeforeCall("AjouterModifierListeInfoLigneStructureAvecAnomalie");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter paramCollaboratifCallParam = new SingleChannelCallParameter(paramCollaboratif, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter listImportLigneInfoStructureesCallParam = new SingleChannelCallParameter(listImportLigneInfoStructurees, typeof(List<ImportLigneInfoStructurees>), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult)(this.CallMethod(typeof(IImportDossierService), "AjouterModifierListeInfoLigneStructureAvecAnomalie", new SingleChannelCallParameter[] {
                                    paramCollaboratifCallParam, 
                                    listImportLigneInfoStructureesCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("AjouterModifierListeInfoLigneStructureAvecAnomalie");
            }
        }
        
        /// <summary>
        /// List-only variant: the single parameter is the ImportLigneInfoStructurees list, with no
        /// ParamCollaboratif sent alongside it.
        /// </summary>
        public virtual BusinessResult AjouterListeInfoLigneStructureAvecAnomalie(List<ImportLigneInfoStructurees> listImportLigneInfoStructurees) {
            this.BeforeCall("AjouterListeInfoLigneStructureAvecAnomalie");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter listImportLigneInfoStructureesCallParam = new SingleChannelCallParameter(listImportLigneInfoStructurees, typeof(List<ImportLigneInfoStructurees>), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult)(this.CallMethod(typeof(IImportDossierService), "AjouterListeInfoLigneStructureAvecAnomalie", new SingleChannelCallParameter[] {
                                    listImportLigneInfoStructureesCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("AjouterListeInfoLigneStructureAvecAnomalie");
            }
        }
        
        /// <summary>
        /// Returns a list of string lists. The nested generic type
        /// BusinessResult&lt;List&lt;List&lt;string&gt;&gt;&gt; must match the reply exactly for
        /// the cast to succeed.
        /// </summary>
        public virtual BusinessResult<List<List<string>>> ChargerListeDonneePretraite(ParamCollaboratif paramImportsDossiers) {
            this.BeforeCall("ChargerListeDonneePretraite");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter paramImportsDossiersCallParam = new SingleChannelCallParameter(paramImportsDossiers, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<List<List<string>>>)(this.CallMethod(typeof(IImportDossierService), "ChargerListeDonneePretraite", new SingleChannelCallParameter[] {
                                    paramImportsDossiersCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeDonneePretraite");
            }
        }
        
        /// <summary>
        /// The only method here whose declared return type is not a BusinessResult. The argument is
        /// an ImportFichierECRParamV1 and the reply is cast to RetourImportFichierECRV1.
        /// </summary>
        public virtual RetourImportFichierECRV1 ImporterFichierTortaliaStandard(ImportFichierECRParamV1 importFichierECRParam) {
            this.BeforeCall("ImporterFichierTortaliaStandard");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter importFichierECRParamCallParam = new SingleChannelCallParameter(importFichierECRParam, typeof(ImportFichierECRParamV1), SingleChannelCallParameterModifier.None);
                        // A failed cast to RetourImportFichierECRV1 is caught by the inner handler
                        // like any other exception, so it also goes through OnExceptionCall.
                        return ((RetourImportFichierECRV1)(this.CallMethod(typeof(IImportDossierService), "ImporterFichierTortaliaStandard", new SingleChannelCallParameter[] {
                                    importFichierECRParamCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ImporterFichierTortaliaStandard");
            }
        }
        
        /// <summary>
        /// estDemandeUtilisateurExterne is boxed with typeof(bool), so false is sent as an explicit
        /// value alongside paramImportsDossiers, not left out.
        /// </summary>
        public virtual BusinessResult VerifierSuppressionEstPossibleDansImport(ParamCollaboratif paramImportsDossiers, bool estDemandeUtilisateurExterne) {
            this.BeforeCall("VerifierSuppressionEstPossibleDansImport");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter paramImportsDossiersCallParam = new SingleChannelCallParameter(paramImportsDossiers, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter estDemandeUtilisateurExterneCallParam = new SingleChannelCallParameter(estDemandeUtilisateurExterne, typeof(bool), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult)(this.CallMethod(typeof(IImportDossierService), "VerifierSuppressionEstPossibleDansImport", new SingleChannelCallParameter[] {
                                    paramImportsDossiersCallParam, 
                                    estDemandeUtilisateurExterneCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("VerifierSuppressionEstPossibleDansImport");
            }
        }
        
        /// <summary>
        /// etatImportDossier is a Nullable&lt;EtatImportDossier&gt;, so, as with typeInterface in
        /// ModifierImportDossier, a missing state leaves only the declared type in the parameter.
        /// The reply is cast to BusinessResult&lt;ImportDossier&gt;.
        /// </summary>
        public virtual BusinessResult<ImportDossier> ChangerEtatImportDossier(ParamCollaboratif paramCollaboratif, Nullable<EtatImportDossier> etatImportDossier) {
            this.BeforeCall("ChangerEtatImportDossier");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter paramCollaboratifCallParam = new SingleChannelCallParameter(paramCollaboratif, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter etatImportDossierCallParam = new SingleChannelCallParameter(etatImportDossier, typeof(Nullable<EtatImportDossier>), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<ImportDossier>)(this.CallMethod(typeof(IImportDossierService), "ChangerEtatImportDossier", new SingleChannelCallParameter[] {
                                    paramCollaboratifCallParam, 
                                    etatImportDossierCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChangerEtatImportDossier");
            }
        }
        
        /// <summary>
        /// Single Guid in, BusinessResult&lt;TreatmentReport&gt; out; TreatmentReport comes from
        /// the imported treatment data namespace.
        /// </summary>
        public virtual BusinessResult<TreatmentReport> ChargerDernierRapportTraitement(System.Guid fonctionnelId) {
            this.BeforeCall("ChargerDernierRapportTraitement");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        // A Guid is a value type, so fonctionnelId is boxed and never null in this
                        // parameter.
                        SingleChannelCallParameter fonctionnelIdCallParam = new SingleChannelCallParameter(fonctionnelId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<TreatmentReport>)(this.CallMethod(typeof(IImportDossierService), "ChargerDernierRapportTraitement", new SingleChannelCallParameter[] {
                                    fonctionnelIdCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerDernierRapportTraitement");
            }
        }
        
        /// <summary>
        /// Returns a BusinessResult&lt;EtatImportDossier&gt;, an enum wrapped in a generic result.
        /// The name literal keeps the exact casing of the C# method name.
        /// </summary>
        public virtual BusinessResult<EtatImportDossier> Etatimportdossier(ParamCollaboratif paramImportsDossiers) {
            this.BeforeCall("Etatimportdossier");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter paramImportsDossiersCallParam = new SingleChannelCallParameter(paramImportsDossiers, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<EtatImportDossier>)(this.CallMethod(typeof(IImportDossierService), "Etatimportdossier", new SingleChannelCallParameter[] {
                                    paramImportsDossiersCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("Etatimportdossier");
            }
        }
        
        /// <summary>
        /// Same argument list and order as ChargerListeCompte. Whatever the name suggests, this
        /// proxy method itself blocks until CallMethod returns or the last exception is rethrown.
        /// </summary>
        public virtual BusinessResult DemarrerTraitementImportParamAsynchrone(int domaineId, System.Guid dossierId, System.Guid importDossierId) {
            this.BeforeCall("DemarrerTraitementImportParamAsynchrone");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter domaineIdCallParam = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter dossierIdCallParam = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter importDossierIdCallParam = new SingleChannelCallParameter(importDossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // Three parameters in order domaineId, dossierId, importDossierId,
                        // matching the signature.
                        return ((BusinessResult)(this.CallMethod(typeof(IImportDossierService), "DemarrerTraitementImportParamAsynchrone", new SingleChannelCallParameter[] {
                                    domaineIdCallParam, 
                                    dossierIdCallParam, 
                                    importDossierIdCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("DemarrerTraitementImportParamAsynchrone");
            }
        }
        
        /// <summary>
        /// Sends an ImportDossier together with an EtatImportDossier as two parameters. The state
        /// is a plain enum here, not the Nullable form used in ChangerEtatImportDossier.
        /// </summary>
        public virtual BusinessResult TraitementChangementEtatImport(ImportDossier importCourant, EtatImportDossier ancienEtatImport) {
            this.BeforeCall("TraitementChangementEtatImport");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter importCourantCallParam = new SingleChannelCallParameter(importCourant, typeof(ImportDossier), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter ancienEtatImportCallParam = new SingleChannelCallParameter(ancienEtatImport, typeof(EtatImportDossier), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult)(this.CallMethod(typeof(IImportDossierService), "TraitementChangementEtatImport", new SingleChannelCallParameter[] {
                                    importCourantCallParam, 
                                    ancienEtatImportCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("TraitementChangementEtatImport");
            }
        }
        
        /// <summary>
        /// Single ImportDossier in, BusinessResult&lt;bool&gt; out; the bool is reached only
        /// through the cast result.
        /// </summary>
        public virtual BusinessResult<bool> MiseAJourEtatImport(ImportDossier importDossier) {
            this.BeforeCall("MiseAJourEtatImport");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter importDossierCallParam = new SingleChannelCallParameter(importDossier, typeof(ImportDossier), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<bool>)(this.CallMethod(typeof(IImportDossierService), "MiseAJourEtatImport", new SingleChannelCallParameter[] {
                                    importDossierCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("MiseAJourEtatImport");
            }
        }
        
        /// <summary>
        /// brListeLigne is itself a BusinessResult&lt;List&lt;ImportLigneInfoStructurees&gt;&gt;
        /// and is sent as one parameter with that full generic type. The proxy does not look inside
        /// it, so a result describing a failure is forwarded just like a successful one.
        /// </summary>
        public virtual BusinessResult<List<ImportLigneResultat>> ConstruireListeImportDossierResultat(ParamCollaboratif paramCollaboratif, BusinessResult<List<ImportLigneInfoStructurees>> brListeLigne, TypeInterface typeInterface) {
            this.BeforeCall("ConstruireListeImportDossierResultat");
            int exceptionCallCount = 0;
            try {
                while (true) {
                    try {
                        SingleChannelCallParameter paramCollaboratifCallParam = new SingleChannelCallParameter(paramCollaboratif, typeof(ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter brListeLigneCallParam = new SingleChannelCallParameter(brListeLigne, typeof(BusinessResult<List<ImportLigneInfoStructurees>>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter typeInterfaceCallParam = new SingleChannelCallParameter(typeInterface, typeof(TypeInterface), SingleChannelCallParameterModifier.None);
                        // Three parameters in signature order, and the reply is cast to
                        // BusinessResult<List<ImportLigneResultat>>.
                        return ((BusinessResult<List<ImportLigneResultat>>)(this.CallMethod(typeof(IImportDossierService), "ConstruireListeImportDossierResultat", new SingleChannelCallParameter[] {
                                    paramCollaboratifCallParam, 
                                    brListeLigneCallParam, 
                                    typeInterfaceCallParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionCallCount)) {
                            exceptionCallCount = (exceptionCallCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the bracket opened by BeforeCall("ConstruireListeImportDossierResultat")
                // once the loop ends by return or rethrow.
                this.AfterCall("ConstruireListeImportDossierResultat");
            }
        }
    }
}
