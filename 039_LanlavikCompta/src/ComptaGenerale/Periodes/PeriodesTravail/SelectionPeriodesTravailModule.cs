/*
 * Backs a screen where the user picks working periods around a central period P: one period after
 * it (P+1) and up to five before it (P-1 to P-5). Each slot either points to a stored situation
 * period or holds its own start and end dates, along with an active flag. On initialization the
 * module builds seven empty slots and fills them from the saved working periods, or from a default
 * P when nothing is saved. Setting a consultation date recomputes the periods from the fiscal year
 * containing that date. Setting a situation links P to it and resolves situations for P+1 and P-1
 * to P-5 through recursive DeterminerSituation calls. Saving validates the periods against the
 * dossier's fiscal years, may offer to change the default fiscal year, persists the periods when
 * "save by default" is set, and empties the working-period cache.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Listes;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Periodes.Situations;
using Lanlavik.Compta.ComptaGenerale.Periodes.UIRules;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using IpBusinessResult = Lanlavik.Compta.ComptaGenerale.Periodes.Periode;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail
{
	/// <summary>
	/// Both CurrentEntity and CurrentItem hold the selection. Loading code replaces CurrentEntity's
	/// period slots directly, while user-driven changes edit CurrentItem's sub-views through
	/// BeginEdit and property setters. MAJPeriodeUIAvecPeriodeMetier copies a replaced slot into
	/// the view only when asked to.
	/// </summary>
	public class SelectionPeriodesTravailModule : UIItemModule<SelectionPeriodeUI, SelectionPeriodeUIView>, ISelectionPeriodeTravail, INotificationModule
	{
		#region Variables & Constructeurs & Initialisation

		/// <summary>
		/// Created lazily by the NotificationManager property, so one instance per module is reused
		/// for queuing, sending and processing notification messages.
		/// </summary>
		private NotificationManager _notificationManager;

		/// <summary>
		/// Initialisation des properties et des events
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "T")]
		static SelectionPeriodesTravailModule()
		{
			// The command handlers are static and reach the module through e.EntityView.
			// Registering them once per type in the static constructor therefore serves every
			// instance.
			ReinitialiserCommandProperty = new ViewCommandProperty<SelectionPeriodesTravailModule>("ReinitialiserCommand", ReinitialiserCommandProperty_Execute);
			CopierDateDebutDansDateFinCommandProperty = new ViewCommandProperty<SelectionPeriodesTravailModule>("CopierDateDebutDansDateFinCommand", CopierDateDebutDansDateFinCommandProperty_Execute);
			ValiderCommandProperty = new ViewCommandProperty<SelectionPeriodesTravailModule>("ValiderCommand", ValiderCommandProperty_Execute);
			AnnulerCommandProperty = new ViewCommandProperty<SelectionPeriodesTravailModule>("AnnulerCommand", AnnulerCommandProperty_Execute);
			SelectionPeriodeCommandProperty = new ViewCommandProperty<SelectionPeriodesTravailModule>("SelectionPeriodeCommand", SelectionPeriodeCommandProperty_Execute);

			// Backing property for EstEnregistrementParDefautAffiche, read and written through
			// GetValue and SetValue.
			EstEnregistrementParDefautAfficheProperty = new ViewValueProperty<SelectionPeriodesTravailModule, bool>("EstEnregistrementParDefautAffiche");
		}

		/// <summary>
		/// Constructeur
		/// </summary>
		public SelectionPeriodesTravailModule()
		{
			// Manager_SaveExecuted runs the module's validation and persistence after a save. The
			// Valider command triggers that save through the manager's default save path.
			Manager.SaveExecuted += Manager_SaveExecuted;

			// Changing validates a proposed consultation date before it is applied; Changed then
			// recomputes the periods around the accepted date.
			SelectionPeriodeUIView.DateConsultationProperty.Changed += DateConsultationProperty_Changed;
			SelectionPeriodeUIView.DateConsultationProperty.Changing += DateConsultationProperty_Changing;
			// Choosing a situation switches the selection into situation mode: it clears the
			// consultation date and rebinds the periods to situations.
			SelectionPeriodeUIView.SituationIdProperty.Changed += SituationIdProperty_Changed;

			// The situation lookup on the selection and the situation lookup on each period share
			// one initializer, so both search only the dossier's situations.
			PeriodeLookupModule.LookupEvents[SelectionPeriodeUIView.SituationIdProperty].Initialize += SelectionPeriodesTravailModule_Initialize;
			PeriodeLookupModule.LookupEvents[PeriodeTravailUIView.PeriodeSituationIdProperty].Initialize += SelectionPeriodesTravailModule_Initialize;
		}

		public override void OnInitialized()
		{
			base.OnInitialized();

			// The entity is built and loaded only after the base initialization has finished.
			InitialiserCurrentEntity();
		}

		public NotificationManager NotificationManager
		{
			get
			{
				if (_notificationManager == null)
					_notificationManager = new NotificationManager();
				return _notificationManager;
			}
		}

		public void TraiterMessagesRecus()
		{
			// Creates the notification manager on first use, then processes the messages it has
			// received.
			NotificationManager.TraiterMessages();
		}

		/// <summary>
		/// Initialisation de la current entity du module
		/// </summary>
		private SelectionPeriodeUI InitialiserCurrentEntity()
		{
			// Every slot, from P+1 through P-5, gets an empty view before loading. This lets later
			// code such as SynchroniserPeriodesTravailActives and DonnerPeriodeAPartirDeX
			// dereference any slot without null checks.
			SelectionPeriodeUI currentEntity = new SelectionPeriodeUI();

			currentEntity.PPlus1 = new PeriodeTravailUI();
			currentEntity.P = new PeriodeTravailUI();
			currentEntity.PMoins1 = new PeriodeTravailUI();
			currentEntity.PMoins2 = new PeriodeTravailUI();
			currentEntity.PMoins3 = new PeriodeTravailUI();
			currentEntity.PMoins4 = new PeriodeTravailUI();
			currentEntity.PMoins5 = new PeriodeTravailUI();
			// Defaults to true. Saving persists the periods only while this flag is set, and the
			// default-fiscal-year proposal is also gated on it.
			currentEntity.EstAEnregistrerParDefaut = true;

			// Must be assigned before InitialiserPeriodes runs, because that method edits the
			// slots through CurrentItem.
			CurrentEntity = currentEntity;

			// Loads the working periods already stored for the dossier. A failed load is shown by
			// CheckBusinessResult and leaves the empty slots in place.
			BusinessResult<List<PeriodeTravail>> result = ServiceProviderHelper<IPeriodesTravailService>.Instance.ChargerListePeriodeTravail(DossierId);
			CheckBusinessResult(result);

			if (result.IsSuccess)
			{
				// A null or empty list means nothing has been saved yet, so default periods are
				// computed instead of loaded.
				if (result.Value == null || result.Value.Count == 0)
				{
					// Il n'y a rien en base de données, on va chercher la date par défaut et on initialise toutes les périodes à la date par défaut
					BusinessResult resultInitialisation = InitialiserPeriodes();
					CheckBusinessResult(resultInitialisation);
					result.Merge(resultInitialisation);
				}
				else
				{
					// Saved periods are copied into the slots by their TypePeriodeTravail.
					InitialiserPeriodesAvecListe(result.Value);
				}
			}

			return currentEntity;
		}

		#endregion

		#region Propriétés statiques

		[SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "T")]
		public static readonly ViewCommandProperty<SelectionPeriodesTravailModule> ReinitialiserCommandProperty;

		[SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "T")]
		public static readonly ViewCommandProperty<SelectionPeriodesTravailModule> CopierDateDebutDansDateFinCommandProperty;

		[SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "T")]
		public static readonly ViewCommandProperty<SelectionPeriodesTravailModule> ValiderCommandProperty;

		[SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "T")]
		public static readonly ViewCommandProperty<SelectionPeriodesTravailModule> AnnulerCommandProperty;

		[SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "T")]
		public static readonly ViewCommandProperty<SelectionPeriodesTravailModule> SelectionPeriodeCommandProperty;

		public static readonly ViewValueProperty<SelectionPeriodesTravailModule, bool> EstEnregistrementParDefautAfficheProperty;

		#endregion

		#region Evénements liés au module de validation des périodes de travail

		/// <summary>
		/// Lorsque la date de consultation change, on vérifie qu'elle appartient à un exercice existant et on contrôle l'exercice archivé correspondant
		/// </summary>
		private void DateConsultationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<SelectionPeriodeUI, SelectionPeriodeUIView, DateTime?> e)
		{
			// Only non-null dates are validated, so clearing the consultation date always passes.
			if (e.ProposedValue.HasValue)
			{
				FiltreExercice filtre = new FiltreExercice();
				filtre.DossierId = DossierId;
				// Finds the dossier's fiscal year that contains the proposed date. Load errors are
				// merged into e.BusinessResult, which can reject the change.
				BusinessResult<Exercice> exercice = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtre, e.ProposedValue.Value);
				e.BusinessResult.Merge(exercice);

				if (e.BusinessResult.IsSuccess)
				{
					if (exercice.Value == null)
					{
						// The missing-fiscal-year message is a warning formatted with the proposed
						// date in short date form. It is added to the local result and shown
						// through CheckBusinessResult, not merged into e.BusinessResult.
						exercice.Violations.Add(BusinessErrorKindsCompta.PeriodesTravail.ErreurPeriodeTravailDateExo, BusinessViolationLevel.Warning, BusinessErrorResCompta.PeriodesTravail.DateDoitAppartenirExoExistant, e.ProposedValue.Value.ToShortDateString());
						CheckBusinessResult(exercice);
					}
					else
					{
						FiltreExercice filtreExoOuvert = new FiltreExercice();
						// A second lookup on the same date, with the fiscal-year state filter set
						// to null and the dossier taken from the context. Its fiscal year is then
						// passed to ControlerDateExoArchive.
						filtreExoOuvert.EtatExercice = null;
						filtreExoOuvert.DossierId = EntreeComptaUIContext.DefaultContext.IdEntreprise;
						BusinessResult<Exercice> exerciceOuvert = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtreExoOuvert, e.ProposedValue.Value);
						e.BusinessResult.Merge(exerciceOuvert);
						// The archived-year check runs only when the second lookup succeeds and
						// returns a fiscal year. Its result is merged into e.BusinessResult.
						if (e.BusinessResult.IsSuccess && exerciceOuvert.Value != null)
							e.BusinessResult.Merge(PeriodeTravailRules.ControlerDateExoArchive(e.ProposedValue.Value, false, exerciceOuvert.Value));
					}
				}
			}
		}

		/// <summary>
		/// <para>Lorsque la situation change :</para>
		/// <para>- on change les deux périodes support, celle d'avant et celle d'après, pour accommoder ce changement</para>
		/// <para>- on vide la date de consultation</para>
		/// </summary>
		private void SituationIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<SelectionPeriodeUI, SelectionPeriodeUIView, Guid?> e)
		{
			// A null or empty situation id leaves the periods as they are. This is why
			// Reinitialiser can clear SituationId without triggering a rebind.
			if (!GuidHelper.IsNullOrEmpty(e.CurrentValue) && e.CurrentValue.HasValue)
			{
				// Situation mode and date mode exclude each other. Clearing the date here does not
				// start a recomputation, because DateConsultationProperty_Changed ignores null
				// values.
				e.EntityView.DateConsultation = null;

				CurrentItem.P.BeginEdit();
				// P itself is bound to the chosen situation. The surrounding slots are then
				// resolved from that situation's end date.
				CurrentItem.P.PeriodeSituationId = e.CurrentValue.Value;

				BusinessResult<Periode> periodeSituation = InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeParId(DossierId, e.CurrentValue.Value);

				if (periodeSituation.IsSuccess)
				{
					// Starts the cascade at x = 1 using the situation's end date as reference: P+1
					// takes the next situation, then P-1 down to P-5 take earlier ones (see
					// DeterminerSituation).
					periodeSituation.Merge(DeterminerSituation(1, periodeSituation.Value.DtFin));
				}

				// Reports both the load of the situation and every message merged in from the
				// cascade.
				CheckBusinessResult(periodeSituation);
			}
		}

		/// <summary>
		/// <para>Lorsque la date de consultation change :</para>
		/// <para>- on change le proxy de la situation, les deux périodes supports, celle d'avant et celle d'après, en conséquence</para>
		/// </summary>
		private void DateConsultationProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<SelectionPeriodeUI, SelectionPeriodeUIView, DateTime?> e)
		{
			// EstEnInit is raised by InitialiserPeriodesAvecListe while it restores the
			// consultation date from saved data. Without this check, loading would recompute the
			// periods and overwrite what was saved.
			if (!e.EntityView.Entity.EstEnInit)
			{
				if (e.CurrentValue.HasValue)
				{
					if (e.CurrentValue.HasValue)
					{
						this.BeginEdit();

						CurrentItem.BeginEdit();
						// Date mode drops any chosen situation, mirroring
						// SituationIdProperty_Changed, which clears the date.
						CurrentItem.SituationId = null;

						FiltreExercice filtre = new FiltreExercice();
						filtre.DossierId = DossierId;
						// When no fiscal year contains the date, nothing is recomputed; the
						// Changing handler has already warned the user.
						BusinessResult<Exercice> exercice = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtre, e.CurrentValue.Value);
						CheckBusinessResult(exercice);

						if (exercice.IsSuccess && exercice.Value != null)
						{
							// Loads the fiscal years, the dossier's periods at informational level
							// and the stored working periods. All three are inputs for
							// PeriodeTravailRules.DeterminerPeriode, and each failure stops the
							// recomputation here.
							BusinessResult<List<Exercice>> exercices = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(DossierId);
							CheckBusinessResult(exercices);

							if (exercices.IsSuccess && exercices.Value != null)
							{
								// On charge la liste des périodes du dossier
								BusinessResult<List<IpBusinessResult>> periodes = ServiceProviderHelper<IPeriodeService>.Instance.ChargerListePeriodeDossier(DossierId, NiveauContenuPeriode.Informationnel);
								CheckBusinessResult(periodes);

								if (periodes.IsSuccess && periodes.Value != null)
								{
									BusinessResult<List<PeriodeTravail>> periodesTravail = ServiceProviderHelper<IPeriodesTravailService>.Instance.ChargerListePeriodeTravail(DossierId);
									CheckBusinessResult(periodesTravail);

									if (periodesTravail.IsSuccess && periodesTravail.Value != null)
									{
										List<PeriodeTravail> listePeriode = periodesTravail.Value;
										// Copies the user's current active flags onto the loaded
										// periods, so the recomputation keeps which of P+1 and P-1
										// to P-5 are ticked.
										SynchroniserPeriodesTravailActives(listePeriode);

										// On sauvegarde la période P telle qu'on la recalcule à l'instant donné
										PeriodeTravail periodePSauvegardee = listePeriode.Find(p => p.TypePeriodeTravail.Equals(TypePeriodeTravail.P));
										// If P has never been saved, it is built from the current
										// entity instead.
										if (periodePSauvegardee == null)
											periodePSauvegardee = PeriodesTravailUITransformation.ObtenirListePeriodeTravail(CurrentEntity, DossierId, ClientContext.Current.DomainId).Find(p => p.TypePeriodeTravail.Equals(TypePeriodeTravail.P));
										// P runs from the start of the fiscal year to the
										// consultation date. For a date in the middle of the year,
										// P covers the first part of that year up to the date.
										// PeriodeId is set to null so P is no longer tied to a
										// stored period.
										periodePSauvegardee.DateDebut = exercice.Value.DtDeb;
										periodePSauvegardee.DateFin = e.CurrentValue.Value;
										periodePSauvegardee.PeriodeId = null;

										DateTime? exoDef = null;
										// exoDef stays null when the consultation date is the last
										// day of the fiscal year; otherwise it carries the date.
										// The two cases are handed to DeterminerPeriode
										// differently.
										if (!e.CurrentValue.Value.Equals(exercice.Value.DtFin))
										{
											exoDef = e.CurrentValue.Value;
										}

										List<PeriodeTravail> listePeriodeMaj = new List<PeriodeTravail>();
										// The rules fill and return the list of updated periods,
										// which replaces the empty list passed in.
										listePeriodeMaj = PeriodeTravailRules.DeterminerPeriode(
											1,
                                            exercice.Value, // Exercice au niveau de la date de consultation
											exoDef, // Date de consultation si celle-ci ne correspond pas à la date de fin de l'exercice sinon null
											exercices.Value,
											periodes.Value,
											listePeriode,
											listePeriodeMaj,
											DossierId,
											EntreeComptaUIContext.DefaultContext.IdDomaine,
											true);

										// On remet la période P
										listePeriodeMaj.Add(periodePSauvegardee);

										CurrentItem.SituationId = null;
										// Passing true pushes each recomputed period into
										// CurrentItem as well as CurrentEntity, so the screen
										// shows the new values.
										MAJPeriodesAvecListe(listePeriodeMaj, true);
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Copies active flags from the on-screen slots onto matching working periods. P has no
		/// active flag to copy, and entries of other types are left unchanged.
		/// </summary>
		private void SynchroniserPeriodesTravailActives(List<PeriodeTravail> listePeriodesTravail)
		{
			foreach (PeriodeTravail periodeTravail in listePeriodesTravail)
			{
				if (periodeTravail.TypePeriodeTravail.Equals(TypePeriodeTravail.PPlus1))
				{
					periodeTravail.EstActive = CurrentItem.PPlus1.EstActive.Value;
				}
				else if (periodeTravail.TypePeriodeTravail.Equals(TypePeriodeTravail.PMoins1))
				{
					periodeTravail.EstActive = CurrentItem.PMoins1.EstActive.Value;
				}
				else if (periodeTravail.TypePeriodeTravail.Equals(TypePeriodeTravail.PMoins2))
				{
					periodeTravail.EstActive = CurrentItem.PMoins2.EstActive.Value;
				}
				else if (periodeTravail.TypePeriodeTravail.Equals(TypePeriodeTravail.PMoins3))
				{
					periodeTravail.EstActive = CurrentItem.PMoins3.EstActive.Value;
				}
				else if (periodeTravail.TypePeriodeTravail.Equals(TypePeriodeTravail.PMoins4))
				{
					periodeTravail.EstActive = CurrentItem.PMoins4.EstActive.Value;
				}
				else if (periodeTravail.TypePeriodeTravail.Equals(TypePeriodeTravail.PMoins5))
				{
					periodeTravail.EstActive = CurrentItem.PMoins5.EstActive.Value;
				}
			}
		}

		/// <summary>
		/// Après la sauvegarde, on somme les périodes de travail récupérées pour vérifier qu'elles "découpent" le dossier sans s'intersecter
		/// </summary>
		private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
		{
			//Si l'exo par défaut n'est pas l'exercice cohérent avec les exercices du dossier (même date de début et de fin, on le propose via un refresh de l'exo dans le Menu Infos
			Exercice exerciceParDefaut;
			// exerciceParDefaut is always assigned. It is later passed to
			// MettreAJourDatesSituations even when no change of default fiscal year is proposed.
			if (DoitProposerChangementExoDefaut(out exerciceParDefaut))
			{
				if (DialogBox.Confirm("ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravailForm.MessageChangementExoDefaut") == System.Windows.MessageBoxResult.OK)
                {
					// The default is changed only after the user confirms and only for a fiscal
					// year with a real id.
					if (!GuidHelper.IsNullOrEmpty(exerciceParDefaut.Id))
					{
                        BusinessResult resultExoDefaut = ExerciceServiceManager.ModifierExerciceParDefaut(this, DossierId, exerciceParDefaut, false);
                        if (CheckBusinessResult(resultExoDefaut))
                        {
                            // After the default fiscal year changes, the cached default in the
                            // dossier context is invalidated. An immediate-handling notification
                            // is sent, and the parameter-screen notifier is triggered with a fresh
                            // ObjectContext.
                            this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).InvaliderExerciceParDefaut();

                            this.NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ExerciceParDefaut, TypeUrgenceMessageNotification.NecessiteTraitementImmediat);
                            this.NotificationManager.EnvoyerMessages();

                            ObjectContext objectContext = new ObjectContext();
                            objectContext.InstanceFor<Lanlavik.ComponentModel.UINotifier<EventArgs>>(OuvertureParamProgTravailUINotifier.OuvertureParametrageNotifierDescription).Notify(new EventArgs());
                        }
                    }
				}
			}

			// The periods to check and save are built from CurrentEntity rather than from the
			// view.
			List<PeriodeTravail> listePeriodesNonNormalisees = PeriodesTravailUITransformation.ObtenirListePeriodeTravail(CurrentEntity, DossierId, ClientContext.Current.DomainId);

			FiltreExercice filtreExo = new FiltreExercice();
			filtreExo.DossierId = DossierId;
			BusinessResult<List<Exercice>> result = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(filtreExo);
			if (result.IsSuccess && result.Value != null)
			{
				// The periods are always checked against the dossier's fiscal years. They are
				// written only when the check passes and EstAEnregistrerParDefaut is set.
				BusinessResult controleBR = PeriodeTravailRules.ControlerPeriodesTravail(result.Value, listePeriodesNonNormalisees);
				result.Merge(controleBR);

				if (CurrentEntity.EstAEnregistrerParDefaut && controleBR.IsSuccess)
				{
					// Saves the periods. Errors are merged into the overall result, which decides
					// e.Success.
					BusinessResult resultbr = ServiceProviderHelper<IPeriodesTravailService>.Instance.EnregistrerPeriodesTravail(listePeriodesNonNormalisees);
					result.Merge(resultbr);

					// Called after every save attempt in this branch. Its outcome is not merged
					// into the result.
					ServiceProviderHelper<IEntrepriseOneWayService>.Instance.MiseAJourPartenairesDansDictionnaires(DossierId);

					// dateFinPeriodeSituation stays null unless P is bound to a situation that
					// loads successfully. In that case it takes the situation's end date.
					DateTime? dateFinPeriodeSituation = null;
					if (CurrentEntity != null && CurrentEntity.P != null)
					{
						if (CurrentEntity.P.PeriodeSituationId.HasValue)
						{
							BusinessResult<Periode> periodeSituation = InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeParId(DossierId, CurrentEntity.P.PeriodeSituationId.Value);
							result.Merge(periodeSituation);

							if (result.IsSuccess && periodeSituation.Value != null)
								dateFinPeriodeSituation = periodeSituation.Value.DtFin;
						}
					}

					// Updates situation dates using that end date and the fiscal year found by
					// DoitProposerChangementExoDefaut. If no fiscal year was found, the Exercice
					// it was initialized with is passed.
					result.Merge(SituationsManager.MettreAJourDatesSituations(this, dateFinPeriodeSituation, DossierId, exerciceParDefaut.Id));
				}
			}

			// Every error and warning gathered during the save is shown once, here.
			CheckBusinessResult(result);

			// Tells the manager whether the save succeeded.
			e.Success = result.IsSuccess;

			if (e.Success)
			{
                // The working-period cache is emptied only after a successful save, so later reads
                // reload the stored periods.
                this.InstanceFor<PeriodeTravailDataProvider>(PeriodeTravailDataProvider.Description).ViderCache();
			}
		}

		/// <summary>
		/// On ne propose du changement d'exo par défaut que dans le cas où les dates choisies correspondent à un des exercices
		/// </summary>
		/// <returns></returns>
		private bool DoitProposerChangementExoDefaut(out Exercice exerciceParDefaut)
		{
			// Assigned first so the out parameter is always set. When a fiscal year is found at
			// P's start, it replaces this value even if its dates do not match P exactly.
			exerciceParDefaut = new Exercice();
			// A proposal is possible only when saving by default is on and P has both a start and
			// an end date.
			if (CurrentEntity.EstAEnregistrerParDefaut)
			{
				if (CurrentEntity.P.DateDebut.HasValue)
				{
					if (CurrentEntity.P.DateFin.HasValue)
					{
						ContextDossierCourant contexteDossierCourant = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
						DateTime exoDefDeb = contexteDossierCourant.DateDebutExerciceParDefaut;
						DateTime exoDefFin = contexteDossierCourant.DateFinExerciceParDefaut;
						DateTime pDebut = CurrentEntity.P.DateDebut.Value;
						DateTime pFin = CurrentEntity.P.DateFin.Value;

						// When P already matches the current default fiscal year, nothing is
						// proposed.
						if (!pDebut.Equals(exoDefDeb) || !pFin.Equals(exoDefFin))
						{
							// On récupère les exos non ouverts du dossier

							FiltreExercice filtreExercice = new FiltreExercice();
							filtreExercice.DossierId = contexteDossierCourant.DossierCourant.Id;
							// Searches fiscal years with the state filter set to
							// FiltreEtatExercice.Archive, looking for the one that contains P's
							// start date.
							filtreExercice.EtatExercice = FiltreEtatExercice.Archive;

							BusinessResult<Exercice> newResult = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtreExercice, CurrentEntity.P.DateDebut.Value);
							CheckBusinessResult(newResult);

							if (newResult.IsSuccess && newResult.Value != null)
							{
								exerciceParDefaut = newResult.Value;
								// True only when P covers exactly that fiscal year, from its first
								// day to its last. A P that starts inside a fiscal year but ends
								// elsewhere returns false.
								if (pDebut.Equals(newResult.Value.DtDeb) && pFin.Equals(newResult.Value.DtFin))
								{
									return true;
								}
							}
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Configure la table renvoyée par le module de recherche des périodes de travail
		/// </summary>
		private void SelectionPeriodesTravailModule_Initialize(object sender, InitializeLookupModuleEventArgs<FiltrePeriodeLookupUI> e)
		{
			// Limits the situation lookups to the current dossier and to situations only.
			e.Params.DossierId = DossierId;
			e.Params.EstSituation = true;
		}

		#endregion

		#region Propriétés & méthodes du module de validation des périodes de travail

		public Guid DossierId
		{
			// Read from the UI context on every access, so it always follows the dossier currently
			// open.
			get { return EntreeComptaUIContext.DefaultContext.IdEntreprise; }
		}

		#endregion

		#region Commandes

		#region Reinitialiser

		public ViewCommand ReinitialiserCommand
		{
			get { return GetValue(ReinitialiserCommandProperty); }
		}

		private static void ReinitialiserCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SelectionPeriodesTravailModule> e)
		{
			// After confirmation, the date and the situation are cleared first; neither change
			// starts a recomputation because both Changed handlers ignore null.
			// InitialiserPeriodes then rebuilds the default selection.
			if (DialogBox.Confirm("ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravailForm.MessageReinitialisation") == System.Windows.MessageBoxResult.OK)
			{
				e.EntityView.CurrentItem.BeginEdit();
				e.EntityView.CurrentItem.DateConsultation = null;
				e.EntityView.CurrentItem.SituationId = null;

				e.EntityView.CheckBusinessResult(e.EntityView.InitialiserPeriodes());
			}
		}

		#endregion

		#region CopierDateDebutDansDateFin

		public ViewCommand CopierDateDebutDansDateFinCommand
		{
			get { return GetValue(CopierDateDebutDansDateFinCommandProperty); }
		}

		private static void CopierDateDebutDansDateFinCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SelectionPeriodesTravailModule> e)
		{
			// Si l'objet n'est pas déjà en cours d'édition, on démarre l'édition
			if ((e.EntityView.EditState == EditState.None) || (e.EntityView.EditState == EditState.New))
				e.EntityView.BeginEdit();

			// The parameter is the slot offset as text: "1" is P+1, "0" is P, and "-1" to "-5" are
			// P-1 to P-5. Any other value does nothing.
			if (e.Parameter.Equals("1"))
			{
				CopierDateDebutDansDateFin(e.EntityView.CurrentItem.PPlus1);
			}
			else if (e.Parameter.Equals("0"))
			{
				CopierDateDebutDansDateFin(e.EntityView.CurrentItem.P);
			}
			else if (e.Parameter.Equals("-1"))
			{
				CopierDateDebutDansDateFin(e.EntityView.CurrentItem.PMoins1);
			}
			else if (e.Parameter.Equals("-2"))
			{
				CopierDateDebutDansDateFin(e.EntityView.CurrentItem.PMoins2);
			}
			else if (e.Parameter.Equals("-3"))
			{
				CopierDateDebutDansDateFin(e.EntityView.CurrentItem.PMoins3);
			}
			else if (e.Parameter.Equals("-4"))
			{
				CopierDateDebutDansDateFin(e.EntityView.CurrentItem.PMoins4);
			}
			else if (e.Parameter.Equals("-5"))
			{
				CopierDateDebutDansDateFin(e.EntityView.CurrentItem.PMoins5);
			}
		}

		private static void CopierDateDebutDansDateFin(PeriodeTravailUIView periode)
		{
			periode.BeginEdit();
			// Makes the period end on its own start date. A null start therefore clears the end as
			// well.
			periode.DateFin = periode.DateDebut;
		}

		#endregion

		#region Valider

		public ViewCommand ValiderCommand
		{
			get { return GetValue(ValiderCommandProperty); }
		}

		private static void ValiderCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SelectionPeriodesTravailModule> e)
		{
			e.EntityView.Manager.SaveExecutedDefault(e.EntityView);
		}

		#endregion

		#region Annuler

		public ViewCommand AnnulerCommand
		{
			get { return GetValue(AnnulerCommandProperty); }
		}

		private static void AnnulerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SelectionPeriodesTravailModule> e)
		{
		}

		#endregion

		#region SelectionPeriode

		public ViewCommand SelectionPeriodeCommand
		{
			get { return GetValue(SelectionPeriodeCommandProperty); }
		}

		private static void SelectionPeriodeCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SelectionPeriodesTravailModule> e)
		{
			// The parameter is parsed with the invariant culture as an offset between 1 and -5. A
			// non-numeric value throws a FormatException.
			int x = int.Parse(e.Parameter.ToString(), CultureInfo.InvariantCulture);
            PeriodeTravailUIView periodeTravail = e.EntityView.DonnerPeriodeAPartirDeX(x);

			if (periodeTravail.EstActive.HasValue)
			{
				// Unticking a slot also unticks every older P-n slot after it (see
				// DeselectionnerPeriode).
				if (!periodeTravail.EstActive.Value)
				{
					e.EntityView.DeselectionnerPeriode(periodeTravail);
				}
				else if (x <= -(2))
				{
					if (!e.EntityView.DonnerPeriodeAPartirDeX(x + 1).EstActive.Value)
					{
						PeriodeTravailUIView periodeTravailATraiter = e.EntityView.DonnerPeriodeAPartirDeX(x);

						if (periodeTravailATraiter != null)
							periodeTravailATraiter.EstActive = false;
						DialogBox.Warning("ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravailForm.MessagePeriodeNonAutorise");
					}
				}
			}
		}

		#endregion

		#region Méthodes et propriétés privées pour aider à l'initialisation des données

		public void InitialiserPeriodesAvecListe(List<PeriodeTravail> listePeriode)
		{
			// P sets the mode: when it has a situation, the selection is restored in situation
			// mode, otherwise in date mode with the consultation date equal to P's end date. Other
			// types only update CurrentEntity.
			foreach (PeriodeTravail periode in listePeriode)
			{
				if (periode.TypePeriodeTravail.Equals(TypePeriodeTravail.P))
				{
					// Raised around the assignments so DateConsultationProperty_Changed does not
					// recompute the saved periods. The finally block lowers it even when the
					// transformation throws.
					CurrentEntity.EstEnInit = true;
					try
					{
						CurrentEntity.P = PeriodesTravailUITransformation.ObtenirPeriodeTravailUI(periode);
						if (!GuidHelper.IsNullOrEmpty(CurrentEntity.P.PeriodeSituationId))
						{
							CurrentEntity.SituationId = CurrentEntity.P.PeriodeSituationId ;
							CurrentEntity.DateConsultation = null;
						}
						else
						{
							CurrentEntity.DateConsultation = CurrentEntity.P.DateFin;
							CurrentEntity.SituationId = null;
						}
					}
					finally
                    {
						CurrentEntity.EstEnInit = false;
					}

				}
				else
				{
					MAJPeriodeUIAvecPeriodeMetier(periode, false);
				}
			}
		}

		/// <summary>
		/// Applies each period to its slot in list order. If a type appears twice, the later entry
		/// wins.
		/// </summary>
		private void MAJPeriodesAvecListe(List<PeriodeTravail> listePeriode, bool MAJUIView)
		{
			foreach (PeriodeTravail periodeTravail in listePeriode)
			{
				MAJPeriodeUIAvecPeriodeMetier(periodeTravail, MAJUIView);
			}
		}

		private void MAJPeriodeUIAvecPeriodeMetier(PeriodeTravail periodeTravail, bool MAJUIView)
		{
			// Each matching type replaces its CurrentEntity slot with a new view-model from
			// PeriodesTravailUITransformation. When MAJUIView is true, the corresponding
			// CurrentItem sub-view then copies its values from it.
			if (periodeTravail.TypePeriodeTravail.Equals(TypePeriodeTravail.PPlus1))
			{
				CurrentEntity.PPlus1 = PeriodesTravailUITransformation.ObtenirPeriodeTravailUI(periodeTravail);
				if (MAJUIView)
					CurrentItem.PPlus1.SetValues(CurrentEntity.PPlus1, true);
			}
			else if (periodeTravail.TypePeriodeTravail.Equals(TypePeriodeTravail.P))
			{
				CurrentEntity.P = PeriodesTravailUITransformation.ObtenirPeriodeTravailUI(periodeTravail);
				if (MAJUIView)
					CurrentItem.P.SetValues(CurrentEntity.P, true);
			}
			else if (periodeTravail.TypePeriodeTravail.Equals(TypePeriodeTravail.PMoins1))
			{
				CurrentEntity.PMoins1 = PeriodesTravailUITransformation.ObtenirPeriodeTravailUI(periodeTravail);
				if (MAJUIView)
					CurrentItem.PMoins1.SetValues(CurrentEntity.PMoins1, true);
			}
			else if (periodeTravail.TypePeriodeTravail.Equals(TypePeriodeTravail.PMoins2))
			{
				CurrentEntity.PMoins2 = PeriodesTravailUITransformation.ObtenirPeriodeTravailUI(periodeTravail);
				if (MAJUIView)
					CurrentItem.PMoins2.SetValues(CurrentEntity.PMoins2, true);
			}
			else if (periodeTravail.TypePeriodeTravail.Equals(TypePeriodeTravail.PMoins3))
			{
				CurrentEntity.PMoins3 = PeriodesTravailUITransformation.ObtenirPeriodeTravailUI(periodeTravail);
				if (MAJUIView)
					CurrentItem.PMoins3.SetValues(CurrentEntity.PMoins3, true);
			}
			else if (periodeTravail.TypePeriodeTravail.Equals(TypePeriodeTravail.PMoins4))
			{
				CurrentEntity.PMoins4 = PeriodesTravailUITransformation.ObtenirPeriodeTravailUI(periodeTravail);
				if (MAJUIView)
					CurrentItem.PMoins4.SetValues(CurrentEntity.PMoins4, true);
			}
			else if (periodeTravail.TypePeriodeTravail.Equals(TypePeriodeTravail.PMoins5))
			{
				CurrentEntity.PMoins5 = PeriodesTravailUITransformation.ObtenirPeriodeTravailUI(periodeTravail);
				if (MAJUIView)
					CurrentItem.PMoins5.SetValues(CurrentEntity.PMoins5, true);
			}
		}

		public BusinessResult InitialiserPeriodes()
		{
			// An edit is started only when none is active, so the calls below can change
			// CurrentItem.
			if (EditState == EditState.None)
				this.BeginEdit();

			BusinessResult result = new BusinessResult();
			// The default P comes from the rules and the first open fiscal year comes from the
			// data provider. Messages from both are merged into the result returned to the caller.
			BusinessResult<PeriodeTravail> resultP = PeriodeTravailRules.DonnerPeriodeTravailParDefaut(this, DossierId);
			result.Merge(resultP);
			BusinessResult<Exercice> resultExercice = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerPremierExerciceOuvert(DossierId);
			result.Merge(resultExercice);

			// Default flags: P-1 and P-2 are on, P+1 and P-3 to P-5 are off. They are set before
			// the consultation date so that the recomputation triggered below copies them through
			// SynchroniserPeriodesTravailActives.
			CurrentItem.PMoins1.BeginEdit();
			CurrentItem.PMoins1.EstActive = true;

			CurrentItem.PMoins2.BeginEdit();
			CurrentItem.PMoins2.EstActive = true;

			CurrentItem.PPlus1.BeginEdit();
			CurrentItem.PPlus1.EstActive = false;

			CurrentItem.PMoins3.BeginEdit();
			CurrentItem.PMoins3.EstActive = false;

			CurrentItem.PMoins4.BeginEdit();
			CurrentItem.PMoins4.EstActive = false;

			CurrentItem.PMoins5.BeginEdit();
			CurrentItem.PMoins5.EstActive = false;

			if (CheckBusinessResult(result))
			{
				if (resultP.Value != null)
				{
					// Setting the consultation date through the view triggers
					// DateConsultationProperty_Changed, which rebuilds all periods around the
					// default P's end date. This happens only when the results are successful and
					// a default P exists.
					CurrentItem.DateConsultation = resultP.Value.DateFin;
				}
			}

			return result;
		}

		/// <summary>
		/// Permet de remplir les propriétés au dessus d'un étage et envoi sur l'étage en dessous pour le reste
		/// envoi et reception sont des entities : par exemple la date de reference envoyée est celle de l'autre entity
		/// </summary>
		/// <param name="x">année par rapport à p</param>
		/// <param name="dateSituationReference">date de réference envoyée pour placer la situation</param>
		/// <returns>renvoie le résultat obtenu car besoin de ce merge pour la deuxième entity</returns>
		public BusinessResult<IpBusinessResult> DeterminerSituation(int x, DateTime dateSituationReference)
		{
			// Recurses through the slots x = 1, -1, -2, … down to -5; P (x = 0) is always skipped.
			// Tracing from reference date R: slot 1 uses the situation after R, slot -1 the
			// situation before R, slot -2 uses R minus one year, and so on down to slot -5 at R
			// minus four years. The call for -6 returns an empty result.
			BusinessResult<IpBusinessResult> result = new BusinessResult<IpBusinessResult>();

			// Stops the recursion once x falls below -5.
			if (x >= -5)
			{
				if (x == 1)
				{
					// Only P+1 looks forward from the reference date; every other slot looks
					// backward.
					result = InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ObtenirSituationSuivante(DossierId, dateSituationReference);
				}
				else
				{
					result = InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ObtenirSituationPrecedente(DossierId, dateSituationReference);
				}

				// A failed lookup stops the cascade for this slot and every older slot.
				if (result.IsSuccess)
				{
					if (result.Value != null)
					{
						// L'année en question existe, on la met à jour si besoin et on envoie celle juste en dessous
						PeriodeTravailUIView periode = DonnerPeriodeAPartirDeX(x);

						// Parceque ce n'est pas du matériel intelligent : si on les remplit pas, on les efface alors qu'il suffit de les lier
						periode.BeginEdit();
						periode.DateDebut = null;
						periode.DateFin = null;

						// The slot becomes situation-bound: it carries only the situation id, with
						// no dates of its own.
						periode.PeriodeSituationId = result.Value.Id;

						// On lance la construction de l'année inférieure avec la date de référence de l'année actuelle
						if (x == 1)
							result.Merge(DeterminerSituation(-1, dateSituationReference));
						else
						{
							result.Merge(DeterminerSituation(x - 1, dateSituationReference.AddYears(-1)));
						}
					}
					else
					{
						// L'année en question n'existe pas on la crée avec le service et on met à jour le proxy
						FiltreExercice filtre = new FiltreExercice();
						filtre.DossierId = DossierId;
						// With no situation for this slot, the fiscal year containing the
						// reference date decides what happens. If one exists, the period is
						// computed from it; if not, the slot is emptied.
						BusinessResult<Exercice> resultExercice = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtre, dateSituationReference);
						result.Merge(resultExercice);

						if (resultExercice.IsSuccess)
						{
							if (resultExercice.Value != null)
							{
								BusinessResult<List<Exercice>> result2 = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(DossierId);
								result.Merge(result2);

								if (result2.IsSuccess && result2.Value != null)
								{
									// On charge la liste des périodes du dossier
									BusinessResult<List<IpBusinessResult>> listePeriodeDossier = ServiceProviderHelper<IPeriodeService>.Instance.ChargerListePeriodeDossier(DossierId, NiveauContenuPeriode.Informationnel);
									result.Merge(listePeriodeDossier);

									if (listePeriodeDossier.IsSuccess && listePeriodeDossier.Value != null)
									{
										BusinessResult<List<PeriodeTravail>> listePeriodesTravail = ServiceProviderHelper<IPeriodesTravailService>.Instance.ChargerListePeriodeTravail(DossierId);
										result.Merge(listePeriodesTravail);

										if (listePeriodesTravail.IsSuccess && listePeriodesTravail.Value != null)
										{
											List<PeriodeTravail> listePeriodeMaj = new List<PeriodeTravail>();
											// Computes this slot's period with the final flag set
											// to false, unlike the consultation-date path, which
											// passes true.
											listePeriodeMaj = PeriodeTravailRules.DeterminerPeriode(x, resultExercice.Value, dateSituationReference, result2.Value, listePeriodeDossier.Value, listePeriodesTravail.Value, listePeriodeMaj, DossierId, EntreeComptaUIContext.DefaultContext.IdDomaine, false);

											// On met à jour l'UI avec les valeurs toutes fraîches
											MAJPeriodeUIAvecPeriodeMetier(listePeriodeMaj[0], true);
									
											// On doit envoyer y-1, on a créé y donc on lance une nouvelle occurrence
											if (x == 1)
                                                result.Merge(DeterminerSituation(-1, dateSituationReference));
											else
                                                result.Merge(DeterminerSituation(x - 1, dateSituationReference.AddYears(-1)));
										}
									}
								}
							}
							else
							{
								// With no fiscal year at the reference date, the slot loses its
								// dates and situation. The cascade stops, so older slots keep
								// their current contents.
								PeriodeTravailUIView periode = DonnerPeriodeAPartirDeX(x);
                                periode.BeginEdit();
								periode.DateDebut = null;
								periode.DateFin = null;
								periode.PeriodeSituationId = null;
							}
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// DeselectionnerPeriode : permet de mettre false les autres booléens qui sous entendent les plus éloignés
		/// </summary>
		/// <param name="periode">période que l'on considère dans la cascade</param>
		public void DeselectionnerPeriode(PeriodeTravailUIView periode)
		{
			// Clears the flag only when it is currently true; a null or false flag is left as is.
			if (periode.EstActive.HasValue)
			{
				if (periode.EstActive.Value)
				{
					periode.BeginEdit();
					periode.EstActive = false;
				}
			}

			// Cascades by reference comparison: P-1 → P-2 → P-3 → P-4 → P-5. The cascade continues
			// even through slots that were already inactive. P+1 and P affect only themselves.
			if (periode == CurrentItem.PMoins1)
			{
				DeselectionnerPeriode(CurrentItem.PMoins2);
			}
			else if (periode == CurrentItem.PMoins2)
			{
				DeselectionnerPeriode(CurrentItem.PMoins3);
			}
			else if (periode == CurrentItem.PMoins3)
			{
				DeselectionnerPeriode(CurrentItem.PMoins4);
			}
			else if (periode == CurrentItem.PMoins4)
			{
				DeselectionnerPeriode(CurrentItem.PMoins5);
			}
		}

		public PeriodeTravailUIView DonnerPeriodeAPartirDeX(int x)
		{
			// Maps an offset to its slot: 1 is P+1, 0 is P, -1 to -5 are P-1 to P-5. Any other
			// value returns null.
			switch (x)
			{
				case 1:
					return CurrentItem.PPlus1;
				case 0:
					return CurrentItem.P;
				case -1:
					return CurrentItem.PMoins1;
				case -2:
					return CurrentItem.PMoins2;
				case -3:
					return CurrentItem.PMoins3;
				case -4:
					return CurrentItem.PMoins4;
				case -5:
					return CurrentItem.PMoins5;
				default:
					return null;
			}
		}

		/// <summary>
		/// Renvoie le premier exercice non archivé
		/// </summary>
		public BusinessResult<Exercice> DonnerPremierExoOuvert(Guid dossierId)
		{
			return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerPremierExerciceOuvert(DossierId);
		}

		public bool EstEnregistrementParDefautAffiche
		{
			// Backed by EstEnregistrementParDefautAfficheProperty, which is registered in the
			// static constructor.
			get { return GetValue(EstEnregistrementParDefautAfficheProperty); }
			set { SetValue(EstEnregistrementParDefautAfficheProperty, value); }
		}
		#endregion

		#endregion
	}
}
