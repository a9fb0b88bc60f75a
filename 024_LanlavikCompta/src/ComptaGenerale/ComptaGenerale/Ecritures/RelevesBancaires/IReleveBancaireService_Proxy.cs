/*
 * Client-side proxy that turns each IReleveBancaireService operation, and the preference
 * operations the class also implements, into a remote call made through SingleChannelProxyBase.
 * Every method follows the same path. It calls BeforeCall with its own name. It then loops: it
 * wraps each argument in a SingleChannelCallParameter that carries the argument's declared type,
 * hands the array to CallMethod with typeof(IReleveBancaireService) and an operation name, and
 * casts the returned object to its BusinessResult type. A failure goes to OnExceptionCall with a
 * count of earlier failures; true retries the whole call and false rethrows. AfterCall sits in a
 * finally block, and the class keeps no state of its own beyond what the base class holds.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations;



namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires{
    #region Interface de service : IReleveBancaireService_Proxy
	

	/// <summary>
	/// Proxy type that callers can hold through the service interface, IServiceBase, or either
	/// preference interface. The generic arguments CO_PrefReleveBancaire and
	/// TypeSaisiePrefReleveBancaire fix the result and parameter types of the preference methods at
	/// the end of the class. Every public method is virtual, so a derived proxy can override a
	/// single operation and keep the rest.
	/// </summary>
	public class IReleveBancaireService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IReleveBancaireService, Lanlavik.ServiceModel.IServiceBase, Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefReleveBancaire>, Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceComptaService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeSaisiePrefReleveBancaire> {
		/// <summary>
		/// Passes caller, serviceProvider and clientContext to SingleChannelProxyBase unchanged and
		/// adds nothing. The base class owns all state the methods rely on, including whatever
		/// BeforeCall, CallMethod, OnExceptionCall and AfterCall consult.
		/// </summary>
		public IReleveBancaireService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
			base(caller, serviceProvider, clientContext) {
		}
		
		/// <summary>
		/// Sends dossierId then operationId, both Guid, and returns the remote result cast to
		/// BusinessResult&lt;List&lt;LibelleReleveBancaire&gt;&gt;. Because both arguments are
		/// Guid, swapping them at a call site still compiles but sends them in the wrong slots. The
		/// order in the parameter array mirrors the signature and must match the remote operation.
		/// The structure of this method is repeated by every method below, so the notes here apply
		/// to all of them.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LibelleReleveBancaire>> ChargerListeLibelleOperation(System.Guid dossierId, System.Guid operationId) {
            // Runs before the try, so if BeforeCall itself throws, AfterCall is never reached for
            // this call. The same string is passed to BeforeCall and AfterCall, which lets the
            // base class pair the two hooks by name.
            base.BeforeCall("ChargerListeLibelleOperation");
            try {
                // Starts at 0 and rises by one for each failure that OnExceptionCall agrees to
                // retry, so it counts failed attempts so far. Trace: the first call throws,
                // OnExceptionCall(e, 0) returns true and the count becomes 1. The second call
                // throws, OnExceptionCall(e, 1) returns false and the exception is rethrown.
                // BeforeCall and AfterCall each still ran exactly once.
                int attempts_remaining = 0;
                // The loop has no exit condition. It ends only through the return inside the try
                // or through the rethrow in the catch. How many retries happen depends entirely on
                // when OnExceptionCall returns false.
                while (true) {
                    try {
                        // The parameter wrappers are built inside the try, so each retry builds
                        // new wrappers over the same argument values. The typeof argument records
                        // the parameter's declared type rather than the runtime type of the value.
                        // The None modifier is the only modifier used anywhere in this class.
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter operationId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(operationId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // CallMethod receives the interface type, the operation name string and
                        // the parameters in declaration order. The cast to the declared
                        // BusinessResult type happens inside the try. If the returned object has a
                        // different type, the InvalidCastException goes through OnExceptionCall
                        // like any remote failure.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LibelleReleveBancaire>>)(this.CallMethod(typeof(IReleveBancaireService), "ChargerListeLibelleOperation", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            operationId_param})));
                    }
                    catch (System.Exception e) {
                        // The catch takes every System.Exception. OnExceptionCall receives both
                        // the exception and the failure count and alone decides between retrying
                        // and giving up. This method does no filtering of its own by exception
                        // type.
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            // Only the counter changes before the loop repeats. The arguments
                            // passed by the caller are reused as they are for the next attempt.
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            // A bare throw rethrows the caught exception and keeps its original
                            // stack trace, so callers see the failure raised from CallMethod or
                            // from the cast. They do not see a new exception created here.
                            throw;
                        }
                    }
                }
            }
            finally {
                // In a finally, so it runs after a successful return and after a rethrow alike. A
                // retried attempt does not trigger AfterCall; only leaving the method does.
                base.AfterCall("ChargerListeLibelleOperation");
            }
        }
		
		/// <summary>
		/// Sends dossierId and an OperationReleveBancaireFiltre and returns
		/// BusinessResult&lt;List&lt;OperationReleveBancaire&gt;&gt;. The filter is passed by
		/// reference into the wrapper without being read or checked here, so a null filter is sent
		/// as null with its declared type. Any validation has to happen on the remote side.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<OperationReleveBancaire>> ChargerListeOperationReleveBancaireParFiltre(System.Guid dossierId, OperationReleveBancaireFiltre filtre) {
            base.BeforeCall("ChargerListeOperationReleveBancaireParFiltre");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The declared type OperationReleveBancaireFiltre travels with the value,
                        // which also covers the case where the value is null.
                        Lanlavik.ServiceModel.SingleChannelCallParameter filtre_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtre, typeof(OperationReleveBancaireFiltre), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<OperationReleveBancaire>>)(this.CallMethod(typeof(IReleveBancaireService), "ChargerListeOperationReleveBancaireParFiltre", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            filtre_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerListeOperationReleveBancaireParFiltre");
            }
        }
		
		/// <summary>
		/// Takes the same filter type as ChargerListeOperationReleveBancaireParFiltre plus an
		/// optional compteSoldeId. It returns a single RetourOperationReleveBancaire rather than a
		/// list. Arguments are sent as dossierId, compteSoldeId, filtre, so the nullable account
		/// sits between the dossier and the filter. A caller can build one filter and pass it to
		/// both methods.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<RetourOperationReleveBancaire> ChargerListeOperationReleveBancaireAvecCalculSolde(System.Guid dossierId, System.Nullable<System.Guid> compteSoldeId, OperationReleveBancaireFiltre filtre) {
            base.BeforeCall("ChargerListeOperationReleveBancaireAvecCalculSolde");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Boxing a Nullable<Guid> that has no value yields a null object, so when
                        // compteSoldeId is null the declared type typeof(Nullable<Guid>) is the
                        // only type information the parameter carries. When it has a value, the
                        // boxed object is a plain Guid.
                        Lanlavik.ServiceModel.SingleChannelCallParameter compteSoldeId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteSoldeId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter filtre_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtre, typeof(OperationReleveBancaireFiltre), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<RetourOperationReleveBancaire>)(this.CallMethod(typeof(IReleveBancaireService), "ChargerListeOperationReleveBancaireAvecCalculSolde", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            compteSoldeId_param,
                            filtre_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerListeOperationReleveBancaireAvecCalculSolde");
            }
        }
		
		/// <summary>
		/// Sends dossierId, a list of Guid and an enum value, and returns
		/// BusinessResult&lt;List&lt;ReleveBancaire&gt;&gt;.
		/// DonnerDictionnaireReleveBancaireEchangePrest takes exactly the same three parameters and
		/// differs only in the operation name and the result container, so choosing between them is
		/// a choice of result shape.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ReleveBancaire>> DonnerListeReleveBancaireEchangePrest(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeReleveBancaireId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations.NiveauContenuOperationReleveBancaireEchangePrest niveauContenu) {
            base.BeforeCall("DonnerListeReleveBancaireEchangePrest");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The list is wrapped as is. An empty list is sent as an empty list, a
                        // null list as null, and neither case is checked here.
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeReleveBancaireId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeReleveBancaireId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The enum value is boxed, and the declared enum type is given explicitly
                        // so the parameter keeps its enum type rather than its underlying integer
                        // type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter niveauContenu_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenu, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations.NiveauContenuOperationReleveBancaireEchangePrest), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ReleveBancaire>>)(this.CallMethod(typeof(IReleveBancaireService), "DonnerListeReleveBancaireEchangePrest", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            listeReleveBancaireId_param,
                            niveauContenu_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("DonnerListeReleveBancaireEchangePrest");
            }
        }
		
		/// <summary>
		/// Same three arguments as DonnerListeReleveBancaireEchangePrest, but the cast target is
		/// Dictionary&lt;Guid, ReleveBancaire&gt;. A result of the list shape would fail the cast
		/// and go through OnExceptionCall, so the operation name and the cast type must stay in
		/// step.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, ReleveBancaire>> DonnerDictionnaireReleveBancaireEchangePrest(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeReleveBancaireId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations.NiveauContenuOperationReleveBancaireEchangePrest niveauContenu) {
            base.BeforeCall("DonnerDictionnaireReleveBancaireEchangePrest");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeReleveBancaireId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeReleveBancaireId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter niveauContenu_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenu, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations.NiveauContenuOperationReleveBancaireEchangePrest), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, ReleveBancaire>>)(this.CallMethod(typeof(IReleveBancaireService), "DonnerDictionnaireReleveBancaireEchangePrest", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            listeReleveBancaireId_param,
                            niveauContenu_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("DonnerDictionnaireReleveBancaireEchangePrest");
            }
        }
		
		/// <summary>
		/// Sends dossierId and a list of operation ids. It returns a dictionary from Guid to a list
		/// of Guid, which lets one remote call cover many ids. The proxy does not check that the
		/// list is non-empty or free of duplicates.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<System.Guid>>> ChargerListeLiensOperationEcriture(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeOperationId) {
            base.BeforeCall("ChargerListeLiensOperationEcriture");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeOperationId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeOperationId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<System.Guid>>>)(this.CallMethod(typeof(IReleveBancaireService), "ChargerListeLiensOperationEcriture", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            listeOperationId_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerListeLiensOperationEcriture");
            }
        }
		
		/// <summary>
		/// Takes two exercice identifiers, the first required and the second Nullable&lt;Guid&gt;.
		/// It returns a dictionary of InfosLienOperationEcriture from the EchangesPrestataires
		/// namespace. Arguments are sent as dossierId, exercice1Id, exercice2Id, and a missing
		/// second value is sent as a null object typed Nullable&lt;Guid&gt;.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.InfosLienOperationEcriture>> DonnerDicoInfoLienOperationEcriture(System.Guid dossierId, System.Guid exercice1Id, System.Nullable<System.Guid> exercice2Id) {
            base.BeforeCall("DonnerDicoInfoLienOperationEcriture");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter exercice1Id_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(exercice1Id, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter exercice2Id_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(exercice2Id, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.InfosLienOperationEcriture>>)(this.CallMethod(typeof(IReleveBancaireService), "DonnerDicoInfoLienOperationEcriture", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            exercice1Id_param,
                            exercice2Id_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("DonnerDicoInfoLienOperationEcriture");
            }
        }
		
		/// <summary>
		/// The cast target here is the interface IEnumerable&lt;Mouvement&gt;, so any returned
		/// collection type implementing it passes the cast. Callers should not count on a List.
		/// Arguments are dossierId then operationId, both Guid, so their order is not checked by
		/// the compiler.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Mouvement>> ChargerListeMouvementEcritureAssocieOperation(System.Guid dossierId, System.Guid operationId) {
            base.BeforeCall("ChargerListeMouvementEcritureAssocieOperation");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter operationId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(operationId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Mouvement>>)(this.CallMethod(typeof(IReleveBancaireService), "ChargerListeMouvementEcritureAssocieOperation", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            operationId_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerListeMouvementEcritureAssocieOperation");
            }
        }
		
		/// <summary>
		/// Sends four arguments in the order dossierId, listeCompteId, dateDebut, dateFin. It
		/// returns a dictionary from Guid to DateTime. Both dates are DateTime, so passing them
		/// swapped compiles silently. Their Kind and time-of-day are forwarded untouched, because
		/// the proxy does no date normalisation.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.DateTime>> ChargerDicoCompteIdDateDerniereOperationSurPeriode(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeCompteId, System.DateTime dateDebut, System.DateTime dateFin) {
            base.BeforeCall("ChargerDicoCompteIdDateDerniereOperationSurPeriode");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeCompteId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCompteId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The DateTime is boxed as a value, so what is sent is a copy of the value
                        // at the moment the wrapper is built on each attempt.
                        Lanlavik.ServiceModel.SingleChannelCallParameter dateDebut_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebut, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter dateFin_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFin, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.DateTime>>)(this.CallMethod(typeof(IReleveBancaireService), "ChargerDicoCompteIdDateDerniereOperationSurPeriode", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            listeCompteId_param,
                            dateDebut_param,
                            dateFin_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerDicoCompteIdDateDerniereOperationSurPeriode");
            }
        }
		
		/// <summary>
		/// Returns a BusinessResult&lt;decimal&gt;. The value is unboxed through the generic cast,
		/// so the remote side must produce exactly that result type. Arguments go as dossierId,
		/// filtre, then the list idRelevesReconnus, which is the third item in the array.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<decimal> DonnerTauxReconnaissanceExercice(System.Guid dossierId, OperationReleveBancaireFiltre filtre, System.Collections.Generic.List<System.Guid> idRelevesReconnus) {
            base.BeforeCall("DonnerTauxReconnaissanceExercice");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter filtre_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtre, typeof(OperationReleveBancaireFiltre), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idRelevesReconnus_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(idRelevesReconnus, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<decimal>)(this.CallMethod(typeof(IReleveBancaireService), "DonnerTauxReconnaissanceExercice", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            filtre_param,
                            idRelevesReconnus_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("DonnerTauxReconnaissanceExercice");
            }
        }
		
		/// <summary>
		/// Sends dossierId and a filter and returns BusinessResult&lt;bool&gt;. It takes the same
		/// two parameter types as ChargerListeOperationReleveBancaireParFiltre, so the same filter
		/// instance can be used for both calls.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> ExisteOperationMiseADispoCollaboratif(System.Guid dossierId, OperationReleveBancaireFiltre filtre) {
            base.BeforeCall("ExisteOperationMiseADispoCollaboratif");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter filtre_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtre, typeof(OperationReleveBancaireFiltre), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IReleveBancaireService), "ExisteOperationMiseADispoCollaboratif", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            filtre_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ExisteOperationMiseADispoCollaboratif");
            }
        }
		
		/// <summary>
		/// Takes a single ReleveBancaire and no dossierId, unlike most methods here, and returns a
		/// non-generic BusinessResult. Any dossier context must therefore travel inside the
		/// ReleveBancaire or in the client context held by the base class. A retry sends the same
		/// object again.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult AjouterReleveBancaire(ReleveBancaire releveBancaire) {
            base.BeforeCall("AjouterReleveBancaire");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter releveBancaire_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(releveBancaire, typeof(ReleveBancaire), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IReleveBancaireService), "AjouterReleveBancaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            releveBancaire_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("AjouterReleveBancaire");
            }
        }
		
		/// <summary>
		/// Sends the whole list of ReleveBancaire as one parameter and returns a non-generic
		/// BusinessResult. The outcome covers the call as a whole, and no per-item result is
		/// returned through this signature.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult AjouterListeReleveBancaire(System.Collections.Generic.List<ReleveBancaire> listeReleveBancaire) {
            base.BeforeCall("AjouterListeReleveBancaire");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeReleveBancaire_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeReleveBancaire, typeof(System.Collections.Generic.List<ReleveBancaire>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IReleveBancaireService), "AjouterListeReleveBancaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            listeReleveBancaire_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("AjouterListeReleveBancaire");
            }
        }
		
		/// <summary>
		/// Takes three Guid arguments in the order dossierId, operationId, ecritureId. Since all
		/// three share a type, the array order is the only thing that distinguishes them on the
		/// remote side. A call that swaps operationId and ecritureId still compiles.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult SupprimerLienOperationEcritureCascade(System.Guid dossierId, System.Guid operationId, System.Guid ecritureId) {
            base.BeforeCall("SupprimerLienOperationEcritureCascade");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter operationId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(operationId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter ecritureId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(ecritureId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IReleveBancaireService), "SupprimerLienOperationEcritureCascade", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            operationId_param,
                            ecritureId_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("SupprimerLienOperationEcritureCascade");
            }
        }
		
		/// <summary>
		/// Sends dossierId, a list of operation ids and a bool flag. A failure that OnExceptionCall
		/// allows to be retried sends the complete list and the same flag again, not just the part
		/// that had not been processed.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult SupprimerListeOperationsNonStatic(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeIdOperations, bool estHistoriqueARenseigner) {
            base.BeforeCall("SupprimerListeOperationsNonStatic");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeIdOperations_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeIdOperations, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // A bool is boxed with typeof(bool), so false is sent as a real value and
                        // not as an absent one.
                        Lanlavik.ServiceModel.SingleChannelCallParameter estHistoriqueARenseigner_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(estHistoriqueARenseigner, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IReleveBancaireService), "SupprimerListeOperationsNonStatic", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            listeIdOperations_param,
                            estHistoriqueARenseigner_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("SupprimerListeOperationsNonStatic");
            }
        }
		
		/// <summary>
		/// Sends dossierId, a filter and a bool, and returns a non-generic BusinessResult. It takes
		/// the same filter type as the loading methods, so a filter built for display can be passed
		/// here unchanged.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EpurerOperations(System.Guid dossierId, OperationReleveBancaireFiltre filtre, bool exercicesClos) {
            base.BeforeCall("EpurerOperations");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter filtre_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtre, typeof(OperationReleveBancaireFiltre), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter exercicesClos_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(exercicesClos, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IReleveBancaireService), "EpurerOperations", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            filtre_param,
                            exercicesClos_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("EpurerOperations");
            }
        }
		
		/// <summary>
		/// Sends dossierId and operationId and returns BusinessResult&lt;bool&gt;. Like other bool
		/// results here, the answer is only as reliable as the cast: a remote result of a different
		/// generic type raises InvalidCastException inside the retry loop.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> ExisteOperationReleveBancaireSupprimee(System.Guid dossierId, System.Guid operationId) {
            base.BeforeCall("ExisteOperationReleveBancaireSupprimee");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter operationId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(operationId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IReleveBancaireService), "ExisteOperationReleveBancaireSupprimee", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            operationId_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ExisteOperationReleveBancaireSupprimee");
            }
        }
		
		/// <summary>
		/// Sends four arguments: dossierId, compteId, operationCibleId and the list
		/// operationsSourcesIds. The single target id comes before the list of source ids.
		/// FusionnerListeOperationReleveBancaire takes full OperationReleveBancaire objects in the
		/// same positions instead of ids.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult FusionnerOperations(System.Guid dossierId, System.Guid compteId, System.Guid operationCibleId, System.Collections.Generic.List<System.Guid> operationsSourcesIds) {
            base.BeforeCall("FusionnerOperations");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter compteId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter operationCibleId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(operationCibleId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The list of source ids is forwarded without checking whether it contains
                        // the target id, duplicates or no items.
                        Lanlavik.ServiceModel.SingleChannelCallParameter operationsSourcesIds_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(operationsSourcesIds, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IReleveBancaireService), "FusionnerOperations", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            compteId_param,
                            operationCibleId_param,
                            operationsSourcesIds_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("FusionnerOperations");
            }
        }
		
		/// <summary>
		/// Same shape as FusionnerOperations, but the target and sources are
		/// OperationReleveBancaire objects rather than Guid values. The declared types
		/// typeof(OperationReleveBancaire) and typeof(List&lt;OperationReleveBancaire&gt;) travel
		/// with them. A null target is sent as a null object with that declared type.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult FusionnerListeOperationReleveBancaire(System.Guid dossierId, System.Guid compteId, OperationReleveBancaire operationReleveBancaireCible, System.Collections.Generic.List<OperationReleveBancaire> listeOperationReleveBancaireSource) {
            base.BeforeCall("FusionnerListeOperationReleveBancaire");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter compteId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter operationReleveBancaireCible_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(operationReleveBancaireCible, typeof(OperationReleveBancaire), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeOperationReleveBancaireSource_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeOperationReleveBancaireSource, typeof(System.Collections.Generic.List<OperationReleveBancaire>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IReleveBancaireService), "FusionnerListeOperationReleveBancaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            compteId_param,
                            operationReleveBancaireCible_param,
                            listeOperationReleveBancaireSource_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("FusionnerListeOperationReleveBancaire");
            }
        }
		
		/// <summary>
		/// Sends five arguments: dossierId, an optional compteId, then added operations, modified
		/// operations and the ids of deleted operations. The two object lists share the type
		/// List&lt;OperationReleveBancaire&gt;, so swapping added and modified compiles. The
		/// deletions are sent as ids only.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerOperationsReleveBancaire(System.Guid dossierId, System.Nullable<System.Guid> compteId, System.Collections.Generic.List<OperationReleveBancaire> operationsAjoutees, System.Collections.Generic.List<OperationReleveBancaire> operationsModifiees, System.Collections.Generic.List<System.Guid> operationsSupprimees) {
            base.BeforeCall("EnregistrerOperationsReleveBancaire");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // compteId is Nullable<Guid> here, whereas the same-named argument in
                        // EnregistrerOperationsReleveBancaireSuiteEclatement is a plain Guid. A
                        // null value is sent as a null object typed Nullable<Guid>.
                        Lanlavik.ServiceModel.SingleChannelCallParameter compteId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter operationsAjoutees_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(operationsAjoutees, typeof(System.Collections.Generic.List<OperationReleveBancaire>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter operationsModifiees_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(operationsModifiees, typeof(System.Collections.Generic.List<OperationReleveBancaire>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter operationsSupprimees_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(operationsSupprimees, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IReleveBancaireService), "EnregistrerOperationsReleveBancaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            compteId_param,
                            operationsAjoutees_param,
                            operationsModifiees_param,
                            operationsSupprimees_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("EnregistrerOperationsReleveBancaire");
            }
        }
		
		/// <summary>
		/// Takes seven arguments: dossierId and compteId, two ints, then added, modified and
		/// deleted operations in that order. The two ints ordreOpAEclater and
		/// incrementElementsSousEclatement are both int, so only their position tells them apart.
		/// The three lists follow the same order as in EnregistrerOperationsReleveBancaire.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerOperationsReleveBancaireSuiteEclatement(System.Guid dossierId, System.Guid compteId, int ordreOpAEclater, int incrementElementsSousEclatement, System.Collections.Generic.List<OperationReleveBancaire> listeOperationsAjoutees, System.Collections.Generic.List<OperationReleveBancaire> listeOperationsModifiees, System.Collections.Generic.List<System.Guid> listeOperationsSupprimees) {
            base.BeforeCall("EnregistrerOperationsReleveBancaireSuiteEclatement");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter compteId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter ordreOpAEclater_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(ordreOpAEclater, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The int is boxed with its declared type. Zero and negative values are
                        // forwarded without any range check in the proxy.
                        Lanlavik.ServiceModel.SingleChannelCallParameter incrementElementsSousEclatement_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(incrementElementsSousEclatement, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeOperationsAjoutees_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeOperationsAjoutees, typeof(System.Collections.Generic.List<OperationReleveBancaire>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeOperationsModifiees_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeOperationsModifiees, typeof(System.Collections.Generic.List<OperationReleveBancaire>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeOperationsSupprimees_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeOperationsSupprimees, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IReleveBancaireService), "EnregistrerOperationsReleveBancaireSuiteEclatement", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            compteId_param,
                            ordreOpAEclater_param,
                            incrementElementsSousEclatement_param,
                            listeOperationsAjoutees_param,
                            listeOperationsModifiees_param,
                            listeOperationsSupprimees_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("EnregistrerOperationsReleveBancaireSuiteEclatement");
            }
        }
		
		/// <summary>
		/// Sends dossierId and compteId and returns a non-generic BusinessResult. The caller reads
		/// success or failure from the result, since no value comes back.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult VerifierValidationReleveBancaire(System.Guid dossierId, System.Guid compteId) {
            base.BeforeCall("VerifierValidationReleveBancaire");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter compteId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IReleveBancaireService), "VerifierValidationReleveBancaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            compteId_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("VerifierValidationReleveBancaire");
            }
        }
		
		/// <summary>
		/// Sends four arguments: dossierId, a list of Ecriture, a list of operation ids and a
		/// dictionary from Guid to Guid. The proxy does not check that the dictionary keys appear
		/// in the id list or that the lists have matching lengths. All three collections are sent
		/// together in one call.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult AjouterListeEcritureGenereeDepuisReleve(System.Guid dossierId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture> listeEcriCreees, System.Collections.Generic.List<System.Guid> listeOperationBancaireId, System.Collections.Generic.Dictionary<System.Guid, System.Guid> dicoOpIdEcriId) {
            base.BeforeCall("AjouterListeEcritureGenereeDepuisReleve");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeEcriCreees_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeEcriCreees, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeOperationBancaireId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeOperationBancaireId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The dictionary is sent with its declared closed type Dictionary<Guid,
                        // Guid>. A null dictionary is sent as null with that type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter dicoOpIdEcriId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dicoOpIdEcriId, typeof(System.Collections.Generic.Dictionary<System.Guid, System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IReleveBancaireService), "AjouterListeEcritureGenereeDepuisReleve", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            listeEcriCreees_param,
                            listeOperationBancaireId_param,
                            dicoOpIdEcriId_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("AjouterListeEcritureGenereeDepuisReleve");
            }
        }
		
		/// <summary>
		/// Sends dossierId and a Guid-to-Guid dictionary and returns a non-generic BusinessResult.
		/// Each key/value pair is one entry of the map, and an empty dictionary is forwarded as it
		/// is.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult AjouterOperationsReleveBancaireEcriture(System.Guid dossierId, System.Collections.Generic.Dictionary<System.Guid, System.Guid> dicoOperationEcriture) {
            base.BeforeCall("AjouterOperationsReleveBancaireEcriture");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter dicoOperationEcriture_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dicoOperationEcriture, typeof(System.Collections.Generic.Dictionary<System.Guid, System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IReleveBancaireService), "AjouterOperationsReleveBancaireEcriture", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            dicoOperationEcriture_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("AjouterOperationsReleveBancaireEcriture");
            }
        }
		
		/// <summary>
		/// The second parameter is named CompteBancaireId with a capital C, and its wrapper
		/// variable follows that spelling. The method returns BusinessResult&lt;bool&gt; for the
		/// pair dossierId, CompteBancaireId.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> ExisteReleveBancairePourCompteBancaireId(System.Guid dossierId, System.Guid CompteBancaireId) {
            base.BeforeCall("ExisteReleveBancairePourCompteBancaireId");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter CompteBancaireId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(CompteBancaireId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IReleveBancaireService), "ExisteReleveBancairePourCompteBancaireId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            CompteBancaireId_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ExisteReleveBancairePourCompteBancaireId");
            }
        }
		
		/// <summary>
		/// Takes only an IEnumerable&lt;ReleveBancaire&gt;, with no dossierId. The wrapper records
		/// the interface type, not the runtime collection type, so whatever sequence object the
		/// caller passes is handed to CallMethod as is. The result maps string keys to Guid values.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, System.Guid>> LireListeIdentifiantOperationsDoublonsValidees(System.Collections.Generic.IEnumerable<ReleveBancaire> listeReleveBancaire) {
            base.BeforeCall("LireListeIdentifiantOperationsDoublonsValidees");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeReleveBancaire_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeReleveBancaire, typeof(System.Collections.Generic.IEnumerable<ReleveBancaire>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, System.Guid>>)(this.CallMethod(typeof(IReleveBancaireService), "LireListeIdentifiantOperationsDoublonsValidees", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            listeReleveBancaire_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("LireListeIdentifiantOperationsDoublonsValidees");
            }
        }
		
		/// <summary>
		/// Sends dossierId, dateDebut and dateFin and returns
		/// BusinessResult&lt;List&lt;Guid&gt;&gt;. The two DateTime arguments keep their order in
		/// the array, and neither their order nor their range is checked here.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeCategorieIdOperation(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin) {
            base.BeforeCall("ChargerListeCategorieIdOperation");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter dateDebut_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebut, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter dateFin_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFin, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>>)(this.CallMethod(typeof(IReleveBancaireService), "ChargerListeCategorieIdOperation", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            dateDebut_param,
                            dateFin_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerListeCategorieIdOperation");
            }
        }
		
		/// <summary>
		/// Takes seven arguments sent in this order: dossierId, exerciceId, listeCompteId,
		/// dateDebut, dateFin, tailleNoCompte (int) and estSoldeNecessaire (bool). It returns a
		/// single InfosGraphiqueCompteBancaire. The int and bool come last, after the dates.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<InfosGraphiqueCompteBancaire> ChargerInfosGraphiqueCompteBancaire(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<System.Guid> listeCompteId, System.DateTime dateDebut, System.DateTime dateFin, int tailleNoCompte, bool estSoldeNecessaire) {
            base.BeforeCall("ChargerInfosGraphiqueCompteBancaire");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter exerciceId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeCompteId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCompteId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter dateDebut_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebut, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter dateFin_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFin, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter tailleNoCompte_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(tailleNoCompte, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The bool goes last in the array, after the int; reordering the wrappers
                        // without changing the remote operation would misalign every value after
                        // the change.
                        Lanlavik.ServiceModel.SingleChannelCallParameter estSoldeNecessaire_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(estSoldeNecessaire, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<InfosGraphiqueCompteBancaire>)(this.CallMethod(typeof(IReleveBancaireService), "ChargerInfosGraphiqueCompteBancaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            exerciceId_param,
                            listeCompteId_param,
                            dateDebut_param,
                            dateFin_param,
                            tailleNoCompte_param,
                            estSoldeNecessaire_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerInfosGraphiqueCompteBancaire");
            }
        }
		
		/// <summary>
		/// The only method here with no arguments. It sends System.Array.Empty, a shared
		/// zero-length array, rather than allocating a new one on each attempt. It returns a
		/// non-generic BusinessResult.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult IntegrerReleveBancaireEtatEnvoyer() {
            base.BeforeCall("IntegrerReleveBancaireEtatEnvoyer");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        // With no parameters, only the operation name and interface type identify
                        // the call, so a retry here is identical to the first attempt.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IReleveBancaireService), "IntegrerReleveBancaireEtatEnvoyer", System.Array.Empty<Lanlavik.ServiceModel.SingleChannelCallParameter>())));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("IntegrerReleveBancaireEtatEnvoyer");
            }
        }
		
		/// <summary>
		/// Takes a Nullable&lt;Guid&gt; dossierId, the only method here whose dossier argument is
		/// optional. It returns BusinessResult&lt;List&lt;Guid&gt;&gt;. A null dossierId is sent as
		/// a null object carrying typeof(Nullable&lt;Guid&gt;).
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> IntegrerReleveBancaireEtatEnvoyerParDossier(System.Nullable<System.Guid> dossierId) {
            base.BeforeCall("IntegrerReleveBancaireEtatEnvoyerParDossier");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>>)(this.CallMethod(typeof(IReleveBancaireService), "IntegrerReleveBancaireEtatEnvoyerParDossier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("IntegrerReleveBancaireEtatEnvoyerParDossier");
            }
        }
		
		/// <summary>
		/// Sends dossierId, compteId, a list of operation ids and a string codeColla. It returns a
		/// BusinessResult whose value is a dictionary from Guid to BusinessResult&lt;Guid&gt;. The
		/// outer result and each inner per-key result carry their own outcome, so a caller has to
		/// check both levels.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Data.BusinessResult<System.Guid>>> GenererEcritures(System.Guid dossierId, System.Guid compteId, System.Collections.Generic.List<System.Guid> operations, string codeColla) {
            base.BeforeCall("GenererEcritures");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter compteId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter operations_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(operations, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The string is sent with typeof(string), so a null or empty value is
                        // forwarded as it is with no check here.
                        Lanlavik.ServiceModel.SingleChannelCallParameter codeColla_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeColla, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Data.BusinessResult<System.Guid>>>)(this.CallMethod(typeof(IReleveBancaireService), "GenererEcritures", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            compteId_param,
                            operations_param,
                            codeColla_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("GenererEcritures");
            }
        }
		
		/// <summary>
		/// Sends dossierId and compteBancaireId and returns
		/// BusinessResult&lt;List&lt;string&gt;&gt;. The result is a list of strings rather than
		/// ids, unlike most list results in this class.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ChargerListeCompteReleveNonValide(System.Guid dossierId, System.Guid compteBancaireId) {
            base.BeforeCall("ChargerListeCompteReleveNonValide");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter compteBancaireId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteBancaireId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>>)(this.CallMethod(typeof(IReleveBancaireService), "ChargerListeCompteReleveNonValide", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            compteBancaireId_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerListeCompteReleveNonValide");
            }
        }
		
		/// <summary>
		/// Three Guid arguments in the order dossierId, compteBancaireId, compteId.
		/// compteBancaireId comes before compteId here, so a call site must follow that order
		/// because the compiler cannot tell the two apart.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult MettreAJourCompteReleveNonValide(System.Guid dossierId, System.Guid compteBancaireId, System.Guid compteId) {
            base.BeforeCall("MettreAJourCompteReleveNonValide");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter compteBancaireId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteBancaireId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter compteId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IReleveBancaireService), "MettreAJourCompteReleveNonValide", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            compteBancaireId_param,
                            compteId_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("MettreAJourCompteReleveNonValide");
            }
        }
		
		/// <summary>
		/// Takes one ParamTransfertOperation from the Ecritures namespace, even though the
		/// parameter is named filtre. It sends no separate dossierId and returns
		/// BusinessResult&lt;bool&gt;.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> TransfererReleveBancaireDansTampon(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.ParamTransfertOperation filtre) {
            base.BeforeCall("TransfererReleveBancaireDansTampon");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter filtre_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtre, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.ParamTransfertOperation), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IReleveBancaireService), "TransfererReleveBancaireDansTampon", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            filtre_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("TransfererReleveBancaireDansTampon");
            }
        }
		
		/// <summary>
		/// Sends dossierId and a dictionary from Guid to string, and returns a non-generic
		/// BusinessResult. Null or empty string values inside the dictionary are passed along
		/// unchanged, since the proxy never reads the entries.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult MettreAJourNumeroPieceOperation(System.Guid dossierId, System.Collections.Generic.Dictionary<System.Guid, string> dicoOperationIdNoPiece) {
            base.BeforeCall("MettreAJourNumeroPieceOperation");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter dicoOperationIdNoPiece_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dicoOperationIdNoPiece, typeof(System.Collections.Generic.Dictionary<System.Guid, string>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IReleveBancaireService), "MettreAJourNumeroPieceOperation", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            dicoOperationIdNoPiece_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("MettreAJourNumeroPieceOperation");
            }
        }
		
		/// <summary>
		/// Takes a list of ReleveBancaire with no dossierId. It returns
		/// BusinessResult&lt;List&lt;OperationReleveBancaire&gt;&gt;, so the result type differs
		/// from the input element type. The trailing 1 belongs to the operation name and must
		/// appear exactly as written in the CallMethod string.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<OperationReleveBancaire>> IntegrerReleveReconnaissanceAuto1(System.Collections.Generic.List<ReleveBancaire> listeReleve) {
            base.BeforeCall("IntegrerReleveReconnaissanceAuto1");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeReleve_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeReleve, typeof(System.Collections.Generic.List<ReleveBancaire>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<OperationReleveBancaire>>)(this.CallMethod(typeof(IReleveBancaireService), "IntegrerReleveReconnaissanceAuto1", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            listeReleve_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("IntegrerReleveReconnaissanceAuto1");
            }
        }
		
		/// <summary>
		/// Sends dossierId and a list of operation ids and returns a non-generic BusinessResult. A
		/// retry resends the full list.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerOperationsReleveBancaireEtatDateMiseADispoComptable(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeOperationId) {
            base.BeforeCall("EnregistrerOperationsReleveBancaireEtatDateMiseADispoComptable");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeOperationId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeOperationId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IReleveBancaireService), "EnregistrerOperationsReleveBancaireEtatDateMiseADispoComptable", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            listeOperationId_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("EnregistrerOperationsReleveBancaireEtatDateMiseADispoComptable");
            }
        }
		
		/// <summary>
		/// Sends dossierId and a list of ids and returns a dictionary from Guid to
		/// List&lt;Guid&gt;. It has the same parameter and result types as
		/// ChargerListeLiensOperationEcriture, so the two are told apart only by method and
		/// operation name.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<System.Guid>>> ChargerListeOperationIdParReleve(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeReleveId) {
            base.BeforeCall("ChargerListeOperationIdParReleve");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeReleveId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeReleveId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<System.Guid>>>)(this.CallMethod(typeof(IReleveBancaireService), "ChargerListeOperationIdParReleve", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            listeReleveId_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerListeOperationIdParReleve");
            }
        }
		
		/// <summary>
		/// Here the int domaineId comes first and dossierId second, the reverse of the
		/// dossier-first order used elsewhere in this class. The array follows that reversed order.
		/// The method returns BusinessResult&lt;List&lt;ParametrageCptReleveBancaire&gt;&gt;.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParametrageCptReleveBancaire>> DonneListeParametrageCptReleveBancaire(int domaineId, System.Guid dossierId) {
            base.BeforeCall("DonneListeParametrageCptReleveBancaire");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter domaineId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParametrageCptReleveBancaire>>)(this.CallMethod(typeof(IReleveBancaireService), "DonneListeParametrageCptReleveBancaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            domaineId_param,
                            dossierId_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("DonneListeParametrageCptReleveBancaire");
            }
        }
		
		/// <summary>
		/// Takes a single List&lt;Guid&gt; named id, with no dossierId, and returns a non-generic
		/// BusinessResult. All ids travel in one parameter.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult SupprimeParametrageCptReleveBancaire(System.Collections.Generic.List<System.Guid> id) {
            base.BeforeCall("SupprimeParametrageCptReleveBancaire");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter id_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(id, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IReleveBancaireService), "SupprimeParametrageCptReleveBancaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            id_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("SupprimeParametrageCptReleveBancaire");
            }
        }
		
		/// <summary>
		/// Sends dossierId and compteComptableId and returns one InfosDernierReleveBancaire inside
		/// a BusinessResult. If the remote side returns no value, the cast still succeeds as long
		/// as the result object itself has this generic type.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<InfosDernierReleveBancaire> ChargerInformationsDernierReleve(System.Guid dossierId, System.Guid compteComptableId) {
            base.BeforeCall("ChargerInformationsDernierReleve");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter compteComptableId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteComptableId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<InfosDernierReleveBancaire>)(this.CallMethod(typeof(IReleveBancaireService), "ChargerInformationsDernierReleve", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            compteComptableId_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerInformationsDernierReleve");
            }
        }
		
		/// <summary>
		/// Sends five arguments: dossierId, compteComptableId, dateDebut, then etatInitial and
		/// etatFinal. Both states are EtatOperationReleveBancaire, so swapping them compiles and
		/// sends them reversed. Only a start date is passed, with no end date.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ModifierEtatOperations(System.Guid dossierId, System.Guid compteComptableId, System.DateTime dateDebut, EtatOperationReleveBancaire etatInitial, EtatOperationReleveBancaire etatFinal) {
            base.BeforeCall("ModifierEtatOperations");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter compteComptableId_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteComptableId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter dateDebut_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebut, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter etatInitial_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(etatInitial, typeof(EtatOperationReleveBancaire), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Each enum value is boxed with its declared enum type. The proxy does not
                        // compare etatInitial with etatFinal, so identical values are forwarded
                        // too.
                        Lanlavik.ServiceModel.SingleChannelCallParameter etatFinal_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(etatFinal, typeof(EtatOperationReleveBancaire), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IReleveBancaireService), "ModifierEtatOperations", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            dossierId_param,
                            compteComptableId_param,
                            dateDebut_param,
                            etatInitial_param,
                            etatFinal_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ModifierEtatOperations");
            }
        }
		
		/// <summary>
		/// Overload taking a ContextePreference and idConcept. Its result type is fixed to
		/// AggregatPreferenceValeur&lt;CO_PrefReleveBancaire&gt; by the interface's generic
		/// argument. Unlike the methods above, the operation name sent to CallMethod is not the
		/// method name.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefReleveBancaire>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept) {
            base.BeforeCall("ChargerAggregatPreferenceValeur");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter contexte_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idConcept_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The operation name sent is ChargerAggregatPreferenceValeurContexte, not
                        // the C# method name. That distinct name is what lets the remote side tell
                        // this overload from the one that also takes idMasque.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefReleveBancaire>>)(this.CallMethod(typeof(IReleveBancaireService), "ChargerAggregatPreferenceValeurContexte", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            contexte_param,
                            idConcept_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // AfterCall and BeforeCall receive the C# method name, not the operation name sent
                // to CallMethod, so both overloads report the same name to the hooks.
                base.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }
		
		/// <summary>
		/// Overload that adds an optional int idMasque after contexte and idConcept, with the same
		/// result type as the two-argument overload. A null idMasque is sent as a null object typed
		/// Nullable&lt;int&gt;.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefReleveBancaire>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque) {
            base.BeforeCall("ChargerAggregatPreferenceValeur");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter contexte_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idConcept_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idMasque_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Sends the operation name ChargerAggregatPreferenceValeurContexteMasque.
                        // Changing either suffixed name without changing the remote operation
                        // would break only that overload.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefReleveBancaire>>)(this.CallMethod(typeof(IReleveBancaireService), "ChargerAggregatPreferenceValeurContexteMasque", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            contexte_param,
                            idConcept_param,
                            idMasque_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }
		
		/// <summary>
		/// The first of four ChargerSynthesePreferenceValeur overloads. It takes only idConcept and
		/// returns BusinessResult&lt;CO_PrefReleveBancaire&gt;. This one sends the plain method
		/// name, while the other three send suffixed operation names.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<CO_PrefReleveBancaire> ChargerSynthesePreferenceValeur(System.Guid idConcept) {
            base.BeforeCall("ChargerSynthesePreferenceValeur");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter idConcept_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // This overload alone sends the unsuffixed name
                        // ChargerSynthesePreferenceValeur.
                        return ((Lanlavik.Data.BusinessResult<CO_PrefReleveBancaire>)(this.CallMethod(typeof(IReleveBancaireService), "ChargerSynthesePreferenceValeur", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            idConcept_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
		
		/// <summary>
		/// Overload with idConcept and an optional idMasque, sent under
		/// ChargerSynthesePreferenceValeurMasque. Its parameters are in the order idConcept then
		/// idMasque, with no contexte.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<CO_PrefReleveBancaire> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque) {
            base.BeforeCall("ChargerSynthesePreferenceValeur");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter idConcept_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idMasque_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The Masque suffix picks this two-argument form on the remote side. The
                        // parameter array holds the Guid and then the Nullable<int>.
                        return ((Lanlavik.Data.BusinessResult<CO_PrefReleveBancaire>)(this.CallMethod(typeof(IReleveBancaireService), "ChargerSynthesePreferenceValeurMasque", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            idConcept_param,
                            idMasque_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // The four ChargerSynthesePreferenceValeur overloads all report the same name to
                // BeforeCall and AfterCall, so the hooks cannot tell which overload ran.
                base.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
		
		/// <summary>
		/// Overload taking contexte and idConcept, sent under
		/// ChargerSynthesePreferenceValeurContexte. It has the same parameter types as the
		/// two-argument ChargerAggregatPreferenceValeur, but it returns the CO_PrefReleveBancaire
		/// value itself rather than an aggregate.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<CO_PrefReleveBancaire> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept) {
            base.BeforeCall("ChargerSynthesePreferenceValeur");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter contexte_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idConcept_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The Contexte suffix separates this operation from the Masque form, which
                        // also has two parameters but of different types.
                        return ((Lanlavik.Data.BusinessResult<CO_PrefReleveBancaire>)(this.CallMethod(typeof(IReleveBancaireService), "ChargerSynthesePreferenceValeurContexte", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            contexte_param,
                            idConcept_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
		
		/// <summary>
		/// The fullest overload, taking contexte, idConcept and optional idMasque. It is sent under
		/// ChargerSynthesePreferenceValeurContexteMasque. Its parameter order matches the
		/// three-argument ChargerAggregatPreferenceValeur.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<CO_PrefReleveBancaire> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque) {
            base.BeforeCall("ChargerSynthesePreferenceValeur");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter contexte_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idConcept_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idMasque_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The operation name combines both suffixes, matching the parameters
                        // present: contexte and idMasque.
                        return ((Lanlavik.Data.BusinessResult<CO_PrefReleveBancaire>)(this.CallMethod(typeof(IReleveBancaireService), "ChargerSynthesePreferenceValeurContexteMasque", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            contexte_param,
                            idConcept_param,
                            idMasque_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
		
		/// <summary>
		/// Sends contexte, idConcept and the CO_PrefReleveBancaire entity, with the entity last. It
		/// returns a non-generic BusinessResult. A null entite is forwarded as null, typed
		/// CO_PrefReleveBancaire.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, CO_PrefReleveBancaire entite) {
            base.BeforeCall("EnregistrerPreferenceValeur");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter contexte_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idConcept_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter entite_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(entite, typeof(CO_PrefReleveBancaire), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IReleveBancaireService), "EnregistrerPreferenceValeur", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            contexte_param,
                            idConcept_param,
                            entite_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("EnregistrerPreferenceValeur");
            }
        }
		
		/// <summary>
		/// Overload that inserts an optional idMasque between idConcept and entite, so the entity
		/// moves to fourth place in the array. It is sent under EnregistrerPreferenceValeurMasque,
		/// while the hooks still receive EnregistrerPreferenceValeur.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, CO_PrefReleveBancaire entite) {
            base.BeforeCall("EnregistrerPreferenceValeur");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter contexte_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idConcept_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idMasque_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter entite_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(entite, typeof(CO_PrefReleveBancaire), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The Masque suffix is the only thing that tells this operation apart from
                        // the three-argument EnregistrerPreferenceValeur on the remote side.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IReleveBancaireService), "EnregistrerPreferenceValeurMasque", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            contexte_param,
                            idConcept_param,
                            idMasque_param,
                            entite_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("EnregistrerPreferenceValeur");
            }
        }
		
		/// <summary>
		/// Takes an idCategorie and returns a list of PreferenceCompta closed over
		/// TypeSaisiePrefReleveBancaire, the generic argument of the IPreferenceComptaService
		/// interface this class implements. Unlike the preference overloads above, the operation
		/// name sent matches the method name.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeSaisiePrefReleveBancaire>>> ChargerListePreferenceCompta(System.Guid idCategorie) {
            base.BeforeCall("ChargerListePreferenceCompta");
            try {
                int attempts_remaining = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter idCategorie_param = new Lanlavik.ServiceModel.SingleChannelCallParameter(idCategorie, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast target nests three generic levels: BusinessResult, List and
                        // PreferenceCompta of the enum. A result differing at any level fails the
                        // cast inside the retry loop.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeSaisiePrefReleveBancaire>>>)(this.CallMethod(typeof(IReleveBancaireService), "ChargerListePreferenceCompta", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            idCategorie_param})));
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, attempts_remaining)) {
                            attempts_remaining = (attempts_remaining + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Being the last member, this AfterCall closes the same BeforeCall/AfterCall
                // pairing that every method in the class uses, whether the call returned or threw.
                base.AfterCall("ChargerListePreferenceCompta");
            }
        }
	}
	
	#endregion
	
}
