#pragma warning disable
namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter {

	///<summary>
	///Proxy to call 'IParametrageService' service from client.
	///</summary>
	public class IParametrageService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametrageService, Lanlavik.ServiceModel.IServiceBase {


		#region Public methods 

		//Constructor
		public IParametrageService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) {
		}

		///<summary>
		///Proxy for 'IParametrageService.ObtenirParametrageEcran'
		///</summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.ParametrageEcran> ObtenirParametrageEcran(System.Guid ecranId, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte) {
			// This runs before the outer try. If BeforeCall throws, AfterCall is not called for
			// this call. BeforeCall and AfterCall get the same name string, so the two hooks pair
			// up only while both literals stay identical.
			this.BeforeCall("ObtenirParametrageEcran");
			try {
				// This counts the retries already made for this public call. OnExceptionCall sees
				// 0 on the first failure, 1 on the second, and so on. It starts again at 0 on
				// every new call.
				int callAttempt = 0;
// The label sits inside the outer try, so jumping back here never leaves it. The finally block,
// and with it AfterCall, runs once per public call, not once per attempt. Example: two retries and
// then a third failure give attempts with callAttempt 0, 1 and 2, one BeforeCall, one AfterCall,
// and the third exception rethrown to the caller.
repeatcall:
				try {
					// The parameters are rebuilt on every attempt from the same argument
					// references. A retry therefore sends whatever those arguments hold at that
					// moment. The declared type is passed explicitly rather than read from the
					// value, so a null argument still carries a type.
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(ecranId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// contexte may be null, and a null has no runtime type to read. The typeof
					// here keeps the slot typed either way.
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// CallMethod returns object, and the cast to the declared result type sits
					// inside the try. A result of another type raises InvalidCastException, which
					// goes through OnExceptionCall like any other failure and may be retried. The
					// interface type and the name string identify the contract member, so the name
					// must match it exactly. The array follows the order of the method signature.
					Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.ParametrageEcran> returnValue = (Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.ParametrageEcran>)this.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametrageService), "ObtenirParametrageEcran", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter1, parameter2 });
					return returnValue;
				}
				catch(System.Exception exception) {
					// Only the base class decides whether to retry. This method sets no limit of
					// its own, so the number of attempts depends entirely on what OnExceptionCall
					// returns for each callAttempt. Every exception type reaches it, including one
					// raised while packing parameters or casting the result.
					if (this.OnExceptionCall(exception, callAttempt)) {
						callAttempt++;
						// goto leaves the catch and re-enters the inner try for a fresh attempt.
						// C# allows this jump because the label is in an enclosing block.
						goto repeatcall;
					}
					else {
						// A bare throw keeps the original stack trace of the failed attempt. It is
						// reached as soon as OnExceptionCall returns false.
						throw;
					}
				}

			}
			finally {
				// This runs after a successful return, after the final rethrow, and also when
				// OnExceptionCall itself throws.
				this.AfterCall("ObtenirParametrageEcran");
			}

		}
		///<summary>
		///Proxy for 'IParametrageService.ObtenirListeDefinitionClasseDepuisListeTeteDeGrappe'
		///</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.DefinitionClasse>> ObtenirListeDefinitionClasseDepuisListeTeteDeGrappe(System.Collections.Generic.IEnumerable<System.Guid> listeClasseMetierId, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumProfondeurChargement profondeurChargement, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte, bool afficherDonneesNonLivrees) {
			this.BeforeCall("ObtenirListeDefinitionClasseDepuisListeTeteDeGrappe");
			try {
				int callAttempt = 0;
repeatcall:
				try {
					// The sequence is passed through as the caller gave it, without being turned
					// into a list. A retry packs the same sequence object again.
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeClasseMetierId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// The enum is packed under its enum type, not its underlying integer type.
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(profondeurChargement, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumProfondeurChargement), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// The bool is boxed, so its type is given as System.Boolean, the same type as
					// bool.
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(afficherDonneesNonLivrees, typeof(System.Boolean), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// This call has the same signature as
					// ObtenirListeDefinitionClasseDetailleDepuisListeTeteDeGrappe. This name
					// string is all that tells the two requests apart.
					Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.DefinitionClasse>> returnValue = (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.DefinitionClasse>>)this.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametrageService), "ObtenirListeDefinitionClasseDepuisListeTeteDeGrappe", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter1, parameter2, parameter3, parameter4 });
					return returnValue;
				}
				catch(System.Exception exception) {
					if (this.OnExceptionCall(exception, callAttempt)) {
						callAttempt++;
						goto repeatcall;
					}
					else {
						throw;
					}
				}

			}
			finally {
				this.AfterCall("ObtenirListeDefinitionClasseDepuisListeTeteDeGrappe");
			}

		}
		///<summary>
		///Proxy for 'IParametrageService.ObtenirListeDefinitionClasseDetailleDepuisListeTeteDeGrappe'
		///</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.DefinitionClasse>> ObtenirListeDefinitionClasseDetailleDepuisListeTeteDeGrappe(System.Collections.Generic.IEnumerable<System.Guid> listeClasseMetierId, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumProfondeurChargement profondeurChargement, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte, bool afficherDonneesNonLivrees) {
			// The hook name must stay "…Detaille…" to match the member name sent below. Otherwise
			// the hooks report a call other than the one made.
			this.BeforeCall("ObtenirListeDefinitionClasseDetailleDepuisListeTeteDeGrappe");
			try {
				int callAttempt = 0;
repeatcall:
				try {
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeClasseMetierId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(profondeurChargement, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumProfondeurChargement), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(afficherDonneesNonLivrees, typeof(System.Boolean), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// This call has the same argument list as the non-detailed variant above. Only
					// this name string selects the detailed member.
					Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.DefinitionClasse>> returnValue = (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.DefinitionClasse>>)this.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametrageService), "ObtenirListeDefinitionClasseDetailleDepuisListeTeteDeGrappe", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter1, parameter2, parameter3, parameter4 });
					return returnValue;
				}
				catch(System.Exception exception) {
					if (this.OnExceptionCall(exception, callAttempt)) {
						callAttempt++;
						goto repeatcall;
					}
					else {
						throw;
					}
				}

			}
			finally {
				this.AfterCall("ObtenirListeDefinitionClasseDetailleDepuisListeTeteDeGrappe");
			}

		}
		///<summary>
		///Proxy for 'IParametrageService.ObtenirListeClasseMetierId'
		///</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeClasseMetierId(string perimetre, string codeClasse, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte) {
			this.BeforeCall("ObtenirListeClasseMetierId");
			try {
				int callAttempt = 0;
repeatcall:
				try {
					// perimetre and codeClasse are both strings, so swapping them would still
					// compile and still be sent. Only the order here ties each value to its role.
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetre, typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeClasse, typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> returnValue = (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>>)this.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametrageService), "ObtenirListeClasseMetierId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter1, parameter2, parameter3 });
					return returnValue;
				}
				catch(System.Exception exception) {
					if (this.OnExceptionCall(exception, callAttempt)) {
						callAttempt++;
						goto repeatcall;
					}
					else {
						throw;
					}
				}

			}
			finally {
				this.AfterCall("ObtenirListeClasseMetierId");
			}

		}
		///<summary>
		///Proxy for 'IParametrageService.ObtenirListeNupleId'
		///</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeNupleId(string perimetre, string codeNuple, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte) {
			this.BeforeCall("ObtenirListeNupleId");
			try {
				int callAttempt = 0;
repeatcall:
				try {
					// perimetre and codeNuple share the string type, so only their position
					// distinguishes them in the array.
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetre, typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeNuple, typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> returnValue = (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>>)this.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametrageService), "ObtenirListeNupleId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter1, parameter2, parameter3 });
					return returnValue;
				}
				catch(System.Exception exception) {
					if (this.OnExceptionCall(exception, callAttempt)) {
						callAttempt++;
						goto repeatcall;
					}
					else {
						throw;
					}
				}

			}
			finally {
				this.AfterCall("ObtenirListeNupleId");
			}

		}
		///<summary>
		///Proxy for 'IParametrageService.ObtenirListeDefinitionNuple'
		///</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.DefinitionNuple>> ObtenirListeDefinitionNuple(System.Guid nupleId, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte) {
			this.BeforeCall("ObtenirListeDefinitionNuple");
			try {
				int callAttempt = 0;
repeatcall:
				try {
					// The Guid is a value type, so this slot is never null. Guid.Empty is still
					// sent as an ordinary value.
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(nupleId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.DefinitionNuple>> returnValue = (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.DefinitionNuple>>)this.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametrageService), "ObtenirListeDefinitionNuple", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter1, parameter2 });
					return returnValue;
				}
				catch(System.Exception exception) {
					if (this.OnExceptionCall(exception, callAttempt)) {
						callAttempt++;
						goto repeatcall;
					}
					else {
						throw;
					}
				}

			}
			finally {
				this.AfterCall("ObtenirListeDefinitionNuple");
			}

		}
		///<summary>
		///Proxy for 'IParametrageService.ObtenirNupleEnfantId'
		///</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Guid> ObtenirNupleEnfantId(System.Guid relationNupleId, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte) {
			this.BeforeCall("ObtenirNupleEnfantId");
			try {
				int callAttempt = 0;
repeatcall:
				try {
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(relationNupleId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// The payload of this result is a Guid, a value type, rather than a list or an
					// object.
					Lanlavik.Data.BusinessResult<System.Guid> returnValue = (Lanlavik.Data.BusinessResult<System.Guid>)this.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametrageService), "ObtenirNupleEnfantId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter1, parameter2 });
					return returnValue;
				}
				catch(System.Exception exception) {
					if (this.OnExceptionCall(exception, callAttempt)) {
						callAttempt++;
						goto repeatcall;
					}
					else {
						throw;
					}
				}

			}
			finally {
				this.AfterCall("ObtenirNupleEnfantId");
			}

		}
		///<summary>
		///Proxy for 'IParametrageService.ObtenirDonneeDefinitionPourDescripteur'
		///</summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeDefinitionPourDescripteur> ObtenirDonneeDefinitionPourDescripteur(System.Guid donneeDefinitionId, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte) {
			this.BeforeCall("ObtenirDonneeDefinitionPourDescripteur");
			try {
				int callAttempt = 0;
repeatcall:
				try {
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(donneeDefinitionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeDefinitionPourDescripteur> returnValue = (Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeDefinitionPourDescripteur>)this.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametrageService), "ObtenirDonneeDefinitionPourDescripteur", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter1, parameter2 });
					return returnValue;
				}
				catch(System.Exception exception) {
					if (this.OnExceptionCall(exception, callAttempt)) {
						callAttempt++;
						goto repeatcall;
					}
					else {
						throw;
					}
				}

			}
			finally {
				this.AfterCall("ObtenirDonneeDefinitionPourDescripteur");
			}

		}
		///<summary>
		///Proxy for 'IParametrageService.ObtenirListeClasseMetierParentId'
		///</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeClasseMetierParentId(System.Guid classeMetierEnfantId, System.Nullable<System.Guid> relationClasseMetierId, string nomRelation, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte) {
			// This call takes both an optional relation id and a relation name. Either may arrive
			// without a value.
			this.BeforeCall("ObtenirListeClasseMetierParentId");
			try {
				int callAttempt = 0;
repeatcall:
				try {
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(classeMetierEnfantId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// A Nullable<Guid> without a value boxes to null. The explicit Nullable<Guid>
					// type is therefore the only thing that still describes this slot.
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(relationClasseMetierId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// nomRelation may be null. The declared String type keeps the slot typed even
					// then.
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(nomRelation, typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> returnValue = (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>>)this.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametrageService), "ObtenirListeClasseMetierParentId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter1, parameter2, parameter3, parameter4 });
					return returnValue;
				}
				catch(System.Exception exception) {
					if (this.OnExceptionCall(exception, callAttempt)) {
						callAttempt++;
						goto repeatcall;
					}
					else {
						throw;
					}
				}

			}
			finally {
				this.AfterCall("ObtenirListeClasseMetierParentId");
			}

		}
		///<summary>
		///Proxy for 'IParametrageService.VerifierExistenceParentObligatoire'
		///</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Boolean> VerifierExistenceParentObligatoire(System.Guid classeMetierEnfantId, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte) {
			this.BeforeCall("VerifierExistenceParentObligatoire");
			try {
				int callAttempt = 0;
repeatcall:
				try {
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(classeMetierEnfantId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// The result wraps a Boolean. The call only fails through an exception, never
					// through this value.
					Lanlavik.Data.BusinessResult<System.Boolean> returnValue = (Lanlavik.Data.BusinessResult<System.Boolean>)this.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametrageService), "VerifierExistenceParentObligatoire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter1, parameter2 });
					return returnValue;
				}
				catch(System.Exception exception) {
					if (this.OnExceptionCall(exception, callAttempt)) {
						callAttempt++;
						goto repeatcall;
					}
					else {
						throw;
					}
				}

			}
			finally {
				this.AfterCall("VerifierExistenceParentObligatoire");
			}

		}
		///<summary>
		///Proxy for 'IParametrageService.ObtenirListeClasseMetierDetail'
		///</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseMetierDetail>> ObtenirListeClasseMetierDetail(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId, bool utiliserVersionTest) {
			// Unlike most calls here, this one takes no contexte. It is scoped by perimeter and
			// version ids instead.
			this.BeforeCall("ObtenirListeClasseMetierDetail");
			try {
				int callAttempt = 0;
repeatcall:
				try {
					// The declared type is List<Guid> here, where other calls use
					// IEnumerable<Guid>. It has to be List<Guid> because the other argument types
					// given here follow this method's signature.
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// When versionId has no value, it is sent as a null under the Nullable<Guid>
					// type.
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// The flag travels as a boxed Boolean in the fourth position, after the
					// version ids.
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(utiliserVersionTest, typeof(System.Boolean), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseMetierDetail>> returnValue = (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseMetierDetail>>)this.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametrageService), "ObtenirListeClasseMetierDetail", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter1, parameter2, parameter3, parameter4 });
					return returnValue;
				}
				catch(System.Exception exception) {
					if (this.OnExceptionCall(exception, callAttempt)) {
						callAttempt++;
						goto repeatcall;
					}
					else {
						throw;
					}
				}

			}
			finally {
				this.AfterCall("ObtenirListeClasseMetierDetail");
			}

		}
		///<summary>
		///Proxy for 'IParametrageService.ObtenirProcessusPourListeClasse'
		///</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Compta.Common.ApplicationParametree.Commun.ProcessusPourUtilisation>> ObtenirProcessusPourListeClasse(System.Collections.Generic.IEnumerable<System.Guid> listeClasseMetierId, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte) {
			// The result is a dictionary keyed by Guid, so each requested class id can be matched
			// to its own entry.
			this.BeforeCall("ObtenirProcessusPourListeClasse");
			try {
				int callAttempt = 0;
repeatcall:
				try {
					// The same sequence object is packed on each retry. Whatever state it is in at
					// that moment is what gets packed.
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeClasseMetierId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Compta.Common.ApplicationParametree.Commun.ProcessusPourUtilisation>> returnValue = (Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Compta.Common.ApplicationParametree.Commun.ProcessusPourUtilisation>>)this.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametrageService), "ObtenirProcessusPourListeClasse", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter1, parameter2 });
					return returnValue;
				}
				catch(System.Exception exception) {
					if (this.OnExceptionCall(exception, callAttempt)) {
						callAttempt++;
						goto repeatcall;
					}
					else {
						throw;
					}
				}

			}
			finally {
				this.AfterCall("ObtenirProcessusPourListeClasse");
			}

		}
		///<summary>
		///Proxy for 'IParametrageService.ObtenirListeAutoInstanciationPourEvenement'
		///</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.AutoInstanciationPourUtilisation>> ObtenirListeAutoInstanciationPourEvenement(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeEvenementDeclencheur evenementDeclencheur, System.Nullable<System.Guid> ecranId, System.Nullable<System.Guid> arbreId, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte) {
			this.BeforeCall("ObtenirListeAutoInstanciationPourEvenement");
			try {
				int callAttempt = 0;
repeatcall:
				try {
					// The trigger event is packed under its enum type, not as its underlying
					// integer.
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(evenementDeclencheur, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeEvenementDeclencheur), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// ecranId and arbreId are both optional. Either may be null when boxed, and
					// only the declared type then identifies the slot.
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(ecranId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// This shares the Nullable<Guid> type with ecranId, so only the position
					// separates the two ids.
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(arbreId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.AutoInstanciationPourUtilisation>> returnValue = (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.AutoInstanciationPourUtilisation>>)this.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametrageService), "ObtenirListeAutoInstanciationPourEvenement", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter1, parameter2, parameter3, parameter4 });
					return returnValue;
				}
				catch(System.Exception exception) {
					if (this.OnExceptionCall(exception, callAttempt)) {
						callAttempt++;
						goto repeatcall;
					}
					else {
						throw;
					}
				}

			}
			finally {
				this.AfterCall("ObtenirListeAutoInstanciationPourEvenement");
			}

		}
		///<summary>
		///Proxy for 'IParametrageService.ObtenirListeProcessus'
		///</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ProcessusPourUtilisation>> ObtenirListeProcessus(string nomProcessus, bool obtenirClasseEtalon, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte) {
			this.BeforeCall("ObtenirListeProcessus");
			try {
				int callAttempt = 0;
repeatcall:
				try {
					// nomProcessus may be null. The String type is given explicitly for that case.
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(nomProcessus, typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// The flag sits between the name and the context. Its position in the array
					// follows the signature.
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(obtenirClasseEtalon, typeof(System.Boolean), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ProcessusPourUtilisation>> returnValue = (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ProcessusPourUtilisation>>)this.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametrageService), "ObtenirListeProcessus", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter1, parameter2, parameter3 });
					return returnValue;
				}
				catch(System.Exception exception) {
					if (this.OnExceptionCall(exception, callAttempt)) {
						callAttempt++;
						goto repeatcall;
					}
					else {
						throw;
					}
				}

			}
			finally {
				this.AfterCall("ObtenirListeProcessus");
			}

		}
		///<summary>
		///Proxy for 'IParametrageService.ObtenirListeProcessusPourUtilisation'
		///</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ProcessusPourUtilisation>> ObtenirListeProcessusPourUtilisation(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId, bool utiliserVersionTest) {
			// This call has the same argument list and types as ObtenirListeClasseMetierDetail.
			// Only the member name and the result type differ.
			this.BeforeCall("ObtenirListeProcessusPourUtilisation");
			try {
				int callAttempt = 0;
repeatcall:
				try {
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(utiliserVersionTest, typeof(System.Boolean), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// The cast targets a list of ProcessusPourUtilisation. A payload of any other
					// type fails here and passes through OnExceptionCall.
					Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ProcessusPourUtilisation>> returnValue = (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ProcessusPourUtilisation>>)this.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametrageService), "ObtenirListeProcessusPourUtilisation", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter1, parameter2, parameter3, parameter4 });
					return returnValue;
				}
				catch(System.Exception exception) {
					if (this.OnExceptionCall(exception, callAttempt)) {
						callAttempt++;
						goto repeatcall;
					}
					else {
						throw;
					}
				}

			}
			finally {
				this.AfterCall("ObtenirListeProcessusPourUtilisation");
			}

		}
		///<summary>
		///Proxy for 'IParametrageService.ObtenirListeProcessusPourListeClasseMetier'
		///</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ProcessusPourUtilisation>> ObtenirListeProcessusPourListeClasseMetier(System.Collections.Generic.List<System.Guid> listeClasseMetierId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
			// This call takes neither contexte nor the test-version flag. It has three arguments
			// where its neighbours have four.
			this.BeforeCall("ObtenirListeProcessusPourListeClasseMetier");
			try {
				int callAttempt = 0;
repeatcall:
				try {
					// The declared type is List<Guid>, matching this method's signature rather
					// than the IEnumerable<Guid> used elsewhere.
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeClasseMetierId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ProcessusPourUtilisation>> returnValue = (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ProcessusPourUtilisation>>)this.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametrageService), "ObtenirListeProcessusPourListeClasseMetier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter1, parameter2, parameter3 });
					return returnValue;
				}
				catch(System.Exception exception) {
					if (this.OnExceptionCall(exception, callAttempt)) {
						callAttempt++;
						goto repeatcall;
					}
					else {
						throw;
					}
				}

			}
			finally {
				this.AfterCall("ObtenirListeProcessusPourListeClasseMetier");
			}

		}
		///<summary>
		///Proxy for 'IParametrageService.ObtenirReglesValidationUnitaire'
		///</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.RegleValidationUnitaire>> ObtenirReglesValidationUnitaire(System.Collections.Generic.IEnumerable<System.Guid> listeDonneesAfficheesId, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte) {
			this.BeforeCall("ObtenirReglesValidationUnitaire");
			try {
				int callAttempt = 0;
repeatcall:
				try {
					// These ids are passed as a sequence under IEnumerable<Guid>, as in the other
					// list-taking calls.
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDonneesAfficheesId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.RegleValidationUnitaire>> returnValue = (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.RegleValidationUnitaire>>)this.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametrageService), "ObtenirReglesValidationUnitaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter1, parameter2 });
					return returnValue;
				}
				catch(System.Exception exception) {
					if (this.OnExceptionCall(exception, callAttempt)) {
						callAttempt++;
						goto repeatcall;
					}
					else {
						throw;
					}
				}

			}
			finally {
				this.AfterCall("ObtenirReglesValidationUnitaire");
			}

		}

		///<summary>
		///Proxy for 'IParametrageService.ObtenirListeRegleConditionPertinence'
		///</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Tuple<System.Guid, Lanlavik.Compta.Common.ApplicationParametree.Commun.Regle>>> ObtenirListeRegleConditionPertinence(System.Collections.Generic.IEnumerable<System.Guid> listeEcranId, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte) {
			this.BeforeCall("ObtenirListeRegleConditionPertinence");
			try {
				int callAttempt = 0;
repeatcall:
				try {
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeEcranId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// Each list entry pairs a Guid with a Regle through System.Tuple.
					Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Tuple<System.Guid, Lanlavik.Compta.Common.ApplicationParametree.Commun.Regle>>> returnValue = (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Tuple<System.Guid, Lanlavik.Compta.Common.ApplicationParametree.Commun.Regle>>>)this.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametrageService), "ObtenirListeRegleConditionPertinence", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter1, parameter2 });
					return returnValue;
				}
				catch(System.Exception exception) {
					if (this.OnExceptionCall(exception, callAttempt)) {
						callAttempt++;
						goto repeatcall;
					}
					else {
						throw;
					}
				}

			}
			finally {
				this.AfterCall("ObtenirListeRegleConditionPertinence");
			}

		}
		///<summary>
		///Proxy for 'IParametrageService.ObtenirListeReaffectationCascadePourEcranId'
		///</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ReaffectationCascade>> ObtenirListeReaffectationCascadePourEcranId(System.Guid ecranId, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte) {
			this.BeforeCall("ObtenirListeReaffectationCascadePourEcranId");
			try {
				int callAttempt = 0;
repeatcall:
				try {
					// A single screen id, so this slot is never null.
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(ecranId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ReaffectationCascade>> returnValue = (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ReaffectationCascade>>)this.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametrageService), "ObtenirListeReaffectationCascadePourEcranId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter1, parameter2 });
					return returnValue;
				}
				catch(System.Exception exception) {
					if (this.OnExceptionCall(exception, callAttempt)) {
						callAttempt++;
						goto repeatcall;
					}
					else {
						throw;
					}
				}

			}
			finally {
				// This runs once, whether the call returns a result or rethrows.
				this.AfterCall("ObtenirListeReaffectationCascadePourEcranId");
			}

		}
		#endregion

	}

}
#pragma warning restore
