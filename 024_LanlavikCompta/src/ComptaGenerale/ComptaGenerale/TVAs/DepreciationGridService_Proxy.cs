/*
 * Forwards calls for the TVA control service and the TVA declaration calculation service. No
 * method here adds business logic; each one only passes a call on, wrapped in the same
 * hook-and-retry pattern. IControleTVAService_Proxy wraps each argument with its declared type and
 * sends the call through CallMethod, naming the interface type and the member.
 * CalculDeclarationTVAServiceDynamic_ForWCF_Adapter presents ICalculDeclarationTVAService and
 * forwards to an inner ICalculDeclarationTVAServiceDynamic_ForWCF.
 * CalculDeclarationTVAService_Adapter does the reverse. In every method BeforeCall runs once, the
 * call is retried while OnExceptionCall returns true, and AfterCall runs once in a finally block
 * whether the call returned or threw.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs {
    
    
    /// <summary>
    /// Sends each IControleTVAService call through the base class's single channel rather than an
    /// inner interface. Arguments are wrapped in SingleChannelCallParameter objects, and
    /// CallMethod's result is cast to the interface's return type.
    /// </summary>
    public class IControleTVAService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IControleTVAService {
        
        /// <summary>
        /// Hands caller, service provider and client context straight to SingleChannelProxyBase.
        /// The class declares no fields, so channel handling and the retry decision both come from
        /// the base.
        /// </summary>
        public IControleTVAService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Sends a CtrlTVAPeriode and an account length in that order. CallMethod receives the
        /// parameters positionally after the member name, so swapping inParam1 and inParam2 changes
        /// what the service gets.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AlimenterEtExporterCtrlTVA(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.CtrlTVAPeriode ctrlTVAPeriode, int tailleCompteDossier) {
			// BeforeCall sits outside the try, so if it throws, neither the retry loop nor
			// AfterCall runs for this call.
			this.BeforeCall("AlimenterEtExporterCtrlTVA");
			try {
				// attempt counts the failures so far and is handed to OnExceptionCall. That call
				// alone decides whether another try happens, because the loop has no limit of its
				// own.
				int attempt = 0;
				while (true) {
					try {
					// The parameter objects are rebuilt on each pass of the loop. The type given
					// is the declared parameter type, not the value's runtime type, so a null or a
					// derived instance is still described as CtrlTVAPeriode.
					Lanlavik.ServiceModel.SingleChannelCallParameter inParam1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(ctrlTVAPeriode, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.CtrlTVAPeriode), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter inParam2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(tailleCompteDossier, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// The cast is inside the inner try. If CallMethod returns an object of another
					// type, the InvalidCastException goes through OnExceptionCall like any other
					// failure and can lead to a retry.
					return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IControleTVAService), "AlimenterEtExporterCtrlTVA", inParam1, inParam2)));
					}
					catch (System.Exception ex) {
						// Example: the first try throws and OnExceptionCall(ex, 0) returns true,
						// so attempt becomes 1 and the call is sent again. If that try throws and
						// OnExceptionCall(ex, 1) returns false, the exception is rethrown.
						if (this.OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							// A bare throw keeps the exception's original stack trace. The caller
							// sees only the last failure; exceptions from earlier retried tries
							// are dropped.
							throw;
						}
					}
				}
			}
			finally {
				// Runs once per public call, after the final success or the rethrow, never once
				// per retry. The name string matches the one given to BeforeCall so the two hooks
				// pair up.
				this.AfterCall("AlimenterEtExporterCtrlTVA");
			}
		}
        
        /// <summary>
        /// Sends only a dossier Guid. The result is cast as a whole to the list-bearing
        /// BusinessResult, and the proxy neither reads nor alters the list inside it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.CtrlTVAPeriode>> ChargerListeCtrlTVAPeriode(System.Guid dossierId) {
            this.BeforeCall("ChargerListeCtrlTVAPeriode");
			try {
				int attempt = 0;
				while (true) {
					try {
					// Guid is a value type, so this argument can never be null. Guid.Empty is
					// wrapped and sent like any other value, with no check on this side.
					Lanlavik.ServiceModel.SingleChannelCallParameter inParam1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.CtrlTVAPeriode>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IControleTVAService), "ChargerListeCtrlTVAPeriode", inParam1)));
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("ChargerListeCtrlTVAPeriode");
			}
		}
        
        /// <summary>
        /// Sends dossier, declaration and account length in that order. The bool answer sits inside
        /// the BusinessResult, so a false answer is a normal return and never reaches the retry
        /// logic.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> EstControleTVAValide(System.Guid dossierId, System.Guid declarationId, int tailleCompte) {
            this.BeforeCall("EstControleTVAValide");
			try {
				int attempt = 0;
				while (true) {
					try {
					Lanlavik.ServiceModel.SingleChannelCallParameter inParam1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter inParam2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(declarationId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter inParam3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(tailleCompte, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IControleTVAService), "EstControleTVAValide", inParam1, inParam2, inParam3)));
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("EstControleTVAValide");
			}
		}
        
        /// <summary>
        /// Takes the same three arguments, in the same order, as EstControleTVAValide. On the
        /// channel the two differ only in the member name string and in the cast applied to the
        /// result.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.MouvementTVAControle>> ChargerListeControleMouvementTVA(System.Guid dossierId, System.Guid declarationId, int tailleCompte) {
            this.BeforeCall("ChargerListeControleMouvementTVA");
			try {
				int attempt = 0;
				while (true) {
					try {
					Lanlavik.ServiceModel.SingleChannelCallParameter inParam1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter inParam2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(declarationId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter inParam3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(tailleCompte, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// CallMethod is given this string, not the C# method. Renaming the interface
					// member without updating the string means the call no longer names that
					// member.
					return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.MouvementTVAControle>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IControleTVAService), "ChargerListeControleMouvementTVA", inParam1, inParam2, inParam3)));
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("ChargerListeControleMouvementTVA");
			}
		}
	}
    
    /// <summary>
    /// Implements ICalculDeclarationTVAService for its callers and forwards each call, with its
    /// arguments unchanged, to InnerInterface. ServiceProxyBase types InnerInterface as
    /// ICalculDeclarationTVAServiceDynamic_ForWCF, and each member here maps one for one onto a
    /// member of that contract with the same parameters.
    /// </summary>
    public class CalculDeclarationTVAServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ICalculDeclarationTVAServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ICalculDeclarationTVAService {
        
        /// <summary>
        /// The endpoint configuration name, the configuration file string, the context and the
        /// provider all go to ServiceProxyBase. This class keeps none of them and checks none of
        /// them.
        /// </summary>
        public CalculDeclarationTVAServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Unlike the single-channel proxy, this passes typed values straight to the inner
        /// interface, so no parameter wrapping, member name string or result cast is involved.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> CalculerJournalTVA(System.Guid dossierId, System.Guid declarationTVAId) {
			this.BeforeCall("CalculerJournalTVA");
			try {
				int attempt = 0;
				while (true) {
					try {
						// base.InnerInterface is read again on every attempt, so a retry uses
						// whatever instance the base class exposes at that moment.
						return base.InnerInterface.CalculerJournalTVA(dossierId, declarationTVAId);
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				// Runs after the final outcome even when OnExceptionCall has approved several
				// retries, so BeforeCall and AfterCall stay one pair per call.
				this.AfterCall("CalculerJournalTVA");
			}
		}
        
        /// <summary>
        /// Only thrown exceptions reach OnExceptionCall. A BusinessResult&lt;bool&gt; that reports
        /// failure is returned to the caller as is, without any retry.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> SupprimerCalculDeclarationTVA(System.Guid dossierId, System.Guid declarationTVAId) {
            this.BeforeCall("SupprimerCalculDeclarationTVA");
			try {
				int attempt = 0;
				while (true) {
					try {
						return base.InnerInterface.SupprimerCalculDeclarationTVA(dossierId, declarationTVAId);
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("SupprimerCalculDeclarationTVA");
			}
		}
        
        /// <summary>
        /// tailleCompte is forwarded as an int without a range check, so zero or a negative length
        /// reaches the inner service unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> CalculerTVAEncaissement(System.Guid dossierId, System.Guid declarationTVAId, int tailleCompte) {
            this.BeforeCall("CalculerTVAEncaissement");
			try {
				int attempt = 0;
				while (true) {
					try {
						return base.InnerInterface.CalculerTVAEncaissement(dossierId, declarationTVAId, tailleCompte);
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("CalculerTVAEncaissement");
			}
		}
        
        /// <summary>
        /// Takes the same arguments as CalculerTVAEncaissement plus compteId, which is forwarded
        /// third. compteId is unchecked, so Guid.Empty is passed on like any other value.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> CalculerTVAEncaissementPourUnCompte(System.Guid dossierId, System.Guid declarationTVAId, System.Guid compteId, int tailleCompte) {
            this.BeforeCall("CalculerTVAEncaissementPourUnCompte");
			try {
				int attempt = 0;
				while (true) {
					try {
						return base.InnerInterface.CalculerTVAEncaissementPourUnCompte(dossierId, declarationTVAId, compteId, tailleCompte);
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("CalculerTVAEncaissementPourUnCompte");
			}
		}
        
        public virtual Lanlavik.Data.BusinessResult<bool> SupprimerCalculTVAEncaissement(System.Guid dossierId, System.Guid declarationTVAId) {
            this.BeforeCall("SupprimerCalculTVAEncaissement");
			try {
				int attempt = 0;
				while (true) {
					try {
						return base.InnerInterface.SupprimerCalculTVAEncaissement(dossierId, declarationTVAId);
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("SupprimerCalculTVAEncaissement");
			}
		}
        
        /// <summary>
        /// The list is a reference, so every retry sends the same list object. If the inner call
        /// changed the list before throwing, the next attempt sees those changes. A null or empty
        /// list is forwarded without a check.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerRepartitionTvaTiers(System.Guid dossierId, System.Guid declarationTVAId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt> listeDeclTVATiersMvt, int tailleCompte, string codePays) {
            this.BeforeCall("EnregistrerRepartitionTvaTiers");
			try {
				int attempt = 0;
				while (true) {
					try {
						return base.InnerInterface.EnregistrerRepartitionTvaTiers(dossierId, declarationTVAId, listeDeclTVATiersMvt, tailleCompte, codePays);
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("EnregistrerRepartitionTvaTiers");
			}
		}
        
        /// <summary>
        /// listeCompteId, tvaId and tvaTaux are forwarded as given. No duplicate, empty, null or
        /// rate-range check happens on this side.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AffecterTvaSurComptesNonAffectes(System.Guid dossierId, System.Guid declarationTVAId, System.Collections.Generic.List<System.Guid> listeCompteId, System.Guid tvaId, decimal tvaTaux) {
            this.BeforeCall("AffecterTvaSurComptesNonAffectes");
			try {
				int attempt = 0;
				while (true) {
					try {
						return base.InnerInterface.AffecterTvaSurComptesNonAffectes(dossierId, declarationTVAId, listeCompteId, tvaId, tvaTaux);
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("AffecterTvaSurComptesNonAffectes");
			}
		}
        
        /// <summary>
        /// codePays is passed through untouched, including null or an empty string; any meaning it
        /// has is left to the inner service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> CalculerRecapTva(System.Guid dossierId, System.Guid declarationTVAId, string codePays) {
            this.BeforeCall("CalculerRecapTva");
			try {
				int attempt = 0;
				while (true) {
					try {
						return base.InnerInterface.CalculerRecapTva(dossierId, declarationTVAId, codePays);
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("CalculerRecapTva");
			}
		}
        
        /// <summary>
        /// All inputs travel in one ParamAffectationCodeTVA object, and the same object is resent
        /// on every retry.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ResultatAffectationCodeTVA> AffecterCodeTVA(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ParamAffectationCodeTVA paramAffectationCodeTVA) {
            this.BeforeCall("AffecterCodeTVA");
			try {
				int attempt = 0;
				while (true) {
					try {
						return base.InnerInterface.AffecterCodeTVA(paramAffectationCodeTVA);
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("AffecterCodeTVA");
			}
		}
        
        /// <summary>
        /// tailleNumeroCompte is a short here, while the other members take an int account length.
        /// It is forwarded without widening, matching the inner contract.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVAControleSolde>> CalculerDeclarationTVAControleSolde(System.Guid dossierId, System.Guid declarationTVAId, System.Guid exerciceId, short tailleNumeroCompte) {
            this.BeforeCall("CalculerDeclarationTVAControleSolde");
			try {
				int attempt = 0;
				while (true) {
					try {
						return base.InnerInterface.CalculerDeclarationTVAControleSolde(dossierId, declarationTVAId, exerciceId, tailleNumeroCompte);
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("CalculerDeclarationTVAControleSolde");
			}
		}
	}
    
    /// <summary>
    /// Does the reverse of the adapter above: it implements
    /// ICalculDeclarationTVAServiceDynamic_ForWCF and forwards to an ICalculDeclarationTVAService
    /// obtained through StandardServiceStubBase. It declares no constructor, so it is created
    /// through the implicit parameterless one and relies on the base for InnerInterface.
    /// </summary>
    public class CalculDeclarationTVAService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ICalculDeclarationTVAService>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ICalculDeclarationTVAServiceDynamic_ForWCF {
        
        /// <summary>
        /// If a call passes through both adapters, it runs inside two retry loops that decide
        /// separately. Example: with up to two retries on each side, the outer side makes up to
        /// three tries and each of them up to three inner tries, so the inner service can be called
        /// up to nine times.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> CalculerJournalTVA(System.Guid dossierId, System.Guid declarationTVAId) {
            this.BeforeCall("CalculerJournalTVA");
			try {
				int attempt = 0;
				while (true) {
					try {
						// Here base.InnerInterface is the ICalculDeclarationTVAService
						// implementation, the reverse of the type the client-side adapter forwards
						// to.
						return base.InnerInterface.CalculerJournalTVA(dossierId, declarationTVAId);
					}
					catch (System.Exception ex) {
						// attempt counts only the failures seen on this side. Retries made by a
						// caller's own loop start their own count at zero.
						if (this.OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("CalculerJournalTVA");
			}
		}
        
        public virtual Lanlavik.Data.BusinessResult<bool> SupprimerCalculDeclarationTVA(System.Guid dossierId, System.Guid declarationTVAId) {
            this.BeforeCall("SupprimerCalculDeclarationTVA");
			try {
				int attempt = 0;
				while (true) {
					try {
						return base.InnerInterface.SupprimerCalculDeclarationTVA(dossierId, declarationTVAId);
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("SupprimerCalculDeclarationTVA");
			}
		}
        
        public virtual Lanlavik.Data.BusinessResult<bool> CalculerTVAEncaissement(System.Guid dossierId, System.Guid declarationTVAId, int tailleCompte) {
            this.BeforeCall("CalculerTVAEncaissement");
			try {
				int attempt = 0;
				while (true) {
					try {
						return base.InnerInterface.CalculerTVAEncaissement(dossierId, declarationTVAId, tailleCompte);
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("CalculerTVAEncaissement");
			}
		}
        
        public virtual Lanlavik.Data.BusinessResult<bool> CalculerTVAEncaissementPourUnCompte(System.Guid dossierId, System.Guid declarationTVAId, System.Guid compteId, int tailleCompte) {
            this.BeforeCall("CalculerTVAEncaissementPourUnCompte");
			try {
				int attempt = 0;
				while (true) {
					try {
						return base.InnerInterface.CalculerTVAEncaissementPourUnCompte(dossierId, declarationTVAId, compteId, tailleCompte);
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("CalculerTVAEncaissementPourUnCompte");
			}
		}
        
        /// <summary>
        /// This method has no tailleCompte argument, unlike CalculerTVAEncaissement, so the inner
        /// service receives only the two Guids.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> SupprimerCalculTVAEncaissement(System.Guid dossierId, System.Guid declarationTVAId) {
            this.BeforeCall("SupprimerCalculTVAEncaissement");
			try {
				int attempt = 0;
				while (true) {
					try {
						return base.InnerInterface.SupprimerCalculTVAEncaissement(dossierId, declarationTVAId);
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("SupprimerCalculTVAEncaissement");
			}
		}
        
        /// <summary>
        /// The same list instance is forwarded on every attempt, so changes made by a failed inner
        /// try stay visible to the next one.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerRepartitionTvaTiers(System.Guid dossierId, System.Guid declarationTVAId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt> listeDeclTVATiersMvt, int tailleCompte, string codePays) {
            this.BeforeCall("EnregistrerRepartitionTvaTiers");
			try {
				int attempt = 0;
				while (true) {
					try {
						return base.InnerInterface.EnregistrerRepartitionTvaTiers(dossierId, declarationTVAId, listeDeclTVATiersMvt, tailleCompte, codePays);
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("EnregistrerRepartitionTvaTiers");
			}
		}
        
        public virtual Lanlavik.Data.BusinessResult AffecterTvaSurComptesNonAffectes(System.Guid dossierId, System.Guid declarationTVAId, System.Collections.Generic.List<System.Guid> listeCompteId, System.Guid tvaId, decimal tvaTaux) {
            this.BeforeCall("AffecterTvaSurComptesNonAffectes");
			try {
				int attempt = 0;
				while (true) {
					try {
						return base.InnerInterface.AffecterTvaSurComptesNonAffectes(dossierId, declarationTVAId, listeCompteId, tvaId, tvaTaux);
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("AffecterTvaSurComptesNonAffectes");
			}
		}
        
        public virtual Lanlavik.Data.BusinessResult<bool> CalculerRecapTva(System.Guid dossierId, System.Guid declarationTVAId, string codePays) {
            this.BeforeCall("CalculerRecapTva");
			try {
				int attempt = 0;
				while (true) {
					try {
						return base.InnerInterface.CalculerRecapTva(dossierId, declarationTVAId, codePays);
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("CalculerRecapTva");
			}
		}
        
        /// <summary>
        /// The ResultatAffectationCodeTVA comes back inside the BusinessResult exactly as the inner
        /// service built it; nothing here inspects or copies it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ResultatAffectationCodeTVA> AffecterCodeTVA(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ParamAffectationCodeTVA paramAffectationCodeTVA) {
            this.BeforeCall("AffecterCodeTVA");
			try {
				int attempt = 0;
				while (true) {
					try {
						return base.InnerInterface.AffecterCodeTVA(paramAffectationCodeTVA);
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("AffecterCodeTVA");
			}
		}
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVAControleSolde>> CalculerDeclarationTVAControleSolde(System.Guid dossierId, System.Guid declarationTVAId, System.Guid exerciceId, short tailleNumeroCompte) {
            this.BeforeCall("CalculerDeclarationTVAControleSolde");
			try {
				int attempt = 0;
				while (true) {
					try {
						// The short argument goes through unchanged, so both adapters pass the
						// same numeric type end to end.
						return base.InnerInterface.CalculerDeclarationTVAControleSolde(dossierId, declarationTVAId, exerciceId, tailleNumeroCompte);
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				// Last hook of the file's final member, and it behaves like every other AfterCall:
				// it runs once per call, after success or after the rethrow.
				this.AfterCall("CalculerDeclarationTVAControleSolde");
			}
		}
	}
}
