/*
 * Forwards each revision operation to InnerInterface, the IRevisionService instance supplied by
 * the StandardServiceStubBase base class, and returns the inner BusinessResult unchanged. Every
 * method follows the same three steps. It calls BeforeCall with its own name, then loops on the
 * inner call with the arguments unchanged and in the same order, and finally calls AfterCall with
 * the same name in a finally block. When the inner call throws, OnExceptionCall is given the
 * exception and the number of retries already made. A true answer repeats the call and a false
 * answer rethrows. The class declares no fields, and the retry counter is a local of each call, so
 * concurrent or successive calls do not share a count.
 */
using System.Collections.Generic;
using System.Data.Common;
using Lanlavik.ServiceModel.Runtime.Proxies;
using FeuilTrvIdentifiant = System.Collections.Generic.KeyValuePair<System.Guid, System.Guid>;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// Implements IRevisionServiceDynamic_ForWCF by delegation only and adds no logic of its own.
    /// Each method is virtual, so a subclass can override a single operation and keep the shared
    /// retry pattern for the rest.
    /// </summary>
    public class RevisionService_Adapter : StandardServiceStubBase<IRevisionService>, IRevisionServiceDynamic_ForWCF
    {

        #region IRevisionServiceDynamic_ForWCF
		/// <summary>
		/// Returns whatever BusinessResult the inner service produced, including a null one, with
		/// no checking or conversion here.
		/// </summary>
		public virtual BusinessResult<List<System.String>> ChargerListeDictionnaireACalculer(System.Guid dossierId, System.Guid periodeId)
		{
		    // BeforeCall sits before the try, so if it throws, neither the inner call nor
		    // AfterCall is reached. The name string must match the one given to AfterCall below.
		    BeforeCall("ChargerListeDictionnaireACalculer");
			try
			{
				// Counts the retries already made for this call only. It is zero on the first
				// attempt and increases by one each time OnExceptionCall allows another attempt.
				int iNbTry = 0;
				// The loop has no bound of its own. It ends only by the return of a successful
				// inner call or by the rethrow, so any retry limit comes from OnExceptionCall.
				while(true)
				{
		
					try
					{
						// Returning from inside the loop also runs the outer finally, so AfterCall
						// is reached after a success as well.
						return InnerInterface.ChargerListeDictionnaireACalculer(dossierId, periodeId);
					}
					catch(System.Exception e)
					{
						// For example, a first failure calls OnExceptionCall(e, 0). If that
						// returns true, iNbTry becomes 1 and the call is made again. A second
						// failure then calls OnExceptionCall(e, 1), and if that returns false the
						// second exception leaves the method.
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
						}		
						else
						{
							// The bare throw rethrows the caught exception with its original stack
							// trace instead of wrapping it, so callers see the inner service's
							// failure type.
							throw;
						}
					}
				}
			}
			finally
			{
			     // Runs once per public call after the last attempt, whether it returned or threw,
			     // and not once per retry.
			     AfterCall("ChargerListeDictionnaireACalculer");
			}
		}
		/// <summary>
		/// Same retry pattern as above. A retried call asks the inner service for the whole list
		/// again with the same dossier and period ids.
		/// </summary>
		public virtual BusinessResult<List<FeuilTrvEdiInfoCle>> ChargerFeuilTrvEdiCritereAbsent(System.Guid dossierId, System.Guid periodeId)
		{
		    BeforeCall("ChargerFeuilTrvEdiCritereAbsent");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						// The inner call gets the same two Guids in the same order on every
						// attempt.
						return InnerInterface.ChargerFeuilTrvEdiCritereAbsent(dossierId, periodeId);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     // AfterCall is paired with the BeforeCall name above, so renaming one without the
			     // other splits the pair.
			     AfterCall("ChargerFeuilTrvEdiCritereAbsent");
			}
		}
		/// <summary>
		/// The byte array from the inner service is returned as is and is not inspected or copied
		/// here. The three ids are passed positionally in the declared order.
		/// </summary>
		public virtual BusinessResult<byte[]> ChargerClasseur(System.Guid dossierId, System.Guid periodeId, System.Guid brancheId)
		{
		    BeforeCall("ChargerClasseur");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						// Each retry reloads the full array, so a large payload is fetched again
						// on every attempt.
						return InnerInterface.ChargerClasseur(dossierId, periodeId, brancheId);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("ChargerClasseur");
			}
		}
		/// <summary>
		/// Takes periodeId before dossierId, unlike most methods here, and forwards them in that
		/// same order. Both are Guid, so swapping them in either signature would compile and pass
		/// the ids into the wrong parameters.
		/// </summary>
		public virtual BusinessResult<List<FeuilTrvDossierLookupEntite>> ChargerFeuillesPourLookup(System.Guid periodeId, System.Guid dossierId)
		{
		    BeforeCall("ChargerFeuillesPourLookup");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						// Order matches the parameter list: period first, then dossier.
						return InnerInterface.ChargerFeuillesPourLookup(periodeId, dossierId);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("ChargerFeuillesPourLookup");
			}
		}
		/// <summary>
		/// A refused retry surfaces as an exception, not as a false result. Callers must handle
		/// both the BusinessResult value and a thrown exception.
		/// </summary>
		public virtual BusinessResult<bool> VerifierLienEcritureEnRevision(System.Guid dossierId, System.Guid periodeId, System.Guid ecritureId)
		{
		    BeforeCall("VerifierLienEcritureEnRevision");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						// All three ids are forwarded as received, with no check for Guid.Empty
						// here.
						return InnerInterface.VerifierLienEcritureEnRevision(dossierId, periodeId, ecritureId);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("VerifierLienEcritureEnRevision");
			}
		}
		/// <summary>
		/// The flag estPeriodeRenseignee is passed through untouched. Any meaning it has for the
		/// period id is decided by the inner service.
		/// </summary>
		public virtual BusinessResult<System.String> ChargerCodeProgTrvPerio(System.Guid dossierId, System.Guid periodeId, System.Boolean estPeriodeRenseignee)
		{
		    BeforeCall("ChargerCodeProgTrvPerio");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						// The dossier, period and flag reach the inner service in the declared
						// order.
						return InnerInterface.ChargerCodeProgTrvPerio(dossierId, periodeId, estPeriodeRenseignee);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("ChargerCodeProgTrvPerio");
			}
		}
		/// <summary>
		/// Returns the inner list result. Whether it is empty or null for an unknown dossier is
		/// decided by the inner service, not here.
		/// </summary>
		public virtual BusinessResult<List<ProgTrvPerioBranche>> ChargerListeCycleProgTrvAssocieDossier(System.Guid dossierId, System.Guid periodeId)
		{
		    BeforeCall("ChargerListeCycleProgTrvAssocieDossier");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.ChargerListeCycleProgTrvAssocieDossier(dossierId, periodeId);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("ChargerListeCycleProgTrvAssocieDossier");
			}
		}
		/// <summary>
		/// Three Guids forwarded positionally. Because dossierId, periodeId and brancheId share one
		/// type, the compiler cannot catch an order mistake.
		/// </summary>
		public virtual BusinessResult<ProgTrvPerioBranche> ChargerProgTrvPerioBranche(System.Guid dossierId, System.Guid periodeId, System.Guid brancheId)
		{
		    BeforeCall("ChargerProgTrvPerioBranche");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.ChargerProgTrvPerioBranche(dossierId, periodeId, brancheId);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("ChargerProgTrvPerioBranche");
			}
		}
		/// <summary>
		/// Takes two period ids, periodePId then periodePMoins1Id, and passes them in that order.
		/// Mixing them up compiles and silently queries the other period.
		/// </summary>
		public virtual BusinessResult<ProgTrvPerioBranche> ChargerProgTrvPerioBranchePMoins1(System.Guid dossierId, System.Guid periodePId, System.Guid periodePMoins1Id, System.Guid idFonctionnelBranche)
		{
		    BeforeCall("ChargerProgTrvPerioBranchePMoins1");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						// All four Guids, including idFonctionnelBranche last, go through
						// unchanged on each attempt.
						return InnerInterface.ChargerProgTrvPerioBranchePMoins1(dossierId, periodePId, periodePMoins1Id, idFonctionnelBranche);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("ChargerProgTrvPerioBranchePMoins1");
			}
		}
		/// <summary>
		/// The TypeCommentaireAttendu value is forwarded as given, and no range check on the enum
		/// is done here.
		/// </summary>
		public virtual BusinessResult<List<ProgTrvPerioBrancheCommentaire>> ChargerListeCommentairePerioBrancheParIdFonctionnelBranche(System.Guid dossierId, System.Guid periodeId, System.Guid idFonctionnelBranche, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeCommentaireAttendu typeCommentaire)
		{
		    BeforeCall("ChargerListeCommentairePerioBrancheParIdFonctionnelBranche");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.ChargerListeCommentairePerioBrancheParIdFonctionnelBranche(dossierId, periodeId, idFonctionnelBranche, typeCommentaire);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("ChargerListeCommentairePerioBrancheParIdFonctionnelBranche");
			}
		}
		/// <summary>
		/// The estFTDemande flag is forwarded with the other three arguments, and any filtering it
		/// drives happens in the inner service.
		/// </summary>
		public virtual BusinessResult<ProgTrvPerioBranche> ChargerProgTrvPerioBrancheDepuisIdFonctionnel(System.Guid dossierId, System.Guid periodeId, System.Guid idFonctionnel, System.Boolean estFTDemande)
		{
		    BeforeCall("ChargerProgTrvPerioBrancheDepuisIdFonctionnel");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.ChargerProgTrvPerioBrancheDepuisIdFonctionnel(dossierId, periodeId, idFonctionnel, estFTDemande);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("ChargerProgTrvPerioBrancheDepuisIdFonctionnel");
			}
		}
		/// <summary>
		/// The only method here with a single argument. The nullable int inside the result passes
		/// through, so a null value reaches the caller unchanged.
		/// </summary>
		public virtual BusinessResult<System.Nullable<System.Int32>> ChargerNiveauAccesRevisionUtilisateur(System.Guid idColla)
		{
		    BeforeCall("ChargerNiveauAccesRevisionUtilisateur");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.ChargerNiveauAccesRevisionUtilisateur(idColla);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("ChargerNiveauAccesRevisionUtilisateur");
			}
		}
		/// <summary>
		/// The boolean result comes from the inner service. An exception on the last attempt leaves
		/// the method instead of yielding false.
		/// </summary>
		public virtual BusinessResult<System.Boolean> VerifierExistenceProgTrvPerio(System.Guid dossierId, System.Guid periodeId)
		{
		    BeforeCall("VerifierExistenceProgTrvPerio");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.VerifierExistenceProgTrvPerio(dossierId, periodeId);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("VerifierExistenceProgTrvPerio");
			}
		}
		/// <summary>
		/// TypeVisa is forwarded as the fourth argument, after dossier, account and period ids, in
		/// that order.
		/// </summary>
		public virtual BusinessResult<CptPerioVisa> ChargerCptPerioVisa(System.Guid dossierId, System.Guid compteId, System.Guid periodeId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeVisa typeVisa)
		{
		    BeforeCall("ChargerCptPerioVisa");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.ChargerCptPerioVisa(dossierId, compteId, periodeId, typeVisa);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("ChargerCptPerioVisa");
			}
		}
		/// <summary>
		/// Same arguments as the single-visa load minus the TypeVisa filter, with a list result
		/// returned unchanged.
		/// </summary>
		public virtual BusinessResult<List<CptPerioVisa>> ChargerListeCptPerioVisa(System.Guid dossierId, System.Guid compteId, System.Guid periodeId)
		{
		    BeforeCall("ChargerListeCptPerioVisa");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.ChargerListeCptPerioVisa(dossierId, compteId, periodeId);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("ChargerListeCptPerioVisa");
			}
		}
		/// <summary>
		/// Returns a single ProgTrvPerio for the dossier and period and adds nothing to it.
		/// </summary>
		public virtual BusinessResult<ProgTrvPerio> ChargerProgTrvPerioCycle(System.Guid dossierId, System.Guid periodeId)
		{
		    BeforeCall("ChargerProgTrvPerioCycle");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.ChargerProgTrvPerioCycle(dossierId, periodeId);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("ChargerProgTrvPerioCycle");
			}
		}
		/// <summary>
		/// The nullable Guid inside the result passes through, so a null value reaches the caller
		/// as is.
		/// </summary>
		public virtual BusinessResult<System.Nullable<System.Guid>> DonnerIdFonctionnelBranchePerioConsultation(System.Guid dossierId, System.Guid periodeId, System.Guid idTechnique)
		{
		    BeforeCall("DonnerIdFonctionnelBranchePerioConsultation");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.DonnerIdFonctionnelBranchePerioConsultation(dossierId, periodeId, idTechnique);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("DonnerIdFonctionnelBranchePerioConsultation");
			}
		}
		/// <summary>
		/// Takes a bool before the Guid and forwards both in that order.
		/// </summary>
		public virtual BusinessResult<List<VersionPrgTrvAsso>> ChargerProgTrvAssociables(System.Boolean dossierEnTest, System.Guid perimetreUtilisateurCourant)
		{
		    BeforeCall("ChargerProgTrvAssociables");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.ChargerProgTrvAssociables(dossierEnTest, perimetreUtilisateurCourant);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("ChargerProgTrvAssociables");
			}
		}
		/// <summary>
		/// domaineId is an int and comes first, followed by the two Guids, all forwarded
		/// positionally.
		/// </summary>
		public virtual BusinessResult<System.Nullable<System.Guid>> ChargerVersionPrgTrvDefaut(System.Int32 domaineId, System.Guid dossierId, System.Guid periodeId)
		{
		    BeforeCall("ChargerVersionPrgTrvDefaut");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.ChargerVersionPrgTrvDefaut(domaineId, dossierId, periodeId);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("ChargerVersionPrgTrvDefaut");
			}
		}
		/// <summary>
		/// Returns the inner VersionPrgTrvAsso result for the dossier and period without
		/// modification.
		/// </summary>
		public virtual BusinessResult<VersionPrgTrvAsso> ChargerVersionPrgTrvAssocie(System.Guid dossierId, System.Guid periodeId)
		{
		    BeforeCall("ChargerVersionPrgTrvAssocie");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.ChargerVersionPrgTrvAssocie(dossierId, periodeId);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("ChargerVersionPrgTrvAssocie");
			}
		}
		/// <summary>
		/// Another boolean check with the same retry and rethrow behaviour as the other methods.
		/// </summary>
		public virtual BusinessResult<System.Boolean> VerifierProgTrvActif(System.Guid dossierId, System.Guid periodeId)
		{
		    BeforeCall("VerifierProgTrvActif");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.VerifierProgTrvActif(dossierId, periodeId);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("VerifierProgTrvActif");
			}
		}
		/// <summary>
		/// Takes seven arguments, including two nullable dates and a list, and forwards them in
		/// order. The same list instance is passed on every attempt, so changes the inner service
		/// makes to it persist into a retry.
		/// </summary>
		public virtual BusinessResult<Dictionary<System.Guid, System.Boolean>> ProgTrvPerioBrancheIntervCptToutVise(System.Guid dossierId, System.Nullable<System.Guid> periodeIdSituation, System.Guid periodeId, System.Nullable<System.DateTime> dtDeb, System.Nullable<System.DateTime> dtFin, System.Int32 tailleNumeroCompte, List<ProgTrvPerioBrancheIntervCpt> listeProgTrvPerioBrancheIntervCpt)
		{
		    BeforeCall("ProgTrvPerioBrancheIntervCptToutVise");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						// periodeIdSituation, dtDeb and dtFin may be null and are passed through
						// as null.
						return InnerInterface.ProgTrvPerioBrancheIntervCptToutVise(dossierId, periodeIdSituation, periodeId, dtDeb, dtFin, tailleNumeroCompte, listeProgTrvPerioBrancheIntervCpt);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("ProgTrvPerioBrancheIntervCptToutVise");
			}
		}
		/// <summary>
		/// Three Guids forwarded positionally; the help information object is returned untouched.
		/// </summary>
		public virtual BusinessResult<InfosFeuilTrvConsultationAide> ChargerInfosFeuilTrvConsultationAide(System.Guid dossierId, System.Guid periodeId, System.Guid brancheId)
		{
		    BeforeCall("ChargerInfosFeuilTrvConsultationAide");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.ChargerInfosFeuilTrvConsultationAide(dossierId, periodeId, brancheId);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("ChargerInfosFeuilTrvConsultationAide");
			}
		}
		/// <summary>
		/// The result type belongs to the balance consultation namespace and is forwarded without
		/// conversion.
		/// </summary>
		public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.InfoRevisionPourBalance> ChargerInfoRevisionPourBalance(System.Guid dossierId, System.Guid periodeId)
		{
		    BeforeCall("ChargerInfoRevisionPourBalance");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.ChargerInfoRevisionPourBalance(dossierId, periodeId);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("ChargerInfoRevisionPourBalance");
			}
		}
		/// <summary>
		/// Returns a dictionary of visa lists keyed by Guid as produced by the inner service, with
		/// no re-keying or merging here.
		/// </summary>
		public virtual BusinessResult<Dictionary<System.Guid, List<CptPerioVisa>>> ChargerDicoListeCptPerioVisa(System.Guid dossierId, System.Guid periodeId)
		{
		    BeforeCall("ChargerDicoListeCptPerioVisa");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.ChargerDicoListeCptPerioVisa(dossierId, periodeId);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("ChargerDicoListeCptPerioVisa");
			}
		}
		/// <summary>
		/// Returns a non-generic BusinessResult. The worksheet object, label and flag are
		/// forwarded, and a retry passes the same worksheet instance again.
		/// </summary>
		public virtual BusinessResult ModifierProgTrvPerioBrancheFeuilTrv(ProgTrvPerioBrancheFeuilTrv feuilTrv, System.String libelleFeuille, System.Boolean estSpecifiquePeriode)
		{
		    BeforeCall("ModifierProgTrvPerioBrancheFeuilTrv");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.ModifierProgTrvPerioBrancheFeuilTrv(feuilTrv, libelleFeuille, estSpecifiquePeriode);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("ModifierProgTrvPerioBrancheFeuilTrv");
			}
		}
		/// <summary>
		/// A retry sends the same branche object to the inner service again. This loop does not
		/// check whether an earlier failed attempt had already added it.
		/// </summary>
		public virtual BusinessResult AjouterProgTrvPerioBranche(ProgTrvPerioBranche branche)
		{
		    BeforeCall("AjouterProgTrvPerioBranche");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.AjouterProgTrvPerioBranche(branche);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("AjouterProgTrvPerioBranche");
			}
		}
		/// <summary>
		/// Saves one visa. A retry resends the same CptPerioVisa instance.
		/// </summary>
		public virtual BusinessResult EnregistrerCptPerioVisa(CptPerioVisa visa)
		{
		    BeforeCall("EnregistrerCptPerioVisa");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.EnregistrerCptPerioVisa(visa);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("EnregistrerCptPerioVisa");
			}
		}
		/// <summary>
		/// Saves a whole list in one inner call. Retries resend the full list, not just unsaved
		/// entries.
		/// </summary>
		public virtual BusinessResult EnregistrerListeCptPerioVisa(List<CptPerioVisa> listeVisa)
		{
		    BeforeCall("EnregistrerListeCptPerioVisa");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.EnregistrerListeCptPerioVisa(listeVisa);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("EnregistrerListeCptPerioVisa");
			}
		}
		/// <summary>
		/// The list of account ids is passed by reference and reused on each attempt. The boolean
		/// inside the result comes from the inner service.
		/// </summary>
		public virtual BusinessResult<System.Boolean> DeviserSupervisaListeCompte(System.Guid dossierId, System.Guid periodeId, List<System.Guid> listeCompteId)
		{
		    BeforeCall("DeviserSupervisaListeCompte");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.DeviserSupervisaListeCompte(dossierId, periodeId, listeCompteId);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("DeviserSupervisaListeCompte");
			}
		}
		/// <summary>
		/// Like the supervisa variant but with an OrigineVisa argument, forwarded fourth.
		/// </summary>
		public virtual BusinessResult<System.Boolean> DeviserListeCompte(System.Guid dossierId, System.Guid periodeId, List<System.Guid> listeCompteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.OrigineVisa origine)
		{
		    BeforeCall("DeviserListeCompte");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.DeviserListeCompte(dossierId, periodeId, listeCompteId, origine);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("DeviserListeCompte");
			}
		}
		/// <summary>
		/// etatAttenduVisa is a nullable enum, so null is a valid value and is passed through.
		/// utilisateurCourant is forwarded as given.
		/// </summary>
		public virtual BusinessResult EnregistrerVisaCptCentraNonMvt(System.Guid dossierId, System.Guid periodeId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeVisa typeVisa, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa? etatAttenduVisa, System.String utilisateurCourant)
		{
		    BeforeCall("EnregistrerVisaCptCentraNonMvt");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.EnregistrerVisaCptCentraNonMvt(dossierId, periodeId, typeVisa, etatAttenduVisa, utilisateurCourant);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("EnregistrerVisaCptCentraNonMvt");
			}
		}
		/// <summary>
		/// Saves the association for one ProgTrvPerio. A retry resends the same object.
		/// </summary>
		public virtual BusinessResult EnregistrerAssocPrgTrv(ProgTrvPerio prgTrvPerio)
		{
		    BeforeCall("EnregistrerAssocPrgTrv");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.EnregistrerAssocPrgTrv(prgTrvPerio);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("EnregistrerAssocPrgTrv");
			}
		}
		/// <summary>
		/// The list of answers goes to the inner service in one call, and retries resend the whole
		/// list.
		/// </summary>
		public virtual BusinessResult EnregistrerListeProgTrvPerioBrancheReponse(List<ProgTrvPerioBrancheReponse> listeReponse)
		{
		    BeforeCall("EnregistrerListeProgTrvPerioBrancheReponse");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.EnregistrerListeProgTrvPerioBrancheReponse(listeReponse);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("EnregistrerListeProgTrvPerioBrancheReponse");
			}
		}
		/// <summary>
		/// Seven arguments forwarded in order: the int domain id, three Guids, two strings and the
		/// estSpecifiqueExo flag.
		/// </summary>
		public virtual BusinessResult ModifierProgTrvPerioBranche(System.Int32 domaineId, System.Guid dossierId, System.Guid periodeId, System.Guid brancheIdFonctionnel, System.String code, System.String libelle, System.Boolean estSpecifiqueExo)
		{
		    BeforeCall("ModifierProgTrvPerioBranche");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.ModifierProgTrvPerioBranche(domaineId, dossierId, periodeId, brancheIdFonctionnel, code, libelle, estSpecifiqueExo);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("ModifierProgTrvPerioBranche");
			}
		}
		/// <summary>
		/// Forwards the comment type and the list of comments to save along with three ids. The
		/// list instance is shared across retries.
		/// </summary>
		public virtual BusinessResult EnregistrerListeCommentairePourModaleComPeriode(System.Guid dossierId, System.Guid periodeId, System.Guid idFonctionnelBranche, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeCommentaireAttendu typeCommentaire, List<ProgTrvPerioBrancheCommentaire> listeCommentaireBrancheAEnregistrer)
		{
		    BeforeCall("EnregistrerListeCommentairePourModaleComPeriode");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.EnregistrerListeCommentairePourModaleComPeriode(dossierId, periodeId, idFonctionnelBranche, typeCommentaire, listeCommentaireBrancheAEnregistrer);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("EnregistrerListeCommentairePourModaleComPeriode");
			}
		}
		/// <summary>
		/// domaineId comes first, then dossier and period. A retry repeats the delete request with
		/// the same values.
		/// </summary>
		public virtual BusinessResult SupprimerAssocPrgTrv(System.Int32 domaineId, System.Guid dossierId, System.Guid periodeId)
		{
		    BeforeCall("SupprimerAssocPrgTrv");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.SupprimerAssocPrgTrv(domaineId, dossierId, periodeId);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("SupprimerAssocPrgTrv");
			}
		}
		/// <summary>
		/// Same shape as SupprimerAssocPrgTrv but the third Guid is ecritureId, not a period id.
		/// </summary>
		public virtual BusinessResult SupprimerAssocProgTrvBrancheFTEcriture(System.Int32 domaineId, System.Guid dossierId, System.Guid ecritureId)
		{
		    BeforeCall("SupprimerAssocProgTrvBrancheFTEcriture");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.SupprimerAssocProgTrvBrancheFTEcriture(domaineId, dossierId, ecritureId);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("SupprimerAssocProgTrvBrancheFTEcriture");
			}
		}
		/// <summary>
		/// Forwards idFonctBranche third and returns the inner boolean result.
		/// </summary>
		public virtual BusinessResult<System.Boolean> PossedeIntervalleCompte(System.Guid dossierId, System.Guid periodeId, System.Guid idFonctBranche)
		{
		    BeforeCall("PossedeIntervalleCompte");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.PossedeIntervalleCompte(dossierId, periodeId, idFonctBranche);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("PossedeIntervalleCompte");
			}
		}
		/// <summary>
		/// Takes periodeId before dossierId, like ChargerFeuillesPourLookup, then the code string,
		/// and forwards all three in that order.
		/// </summary>
		public virtual BusinessResult<System.Boolean> VerifierExisteCodeFeuilTrv(System.Guid periodeId, System.Guid dossierId, System.String codeFeuil)
		{
		    BeforeCall("VerifierExisteCodeFeuilTrv");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.VerifierExisteCodeFeuilTrv(periodeId, dossierId, codeFeuil);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("VerifierExisteCodeFeuilTrv");
			}
		}
		/// <summary>
		/// A single container object carries all parameters. It is passed by reference and is the
		/// same instance on each retry.
		/// </summary>
		public virtual BusinessResult ReporterDossierTravail(ConteneurReportDossierTravail conteneurParametreReportDossierTravail)
		{
		    BeforeCall("ReporterDossierTravail");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.ReporterDossierTravail(conteneurParametreReportDossierTravail);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("ReporterDossierTravail");
			}
		}
		/// <summary>
		/// Same pattern as the other boolean checks: the name given to BeforeCall and AfterCall
		/// matches the method, and a refused retry rethrows.
		/// </summary>
		public virtual BusinessResult<System.Boolean> AssoContientSupervisa(System.Guid dossierId, System.Guid periodeId)
		{
		    BeforeCall("AssoContientSupervisa");
			try
			{
				int iNbTry = 0;
				while(true)
				{
		
					try
					{
						return InnerInterface.AssoContientSupervisa(dossierId, periodeId);
					}
					catch(System.Exception e)
					{
						if (OnExceptionCall(e, iNbTry))
						{
							iNbTry++;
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
			     AfterCall("AssoContientSupervisa");
			}
		}
		#endregion
    }
}
