/*
 * Sets up the general-ledger consultation from an incoming context. InitialiserContexte marks the
 * account as restricted and queues DelayInitialiserContexte on the dispatcher. That method saves
 * pending changes and loads working periods. It then takes either a light path for opening another
 * ledger or InitialiserContexteValorise. The full path applies revision intervals, then search
 * dates, then external-application and interval filters, then loads the requested account and
 * refreshes. A forceLEC flag collects whether any filter changed, so the refresh command runs at
 * most once in the account step.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;

using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Constantes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
	public abstract partial class ConsultationGLModuleBase : ConsultationMvtModuleBase<ConsultationGLUI, ConsultationGLUIView, FiltreConsultationMvt, FiltreConsultationMvtView>, IContexteInitialiseur<ContexteInformationGL>, ISelectionPeriodeTravail, ICtrlCommentaire
	{
		#region Propriété(s)

		/// <summary>
		/// Set by InitialiserContexteValorise to true only when the context's ModeFiscalGestion is
		/// GestionEtFiscal.
		/// </summary>
		public bool PossedeJnlGestion
		{
			get { return GetValue(PossedeJnlGestionProperty); }
			set { SetValue(PossedeJnlGestionProperty, value); }
		}

		#endregion Propriété(s)

		#region Méthode(s) protégée(s)

		/// <summary>
		/// Each batch of received messages re-applies the current filter.
		/// </summary>
		protected override void InternalTraiterMessagesRecus()
		{
			AppliquerFiltre();
		}

		/// <summary>
		/// After the end date changes, the account is reloaded by the same CompteId in the exercise
		/// that contains the new end date, but only when that exercise differs from the account's
		/// own.
		/// </summary>
		protected override void DateFinConsultationChangedAndApplied()
		{
			base.DateFinConsultationChangedAndApplied();

			if (Compte == null)
			{
				return;
			}

			var exercice = ExerciceDataProvider.ChargerExerciceParDate(DossierId, DateFinConsultation);

			if (CheckBusinessResult(exercice) && Compte != null && !Compte.ExerciceId.IsEqual(exercice.Value.Id))
			{
				var resultChargement = CompteDataProvider.ChargerCompteParId(DossierId, exercice.Value.Id, CompteId);

				if (CheckBusinessResult(resultChargement))
				{
					_compte = resultChargement.Value;
				}
			}
		}

		/// <summary>
		/// Applies revision restrictions when the context carries interval details: it stores the
		/// cycle, builds the limited-navigation label and keeps the requested account only if the
		/// cycle allows it. Otherwise the account becomes the start account of the first interval.
		/// Without intervals the label is cleared and hidden and the interval list is nulled. Only
		/// the account-loading result of the non-AG104 branch is merged into the returned result.
		/// </summary>
		private BusinessResult InitialiserContexteValorisePartieRevision(ContexteInformationGL contexte)
		{
			var result = new BusinessResult();

			if (!contexte.Parametre.ListeIntervalleDetail.IsNullOrEmpty())
			{
				IdFoncCycle = Guid.Empty;
				IdFoncCycle = contexte.Parametre.CycleIdFonc;
				Filtres.FiltresGrandLivre.SetValueWithoutEdit(FiltresConsultationMvtGLView.IdFoncCycleProperty, IdFoncCycle);
				listeIntervalleDetail = new List<IntervalleDetail>();
				listeIntervalleDetail = contexte.Parametre.ListeIntervalleDetail;
				// For the CH005 caller, the branch nature label is replaced by the Base resource
				// string before the label below is built from it.
				if (contexte.Parametre.ModuleAppelant == ModuleAppelant.CH005)
				{
					contexte.Parametre.LibNatureBranche = EnumHelper.GetResourceString(ProgTrvBrancheType.Base);
				}

				LibelleNavigLimitee = RevisionsRules.DonnerLibelleNavigationLimitee(contexte.Parametre.LibNatureBranche, contexte.Parametre.LibBranche);

				// For AG104, the already loaded account is kept if allowed for the cycle.
				// Otherwise the start account of the first interval is used and the candidate
				// navigation list is reloaded. Index 0 exists because the list was checked as
				// non-empty above.
				if (contexte.Parametre.ModuleAppelant == ModuleAppelant.AG104)
				{
					if (Compte != null && Compte.CompteInfosBase != null && RevisionsRules.EstCompteAutorisePrCycle(IdFoncCycle, Compte.CompteInfosBase.Compte, Compte.CompteInfosExerciceCompl.IdFonctionnelCycle, contexte.Parametre.ListeIntervalleDetail))
					{
						contexte.Parametre.Compte = Compte.CompteInfosBase.Compte;
					}
					else
					{
						contexte.Parametre.Compte = contexte.Parametre.ListeIntervalleDetail[0].CompteDebut;
						ChargerListeCompteCandidatNavigation();
					}
				}
				else
				{
					// For other callers, the account is loaded by number in the current exercise
					// and checked against the cycle, using the loaded account's own cycle id.
					var resultChargementCompte = CompteDataProvider.ChargerCompteParNumero(DossierId, IdentifiantExerciceP.Value, contexte.Parametre.Compte);

					result.Merge(resultChargementCompte);

					if (CheckBusinessResult(resultChargementCompte) && resultChargementCompte.Value != null)
					{
						_compte = resultChargementCompte.Value;
						var idCycle = Compte.CompteInfosExerciceCompl.IdFonctionnelCycle;

						if (!RevisionsRules.EstCompteAutorisePrCycle(IdFoncCycle, contexte.Parametre.Compte, idCycle, contexte.Parametre.ListeIntervalleDetail))
						{
							contexte.Parametre.Compte = contexte.Parametre.ListeIntervalleDetail[0].CompteDebut;
						}
					}
				}

				VisibiliteLibelleNavigLimitee = Visibility.Visible;
			}
			else
			{
				LibelleNavigLimitee = string.Empty;
				VisibiliteLibelleNavigLimitee = Visibility.Collapsed;
				listeIntervalleDetail = null;
			}

			return result;
		}

		/// <summary>
		/// Returns true when the dates the context imposes differ from the filter's current start
		/// or end date. With a situation period, the start is the start of that period's exercise
		/// and the end is the period's end. Without one, the situation id is cleared and the
		/// context dates are used only when both are given. If either is missing, the dates stay as
		/// they are and the result is false.
		/// </summary>
		private bool InitialiserContexteValorisePartieDatesRecherche(ContexteInformationGL contexte)
		{
			var contexteModifie = false;

			if (!contexte.Parametre.PeriodeSituationId.IsNullOrEmpty())
			{
				Filtres.SetValueWithoutEdit(FiltreConsultationMvtView.PeriodeSituationIdProperty, contexte.Parametre.PeriodeSituationId.Value);

				var resultatPeriode = PeriodeDataProvider.ChargerPeriodeParId(DossierId, contexte.Parametre.PeriodeSituationId.Value);

				if (CheckBusinessResult(resultatPeriode) && resultatPeriode.Value != null)
				{
					var resultatExercice = ExerciceDataProvider.ChargerExercice(DossierId, resultatPeriode.Value.ExerciceId);

					if (CheckBusinessResult(resultatExercice) && resultatExercice.Value != null)
					{
						// Compared before the setters below, so the old filter dates are what is
						// measured.
						contexteModifie = !DateHelper.IsEqualTo(Filtres.DateDebut, resultatExercice.Value.DtDeb) ||
						                 !DateHelper.IsEqualTo(Filtres.DateFin, resultatPeriode.Value.DtFin);

						Filtres.SetValueWithoutEdit(FiltreConsultationMvtView.DateDebutProperty, resultatExercice.Value.DtDeb);
						Filtres.SetValueWithoutEdit(FiltreConsultationMvtView.DateFinProperty, resultatPeriode.Value.DtFin);
					}
				}
			}
			else
			{
				Filtres.SetValueWithoutEdit(FiltreConsultationMvtView.PeriodeSituationIdProperty, default(Guid?));

				if (contexte.Parametre.DateDebutConsultation.HasValue && contexte.Parametre.DateFinConsultation.HasValue)
				{
					// An open edit on the filter is committed only if it validates; an invalid
					// edit stays open.
					if (Filtres.IsEditing && Filtres.Validate(CultureInfo.CurrentUICulture))
					{
						Filtres.EndEdit();
					}

					// Example: if the filter already shows exactly the two context dates, nothing
					// is flagged; a change to either one sets the flag.
					if (!DateHelper.IsEqualTo(Filtres.DateDebut, contexte.Parametre.DateDebutConsultation.Value) ||
					   !DateHelper.IsEqualTo(Filtres.DateFin, contexte.Parametre.DateFinConsultation.Value))
					{
						contexteModifie = true;
					}

					Filtres.SetValueWithoutEdit(FiltreConsultationMvtView.DateDebutProperty, contexte.Parametre.DateDebutConsultation.Value);
					Filtres.SetValueWithoutEdit(FiltreConsultationMvtView.DateFinProperty, contexte.Parametre.DateFinConsultation.Value);
				}
			}

			return contexteModifie;
		}

		/// <summary>
		/// Main path for a valued context. forceLEC gathers every reason to refresh, and nothing
		/// past the revision step runs if that step reports a failure.
		/// </summary>
		protected virtual void InitialiserContexteValorise(ContexteInformationGL contexte)
		{
			var forceLEC = false;

			_contexteApplicationExterne = contexte.Parametre.EstDepuisApplicationExterne;

			EstCompteBride = contexte.Parametre.EstCompteBride;

			//PARTIE REVISION
			if (CheckBusinessResult(InitialiserContexteValorisePartieRevision(contexte)))
			{
				// A date change returned here is the first reason that can force a refresh.
				forceLEC = InitialiserContexteValorisePartieDatesRecherche(contexte);

				// The working period follows the filter's dates and situation whenever a start
				// date is present.
				if (Filtres.DateDebut != null)
				{
					Filtres.ModifierPeriodeTravailP(Filtres.DateDebut.Value, Filtres.DateFin.Value, Filtres.PeriodeSituationId);
				}

				// A context from an external application forbids the working-period window, hides
				// account and entry comments, turns off analytics and always forces a refresh.
				if (contexte.Parametre.EstDepuisApplicationExterne)
				{
					Filtres.FiltresGrandLivre.SetValueWithoutEdit(FiltresConsultationMvtGLView.EstFenetrePeriodeTravailInterditProperty, true);

					EstAfficheCommentaireCompte = false;
					EstAfficheCommentaireEcriture = false;
					InclusionAnalytique = false;
					ParametrageVisuel.SetValueWithoutEdit(ParamVisuelConsultationMvtUIView.EstDepuisApplicationExterneProperty, contexte.Parametre.EstDepuisApplicationExterne);
					forceLEC = true;
				}

				// Allowed and forbidden interval lists are appended to the ledger filters, not
				// substituted. Each non-empty list forces a refresh.
				if (contexte.Parametre.ListeIntervallesAutorises != null && contexte.Parametre.ListeIntervallesAutorises.HasElement())
				{
					Filtres.FiltresGrandLivre.ListeIntervallesAutorises.AddRange(contexte.Parametre.ListeIntervallesAutorises);
					forceLEC = true;
				}

				if (contexte.Parametre.ListeIntervallesInterdits != null && contexte.Parametre.ListeIntervallesInterdits.HasElement())
				{
					Filtres.FiltresGrandLivre.ListeIntervallesInterdits.AddRange(contexte.Parametre.ListeIntervallesInterdits);
					forceLEC = true;
				}
				LibelleEnteteFiltres = ObtenirLblEnteteFiltrePrincipal(Filtres.UpdatingEntity);
				MiseAJourParamAffichage(Filtres.DateFin.Value);

				//----------SELECTION D'UN COMPTE EXTERNE
				if (!IsCriticalState)
				{
					// Skipped in critical state, for example when working periods failed to load.
					// If no account matches the number, a number was given and this is not
					// another-ledger opening, the nearest candidate account is used instead.
					var resultChargementCompte = CompteDataProvider.ChargerCompteParNumero(DossierId, IdentifiantExerciceP.Value, contexte.Parametre.Compte);

					if (resultChargementCompte.IsSuccess)
					{
						if (resultChargementCompte.Value == null && !string.IsNullOrEmpty(contexte.Parametre.Compte) && !contexte.Parametre.EstOuvertureAutreGL)
						{
							var compteResult = InitialiserContexteCompteCandidat(contexte);

							resultChargementCompte.Merge(compteResult);
							resultChargementCompte.Value = compteResult.Value;
						}

						if (resultChargementCompte.IsSuccess && resultChargementCompte.Value != null)
						{
							// The comment context is pointed at the loaded account, its exercise
							// and the current period.
							CurrentEntity.CommentairesCompte.CompteId = resultChargementCompte.Value.Id;
							CurrentEntity.CommentairesCompte.ExerciceId = resultChargementCompte.Value.ExerciceId;
							CurrentEntity.CommentairesCompte.PeriodeId = PeriodeId;

							// A change of account refreshes at once and clears forceLEC, so the
							// refresh below is not repeated.
							if (!(CompteId.IsEqual(resultChargementCompte.Value.Id)))
							{
								CompteId = resultChargementCompte.Value.Id;

								ActualiserConsultationCommand.Execute(this);
								forceLEC = false;
							}

							// The movement to select is queued on the dispatcher at Loaded
							// priority rather than selected immediately.
							if (!contexte.Parametre.IdMouvementSelectionne.IsNullOrEmpty())
							{
								System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new System.Action(() => SelectionnerIdMouvement(contexte.Parametre.IdMouvementSelectionne)), System.Windows.Threading.DispatcherPriority.Loaded);
							}
						}
					}

					// The refresh runs here only if the account step succeeded and no refresh has
					// run yet.
					if (CheckBusinessResult(resultChargementCompte) && forceLEC)
					{
						ActualiserConsultationCommand.Execute(this);
					}
				}

				PossedeJnlGestion = contexte.Parametre.ModeFiscalGestion.Equals(ModeFiscalGestion.GestionEtFiscal);
				InclusionAnalytique = contexte.Parametre.EstCalculExtraComptable;

				// GestionEtFiscal selects the Mixte entry class; every other mode selects Gestion.
				if (contexte.Parametre.ModeFiscalGestion == ModeFiscalGestion.GestionEtFiscal)
				{
					SelectionClasseEcriture = ClasseEcriture.Mixte;
				}
				else
				{
					SelectionClasseEcriture = ClasseEcriture.Gestion;
				}
			}
		}
		#endregion Méthode(s) protégée(s)

		#region Evenement(s)

		/// <summary>
		/// Raised near the end of DelayInitialiserContexte, after the context and comments are set
		/// up.
		/// </summary>
		public event EventHandler<EventArgs> DonnerFocusSurLookupComboCompte;

		#endregion Evenement(s)

		#region Méthode(s) public(s)

		/// <summary>
		/// Entry point. EstCompteBride stays true while the real work waits in the dispatcher queue
		/// at Input priority; DelayInitialiserContexte resets it to false first.
		/// </summary>
		public void InitialiserContexte(ContexteInformationGL contexte)
		{
			EstCompteBride = true;

			System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new System.Action(() => DelayInitialiserContexte(contexte)), System.Windows.Threading.DispatcherPriority.Input);
		}

		public void DelayInitialiserContexte(ContexteInformationGL contexte)
		{
			EstCompteBride = false;

			// Nothing at all is initialised if SauvegardeSiModification returns false.
			if (SauvegardeSiModification())
			{
				var resultPeriodeTravail = PeriodeTravailDataProvider.ChargerListePeriodeTravail(DossierId);

				if (CheckBusinessResult(resultPeriodeTravail))
				{
					SoldePMoins1Visibility = DonnerSoldePMoins1Visibility(resultPeriodeTravail.Value);
				}
				else
				{
					// Failure to load working periods sets the critical state, which later skips
					// account loading in InitialiserContexteValorise.
					IsCriticalState = true;
				}

				FiltreEstDeplie = false;

				VerifierDroitConsultation();

				// A null context skips both initialisation paths, but comments, the focus event
				// and the post-step still run.
				if (contexte != null)
				{
					_contexteEntree = contexte.Parametre;
					if (contexte.Parametre.EstOuvertureAutreGL)
					{
						InitialiserContexteOuvertureAutreGL(contexte);
					}
					else
					{
						InitialiserContexteValorise(contexte);
					}
				}

				// Client comments are shown only in the Individuel operating mode.
				_commentairesEstAffCmtClient = ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Individuel;
				InitialiserCommentaires();

				if (DonnerFocusSurLookupComboCompte != null)
				{
					DonnerFocusSurLookupComboCompte(this, new EventArgs());
				}

				FaireApresInitialiserContexte();
			}
		}

		/// <summary>
		/// Light path for opening another ledger: the account and dates are copied into the filters
		/// as given, even when null. Modes other than Gestion and GestionEtFiscal leave the entry
		/// class unchanged.
		/// </summary>
		private void InitialiserContexteOuvertureAutreGL(ContexteInformationGL contexte)
		{
			Filtres.FiltresGrandLivre.SetValueWithoutEdit(FiltresConsultationMvtGLView.CompteProperty, contexte.Parametre.Compte);
			Filtres.SetValueWithoutEdit(FiltreConsultationMvtView.DateDebutProperty, contexte.Parametre.DateDebutConsultation);
			Filtres.SetValueWithoutEdit(FiltreConsultationMvtView.DateFinProperty, contexte.Parametre.DateFinConsultation);

			switch (contexte.Parametre.ModeFiscalGestion)
			{
				case ModeFiscalGestion.Gestion:
					SelectionClasseEcriture = ClasseEcriture.Gestion;
					break;
				case ModeFiscalGestion.GestionEtFiscal:
					SelectionClasseEcriture = ClasseEcriture.Mixte;
					break;
			}

			InclusionAnalytique = contexte.Parametre.EstCalculExtraComptable;
			LibelleEnteteFiltres = ObtenirLblEnteteFiltrePrincipal(Filtres.Entity);
		}

		/// <summary>
		/// Builds the context other callers pass to InitialiserContexte. The interval list and
		/// cycle are copied only when the list has elements, so an empty or null list leaves them
		/// unset and the revision restrictions are not applied.
		/// </summary>
		public static ContexteInformationGL ObtenirContexteOuvertureGL(string compte,
			DateTime? dateDebut,
			DateTime? dateFin,
			Guid? idSituation,
			Guid? idMouvementSelectionne,
			ModeFiscalGestion modeFiscalGestion,
			bool estCalculExtraComptable,
			List<IntervalleDetail> listeIntervalle,
			Guid idFonctionnelCycle)
		{
			var contexte = new ContexteConsultationGL();

			contexte.Compte = compte;
			contexte.IdMouvementSelectionne = idMouvementSelectionne;
			contexte.DateDebutConsultation = dateDebut;
			contexte.DateFinConsultation = dateFin;
			contexte.PeriodeSituationId = idSituation;
			contexte.ModeFiscalGestion = modeFiscalGestion;
			contexte.EstCalculExtraComptable = estCalculExtraComptable;

			if (listeIntervalle != null && listeIntervalle.HasElement())
			{
				contexte.ListeIntervalleDetail = listeIntervalle;
				contexte.CycleIdFonc = idFonctionnelCycle;			
			}

			return new ContexteInformationGL(contexte);
		}

		/// <summary>
		/// Finds a substitute when the requested account number does not exist. Accounts are loaded
		/// through the lookup filters, sorted by number, and the first at or after the requested
		/// number is chosen. Example: requesting 4011 among 401, 4010 and 411 yields 411. The value
		/// stays null if no number follows. A restricted account instead yields a not-found error.
		/// </summary>
		private BusinessResult<Compte> InitialiserContexteCompteCandidat(ContexteInformationGL contexte)
		{
			var resultat = new BusinessResult<Compte>();

			if (!EstCompteBride)
			{
				var filtreVisuelCompte = new FiltreVisuelCompte();
				var filtreDonnees = new FiltreDonneesCompte();

				InitialiserFiltreLookupCompte(filtreVisuelCompte, filtreDonnees);

				var resultatCompte = CompteDataProvider.ChargerListeCompte(filtreVisuelCompte);

				resultat.Merge(resultatCompte);

				if (resultat.IsSuccess && resultatCompte.Value != null)
				{
					var compte = resultatCompte.Value.OrderBy(cpt => cpt.CompteInfosBase.Compte).FirstOrDefault(cpt => cpt.CompteInfosBase.Compte.CompareTo(contexte.Parametre.Compte) >= 0);

					if (compte != null)
					{
						resultat.Value = compte;
					}
				}

			}
			else
			{
				resultat.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLForm.CompteBrideInexistant");
			}

			return resultat;
		}

		/// <summary>
		/// Delegates to the data provider's first open exercise for the given folder.
		/// </summary>
		public BusinessResult<Exercice> DonnerPremierExoOuvert(Guid dossierId)
		{
			return ExerciceDataProvider.ChargerPremierExerciceOuvert(dossierId);
		}

		/// <summary>
		/// Returns the content-control format state named by NomFormatStateCommmentaire from the
		/// form's current states, or null if none matches.
		/// </summary>
		public ContentControlFormatState CtrlFormatState()
		{
			var formatState = UIFormMetier.FormatStateManager.GetFormatState();

			var ccfs = formatState.FormatStates.Where(state => state is ContentControlFormatState && string.Equals(state.Name, NomFormatStateCommmentaire)).FirstOrDefault();

			return ccfs as ContentControlFormatState;
		}

		public string DonneNomFormatStateCommmentaire()
		{
			return NomFormatStateCommmentaire;
		}
		#endregion Méthode(s) public(s)
	}
}
