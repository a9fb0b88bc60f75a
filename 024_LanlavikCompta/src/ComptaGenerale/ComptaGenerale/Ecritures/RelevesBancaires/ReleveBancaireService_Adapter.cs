/*
 * Forwards each bank-statement service operation to base.InnerInterface. Each call is bracketed
 * with BeforeCall and AfterCall from StandardServiceStubBase and retried in place while
 * OnExceptionCall allows it. Every method takes the same path: BeforeCall with the method's name,
 * then a loop that calls the inner interface with the caller's arguments unchanged. A catch asks
 * OnExceptionCall whether to try again, given the attempt counter, and a finally calls AfterCall
 * with the same name. The only state a method keeps is its local attempt counter, so retry counts
 * are never shared between calls or threads. The preference members at the end reach their
 * operations by casting InnerInterface to the preference service interfaces.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
	/// <summary>
	/// Deriving from StandardServiceStubBase&lt;IReleveBancaireService&gt; gives access to
	/// InnerInterface and the call hooks, and implementing IReleveBancaireServiceDynamic_ForWCF
	/// lets callers use this adapter wherever that interface is expected. Every member is public
	/// virtual, so a subclass can override one operation and keep the wrapping of all the others.
	/// </summary>
	public class ReleveBancaireService_Adapter : StandardServiceStubBase<IReleveBancaireService>, IReleveBancaireServiceDynamic_ForWCF
	{
		/// <summary>
		/// Returns whatever the inner ChargerListeLibelleOperation returns, including a
		/// BusinessResult that reports failure: only a thrown exception leads to another attempt,
		/// never a failed result value.
		/// </summary>
		public virtual BusinessResult<System.Collections.Generic.List<LibelleReleveBancaire>> ChargerListeLibelleOperation(System.Guid dossierId, System.Guid operationId)
		{
			// BeforeCall sits outside the try, so if it throws, no attempt is made and AfterCall
			// is not called. It runs once per public call, not once per retry.
			BeforeCall("ChargerListeLibelleOperation");
			try
			{
				// Attempt counter handed to OnExceptionCall: 0 for the failure of the first
				// attempt, 1 for the second, and so on. Being local, it starts again at 0 on every
				// public call.
				int compteur = 0;
				// The loop has no fixed bound; it ends only when an attempt returns or
				// OnExceptionCall answers false and the exception is rethrown.
				while (true)
				{
					try
					{
						// Each attempt passes the same dossierId and operationId; returning from
						// inside the try leaves the loop and still runs the finally block.
						return base.InnerInterface.ChargerListeLibelleOperation(dossierId, operationId);
					}
					catch (Exception exception)
					{
						// Worked example: the first attempt throws, OnExceptionCall(ex, 0) returns
						// true, compteur becomes 1 and the call is repeated. The second attempt
						// throws, OnExceptionCall(ex, 1) returns false, and that second exception
						// reaches the caller.
						if (OnExceptionCall(exception, compteur) == false)
						{
							// A bare throw rethrows the caught exception with its original stack
							// trace instead of starting a new trace here.
							throw;
						}
						// Incremented only after OnExceptionCall has approved a retry, so the
						// value passed for the n-th failure is n minus one.
						compteur++;
					}
				}
			}
			finally
			{
				// Once the try has been entered, this runs exactly once per public call: after a
				// successful attempt, after the last exception is rethrown, or if OnExceptionCall
				// itself throws. It always uses the same name string given to BeforeCall.
				AfterCall("ChargerListeLibelleOperation");
			}
		}

		/// <summary>
		/// The same filter instance goes to every attempt, so any change the inner call makes to it
		/// during a failed attempt is seen by the retry; no copy is made here.
		/// </summary>
		public virtual BusinessResult<System.Collections.Generic.List<OperationReleveBancaire>> ChargerListeOperationReleveBancaireParFiltre(System.Guid dossierId, OperationReleveBancaireFiltre filtre)
		{
			BeforeCall("ChargerListeOperationReleveBancaireParFiltre");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ChargerListeOperationReleveBancaireParFiltre(dossierId, filtre);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeOperationReleveBancaireParFiltre");
			}
		}

		/// <summary>
		/// compteSoldeId is forwarded as given, null included. Nothing here checks it or picks a
		/// default, and the RetourOperationReleveBancaire comes straight from the inner call.
		/// </summary>
		public virtual BusinessResult<RetourOperationReleveBancaire> ChargerListeOperationReleveBancaireAvecCalculSolde(System.Guid dossierId, System.Nullable<System.Guid> compteSoldeId, OperationReleveBancaireFiltre filtre)
		{
			BeforeCall("ChargerListeOperationReleveBancaireAvecCalculSolde");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ChargerListeOperationReleveBancaireAvecCalculSolde(dossierId, compteSoldeId, filtre);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeOperationReleveBancaireAvecCalculSolde");
			}
		}

		/// <summary>
		/// listeReleveBancaireId and niveauContenu pass through unchanged; an empty or null list
		/// reaches the inner service as is, since nothing here tests it.
		/// </summary>
		public virtual BusinessResult<System.Collections.Generic.List<ReleveBancaire>> DonnerListeReleveBancaireEchangePrest(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeReleveBancaireId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations.NiveauContenuOperationReleveBancaireEchangePrest niveauContenu)
		{
			BeforeCall("DonnerListeReleveBancaireEchangePrest");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.DonnerListeReleveBancaireEchangePrest(dossierId, listeReleveBancaireId, niveauContenu);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("DonnerListeReleveBancaireEchangePrest");
			}
		}

		/// <summary>
		/// Takes the same arguments as DonnerListeReleveBancaireEchangePrest, but the result is
		/// keyed by Guid. The dictionary is built by the inner call, not here.
		/// </summary>
		public virtual BusinessResult<System.Collections.Generic.Dictionary<Guid, ReleveBancaire>> DonnerDictionnaireReleveBancaireEchangePrest(Guid dossierId, System.Collections.Generic.List<Guid> listeReleveBancaireId, NiveauContenuOperationReleveBancaireEchangePrest niveauContenu)
		{
			BeforeCall("DonnerDictionnaireReleveBancaireEchangePrest");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.DonnerDictionnaireReleveBancaireEchangePrest(dossierId, listeReleveBancaireId, niveauContenu);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("DonnerDictionnaireReleveBancaireEchangePrest");
			}
		}

		/// <summary>
		/// The inner dictionary from Guid to list of Guid is returned without inspection, and a
		/// retry sends the same listeOperationId reference.
		/// </summary>
		public virtual BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<System.Guid>>> ChargerListeLiensOperationEcriture(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeOperationId)
		{
			BeforeCall("ChargerListeLiensOperationEcriture");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ChargerListeLiensOperationEcriture(dossierId, listeOperationId);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeLiensOperationEcriture");
			}
		}

		/// <summary>
		/// exercice2Id may be null and is forwarded unchanged, so handling one exercise versus two
		/// is left entirely to the inner implementation.
		/// </summary>
		public virtual BusinessResult<System.Collections.Generic.Dictionary<System.Guid, InfosLienOperationEcriture>> DonnerDicoInfoLienOperationEcriture(System.Guid dossierId, System.Guid exercice1Id, System.Nullable<System.Guid> exercice2Id)
		{
			BeforeCall("DonnerDicoInfoLienOperationEcriture");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.DonnerDicoInfoLienOperationEcriture(dossierId, exercice1Id, exercice2Id);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("DonnerDicoInfoLienOperationEcriture");
			}
		}

		/// <summary>
		/// The return type is IEnumerable&lt;Mouvement&gt;. If the inner call hands back a deferred
		/// sequence, it is enumerated after AfterCall has run and outside the retry loop, so
		/// failures during enumeration are not retried here.
		/// </summary>
		public virtual BusinessResult<System.Collections.Generic.IEnumerable<Mouvement>> ChargerListeMouvementEcritureAssocieOperation(System.Guid dossierId, System.Guid operationId)
		{
			BeforeCall("ChargerListeMouvementEcritureAssocieOperation");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ChargerListeMouvementEcritureAssocieOperation(dossierId, operationId);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeMouvementEcritureAssocieOperation");
			}
		}

		/// <summary>
		/// dateDebut and dateFin are forwarded without any ordering check; any rule on the period
		/// lies with the inner call.
		/// </summary>
		public virtual BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.DateTime>> ChargerDicoCompteIdDateDerniereOperationSurPeriode(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeCompteId, System.DateTime dateDebut, System.DateTime dateFin)
		{
			BeforeCall("ChargerDicoCompteIdDateDerniereOperationSurPeriode");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ChargerDicoCompteIdDateDerniereOperationSurPeriode(dossierId, listeCompteId, dateDebut, dateFin);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("ChargerDicoCompteIdDateDerniereOperationSurPeriode");
			}
		}

		/// <summary>
		/// The decimal rate comes from the inner service, computed from the filter and
		/// idRelevesReconnus; this wrapper neither changes nor rounds it.
		/// </summary>
		public virtual BusinessResult<System.Decimal> DonnerTauxReconnaissanceExercice(System.Guid dossierId, OperationReleveBancaireFiltre filtre, System.Collections.Generic.List<System.Guid> idRelevesReconnus)
		{
			BeforeCall("DonnerTauxReconnaissanceExercice");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.DonnerTauxReconnaissanceExercice(dossierId, filtre, idRelevesReconnus);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("DonnerTauxReconnaissanceExercice");
			}
		}

		/// <summary>
		/// A false value inside the BusinessResult&lt;bool&gt; is a normal answer and, unlike an
		/// exception, does not trigger another attempt.
		/// </summary>
		public virtual BusinessResult<System.Boolean> ExisteOperationMiseADispoCollaboratif(System.Guid dossierId, OperationReleveBancaireFiltre filtre)
		{
			BeforeCall("ExisteOperationMiseADispoCollaboratif");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ExisteOperationMiseADispoCollaboratif(dossierId, filtre);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("ExisteOperationMiseADispoCollaboratif");
			}
		}

		/// <summary>
		/// On a retry the same releveBancaire object is sent again. Whether repeating a write after
		/// a failure is acceptable is decided only by OnExceptionCall, since nothing here looks at
		/// what a failed attempt may have stored.
		/// </summary>
		public virtual BusinessResult AjouterReleveBancaire(ReleveBancaire releveBancaire)
		{
			BeforeCall("AjouterReleveBancaire");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.AjouterReleveBancaire(releveBancaire);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("AjouterReleveBancaire");
			}
		}

		/// <summary>
		/// The whole list goes in a single inner call, so a retry repeats the full batch rather
		/// than only the items that may have failed.
		/// </summary>
		public virtual BusinessResult AjouterListeReleveBancaire(System.Collections.Generic.List<ReleveBancaire> listeReleveBancaire)
		{
			BeforeCall("AjouterListeReleveBancaire");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.AjouterListeReleveBancaire(listeReleveBancaire);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("AjouterListeReleveBancaire");
			}
		}

		/// <summary>
		/// dossierId, operationId and ecritureId are forwarded in that order. Because all three are
		/// Guid, swapping operationId and ecritureId would still compile, so the order must be kept
		/// when editing.
		/// </summary>
		public virtual BusinessResult SupprimerLienOperationEcritureCascade(System.Guid dossierId, System.Guid operationId, System.Guid ecritureId)
		{
			BeforeCall("SupprimerLienOperationEcritureCascade");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.SupprimerLienOperationEcritureCascade(dossierId, operationId, ecritureId);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("SupprimerLienOperationEcritureCascade");
			}
		}

		/// <summary>
		/// estHistoriqueARenseigner and the list of operation ids pass through untouched and are
		/// not interpreted here.
		/// </summary>
		public virtual BusinessResult SupprimerListeOperationsNonStatic(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeIdOperations, System.Boolean estHistoriqueARenseigner)
		{
			BeforeCall("SupprimerListeOperationsNonStatic");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.SupprimerListeOperationsNonStatic(dossierId, listeIdOperations, estHistoriqueARenseigner);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("SupprimerListeOperationsNonStatic");
			}
		}

		/// <summary>
		/// exercicesClos is forwarded alongside the filter; nothing here narrows or validates the
		/// filter before the purge call.
		/// </summary>
		public virtual BusinessResult EpurerOperations(Guid dossierId, OperationReleveBancaireFiltre filtre, System.Boolean exercicesClos)
		{
			BeforeCall("EpurerOperations");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.EpurerOperations(dossierId, filtre, exercicesClos);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("EpurerOperations");
			}
		}

		/// <summary>
		/// A retry asks the inner service the same question with identical arguments, since
		/// dossierId and operationId are plain values that no attempt can alter.
		/// </summary>
		public virtual BusinessResult<System.Boolean> ExisteOperationReleveBancaireSupprimee(Guid dossierId, Guid operationId)
		{
			BeforeCall("ExisteOperationReleveBancaireSupprimee");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ExisteOperationReleveBancaireSupprimee(dossierId, operationId);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("ExisteOperationReleveBancaireSupprimee");
			}
		}

		/// <summary>
		/// Four arguments, three of them Guid, reach FusionnerOperations in declaration order.
		/// operationCibleId is a single target and operationsSourcesIds a list, and no overlap
		/// between them is checked here.
		/// </summary>
		public virtual BusinessResult FusionnerOperations(Guid dossierId, Guid compteId, Guid operationCibleId, List<Guid> operationsSourcesIds)
		{
			BeforeCall("FusionnerOperations");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.FusionnerOperations(dossierId, compteId, operationCibleId, operationsSourcesIds);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("FusionnerOperations");
			}
		}

		/// <summary>
		/// Object-based counterpart of FusionnerOperations: the target and the sources are
		/// OperationReleveBancaire instances rather than ids, and the same references go to every
		/// attempt.
		/// </summary>
		public virtual BusinessResult FusionnerListeOperationReleveBancaire(System.Guid dossierId, System.Guid compteId, OperationReleveBancaire operationReleveBancaireCible, List<OperationReleveBancaire> listeOperationReleveBancaireSource)
		{
			BeforeCall("FusionnerListeOperationReleveBancaire");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.FusionnerListeOperationReleveBancaire(dossierId, compteId, operationReleveBancaireCible, listeOperationReleveBancaireSource);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("FusionnerListeOperationReleveBancaire");
			}
		}

		/// <summary>
		/// Added, modified and deleted operations travel as three separate collections in one inner
		/// call, and compteId may be null. A retry resends all three lists together.
		/// </summary>
		public virtual BusinessResult EnregistrerOperationsReleveBancaire(System.Guid dossierId, System.Nullable<System.Guid> compteId, List<OperationReleveBancaire> operationsAjoutees, List<OperationReleveBancaire> operationsModifiees, List<Guid> operationsSupprimees)
		{
			BeforeCall("EnregistrerOperationsReleveBancaire");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.EnregistrerOperationsReleveBancaire(dossierId, compteId, operationsAjoutees, operationsModifiees, operationsSupprimees);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerOperationsReleveBancaire");
			}
		}

		/// <summary>
		/// ordreOpAEclater and incrementElementsSousEclatement are plain ints forwarded without
		/// range checks, so zero or negative values reach the inner call unchanged.
		/// </summary>
		public virtual BusinessResult EnregistrerOperationsReleveBancaireSuiteEclatement(Guid dossierId, Guid compteId, int ordreOpAEclater, int incrementElementsSousEclatement, List<OperationReleveBancaire> listeOperationsAjoutees, List<OperationReleveBancaire> listeOperationsModifiees, List<Guid> listeOperationsSupprimees)
		{
			BeforeCall("EnregistrerOperationsReleveBancaireSuiteEclatement");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.EnregistrerOperationsReleveBancaireSuiteEclatement(dossierId, compteId, ordreOpAEclater, incrementElementsSousEclatement, listeOperationsAjoutees, listeOperationsModifiees, listeOperationsSupprimees);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerOperationsReleveBancaireSuiteEclatement");
			}
		}

		/// <summary>
		/// The non-generic BusinessResult is the only outcome of the check; no value is extracted
		/// from it here.
		/// </summary>
		public virtual BusinessResult VerifierValidationReleveBancaire(System.Guid dossierId, System.Guid compteId)
		{
			BeforeCall("VerifierValidationReleveBancaire");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.VerifierValidationReleveBancaire(dossierId, compteId);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("VerifierValidationReleveBancaire");
			}
		}

		/// <summary>
		/// dicoOpIdEcriId, a Guid-to-Guid dictionary, goes in the same call as the created entries
		/// and listeOperationBancaireId. Nothing here checks that these three collections agree
		/// with one another.
		/// </summary>
		public virtual BusinessResult AjouterListeEcritureGenereeDepuisReleve(System.Guid dossierId, System.Collections.Generic.List<Ecriture> listeEcriCreees, System.Collections.Generic.List<System.Guid> listeOperationBancaireId, System.Collections.Generic.Dictionary<System.Guid, System.Guid> dicoOpIdEcriId)
		{
			BeforeCall("AjouterListeEcritureGenereeDepuisReleve");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.AjouterListeEcritureGenereeDepuisReleve(dossierId, listeEcriCreees, listeOperationBancaireId, dicoOpIdEcriId);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("AjouterListeEcritureGenereeDepuisReleve");
			}
		}

		/// <summary>
		/// Apart from dossierId, the Guid-to-Guid dictionary is the only payload; an empty
		/// dictionary is still forwarded rather than short-circuited.
		/// </summary>
		public virtual BusinessResult AjouterOperationsReleveBancaireEcriture(System.Guid dossierId, System.Collections.Generic.Dictionary<Guid, Guid> dicoOperationEcriture)
		{
			BeforeCall("AjouterOperationsReleveBancaireEcriture");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.AjouterOperationsReleveBancaireEcriture(dossierId, dicoOperationEcriture);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("AjouterOperationsReleveBancaireEcriture");
			}
		}

		/// <summary>
		/// Nothing is cached here, so each call, and each retry, reaches the inner service for the
		/// given account.
		/// </summary>
		public virtual BusinessResult<System.Boolean> ExisteReleveBancairePourCompteBancaireId(System.Guid dossierId, System.Guid CompteBancaireId)
		{
			BeforeCall("ExisteReleveBancairePourCompteBancaireId");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ExisteReleveBancairePourCompteBancaireId(dossierId, CompteBancaireId);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("ExisteReleveBancairePourCompteBancaireId");
			}
		}

		/// <summary>
		/// This method takes an IEnumerable rather than a list. If the caller passes a lazily
		/// evaluated sequence, each retry hands that same sequence to the inner call, which may
		/// enumerate it again. The string-keyed result comes back untouched.
		/// </summary>
		public virtual BusinessResult<System.Collections.Generic.Dictionary<System.String, System.Guid>> LireListeIdentifiantOperationsDoublonsValidees(System.Collections.Generic.IEnumerable<ReleveBancaire> listeReleveBancaire)
		{
			BeforeCall("LireListeIdentifiantOperationsDoublonsValidees");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.LireListeIdentifiantOperationsDoublonsValidees(listeReleveBancaire);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("LireListeIdentifiantOperationsDoublonsValidees");
			}
		}

		/// <summary>
		/// The date range and dossierId are forwarded as given, and the inner list of category ids
		/// is returned without filtering.
		/// </summary>
		public virtual BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeCategorieIdOperation(Guid dossierId, DateTime dateDebut, DateTime dateFin)
		{
			BeforeCall("ChargerListeCategorieIdOperation");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ChargerListeCategorieIdOperation(dossierId, dateDebut, dateFin);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeCategorieIdOperation");
			}
		}

		/// <summary>
		/// Seven arguments are forwarded in declaration order, including tailleNoCompte as an int
		/// and estSoldeNecessaire as a bool. Since several share a type, reordering them while
		/// editing would compile and silently change their meaning.
		/// </summary>
		public virtual BusinessResult<InfosGraphiqueCompteBancaire> ChargerInfosGraphiqueCompteBancaire(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<System.Guid> listeCompteId, System.DateTime dateDebut, System.DateTime dateFin, System.Int32 tailleNoCompte, System.Boolean estSoldeNecessaire)
		{
			BeforeCall("ChargerInfosGraphiqueCompteBancaire");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ChargerInfosGraphiqueCompteBancaire(dossierId, exerciceId, listeCompteId, dateDebut, dateFin, tailleNoCompte, estSoldeNecessaire);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("ChargerInfosGraphiqueCompteBancaire");
			}
		}

		/// <summary>
		/// With no arguments, every attempt is exactly the same call, and what gets integrated is
		/// decided entirely by the inner service.
		/// </summary>
		public virtual BusinessResult IntegrerReleveBancaireEtatEnvoyer()
		{
			BeforeCall("IntegrerReleveBancaireEtatEnvoyer");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.IntegrerReleveBancaireEtatEnvoyer();
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("IntegrerReleveBancaireEtatEnvoyer");
			}
		}

		/// <summary>
		/// dossierId is nullable here and null is forwarded as is; the list of Guids comes from the
		/// inner call.
		/// </summary>
		public virtual BusinessResult<System.Collections.Generic.List<System.Guid>> IntegrerReleveBancaireEtatEnvoyerParDossier(System.Nullable<System.Guid> dossierId)
		{
			BeforeCall("IntegrerReleveBancaireEtatEnvoyerParDossier");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.IntegrerReleveBancaireEtatEnvoyerParDossier(dossierId);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("IntegrerReleveBancaireEtatEnvoyerParDossier");
			}
		}

		/// <summary>
		/// The result nests a BusinessResult&lt;Guid&gt; per key inside the outer BusinessResult.
		/// Failures reported inside those entries do not cause a retry; only an exception thrown by
		/// the inner call does. codeColla is passed as given.
		/// </summary>
		public virtual BusinessResult<System.Collections.Generic.Dictionary<System.Guid, BusinessResult<System.Guid>>> GenererEcritures(Guid dossierId, Guid compteId, List<Guid> operations, String codeColla)
		{
			BeforeCall("GenererEcritures");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.GenererEcritures(dossierId, compteId, operations, codeColla);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("GenererEcritures");
			}
		}

		/// <summary>
		/// The inner list of strings is returned for the bank account, and an empty list is a
		/// normal result, not a failure.
		/// </summary>
		public virtual BusinessResult<System.Collections.Generic.List<System.String>> ChargerListeCompteReleveNonValide(System.Guid dossierId, System.Guid compteBancaireId)
		{
			BeforeCall("ChargerListeCompteReleveNonValide");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ChargerListeCompteReleveNonValide(dossierId, compteBancaireId);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeCompteReleveNonValide");
			}
		}

		/// <summary>
		/// Three Guid arguments go through in declaration order, and the non-generic result is
		/// returned without being read.
		/// </summary>
		public virtual BusinessResult MettreAJourCompteReleveNonValide(Guid dossierId, Guid compteBancaireId, Guid compteId)
		{
			BeforeCall("MettreAJourCompteReleveNonValide");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.MettreAJourCompteReleveNonValide(dossierId, compteBancaireId, compteId);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("MettreAJourCompteReleveNonValide");
			}
		}

		/// <summary>
		/// The single ParamTransfertOperation argument, named filtre, is sent whole to each
		/// attempt, and the bool result comes from the inner call.
		/// </summary>
		public virtual BusinessResult<bool> TransfererReleveBancaireDansTampon(ParamTransfertOperation filtre)
		{
			BeforeCall("TransfererReleveBancaireDansTampon");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.TransfererReleveBancaireDansTampon(filtre);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("TransfererReleveBancaireDansTampon");
			}
		}

		/// <summary>
		/// The Guid-to-string dictionary is forwarded by reference; its string values, empty or
		/// null, are not checked here.
		/// </summary>
		public virtual BusinessResult MettreAJourNumeroPieceOperation(System.Guid dossierId, Dictionary<Guid, String> dicoOperationIdNoPiece)
		{
			BeforeCall("MettreAJourNumeroPieceOperation");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.MettreAJourNumeroPieceOperation(dossierId, dicoOperationIdNoPiece);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("MettreAJourNumeroPieceOperation");
			}
		}

		/// <summary>
		/// Returns the inner list of OperationReleveBancaire for the given relevés; the input list
		/// is sent by reference to every attempt.
		/// </summary>
		public virtual BusinessResult<List<OperationReleveBancaire>> IntegrerReleveReconnaissanceAuto1(List<ReleveBancaire> listeReleve)
		{
			BeforeCall("IntegrerReleveReconnaissanceAuto1");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.IntegrerReleveReconnaissanceAuto1(listeReleve);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("IntegrerReleveReconnaissanceAuto1");
			}
		}

		/// <summary>
		/// The list of operation ids is forwarded with dossierId, and a retry resends the same
		/// list.
		/// </summary>
		public virtual BusinessResult EnregistrerOperationsReleveBancaireEtatDateMiseADispoComptable(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeOperationId)
		{
			BeforeCall("EnregistrerOperationsReleveBancaireEtatDateMiseADispoComptable");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.EnregistrerOperationsReleveBancaireEtatDateMiseADispoComptable(dossierId, listeOperationId);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerOperationsReleveBancaireEtatDateMiseADispoComptable");
			}
		}

		/// <summary>
		/// The dictionary from relevé id to operation ids is returned as built by the inner call;
		/// nothing here adds or removes keys.
		/// </summary>
		public virtual BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<System.Guid>>> ChargerListeOperationIdParReleve(Guid dossierId, List<Guid> listeReleveId)
		{
			BeforeCall("ChargerListeOperationIdParReleve");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ChargerListeOperationIdParReleve(dossierId, listeReleveId);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeOperationIdParReleve");
			}
		}

		/// <summary>
		/// Argument order here is domaineId then dossierId, the reverse of the many methods in this
		/// class that start with dossierId; the int and Guid types stop a swap from compiling.
		/// </summary>
		public virtual BusinessResult<List<ParametrageCptReleveBancaire>> DonneListeParametrageCptReleveBancaire(int domaineId, Guid dossierId)
		{
			BeforeCall("DonneListeParametrageCptReleveBancaire");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.DonneListeParametrageCptReleveBancaire(domaineId, dossierId);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("DonneListeParametrageCptReleveBancaire");
			}
		}

		/// <summary>
		/// The only input is a list of ids named id, and no dossierId is sent, so any scoping of
		/// the deletion comes from the ids or the inner service.
		/// </summary>
		public virtual BusinessResult SupprimeParametrageCptReleveBancaire(List<Guid> id)
		{
			BeforeCall("SupprimeParametrageCptReleveBancaire");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.SupprimeParametrageCptReleveBancaire(id);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("SupprimeParametrageCptReleveBancaire");
			}
		}

		/// <summary>
		/// compteComptableId is forwarded with dossierId, and the InfosDernierReleveBancaire
		/// produced by the inner call is returned as is.
		/// </summary>
		public virtual BusinessResult<InfosDernierReleveBancaire> ChargerInformationsDernierReleve(Guid dossierId, Guid compteComptableId)
		{
			BeforeCall("ChargerInformationsDernierReleve");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ChargerInformationsDernierReleve(dossierId, compteComptableId);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("ChargerInformationsDernierReleve");
			}
		}

		/// <summary>
		/// etatInitial and etatFinal share the enum type EtatOperationReleveBancaire, so swapping
		/// them would compile; they must stay in this order to match the inner call.
		/// </summary>
		public virtual BusinessResult ModifierEtatOperations(Guid dossierId, Guid compteComptableId, DateTime dateDebut, EtatOperationReleveBancaire etatInitial, EtatOperationReleveBancaire etatFinal)
		{
			BeforeCall("ModifierEtatOperations");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ModifierEtatOperations(dossierId, compteComptableId, dateDebut, etatInitial, etatFinal);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("ModifierEtatOperations");
			}
		}

		/// <summary>
		/// Here and in the preference members below, InnerInterface is cast to
		/// IPreferenceValeurService&lt;CO_PrefReleveBancaire&gt;. The cast is inside the try, so an
		/// InvalidCastException goes through OnExceptionCall like any other failure of the inner
		/// call.
		/// </summary>
		public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefReleveBancaire>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept)
		{
			BeforeCall("ChargerAggregatPreferenceValeur");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return ((IPreferenceValeurService<CO_PrefReleveBancaire>)base.InnerInterface).ChargerAggregatPreferenceValeur(contexte, idConcept);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("ChargerAggregatPreferenceValeur");
			}
		}

		/// <summary>
		/// This overload reports the same name string to BeforeCall and AfterCall as the
		/// two-argument one, so the hooks cannot tell the overloads apart by name. idMasque may be
		/// null and is forwarded.
		/// </summary>
		public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefReleveBancaire>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept, Nullable<Int32> idMasque)
		{
			BeforeCall("ChargerAggregatPreferenceValeur");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return ((IPreferenceValeurService<CO_PrefReleveBancaire>)base.InnerInterface).ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("ChargerAggregatPreferenceValeur");
			}
		}

		/// <summary>
		/// The compiler binds each ChargerSynthesePreferenceValeur overload here to the inner
		/// overload with the same parameter list; this one sends only idConcept.
		/// </summary>
		public virtual BusinessResult<CO_PrefReleveBancaire> ChargerSynthesePreferenceValeur(Guid idConcept)
		{
			BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return ((IPreferenceValeurService<CO_PrefReleveBancaire>)base.InnerInterface).ChargerSynthesePreferenceValeur(idConcept);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("ChargerSynthesePreferenceValeur");
			}
		}

		/// <summary>
		/// Adds a nullable idMasque to the concept-only overload and forwards it as given.
		/// </summary>
		public virtual BusinessResult<CO_PrefReleveBancaire> ChargerSynthesePreferenceValeur(Guid idConcept, Nullable<Int32> idMasque)
		{
			BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return ((IPreferenceValeurService<CO_PrefReleveBancaire>)base.InnerInterface).ChargerSynthesePreferenceValeur(idConcept, idMasque);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("ChargerSynthesePreferenceValeur");
			}
		}

		/// <summary>
		/// ContextePreference comes before idConcept. All four ChargerSynthesePreferenceValeur
		/// overloads report the same hook name.
		/// </summary>
		public virtual BusinessResult<CO_PrefReleveBancaire> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept)
		{
			BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return ((IPreferenceValeurService<CO_PrefReleveBancaire>)base.InnerInterface).ChargerSynthesePreferenceValeur(contexte, idConcept);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("ChargerSynthesePreferenceValeur");
			}
		}

		/// <summary>
		/// The widest overload, taking context, concept and a nullable idMasque, each forwarded
		/// unchanged.
		/// </summary>
		public virtual BusinessResult<CO_PrefReleveBancaire> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept, Nullable<Int32> idMasque)
		{
			BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return ((IPreferenceValeurService<CO_PrefReleveBancaire>)base.InnerInterface).ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("ChargerSynthesePreferenceValeur");
			}
		}

		/// <summary>
		/// The preference entity is sent with its context and concept, and a retry resends the same
		/// entite instance.
		/// </summary>
		public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, CO_PrefReleveBancaire entite)
		{
			BeforeCall("EnregistrerPreferenceValeur");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return ((IPreferenceValeurService<CO_PrefReleveBancaire>)base.InnerInterface).EnregistrerPreferenceValeur(contexte, idConcept, entite);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerPreferenceValeur");
			}
		}

		/// <summary>
		/// idMasque sits between idConcept and entite, and that position must match the inner
		/// interface's parameter order.
		/// </summary>
		public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, Nullable<Int32> idMasque, CO_PrefReleveBancaire entite)
		{
			BeforeCall("EnregistrerPreferenceValeur");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return ((IPreferenceValeurService<CO_PrefReleveBancaire>)base.InnerInterface).EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerPreferenceValeur");
			}
		}

		/// <summary>
		/// Unlike the members above, this one casts InnerInterface to
		/// IPreferenceComptaService&lt;TypeSaisiePrefReleveBancaire&gt;. The cast again sits inside
		/// the try, so it also falls under the retry rule.
		/// </summary>
		public virtual BusinessResult<List<PreferenceCompta<TypeSaisiePrefReleveBancaire>>> ChargerListePreferenceCompta(Guid idCategorie)
		{
			BeforeCall("ChargerListePreferenceCompta");
			try
			{
				int compteur = 0;
				while (true)
				{
					try
					{
						return ((IPreferenceComptaService<TypeSaisiePrefReleveBancaire>)base.InnerInterface).ChargerListePreferenceCompta(idCategorie);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, compteur) == false)
						{
							throw;
						}
						compteur++;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListePreferenceCompta");
			}
		}
	}
}
