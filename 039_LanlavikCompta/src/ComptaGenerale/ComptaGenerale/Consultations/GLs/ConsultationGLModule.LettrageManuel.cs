using System;
using System.Collections.Generic;
using System.Windows;

using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
	{
	/// <summary>
	/// Handler Metier de la consultation MVT
	/// </summary>
	public partial class ConsultationGLModule : ConsultationGLModuleBase, IConsultationMvtUIIntegration
		{
		#region Methods

		#region Construction des entités

		/// <summary>
		/// Méthode permettant à partir des données de l'UI de construire une entité lettrage
		/// </summary>
		/// <param name="lettrageManuel"></param>
		/// <param name="estLettragePartiel"></param>
		/// <returns>True si construction OK</returns>
		private Boolean ConstruireLettrage(LettrageManuel lettrageManuel, Nullable<Boolean> estLettragePartiel)
			{
			// Stays false unless a code is entered and an exercise is resolved for the match.
			Boolean result = false;

			//Liste temporaire qui va permettre de sortir la liste des mvts pré requis pour le lettrage, dans le but de déterminer si le lettrage est partiel ou non
			List<LettrageManuelMvt> listeMvtLettrageManuel = new List<LettrageManuelMvt>();
			LettrageManuelMvt lettrageManuelMvtTemp;


			//Recuperation du code lettrage s'il existe
			String codeLettrage = null;

			if (LettrageManuelUIManager != null && EnumerableHelper.IsNullOrEmpty(LettrageManuelUIManager.ListeMvtsSelectionnes) == false)
				{
				// DonnerListeMvtView turns the selected line ids into the view rows used for
				// amounts, dates and match codes below.
				List<LigneConsultationMvtUIView> listeViewMvtSelectionne = DonnerListeMvtView(LettrageManuelUIManager.ListeMvtsSelectionnes);

				//On fait le tour des mvts selectionnes pour construire les entités LettrageMvt

				foreach (LigneConsultationMvtUIView ligne in listeViewMvtSelectionne)
					{
					//Check des infos de controle du mvt
					if (lettrageManuel.LettrageManuelInfoControle.Find(l => GuidHelper.IsEqual(l.MouvementId, ligne.Id)) == null)
						{
						lettrageManuel.LettrageManuelInfoControle.Add(new LettrageManuelInfoControle()
																		{
																		MouvementId = ligne.Id,
																		EcritureId = ligne.EcritureId,
																		EcritureDtModif = ligne.Ecriture.DateModification.Value,
																		LettrageDtModif = ligne.LettrageDtModif
																		});
						}

					// The first non-empty match code among the selected lines becomes the default
					// offered in the code-entry form, so an existing partial match can be
					// continued under the same code.
					if (String.IsNullOrEmpty(codeLettrage))
						{
						//Récupération du code lettrage, s'il existe, initialiser le champ pour le lettrage s'il est partiel
						codeLettrage = ligne.CodeLettrage;
						}

					//Construction mvt
					lettrageManuelMvtTemp = new LettrageManuelMvt()
					{
					DateModification = ligne.Ecriture.DateModification.Value,
					DatePiece = ligne.Date,
					Id = ligne.Id,
					Solde = LettrageRules.CalculerSoldeLettrageMouvement(ligne.MontantDebit, ligne.MontantCredit)
					};
					listeMvtLettrageManuel.Add(lettrageManuelMvtTemp);
					}

				// The exchange-difference entry is offered only when every condition holds, in
				// this order: a partial match, a difference actually needed at the folder's
				// rounding precision, the right granted, then user confirmation; the dialog is
				// therefore shown only if the first three pass.
				if (estLettragePartiel != null && estLettragePartiel.Value && LettrageUIRules.DeterminerEcartChangePartielNecessaire(listeViewMvtSelectionne, EntreeComptaUIContext.DefaultContext.DeviseParDefautId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant)
										&& AccessibiliteLettrageEcartChange == RightType.Update
										&& DialogBox.Confirm(ConsultationGLUIRules.ObtenirResource("LettragePartielEcartChangeConfirmation")) == MessageBoxResult.OK)
					CheckBusinessResult(SaisirEcartLettrage(lettrageManuel, TypeEcartLettrage.EcartChange, listeViewMvtSelectionne, estLettragePartiel));

				#region Saisie du code lettrage

				ContexteSaisieLettrageManuelUI saisieLettrageManuelUIContext = new ContexteSaisieLettrageManuelUI
				{
				Key = Guid.NewGuid()
				};
				saisieLettrageManuelUIContext.CodeLettrageParDefaut = codeLettrage;
				saisieLettrageManuelUIContext.EstLettragePartiel = estLettragePartiel;

				// The code is requested only when no code-entry form is already open; an open
				// form, a cancel or an empty returned code all fall to the else branch, leave
				// Lettrage null and return false.
				if (!SaisieCodeLettrageManuelFormProxy.Instance.HasInstance() && SaisieCodeLettrageManuelFormProxy.Instance.OuvrirSaisieModale(saisieLettrageManuelUIContext) == DialogResult.OK && !String.IsNullOrEmpty(saisieLettrageManuelUIContext.CodeLettrageEnRetour))
					{
					lettrageManuel.Lettrage = LettrageRules.CreerLettrage(DossierId, saisieLettrageManuelUIContext.CodeLettrageEnRetour, listeMvtLettrageManuel, ModeLettrage.Manuel, EntreeComptaUIContext.GetContext(this).CodeCollaborateur, estLettragePartiel);
					lettrageManuel.LettrageCompteId = CompteId;

					DateTime dateLettrage = LettrageRules.CalculerDateValeurRules(listeMvtLettrageManuel);

					FiltreExercice filtreExercice = new FiltreExercice { DossierId = DossierId };

					// An exercise id set earlier takes precedence over the one found by date and
					// is consumed here, reset to Guid.Empty so it applies to this match only.
					if (!GuidHelper.IsNullOrEmpty(_exerciceIdLettrage))
						{
						lettrageManuel.LettrageExerciceId = _exerciceIdLettrage;
						_exerciceIdLettrage = Guid.Empty;
						result = true;
						}
					else
						{
						// Otherwise the exercise comes from the value date computed over the
						// selected lines; a failed load or no exercise at that date leaves the
						// result false.
						BusinessResult<Exercice> exerciceResult = ExerciceDataProvider.ChargerExerciceParDate(filtreExercice, dateLettrage);

						if (CheckBusinessResult(exerciceResult) && exerciceResult.Value != null)
							{
							lettrageManuel.LettrageExerciceId = exerciceResult.Value.Id;
							result = true;
							}
						}
					}
				else
					{
					//annulation de la saisie du code on decoche le case ok s'il est nécessaire car pas de balancement prévu
					if (estLettragePartiel != null && estLettragePartiel.Value)
						LettrageManuelUIManager.EstCodeLettragePartiel = false;
					}
				#endregion Saisie du code lettrage
				}
			return result;
			}

		/// <summary>
		/// Méthode permettant à partir d'une infos des mouvements dont il faut enlever le lettrage
		/// </summary>
		/// <param name="lettrageManuel">lettrage manuel</param>
		/// <param name="listeViewMvtSelectionne">liste des mouvements</param>
		/// <returns>BusinessResult</returns>
		private BusinessResult<List<Guid>> ConstruireDelettrageDejaLettre(LettrageManuel lettrageManuel, List<LigneConsultationMvtUIView> listeViewMvtSelectionne)
			{
			BusinessResult<List<Guid>> result = new BusinessResult<List<Guid>>
			{
			Value = new List<Guid>()
			};

			if (lettrageManuel.ListeDelettrageMvtId == null)
				lettrageManuel.ListeDelettrageMvtId = new List<Guid>();

			//Liste temporaire des identifiants des mouvements concernés par le delettrage
			List<Guid> listeDelettrageMvtId = new List<Guid>();

			//Regroupement des lignes dont le lettrage doit être retiré
			foreach (LigneConsultationMvtUIView ligne in listeViewMvtSelectionne)
				{
				// Only lines already carrying a match id are unmatched; unmatched lines in the
				// selection are ignored here.
				if (GuidHelper.IsNullOrEmpty(ligne.LettrageId) == false)
					listeDelettrageMvtId.Add(ligne.Id);
				}

			//Verification du nombre de mvt dont il faut enlever le lettrage pour construire la liste des mvts complete de delettrage (y compris les mvts qui ne sont pas dans l'ihm)
			if (listeDelettrageMvtId.HasElement())
				{
				// The lines to unmatch may reach past the displayed grid: the full set is built
				// from the selected ids, including lines of the same matches that are not shown.
				BusinessResult<List<Guid>> mvtLettreSupp = ConstruireMvtDelettrage(listeDelettrageMvtId, lettrageManuel);
				result.Merge(mvtLettreSupp);

				// The extra ids are added only when the merged result is still a success, so a
				// failure returns an empty list with its errors.
				if (result.IsSuccess && mvtLettreSupp.Value != null && mvtLettreSupp.Value.HasElement())
					result.Value.AddRange(mvtLettreSupp.Value);
				}
			return result;
			}

		#endregion Construction des entités

		#region Enregistrement

		/// <summary>
		/// Méthode permettant d'enregistrer en base la sélection
		/// </summary>
		/// <param name="lettrageManuel"></param>
		/// <param name="listeDelettrageId"></param>
		/// <returns>Si OK</returns>
		private BusinessResult EnregistrerLettrageManuel(LettrageManuel lettrageManuel, List<Guid> listeDelettrageId)
			{
			Wait.ShowWaitStatus();

			BusinessResult result = new BusinessResult();

			Nullable<DateTime> dateModifDossierBaseDossier;

			BusinessResult<Nullable<DateTime>> getDateResult = ServiceProviderHelper<ILettrageService>.Instance.EnregistrerLettrageManuel(DossierId, lettrageManuel, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);

			// The returned date is read before the success check and is later written to
			// LettrageDtModif on every matched row, keeping the next control against the server in
			// step.
			dateModifDossierBaseDossier = getDateResult.Value;

			result.Merge(getDateResult);

			if (result.IsSuccess)
				{
				// Lettrage and transaction notifications are sent only when something changed,
				// either a new match or at least one unmatched line.
				if ((lettrageManuel.ListeDelettrageMvtId != null && lettrageManuel.ListeDelettrageMvtId.HasElement())
						|| lettrageManuel.Lettrage != null)
					{
					NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.Lettrage);
					NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.Transaction);
					NotificationManager.EnvoyerMessages();
					}

				//S'il y a eu des delettrage on actualise le visuel
				if (lettrageManuel.ListeDelettrageMvtId != null && lettrageManuel.ListeDelettrageMvtId.HasElement())
					ActualiserVisuelDelettrage(listeDelettrageId, lettrageManuel.TypeEcart);

				//S'il y a eu un lettrage on actualise le code lettrage
				if (lettrageManuel.Lettrage != null)
					{
					List<Guid> listeMvtIdLettre = new List<Guid>();

					foreach (IMvtLettrage mvtLettre in lettrageManuel.Lettrage.ListeMvt)
						{
						LettrageManuelMvt mvtLettreManuel = (LettrageManuelMvt)mvtLettre;
						listeMvtIdLettre.Add(mvtLettreManuel.Id);
						}

					// Rows are updated in place with SetValueWithoutEdit so the grid reflects the
					// saved match without putting rows into edit mode.
					List<LigneConsultationMvtUIView> listeViewLigneToUpdate = DonnerListeMvtView(listeMvtIdLettre);

					foreach (LigneConsultationMvtUIView viewToUpdate in listeViewLigneToUpdate)
						{
						if (viewToUpdate != null)
							{
							viewToUpdate.SetValueWithoutEdit(LigneConsultationMvtUIView.CodeLettrageProperty, lettrageManuel.Lettrage.Code);
							viewToUpdate.SetValueWithoutEdit(LigneConsultationMvtUIView.LettrageIdProperty, lettrageManuel.Lettrage.Id);
							viewToUpdate.SetValueWithoutEdit(LigneConsultationMvtUIView.LettrageDtModifProperty, dateModifDossierBaseDossier);
							viewToUpdate.SetValueWithoutEdit(LigneConsultationMvtUIView.DateLettrageProperty, lettrageManuel.Lettrage.DateValeur);
							viewToUpdate.SetValueWithoutEdit(LigneConsultationMvtUIView.CollaCreationLettrageProperty, lettrageManuel.Lettrage.Collaborateur);
							viewToUpdate.SetValueWithoutEdit(LigneConsultationMvtUIView.ModeLettrageIdProperty, ConsultationMvtUITransformation.ModeLettrageVersModeLettrageUI(lettrageManuel.Lettrage.Mode));
							// The partial flag comes from the UI manager's current state, not from
							// the saved match.
							viewToUpdate.SetValueWithoutEdit(LigneConsultationMvtUIView.EstLettragePartielProperty, LettrageManuelUIManager.EstCodeLettragePartiel);
							}
						}
					}

				#region Ajout ecriture et ecart dans la liste

				//S'il y a une écriture d'ecart on la rajoute à la liste des nouvelles ecritures à recuperer sur le serveur
				if (!EnumerableHelper.IsNullOrEmpty(lettrageManuel.ListeEcritureEcart))
					{
					//Initialisation et affichage attente
					Wait.ShowWaitStatus();
					Wait attenteChargement = new Wait();
					String strMessage = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.TitreAttenteChargement");
					attenteChargement.Start(WaitDialogMode.Jauge, WaitOptions.None, 3, strMessage, strMessage);

					try
						{
						attenteChargement.ProgressOne();

						// Each exchange-difference entry is loaded with its own filter; the load
						// type depends on whether its document date falls before, after or inside
						// the filter's date range.
						foreach (Ecriture e in lettrageManuel.ListeEcritureEcart)
							{
							FiltreConsultationMvt localFiltre = CreerInstanceFiltrePourChargement();

							TypeChargementConsultationMvt typeChargement;

							//On determine si c'est un chargement partiel ou global

							if (e.EcritureInfosBase.DatePiece.Value.CompareTo(localFiltre.DateDebut.Value) < 0)
								typeChargement = TypeChargementConsultationMvt.PeriodePrecedente;
							else if (e.EcritureInfosBase.DatePiece.Value.CompareTo(localFiltre.DateFin.Value) > 0)
								typeChargement = TypeChargementConsultationMvt.PeriodeSuivante;
							else
								typeChargement = TypeChargementConsultationMvt.PeriodeConsultation;

							localFiltre.EcritureId = e.Id;

							BusinessResult<List<LigneConsultationMvtUI>> chargerListeLigneResult = ChargerListeLigneConsultationMvt(localFiltre, typeChargement);

							//S'il n'y a pas d'erreur on ajoute au grid
							if (CheckBusinessResult(chargerListeLigneResult) && chargerListeLigneResult.Value != null && chargerListeLigneResult.Value.HasElement())
								{
								List<LigneConsultationMvtUI> newList = chargerListeLigneResult.Value;

								// DeferRefresh batches the additions so the view refreshes once
								// per entry instead of once per row.
								using (CurrentItem.DeferRefresh())
									ListeEntiteLigneConsultation.AddRange(newList);
								}
							else
								{
								// A failed load stops loading the remaining entries, while a
								// successful but empty load just moves on to the next one.
								if (!chargerListeLigneResult.IsSuccess)
									break;
								}
							}

						//On reactive modif sur bouton lettrage global
						States.Include(LettrageManuelUIManager.EtatTraitementDeMasseLettrageManuel);

						try
							{
							if (CurrentItem.ParamAffichage.EstLettrageGlobal)
								CurrentItem.ParamAffichage.EstLettrageGlobal = false;
							}
						finally
							{
							States.Exclude(LettrageManuelUIManager.EtatTraitementDeMasseLettrageManuel);
							}

						attenteChargement.ProgressOne();
						}
					finally
						{
						// Stops the wait dialog whether loading succeeded, broke off or threw.
						Wait.DefaultWaitService.Stop();
						}
					}
				#endregion Ajout ecriture et ecart dans la liste

				//mise à jour filtre visuels
				InitialiserFiltresVisuels();

				//Recherche si nouvelles ecritures ou delettrage
				if (lettrageManuel.ListeEcritureEcart != null && lettrageManuel.ListeEcritureEcart.HasElement() || (lettrageManuel.ListeDelettrageMvtId != null && lettrageManuel.ListeDelettrageMvtId.HasElement()))
					{
					FiltreConsultationMvt localInstanceFiltre = CreerInstanceFiltrePourChargement();

					// New difference entries or unmatched lines require a reload of the displayed
					// lines so totals and codes match the server.
					ChargerResultatConsultation(CurrentEntity, localInstanceFiltre, Filtres.ListePeriodeTravail, TypeChargementConsultationMvt.PeriodeConsultation);
					}
				}
			return result;
			}

		#endregion Enregistrement

		#region Manipulation selection lettrage

		/// <summary>
		/// Méthode permettant de voir si les mouvements sélectionnés sont équilibrés
		/// </summary>
		/// <param name="listeMvtALettrer"></param>
		/// <returns>Boolean</returns>
		private static bool EstLettrageEquilibre(List<LigneConsultationMvtUIView> listeMvtALettrer)
			{
			Boolean result = true;
			if (!EnumerableHelper.IsNullOrEmpty(listeMvtALettrer))
				{
				decimal soldeLettrageGlobal = 0;
				foreach (LigneConsultationMvtUIView ligne in listeMvtALettrer)
					{
					// A missing debit or credit counts as zero; for example debit 100 and credit
					// 100 sum to 0 and balance, while 100 against 90 leaves 10 and does not.
					soldeLettrageGlobal += (ligne.MontantDebit.GetValueOrDefault() - ligne.MontantCredit.GetValueOrDefault());
					}
				//Cas ou lettrage avec balancement = interdit
				if (soldeLettrageGlobal != 0)
					result = false;
				}
			// An empty or null list counts as balanced.
			return result;
			}
		/// <summary>
		/// Methode permettant de déselectionner le lettrage en cours
		/// </summary>
		private void ReinitialiserVisuelLettrageManuel()
			{
			DeselectionnerLettrage();
			LettrageManuelUIManager.Reinitialiser();
			AnnulerModificationLettrageCommand.Refresh();
			}

		/// <summary>
		/// Méthode permettant de remttre à zéro les lignes de résultats
		/// </summary>
		private void RemiseAZeroLignesLettrage()
			{
			TotalLettrageDebit = 0;
			TotalLettrageCredit = 0;
			}

		/// <summary>
		/// Méthode qui permet de vérifier que le code lettrage de la colonne L est alimenté si cette colonne est sélectionnée.
		/// </summary>
		/// <returns>status</returns>
		private BusinessResult LettrageSiColonneLSelectionnee()
			{
			BusinessResult result = new BusinessResult();
			// This is an error when the selection is empty, and this method checks nothing else.
			if (!LettrageManuelUIManager.ListeMvtsSelectionnes.HasElement())
				{
				String message = ConsultationGLUIRules.ObtenirResource("LettrageAucuneSelectionLFmt");
				String entete = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.EnteteIndicateurLettrage");
				result.AddError(BusinessErrorKindsCompta.ConsultationMvt.LettrageImpossible, message, entete);
				}
			return result;
			}

		/// <summary>
		/// Méthode permettant de contrôler l'équilibre des mouvements sélectionnés et de fusionner les lettrages existants
		/// </summary>
		/// <returns>True si la sélection est équilibrée</returns>
		private Boolean ControlerEquilibreLettrage()
			{
			// False when nothing is selected or the selection does not balance; true otherwise,
			// even after merging.
			Boolean result = false;
			// On convertie la liste des mouvements sélectionnés
			List<LigneConsultationMvtUIView> listeMvtALettrer = DonnerListeMvtView(LettrageManuelUIManager.ListeMvtsSelectionnes);

			// S'il y a des mouvements à lettrer et que le lettrage est équilibré
			if ((LettrageManuelUIManager.ListeMvtsSelectionnes.Count > 0) && (EstLettrageEquilibre(listeMvtALettrer)))
				{
				// Contrôle la non appartenance à un autre lettrage de tous les mouvements sélectionnés
				bool estintergrouperLettrage = false;
				foreach (LigneConsultationMvtUIView ligne in listeMvtALettrer)
					{
					// As soon as one line belongs to another match, the selection is merged
					// through Lettrer.
					if (!MouvementRules.VerifierLettrageMouvement(ligne.LettrageId))
						{
						estintergrouperLettrage = true;
						break;
						}
					}

				// Fusion des mouvements d'un autre lettrage 
				if (estintergrouperLettrage)
					{
					Lettrer(null, null);
					}
				result = true;
				}
			return result;
			}

		/// <summary>
		/// Méthode permettant de contrôler que le lettrage manuel soit possible
		/// </summary>
		/// <param name="typeEcart"></param>
		/// <param name="estLettragePartiel"></param>
		/// <param name="listeMvtALettrer"></param>
		/// <returns>Le résulat</returns>
		private static BusinessResult<Boolean> ControlerLettragePossible(Nullable<TypeEcartLettrage> typeEcart, Nullable<Boolean> estLettragePartiel, List<LigneConsultationMvtUIView> listeMvtALettrer)
			{
			BusinessResult<Boolean> result = new BusinessResult<Boolean>();
			result.Value = true;

			//Equilibre
			if (typeEcart == null)
				{
				if (estLettragePartiel == null || estLettragePartiel.Value == false)
					{
					if (EstLettrageEquilibre(listeMvtALettrer) == false)
						result.AddError(BusinessErrorKindsCompta.ConsultationMvt.LettrageImpossible, ConsultationGLUIRules.ObtenirResource("LettrageDesequilibre"));
					}
				}
			else if (EstLettrageEquilibre(listeMvtALettrer))
				{
				if (typeEcart == TypeEcartLettrage.EcartChange)
					result.AddError(BusinessErrorKindsCompta.ConsultationMvt.LettrageImpossible, ConsultationGLUIRules.ObtenirResource("LettrageEcartChangeEquilibre"), EntreeComptaUIContext.DefaultContext.DeviseParDefautId);
				else
					result.AddError(BusinessErrorKindsCompta.ConsultationMvt.LettrageImpossible, ConsultationGLUIRules.ObtenirResource("LettrageEquilibre"));
				}
			else if (typeEcart == TypeEcartLettrage.EcartChange && LettrageUIRules.ControlerLettrageAvecEcartChangePossible(listeMvtALettrer, EntreeComptaUIContext.DefaultContext.DeviseParDefautId) != MessageBoxResult.OK)
				result.Value = false;

			// Any error forces Value to false so callers can rely on Value alone.
			if (!result.IsSuccess)
				result.Value = false;

			return result;
			}

		#endregion Manipulation selection lettrage

		#endregion Methods
		}
	}
