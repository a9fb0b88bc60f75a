/*
 * Forwards each operation of the worksheet-settings service contract to an inner implementation,
 * wrapping every call in the same pattern: BeforeCall with the operation name, a retry loop around
 * the InnerInterface call, and AfterCall in a finally block. The base class decides through
 * OnExceptionCall whether a failed attempt is repeated; it receives the exception and the
 * zero-based attempt count. Results are returned as the inner call produced them, and arguments
 * are passed through unchanged. Every method is virtual, so a subclass can override one operation
 * while the rest keep the shared wrapping.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions {
	/// <summary>
	/// Each method calls its namesake on InnerInterface with the same parameters in the same order,
	/// so signatures here must track the inner contract one for one.
	/// </summary>
	public class ParamFeuilTrvService_Adapter : StandardServiceStubBase<IParamFeuilTrvService>, IParamFeuilTrvServiceDynamic_ForWCF {
		/// <summary>
		/// Takes no arguments, so every retry repeats an identical call.
		/// </summary>
		public virtual BusinessResult<List<FeuilTrvEdiInfoCle>> ChargerParamFeuilTrvEdiCritereAbsent() {
			// BeforeCall sits outside the try block, so if it throws, neither the inner call nor
			// AfterCall runs.
			BeforeCall("ChargerParamFeuilTrvEdiCritereAbsent");
			BusinessResult<List<FeuilTrvEdiInfoCle>> result;
			try {
				// Counts failures of this invocation only and restarts at 0 on each public call,
				// so the first failure is reported as attempt 0, the second as 1, and so on.
				int attempt = 0;
				// The loop has no bound of its own: it ends only when the inner call returns, or
				// when OnExceptionCall returns false and the exception is rethrown, so any retry
				// limit comes from OnExceptionCall.
				while (true) {
					try {
						// result is assigned only here, just before break, which is why reading it
						// after the loop compiles without an initial value.
						result = InnerInterface.ChargerParamFeuilTrvEdiCritereAbsent();
						break;
					}
					catch (Exception ex) {
						// Returning true means retry: the counter grows and the inner method is
						// called again. For example, failures on attempts 0 and 1 followed by a
						// success give three inner calls but a single BeforeCall and AfterCall.
						if (OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							// The bare throw rethrows the original exception with its stack trace,
							// so callers see the inner failure itself rather than a wrapper.
							throw;
						}
					}
				}
			}
			finally {
				// Runs once per public call, after success or after the final rethrow, not once
				// per attempt.
				AfterCall("ChargerParamFeuilTrvEdiCritereAbsent");
			}
			return result;
		}
		/// <summary>
		/// Same wrapping as above. The operation name is written as a literal in both BeforeCall
		/// and AfterCall, so renaming the method means updating both strings by hand.
		/// </summary>
		public virtual BusinessResult<List<FeuilleTravail>> ChargerParamFTAvecCodeEnDoublon() {
			BeforeCall("ChargerParamFTAvecCodeEnDoublon");
			BusinessResult<List<FeuilleTravail>> result;
			try {
				int attempt = 0;
				while (true) {
					try {
						result = InnerInterface.ChargerParamFTAvecCodeEnDoublon();
						break;
					}
					catch (Exception ex) {
						if (OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				AfterCall("ChargerParamFTAvecCodeEnDoublon");
			}
			return result;
		}
		/// <summary>
		/// Differs from the previous method only in the inner operation it reaches; both return a
		/// list of worksheets.
		/// </summary>
		public virtual BusinessResult<List<FeuilleTravail>> ChargerParamFTAvecIdFoncEnDoublon() {
			BeforeCall("ChargerParamFTAvecIdFoncEnDoublon");
			BusinessResult<List<FeuilleTravail>> result;
			try {
				int attempt = 0;
				while (true) {
					try {
						result = InnerInterface.ChargerParamFTAvecIdFoncEnDoublon();
						break;
					}
					catch (Exception ex) {
						if (OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				AfterCall("ChargerParamFTAvecIdFoncEnDoublon");
			}
			return result;
		}
		/// <summary>
		/// The Guid and both integer identifiers are forwarded as given; the adapter performs no
		/// check on Guid.Empty or zero values.
		/// </summary>
		public virtual BusinessResult<FeuilleTravail> ChargerFeuilleTravailComplete(Guid feuilleTravailId, int domaineId, int domaineActivationId) {
			BeforeCall("ChargerFeuilleTravailComplete");
			BusinessResult<FeuilleTravail> result;
			try {
				int attempt = 0;
				while (true) {
					try {
						result = InnerInterface.ChargerFeuilleTravailComplete(feuilleTravailId, domaineId, domaineActivationId);
						break;
					}
					catch (Exception ex) {
						if (OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				AfterCall("ChargerFeuilleTravailComplete");
			}
			return result;
		}
		/// <summary>
		/// firstKey is nullable and passed straight through; the adapter does no paging of its own
		/// and returns the inner PaginatedBusinessResult, keyed by Guid?, as is.
		/// </summary>
		public virtual PaginatedBusinessResult<Guid?, List<FeuilleTravail>> ChargerListeFeuilleTravailParPerimetreRattachementParPage(Guid? firstKey, Guid perimetreUtilisateurCourant, bool gererContenuClasseur) {
			BeforeCall("ChargerListeFeuilleTravailParPerimetreRattachementParPage");
			PaginatedBusinessResult<Guid?, List<FeuilleTravail>> result;
			try {
				int attempt = 0;
				while (true) {
					try {
						result = InnerInterface.ChargerListeFeuilleTravailParPerimetreRattachementParPage(firstKey, perimetreUtilisateurCourant, gererContenuClasseur);
						break;
					}
					catch (Exception ex) {
						if (OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				AfterCall("ChargerListeFeuilleTravailParPerimetreRattachementParPage");
			}
			return result;
		}
		/// <summary>
		/// The adapter neither copies nor checks the byte array inside the result; the caller gets
		/// the inner call's result object.
		/// </summary>
		public virtual BusinessResult<byte[]> ChargerClasseur(int feuilleDomaineId, Guid feuilleId, Guid versionId) {
			BeforeCall("ChargerClasseur");
			BusinessResult<byte[]> result;
			try {
				int attempt = 0;
				while (true) {
					try {
						result = InnerInterface.ChargerClasseur(feuilleDomaineId, feuilleId, versionId);
						break;
					}
					catch (Exception ex) {
						if (OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				AfterCall("ChargerClasseur");
			}
			return result;
		}
		/// <summary>
		/// Same paging pass-through as the earlier paged method, with one parameter fewer.
		/// </summary>
		public virtual PaginatedBusinessResult<Guid?, List<FeuilleTravail>> ChargerListeFeuilTrvVersionProductionParPage(Guid? firstKey, Guid perimetreUtilisateurCourant) {
			BeforeCall("ChargerListeFeuilTrvVersionProductionParPage");
			PaginatedBusinessResult<Guid?, List<FeuilleTravail>> result;
			try {
				int attempt = 0;
				while (true) {
					try {
						result = InnerInterface.ChargerListeFeuilTrvVersionProductionParPage(firstKey, perimetreUtilisateurCourant);
						break;
					}
					catch (Exception ex) {
						if (OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				AfterCall("ChargerListeFeuilTrvVersionProductionParPage");
			}
			return result;
		}
		/// <summary>
		/// The identifier list is a reference; each retry sends the same List instance, so any
		/// change the inner call makes to it is seen by later attempts and by the caller.
		/// </summary>
		public virtual PaginatedBusinessResult<Guid?, List<FeuilleTravail>> ChargerListeFeuilleTravailParPerimetreEtListIdFonctionnelParPage(Guid? firstKey, Guid perimetreUtilisateurCourant, List<Guid> listeIdFonctionnelFeuilTrv) {
			BeforeCall("ChargerListeFeuilleTravailParPerimetreEtListIdFonctionnelParPage");
			PaginatedBusinessResult<Guid?, List<FeuilleTravail>> result;
			try {
				int attempt = 0;
				while (true) {
					try {
						result = InnerInterface.ChargerListeFeuilleTravailParPerimetreEtListIdFonctionnelParPage(firstKey, perimetreUtilisateurCourant, listeIdFonctionnelFeuilTrv);
						break;
					}
					catch (Exception ex) {
						if (OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				AfterCall("ChargerListeFeuilleTravailParPerimetreEtListIdFonctionnelParPage");
			}
			return result;
		}
		/// <summary>
		/// Each retry passes the same feuille instance again; the adapter keeps no record of what a
		/// failed attempt did.
		/// </summary>
		public virtual BusinessResult AjouterFeuilleTravail(FeuilleTravail feuille) {
			BeforeCall("AjouterFeuilleTravail");
			BusinessResult result;
			try {
				int attempt = 0;
				while (true) {
					try {
						result = InnerInterface.AjouterFeuilleTravail(feuille);
						break;
					}
					catch (Exception ex) {
						if (OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				AfterCall("AjouterFeuilleTravail");
			}
			return result;
		}
		/// <summary>
		/// feuilleDestination is the same object on every attempt, and the returned worksheet comes
		/// from the inner call, not from this argument.
		/// </summary>
		public virtual BusinessResult<FeuilleTravail> DupliquerFeuilleTravail(Guid feuilleSourceId, int domaineFeuilTrvSourceId, FeuilleTravail feuilleDestination) {
			BeforeCall("DupliquerFeuilleTravail");
			BusinessResult<FeuilleTravail> result;
			try {
				int attempt = 0;
				while (true) {
					try {
						result = InnerInterface.DupliquerFeuilleTravail(feuilleSourceId, domaineFeuilTrvSourceId, feuilleDestination);
						break;
					}
					catch (Exception ex) {
						if (OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				AfterCall("DupliquerFeuilleTravail");
			}
			return result;
		}
		/// <summary>
		/// The activation state value is forwarded unchanged with the domain and sheet identifiers.
		/// </summary>
		public virtual BusinessResult EnregistrerEtatActivationFeuille(int feuilleDomaineId, Guid feuilleId, ActivationFeuilTrv etatActivation) {
			BeforeCall("EnregistrerEtatActivationFeuille");
			BusinessResult result;
			try {
				int attempt = 0;
				while (true) {
					try {
						result = InnerInterface.EnregistrerEtatActivationFeuille(feuilleDomaineId, feuilleId, etatActivation);
						break;
					}
					catch (Exception ex) {
						if (OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				AfterCall("EnregistrerEtatActivationFeuille");
			}
			return result;
		}
		/// <summary>
		/// code is forwarded even when null or empty; any check on it belongs to the inner
		/// implementation.
		/// </summary>
		public virtual BusinessResult TesterUniciteCodeFeuille(int domaineId, Guid perimetreId, string code) {
			BeforeCall("TesterUniciteCodeFeuille");
			BusinessResult result;
			try {
				int attempt = 0;
				while (true) {
					try {
						result = InnerInterface.TesterUniciteCodeFeuille(domaineId, perimetreId, code);
						break;
					}
					catch (Exception ex) {
						if (OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				AfterCall("TesterUniciteCodeFeuille");
			}
			return result;
		}
		/// <summary>
		/// Returns whatever worksheet the inner call puts in the result; the adapter does not
		/// compare it with feuilTrv.
		/// </summary>
		public virtual BusinessResult<FeuilleTravail> VerifierPasAutreFeuilPlusRecent(FeuilleTravail feuilTrv) {
			BeforeCall("VerifierPasAutreFeuilPlusRecent");
			BusinessResult<FeuilleTravail> result;
			try {
				int attempt = 0;
				while (true) {
					try {
						result = InnerInterface.VerifierPasAutreFeuilPlusRecent(feuilTrv);
						break;
					}
					catch (Exception ex) {
						if (OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				AfterCall("VerifierPasAutreFeuilPlusRecent");
			}
			return result;
		}
		/// <summary>
		/// Takes no arguments, so retries repeat an identical call.
		/// </summary>
		public virtual BusinessResult<List<FeuilleTravail>> RecupererListeIdFonctionnel() {
			BeforeCall("RecupererListeIdFonctionnel");
			BusinessResult<List<FeuilleTravail>> result;
			try {
				int attempt = 0;
				while (true) {
					try {
						result = InnerInterface.RecupererListeIdFonctionnel();
						break;
					}
					catch (Exception ex) {
						if (OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				AfterCall("RecupererListeIdFonctionnel");
			}
			return result;
		}
		/// <summary>
		/// Shares parameter and result types with ChargerListeProgTrvLieesFeuille below; only the
		/// inner operation differs.
		/// </summary>
		public virtual BusinessResult<List<InfoSuppressionFeuilTrv>> SuppressionFeuilleTravail(Guid feuilTrvId, int domaineId) {
			BeforeCall("SuppressionFeuilleTravail");
			BusinessResult<List<InfoSuppressionFeuilTrv>> result;
			try {
				int attempt = 0;
				while (true) {
					try {
						result = InnerInterface.SuppressionFeuilleTravail(feuilTrvId, domaineId);
						break;
					}
					catch (Exception ex) {
						if (OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				AfterCall("SuppressionFeuilleTravail");
			}
			return result;
		}
		/// <summary>
		/// Forwarded with the same identifier pair as the method above.
		/// </summary>
		public virtual BusinessResult<List<InfoSuppressionFeuilTrv>> ChargerListeProgTrvLieesFeuille(Guid feuilTrvId, int domaineId) {
			BeforeCall("ChargerListeProgTrvLieesFeuille");
			BusinessResult<List<InfoSuppressionFeuilTrv>> result;
			try {
				int attempt = 0;
				while (true) {
					try {
						result = InnerInterface.ChargerListeProgTrvLieesFeuille(feuilTrvId, domaineId);
						break;
					}
					catch (Exception ex) {
						if (OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				AfterCall("ChargerListeProgTrvLieesFeuille");
			}
			return result;
		}
		/// <summary>
		/// The list of identifiers is sent as one call; the adapter does not split it, so an empty
		/// or null list reaches the inner implementation as is.
		/// </summary>
		public virtual BusinessResult SupprimerListeFeuilleTravail(List<Guid> listeFeuilTrvId) {
			BeforeCall("SupprimerListeFeuilleTravail");
			BusinessResult result;
			try {
				int attempt = 0;
				while (true) {
					try {
						result = InnerInterface.SupprimerListeFeuilleTravail(listeFeuilTrvId);
						break;
					}
					catch (Exception ex) {
						if (OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				AfterCall("SupprimerListeFeuilleTravail");
			}
			return result;
		}
		/// <summary>
		/// Returns the inner list of versions for the given sheet and domain without filtering or
		/// sorting.
		/// </summary>
		public virtual BusinessResult<List<VersionFeuilTrv>> ChargementListeVersion(Guid feuilTrvId, int domaineId) {
			BeforeCall("ChargementListeVersion");
			BusinessResult<List<VersionFeuilTrv>> result;
			try {
				int attempt = 0;
				while (true) {
					try {
						result = InnerInterface.ChargementListeVersion(feuilTrvId, domaineId);
						break;
					}
					catch (Exception ex) {
						if (OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				AfterCall("ChargementListeVersion");
			}
			return result;
		}
		/// <summary>
		/// Last operation; it follows the same BeforeCall, retry and AfterCall sequence as every
		/// other method.
		/// </summary>
		public virtual BusinessResult<List<FeuilleTravail>> DonnerFeuilTrvDoublonsParIdFonctionnel(FeuilleTravail feuilleAVerifier) {
			BeforeCall("DonnerFeuilTrvDoublonsParIdFonctionnel");
			BusinessResult<List<FeuilleTravail>> result;
			try {
				int attempt = 0;
				while (true) {
					try {
						result = InnerInterface.DonnerFeuilTrvDoublonsParIdFonctionnel(feuilleAVerifier);
						break;
					}
					catch (Exception ex) {
						if (OnExceptionCall(ex, attempt)) {
							attempt++;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				AfterCall("DonnerFeuilTrvDoublonsParIdFonctionnel");
			}
			return result;
		}
	}
}
