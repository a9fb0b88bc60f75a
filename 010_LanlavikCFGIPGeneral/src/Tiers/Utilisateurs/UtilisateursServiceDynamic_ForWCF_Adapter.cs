/*
 * Exposes the users service contract IUtilisateursService by forwarding each call to the WCF
 * channel that ServiceProxyBase provides as InnerInterface. Every method follows the same
 * sequence: BeforeCall with the operation name, one or more attempts on InnerInterface, then
 * AfterCall with that same name from a finally block. A failed attempt is passed to
 * OnExceptionCall together with a zero-based count of the failures so far. If it answers true, the
 * call is repeated with unchanged arguments; if it answers false, the original exception is
 * rethrown. Return values, out parameters and BusinessResult objects come back from the inner
 * channel as they are; the adapter does not inspect or alter them.
 */
namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
	using System;
	using System.Collections.Generic;
	using Lanlavik.ServiceModel;
	using Lanlavik.CFGIP.Common;
	using Lanlavik.Data;
	
	
	/// <summary>
	/// Adaptateur générique de proxy WCF vers ISMS
	/// Adapter WCF proxy to fit ISMS proxy pattern
	/// </summary>
	public class UtilisateursServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IUtilisateursServiceDynamic_ForWCF>, IUtilisateursService, Lanlavik.ServiceModel.IServiceBase {
		
		/// <summary>
		/// Passes the endpoint configuration name, the WCF configuration file, the client context
		/// and the service provider straight to ServiceProxyBase. The adapter declares no fields of
		/// its own, so any channel or context state lives in the base class.
		/// </summary>
		public UtilisateursServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) :
				base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
		}
		
		/// <summary>
		/// Reads users through the inner channel. The list is the return value, while the business
		/// outcome is given back through the businessResult out parameter. The block below is the
		/// retry template that every other method in this class repeats.
		/// </summary>
		public virtual System.Collections.Generic.List<Utilisateur> LireListeUtilisateurs(Lanlavik.CFGIP.Common.Application applicationsConcernees, ContenuUtilisateur criteres, out Lanlavik.Data.BusinessResult businessResult, bool filtreSurUtilisateursInterne) {
			// BeforeCall sits outside the try block, so if it throws, AfterCall is not run for
			// this call and no attempt is made.
			this.BeforeCall("LireListeUtilisateurs");
			// Declared before the try so it can be returned after the finally. The compiler treats
			// it as assigned because the loop can only be left normally through the break that
			// follows a successful call.
			System.Collections.Generic.List<Utilisateur> result;
			try {
				// Counts failed attempts and is passed to OnExceptionCall. Example: if the call
				// fails, fails again and then succeeds, OnExceptionCall sees 0 and then 1, the
				// inner operation runs three times, and BeforeCall and AfterCall each run once.
				int num = 0;
				
				// The loop has no limit of its own. Only a successful call or a false answer from
				// OnExceptionCall ends it.
				while (true){
					try {
						// businessResult is set by the inner call. Because it is an out parameter,
						// it is assigned whenever this line completes, which is the only path to
						// the return.
						result = this.InnerInterface.LireListeUtilisateurs(applicationsConcernees, criteres, out businessResult, filtreSurUtilisateursInterne);
						break;
					}
					catch (System.Exception exception) {
						// A true result means the same call is issued again with the same argument
						// objects. Nothing in the adapter resets or copies them between attempts.
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							// A bare throw rethrows the caught exception with its original stack
							// trace, so callers see the channel's own error, not a wrapped one.
							throw;
						}
					}
				}
			}
			finally {
				// Runs exactly once per public call, after the last attempt, whether the method
				// returns or throws. It uses the same name literal as BeforeCall.
				this.AfterCall("LireListeUtilisateurs");
			}
			return result;
		}
		
		/// <summary>
		/// Sends added users, modified users and deleted user ids in a single inner call. On a
		/// retry, all three lists are sent again in full, since the adapter keeps no record of how
		/// far a failed attempt got.
		/// </summary>
		public virtual void EnregistrerListeUtilisateurs(System.Collections.Generic.List<Utilisateur> utilisateursAjoutes, System.Collections.Generic.List<Utilisateur> utilisateursModifies, System.Collections.Generic.List<System.Guid> idUtilisateursSupprimes, Lanlavik.CFGIP.Common.Application applicationConcernee, ContenuUtilisateur criteres, out Lanlavik.Data.BusinessResult businessResult) {
			this.BeforeCall("EnregistrerListeUtilisateurs");
			try {
				int num = 0;
				
				while (true){
					try {
						// The method has no return value, so the outcome reaches the caller only
						// through businessResult, which is assigned once this call succeeds.
						this.InnerInterface.EnregistrerListeUtilisateurs(utilisateursAjoutes, utilisateursModifies, idUtilisateursSupprimes, applicationConcernee, criteres, out businessResult);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("EnregistrerListeUtilisateurs");
			}
		}
		
		/// <summary>
		/// Forwards the user id and the password string exactly as received. The adapter applies no
		/// encoding or checks of its own.
		/// </summary>
		public virtual void ModifierMotDePasseUtilisateur(System.Guid utilisateurId, string motDePasseCrypte, out Lanlavik.Data.BusinessResult br) {
			this.BeforeCall("ModifierMotDePasseUtilisateur");
			try {
				int num = 0;
				
				while (true){
					try {
						// br is the out parameter the inner call fills. If every attempt fails,
						// the method ends by throwing and the caller never reads br.
						this.InnerInterface.ModifierMotDePasseUtilisateur(utilisateurId, motDePasseCrypte, out br);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("ModifierMotDePasseUtilisateur");
			}
		}
		
		/// <summary>
		/// Batch form of the previous method. It takes one dictionary that maps each user Guid to
		/// its password string and sends it as a single call, so a retry resends every entry.
		/// </summary>
		public virtual void ModifierMotDePasseUtilisateurs(System.Collections.Generic.Dictionary<System.Guid, string> dicUtiMotDePasse, out Lanlavik.Data.BusinessResult br) {
			this.BeforeCall("ModifierMotDePasseUtilisateurs");
			try {
				int num = 0;
				
				while (true){
					try {
						this.InnerInterface.ModifierMotDePasseUtilisateurs(dicUtiMotDePasse, out br);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("ModifierMotDePasseUtilisateurs");
			}
		}
		
		/// <summary>
		/// Unlike the two password methods above, this one returns the BusinessResult directly
		/// instead of through an out parameter. It forwards a dictionary of
		/// IdentificationUtilisateur values keyed by user Guid.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult MettreAJourMotDePasseUtilisateurs(System.Collections.Generic.Dictionary<System.Guid, IdentificationUtilisateur> dicoUtilIdentification) {
			this.BeforeCall("MettreAJourMotDePasseUtilisateurs");
			Lanlavik.Data.BusinessResult result;
			try {
				int num = 0;
				
				while (true){
					try {
						result = this.InnerInterface.MettreAJourMotDePasseUtilisateurs(dicoUtilIdentification);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("MettreAJourMotDePasseUtilisateurs");
			}
			return result;
		}
		
		/// <summary>
		/// Looks up identifiers by login string. The typed BusinessResult carries both the outcome
		/// and the IdentifiantsUtilisateurAuthentifie value, and it is returned unchanged.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<IdentifiantsUtilisateurAuthentifie> ChargerIdentifiantsUtilisateurAuthentifie(string login) {
			this.BeforeCall("ChargerIdentifiantsUtilisateurAuthentifie");
			Lanlavik.Data.BusinessResult<IdentifiantsUtilisateurAuthentifie> result;
			try {
				int num = 0;
				
				while (true){
					try {
						result = this.InnerInterface.ChargerIdentifiantsUtilisateurAuthentifie(login);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("ChargerIdentifiantsUtilisateurAuthentifie");
			}
			return result;
		}
		
		/// <summary>
		/// Maps a user Guid to a collaborator Guid through the inner channel. The Guid is wrapped
		/// in BusinessResult, so callers check the result rather than relying on an exception for a
		/// failed lookup.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Guid> RecupereIdentifiantCollaborateurPourUnUtilisateur(System.Guid idUtilisateur) {
			this.BeforeCall("RecupereIdentifiantCollaborateurPourUnUtilisateur");
			Lanlavik.Data.BusinessResult<System.Guid> result;
			try {
				int num = 0;
				
				while (true){
					try {
						result = this.InnerInterface.RecupereIdentifiantCollaborateurPourUnUtilisateur(idUtilisateur);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("RecupereIdentifiantCollaborateurPourUnUtilisateur");
			}
			return result;
		}
		
		/// <summary>
		/// Accepts any IEnumerable of Application. The sequence is passed to the channel as is, so
		/// a lazily built sequence is enumerated wherever the channel serialises it, and again on
		/// each retry.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<int> ObtenirNombreUtilisateurs(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.Common.Application> applicationsConcernees) {
			this.BeforeCall("ObtenirNombreUtilisateurs");
			Lanlavik.Data.BusinessResult<int> result;
			try {
				int num = 0;
				
				while (true){
					try {
						result = this.InnerInterface.ObtenirNombreUtilisateurs(applicationsConcernees);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("ObtenirNombreUtilisateurs");
			}
			return result;
		}
		
		/// <summary>
		/// Filtered count. estConsultationSeule is a nullable bool and is forwarded without change,
		/// so true, false and null all reach the inner call as given. The exclusion list of user
		/// codes is passed the same way.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<int> ObtenirNbUtilisateursFiltres(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.Common.Application> applicationsConcernees, System.Nullable<bool> estConsultationSeule, System.Collections.Generic.List<string> listeCodeUtilisateurAExclure) {
			this.BeforeCall("ObtenirNbUtilisateursFiltres");
			Lanlavik.Data.BusinessResult<int> result;
			try {
				int num = 0;
				
				while (true){
					try {
						result = this.InnerInterface.ObtenirNbUtilisateursFiltres(applicationsConcernees, estConsultationSeule, listeCodeUtilisateurAExclure);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("ObtenirNbUtilisateursFiltres");
			}
			return result;
		}
		
		/// <summary>
		/// Answers the read-only question for one user id. The bool is wrapped in BusinessResult
		/// and returned unchanged.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> EstUtilisateurEnConsultationSeule(System.Guid utilisateurId) {
			this.BeforeCall("EstUtilisateurEnConsultationSeule");
			Lanlavik.Data.BusinessResult<bool> result;
			try {
				int num = 0;
				
				while (true){
					try {
						result = this.InnerInterface.EstUtilisateurEnConsultationSeule(utilisateurId);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("EstUtilisateurEnConsultationSeule");
			}
			return result;
		}
		
		/// <summary>
		/// Single lookup from a tiers Guid to a user Guid. The batch version follows.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Guid> LireUtilisateurIdPourTiersId(System.Guid tiersId) {
			this.BeforeCall("LireUtilisateurIdPourTiersId");
			Lanlavik.Data.BusinessResult<System.Guid> result;
			try {
				int num = 0;
				
				while (true){
					try {
						result = this.InnerInterface.LireUtilisateurIdPourTiersId(tiersId);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("LireUtilisateurIdPourTiersId");
			}
			return result;
		}
		
		/// <summary>
		/// Batch lookup. It sends the whole list of tiers Guids in one call and returns the
		/// Guid-to-Guid dictionary built by the inner channel. The adapter neither removes
		/// duplicate ids nor checks for an empty list.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Guid>> LireListeUtilisateurIdPourTiersId(System.Collections.Generic.List<System.Guid> listeTiersId) {
			this.BeforeCall("LireListeUtilisateurIdPourTiersId");
			Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Guid>> result;
			try {
				int num = 0;
				
				while (true){
					try {
						result = this.InnerInterface.LireListeUtilisateurIdPourTiersId(listeTiersId);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("LireListeUtilisateurIdPourTiersId");
			}
			return result;
		}
		
		/// <summary>
		/// Creates a link from the tiers Guid and the user Guid. The argument order here is tiersId
		/// first, then utilisateurId, and it is kept in the inner call.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult AjouteLienUtilisateurTiers(System.Guid tiersId, System.Guid utilisateurId) {
			this.BeforeCall("AjouteLienUtilisateurTiers");
			Lanlavik.Data.BusinessResult result;
			try {
				int num = 0;
				
				while (true){
					try {
						result = this.InnerInterface.AjouteLienUtilisateurTiers(tiersId, utilisateurId);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("AjouteLienUtilisateurTiers");
			}
			return result;
		}
		
		/// <summary>
		/// Removal takes only the user Guid, in contrast to AjouteLienUtilisateurTiers, which takes
		/// both ids.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult SupprimeLienUtilisateurTiers(System.Guid utilisateurId) {
			this.BeforeCall("SupprimeLienUtilisateurTiers");
			Lanlavik.Data.BusinessResult result;
			try {
				int num = 0;
				
				while (true){
					try {
						result = this.InnerInterface.SupprimeLienUtilisateurTiers(utilisateurId);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("SupprimeLienUtilisateurTiers");
			}
			return result;
		}
		
		/// <summary>
		/// Checks whether a user code exists. The code string is forwarded as is, and any null or
		/// trimming behaviour depends on the inner service.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> CodeUtilisateurExiste(string code) {
			this.BeforeCall("CodeUtilisateurExiste");
			Lanlavik.Data.BusinessResult<bool> result;
			try {
				int num = 0;
				
				while (true){
					try {
						result = this.InnerInterface.CodeUtilisateurExiste(code);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("CodeUtilisateurExiste");
			}
			return result;
		}
		
		/// <summary>
		/// Changes a password by personnePhysiqueId rather than by user id. Unlike
		/// ModifierMotDePasseUtilisateur, the outcome is the return value instead of an out
		/// parameter.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ModifierMotDePasseUtilisateurPourPersonnePhysique(System.Guid personnePhysiqueId, string motDePasseCrypte) {
			this.BeforeCall("ModifierMotDePasseUtilisateurPourPersonnePhysique");
			Lanlavik.Data.BusinessResult result;
			try {
				int num = 0;
				
				while (true){
					try {
						result = this.InnerInterface.ModifierMotDePasseUtilisateurPourPersonnePhysique(personnePhysiqueId, motDePasseCrypte);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("ModifierMotDePasseUtilisateurPourPersonnePhysique");
			}
			return result;
		}
		
		/// <summary>
		/// Returns the applications linked to a personnePhysiqueId as an IEnumerable of Application
		/// inside BusinessResult. Whatever sequence the channel produces is returned without being
		/// copied.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.Common.Application>> ObtenirApplicationsUtilisateurPourPersonnePhysique(System.Guid personnePhysiqueId) {
			this.BeforeCall("ObtenirApplicationsUtilisateurPourPersonnePhysique");
			Lanlavik.Data.BusinessResult<System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.Common.Application>> result;
			try {
				int num = 0;
				
				while (true){
					try {
						result = this.InnerInterface.ObtenirApplicationsUtilisateurPourPersonnePhysique(personnePhysiqueId);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("ObtenirApplicationsUtilisateurPourPersonnePhysique");
			}
			return result;
		}
		
		/// <summary>
		/// Loads one user. contenuACharger is forwarded so the inner call can decide which parts of
		/// the Utilisateur to fill.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Utilisateur> LireUtilisateur(System.Guid utilisateurId, ContenuUtilisateur contenuACharger) {
			this.BeforeCall("LireUtilisateur");
			Lanlavik.Data.BusinessResult<Utilisateur> result;
			try {
				int num = 0;
				
				while (true){
					try {
						result = this.InnerInterface.LireUtilisateur(utilisateurId, contenuACharger);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("LireUtilisateur");
			}
			return result;
		}
		
		/// <summary>
		/// Same as LireUtilisateur, with an extra Application argument passed between the user id
		/// and the content selector, in the same order as the inner call.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Utilisateur> LireUtilisateurApplication(System.Guid utilisateurId, Lanlavik.CFGIP.Common.Application applicationsConcernees, ContenuUtilisateur contenuACharger) {
			this.BeforeCall("LireUtilisateurApplication");
			Lanlavik.Data.BusinessResult<Utilisateur> result;
			try {
				int num = 0;
				
				while (true){
					try {
						result = this.InnerInterface.LireUtilisateurApplication(utilisateurId, applicationsConcernees, contenuACharger);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("LireUtilisateurApplication");
			}
			return result;
		}
		
		/// <summary>
		/// Sends three user lists for add, modify and delete. Unlike EnregistrerListeUtilisateurs,
		/// deletions are given as full Utilisateur objects rather than Guids, and the result is
		/// returned instead of sent through an out parameter.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerUtilisateurAvecCollaborateur(System.Collections.Generic.List<Utilisateur> listeAjouterUtilisateur, System.Collections.Generic.List<Utilisateur> listeModifierUtilisateur, System.Collections.Generic.List<Utilisateur> listeSupprimerUtilisateur, ContenuUtilisateur contenuUtilisateur, Lanlavik.CFGIP.Common.Application application) {
			this.BeforeCall("EnregistrerUtilisateurAvecCollaborateur");
			Lanlavik.Data.BusinessResult result;
			try {
				int num = 0;
				
				while (true){
					try {
						result = this.InnerInterface.EnregistrerUtilisateurAvecCollaborateur(listeAjouterUtilisateur, listeModifierUtilisateur, listeSupprimerUtilisateur, contenuUtilisateur, application);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("EnregistrerUtilisateurAvecCollaborateur");
			}
			return result;
		}
		
		/// <summary>
		/// Saves a single Utilisateur object given as utilisateurTechnique through the inner
		/// channel. As with every write here, a retry resends the same object.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerUtilisateurTechniqueInvoiceSync(Utilisateur utilisateurTechnique) {
			this.BeforeCall("EnregistrerUtilisateurTechniqueInvoiceSync");
			Lanlavik.Data.BusinessResult result;
			try {
				int num = 0;
				
				while (true){
					try {
						result = this.InnerInterface.EnregistrerUtilisateurTechniqueInvoiceSync(utilisateurTechnique);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("EnregistrerUtilisateurTechniqueInvoiceSync");
			}
			return result;
		}
		
		/// <summary>
		/// Takes no arguments, so every attempt is identical. The list comes back inside
		/// BusinessResult.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Utilisateur>> LireListeUtilisateurTechnique() {
			this.BeforeCall("LireListeUtilisateurTechnique");
			Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Utilisateur>> result;
			try {
				int num = 0;
				
				while (true){
					try {
						result = this.InnerInterface.LireListeUtilisateurTechnique();
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("LireListeUtilisateurTechnique");
			}
			return result;
		}
		
		/// <summary>
		/// The email string is forwarded unchanged. The uniqueness rule and its outcome come
		/// entirely from the returned BusinessResult.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult VerifieUniciteMailUtilisateur(string email) {
			this.BeforeCall("VerifieUniciteMailUtilisateur");
			Lanlavik.Data.BusinessResult result;
			try {
				int num = 0;
				
				while (true){
					try {
						result = this.InnerInterface.VerifieUniciteMailUtilisateur(email);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("VerifieUniciteMailUtilisateur");
			}
			return result;
		}
		
		/// <summary>
		/// Returns a list of PresentationEntrepriseEtablissementSimple for the given Application,
		/// wrapped in BusinessResult.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<PresentationEntrepriseEtablissementSimple>> LireListeEntreprisesSimples(Lanlavik.CFGIP.Common.Application applicationsConcernees) {
			this.BeforeCall("LireListeEntreprisesSimples");
			Lanlavik.Data.BusinessResult<System.Collections.Generic.List<PresentationEntrepriseEtablissementSimple>> result;
			try {
				int num = 0;
				
				while (true){
					try {
						result = this.InnerInterface.LireListeEntreprisesSimples(applicationsConcernees);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("LireListeEntreprisesSimples");
			}
			return result;
		}
		
		/// <summary>
		/// Same signature and return type as LireListeEntreprisesSimples but calls a separate inner
		/// operation. The difference between the two lists is decided by the inner service, not
		/// here.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<PresentationEntrepriseEtablissementSimple>> LireListeEntreprisesEtablissementsSimples(Lanlavik.CFGIP.Common.Application applicationsConcernees) {
			this.BeforeCall("LireListeEntreprisesEtablissementsSimples");
			Lanlavik.Data.BusinessResult<System.Collections.Generic.List<PresentationEntrepriseEtablissementSimple>> result;
			try {
				int num = 0;
				
				while (true){
					try {
						result = this.InnerInterface.LireListeEntreprisesEtablissementsSimples(applicationsConcernees);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("LireListeEntreprisesEtablissementsSimples");
			}
			return result;
		}
		
		/// <summary>
		/// Forwards two Guids, userId and objectId, in that order. The returned BusinessResult is
		/// the only report of success, unless every attempt throws.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult MettreAJourObjectId(System.Guid userId, System.Guid objectId) {
			this.BeforeCall("MettreAJourObjectId");
			Lanlavik.Data.BusinessResult result;
			try {
				int num = 0;
				
				while (true){
					try {
						result = this.InnerInterface.MettreAJourObjectId(userId, objectId);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, num)) {
							num++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				// Last use of the shared pattern. The AfterCall name literal matches the one given
				// to BeforeCall.
				this.AfterCall("MettreAJourObjectId");
			}
			return result;
		}
	}
}
