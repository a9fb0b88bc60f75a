using System;
using System.Collections.Generic;
using Lanlavik.Data;
using System.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.Runtime.Serialization;
using System.IO;
using Lanlavik.Rights;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
	/// <summary>
	/// Classe gérant le module de Consultation des branches du dossier de contrôle.
	/// </summary>
	public partial class ConsultationDossierControleModule : CFGIPListAvecFiltreModule<DossierControleBrancheUI, DossierControleBrancheUIView, CriteresDossierControle, CriteresDossierControleView>, IPerioBrancheManager<DossierControleBrancheUI>, IFournisseurUtilisateur, IInfoBrancheConsultation, IFournisseurCommentairesCompteUI, INotificationModule, IContexteInitialiseur<ContexteInformationRevision>, IVueModule
	{

		#region variablesMembres
		/// <summary>
		/// Paramétrage de la feuille de travail à transmettre lors de l'affichage
		/// </summary>
		private FeuilleTravail _paramFeuilTrv { get; set; }

		#endregion

		#region Méthodes de la classe
		/// <summary>
		/// Actualiser les informations à affecter à la branche courante de la liste
		/// </summary>
		/// <param name="entityMiseAJour">branche à actualiser</param>
		/// <returns>BusinessResult</returns>
		private BusinessResult ActualiserInfoFeuilleTrv(DossierControleBrancheUI entityMiseAJour)
		{
			BusinessResult br = new BusinessResult();
			
			//Seulement si l'utilisateur a demandé une actualisation de la feuille de travail.
			if (estDemandeActualisationFT)
			{
				//Si c'est une branche feuille : actualiser ses paramètres avec Interop.
				if (entityMiseAJour.BrancheType == ProgTrvBrancheType.Feuille &&
					entityMiseAJour.FeuilTrv != null &&
					entityMiseAJour.FeuilTrv.TypeFeuille == TypeFeuilTrv.Tableur &&
					entityMiseAJour.FeuilTrv.Tableur != null &&
					entityMiseAJour.FeuilTrv.Tableur.Tableur != null)
				{
					// The workbook bytes are sent to the interop service as Base64 text. The
					// refresh branch is only reached when the workbook bytes are non-null.
					String content = Convert.ToBase64String(entityMiseAJour.FeuilTrv.Tableur.Tableur);

					InfoPeriodeClasseurInterop infoPeriode = new InfoPeriodeClasseurInterop();
					// The interop receives the period last applied to the list, not the period
					// stored on the sheet.
					infoPeriode.PeriodePId = _dernierPeriodeIdApplique;
					String codeAdaptationHypothese = this.DonnerBranche(entityMiseAJour.IdFonctionnelCycle.GetValueOrDefault()).CodeBranche;
					String commentaireBranche = Lanlavik.Data.RTFHelper.RTFToText(this.DonnerBranche(entityMiseAJour.IdFonctionnel).Commentaire.Commentaire);

					// This stays false unless every level of the current programme's settings
					// chain is present, so a partly loaded programme turns automatic entry
					// generation off.
					Boolean estActifGenerationAutoEcri=false;
					if (ProgTrvPerioCourant != null && ProgTrvPerioCourant.ParametrageProgTrvVersion != null && ProgTrvPerioCourant.ParametrageProgTrvVersion.Caracteristiques != null
						&& ProgTrvPerioCourant.ParametrageProgTrvVersion.Caracteristiques.Proprietes != null)
					{
						estActifGenerationAutoEcri = ProgTrvPerioCourant.ParametrageProgTrvVersion.Caracteristiques.Proprietes.EstActifGenerationAutoEcri;
					}
					
					// The sender is disposed right after the call, so a new interop channel is
					// opened for each refresh.
					using (RevisionInteropServiceSender revisionSender = new RevisionInteropServiceSender())
					{
						br = revisionSender.ActualiserInfoClasseurFT(entityMiseAJour, content, infoPeriode, codeAdaptationHypothese, commentaireBranche, estActifGenerationAutoEcri);
					}
				}

				//Fin de la demande d'actualisation du classeur.
				estDemandeActualisationFT = false;
			}
	
			// With no refresh pending, or a branch that is not a spreadsheet sheet, this returns
			// the untouched new result. Either way the pending flag has already been cleared, so a
			// request is used up after one pass.
			return br;
		}
		#endregion

		#region Commandes
		/// <summary>
		/// Accesseur à la commande pour le bouton permettant d'afficher le feuille de travail sélectionnée
		/// </summary>
		public ViewCommand AfficherFeuilTrvCommand
		{
			get { return (ViewCommand)this.GetValue(AfficherFeuilTrvCommandProperty); }
		}

		/// <summary>
		/// Exécuter la commande d'affichage de la feuille de travail sélectionnée
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs{ConsultationDossierControleModule}"/> instance containing the event data.</param>
		private static void AfficherFeuilTrvCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
		{
			// With a null action, an edition sheet opens with the default value of
			// FeuilTrvActionDefaut.
			e.EntityView.AfficherFeuilTravail(null);
		}
		/// <summary>
		/// Accesseur à la commande pour le bouton permettant d'afficher l'aperçu de l'édition de la feuille de travail sélectionnée
		/// </summary>
		public ViewCommand OuvrirApercuFTEditionCommand
		{
			get { return (ViewCommand)this.GetValue(OuvrirApercuFTEditionCommandProperty); }
		}

		/// <summary>
		/// Exécuter la commande d'ouverture de l'aperçu de l'édition de la feuille de travail sélectionnée
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs{ConsultationDossierControleModule}"/> instance containing the event data.</param>
		private static void OuvrirApercuFTEditionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
		{
			e.EntityView.AfficherFeuilTravailEdition(FeuilTrvActionDefaut.OuvrirApercu);
		}
		/// <summary>
		/// Accesseur à la commande pour le bouton permettant d'afficher la grille de saisie de l'édition de la feuille de travail sélectionnée
		/// </summary>
		public ViewCommand OuvrirGrilleSaisieFTEditionCommand
		{
			get { return (ViewCommand)this.GetValue(OuvrirGrilleSaisieFTEditionCommandProperty); }
		}

		/// <summary>
		/// Exécuter la commande d'ouverture de la grille de saisie de l'édition de la feuille de travail sélectionnée
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs{ConsultationDossierControleModule}"/> instance containing the event data.</param>
		private static void OuvrirGrilleSaisieFTEditionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
		{
			e.EntityView.AfficherFeuilTravailEdition(FeuilTrvActionDefaut.OuvrirGrille);
		}
		/// <summary>
		/// Accesseur à la commande pour le bouton permettant d'imprimer l'édition de la feuille de travail sélectionnée
		/// </summary>
		public ViewCommand ImprimerFeuilTrvEditionCommand
		{
			get { return (ViewCommand)this.GetValue(ImprimerFeuilTrvEditionCommandProperty); }
		}

		/// <summary>
		/// Exécuter la commande d'impression de l'édition de la feuille de travail sélectionnée
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs{ConsultationDossierControleModule}"/> instance containing the event data.</param>
		private static void ImprimerFeuilTrvEditionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
		{
			e.EntityView.AfficherFeuilTravailEdition(FeuilTrvActionDefaut.Imprimer);
		}
		/// <summary>
		/// Afficher la feuille de travail sélectionnée;
		/// </summary>
		public void AfficherFeuilTravail(FeuilTrvActionDefaut? actionARealiser)
		{
			// The wait status is cleared in the finally block, so an exception while opening the
			// sheet cannot leave the cursor busy.
			Wait.EnableWaitStatus();

			try
			{
				//Vérifier qu'un élément est sélectionné.
				if (this.CurrentItems.HasElement() && this.CurrentItems.CurrentItem != null && this.CurrentItems.CurrentItem.BrancheType == ProgTrvBrancheType.Feuille)
				{
					// Spreadsheet sheets open as a workbook. Every other sheet type goes through
					// the edition path with the requested action.
					if (this.CurrentItems.CurrentItem.FeuilTrv.TypeFeuille == TypeFeuilTrv.Tableur)
					{
						AfficherFeuilTravailTableur();
					}
					else
					{
						AfficherFeuilTravailEdition(actionARealiser.GetValueOrDefault());
					}
				}
			}
			finally
			{
				Wait.DisableWaitStatus();
			}
		}

		/// <summary>
		/// Cette méthode permet d'afficher l'édition de la feuille de travail
		/// </summary>
		private void AfficherFeuilTravailEdition(FeuilTrvActionDefaut actionARealiser)
		{
			// Charger les FT si leur niveau de chargement est insuffisant en mode ressource serveur
			// et l'affecter dans la branche concernée.
			Boolean estInfoFTActualisable = ActualiserFeuilTrv(false, false);

			// A sheet that fails the edition rules is not opened, even if loading it succeeded.
			// The rule's messages are shown through CheckBusinessResult.
			if(!CheckBusinessResult(ConsultationDossierControlUIRules.EstFeuilTrvEditionValide(this.CurrentItems.CurrentItem.FeuilTrv.Entity)))
			{
				estInfoFTActualisable = false;
			}

			if(estInfoFTActualisable)
			{
				//Récupérer le dossier id à partir du contexte UI
				Guid dossierId = EntreeComptaUIContext.GetContext(this).DossierId;
				//Période
				Periode perioTrv = null;
				String dateDebutTrv = String.Empty;
				//Période N1
				Periode perioTrvN1 = null;
				String dateDebutTrvN1 = String.Empty;
				//Période situation
				Periode perioTrvS = null;
				String dateDebutTrvS = String.Empty;

				BusinessResult brInfo = new BusinessResult();

				BusinessResult<PeriodeTravail> brPerioTrvN1 = new BusinessResult<PeriodeTravail>();
				BusinessResult<PeriodeTravail> brPerioTrvS = new BusinessResult<PeriodeTravail>();

				//Valoriser Periode et DtDebut de la période travail
				BusinessResult<PeriodeTravail> brPeriode = ValoriserPeriodeEtDtDebut(dossierId, TypePeriodeTravail.P, out dateDebutTrv, out perioTrv);
				brInfo.Merge(brPeriode);

				//Valoriser Periode et DtDebut de la période travail N1
				if (brInfo.IsSuccess)
				{
					// When N1 is missing or inactive, its result has a null value and an empty
					// start date, and those values are still passed on.
					brPerioTrvN1 = ValoriserPeriodeEtDtDebut(dossierId, TypePeriodeTravail.PMoins1, out dateDebutTrvN1, out perioTrvN1);
					brInfo.Merge(brPerioTrvN1);
				}
				//Valoriser Periode et DtDebut de la période travail situation
				if (brInfo.IsSuccess)
				{
					brPerioTrvS = ValoriserPeriodeEtDtDebut(dossierId, TypePeriodeTravail.PeriodeTravailSituation, out dateDebutTrvS, out perioTrvS);
					brInfo.Merge(brPerioTrvS);
				}
				if (brInfo.IsSuccess)
				{

					Boolean gereProtectionClasseur = false;
					// Workbook protection is handled only for read-write rights in a consultation
					// that can be modified.
					if (DroitAffichageFeuilTrv == RightType.Update && this.EstConsultationModifiable)
					{
						gereProtectionClasseur = true;
					}

					DossierControleBrancheUI feuilTrv;
					DossierControleBrancheUI branchePere;
					// The cycle branch is passed in the sheet slot and the chapter branch as the
					// parent.
					feuilTrv = DonnerBranche(CurrentItems.CurrentItem.IdFonctionnelCycle.GetValueOrDefault());
					branchePere = DonnerBranche(CurrentItems.CurrentItem.IdFonctionnelChapitre.GetValueOrDefault());
					using (RevisionInteropServiceSender ParametrageSender = new RevisionInteropServiceSender())
					{

						// The dates are passed as text already formatted for the interop.
						brInfo.Merge(ParametrageSender.AfficherEditionDossier(CurrentItems.CurrentItem.Entity, branchePere, feuilTrv, dossierId, _paramFeuilTrv, brPeriode.Value,
										 perioTrv, dateDebutTrv, brPerioTrvN1.Value, perioTrvN1, dateDebutTrvN1, brPerioTrvS.Value, perioTrvS, dateDebutTrvS, gereProtectionClasseur, actionARealiser));
					}
				}

				//Vérifier le résultat.
				CheckBusinessResult(brInfo);
			}

			// remis à null pour ne pas que les paramétrages des FT restent quand on l'affiche à nouveau
			_paramFeuilTrv = null;
		}

		/// <summary>
		/// Ajoute aux informations de périodes du classeur celles de la période de travail du type donné (identifiant,
		/// date de début de son exercice, date de fin, situation), lorsqu'elle est présente et active
		/// </summary>
		/// <param name="info">Les informations de périodes du classeur (à compléter)</param>
		/// <param name="typePeriodeTravail">Le type de la période de travail</param>
		/// <returns>Le BusinessResult correspondant</returns>
		private BusinessResult ChargerInfoPeriodeClasseurInterop(InfoPeriodeClasseurInterop info, TypePeriodeTravail typePeriodeTravail)
		{
			BusinessResult br = new BusinessResult();
			PeriodeTravail periodeTravail = this.Filtres.ListePeriodeTravail.Find(pW => pW.TypePeriodeTravail == typePeriodeTravail);
			if (info == null || periodeTravail == null || !periodeTravail.EstActive)
			{
				return br;
			}

			Periode periode = ObtenirPeriodeDepuisPeriodeTrv(periodeTravail);
			if (periode == null)
			{
				return br;
			}

			String dateDebut = String.Empty;
			BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> brExercice = ExerciceDataProvider.ChargerExercice(EntreeComptaUIContext.GetContext(this).DossierId, periode.ExerciceId);
			br.Merge(brExercice);
			if (br.IsSuccess && brExercice.Value != null)
			{
				dateDebut = ConsultationDossierControlUIRules.FormaterDatePourInfoClasseurInterop(brExercice.Value.DtDeb);
			}
			String dateFin = ConsultationDossierControlUIRules.FormaterDatePourInfoClasseurInterop(periode.DtFin);

			switch (typePeriodeTravail)
			{
				case TypePeriodeTravail.PMoins1:
					info.PeriodePMoins1Id = periode.Id;
					info.DateDebutPMoins1 = dateDebut;
					info.DateFinPMoins1 = dateFin;
					info.EstSituationPMoins1 = periode.EstSituation;
					break;
				case TypePeriodeTravail.PMoins2:
					info.PeriodePMoins2Id = periode.Id.ToString();
					info.DateDebutPMoins2 = dateDebut;
					info.DateFinPMoins2 = dateFin;
					info.EstSituationPMoins2 = periode.EstSituation;
					break;
				case TypePeriodeTravail.PPlus1:
					info.PeriodePPlus1Id = periode.Id;
					info.DateDebutPPlus1 = dateDebut;
					info.DateFinPPlus1 = dateFin;
					info.EstSituationPPlus1 = periode.EstSituation;
					break;
			}

			return br;
		}

		/// <summary>
		/// Valoriser les infos dde l'objet périodeTravail
		/// </summary>
		/// <param name="dossierId">Le dossier id</param>
		/// <param name="typePeriodeTravail">Le type de type période de travail</param>
		/// <param name="dateDebut">La date de début (à valoriser)</param>
		/// <param name="periode">La période (à valoriser)</param>
		/// <returns>Le BusinessResult correspondant</returns>
		private BusinessResult<PeriodeTravail> ValoriserPeriodeEtDtDebut(Guid dossierId, TypePeriodeTravail typePeriodeTravail, out String dateDebut, out Periode periode)
		{
			// On every path the outputs start empty or null, so a caller always gets defined out
			// values.
			BusinessResult<PeriodeTravail> brReponse = new BusinessResult<PeriodeTravail>();
			dateDebut = String.Empty;
			periode = null;

			// If the list has no period of this type, the result carries no value and no error.
			PeriodeTravail periodeTravail = this.Filtres.ListePeriodeTravail.Find(pW => pW.TypePeriodeTravail == typePeriodeTravail);
			if (periodeTravail != null)
			{
				// Period N is always used. N1 and situation periods are used only when marked
				// active.
				if (typePeriodeTravail == TypePeriodeTravail.P || ((typePeriodeTravail != TypePeriodeTravail.P) && periodeTravail.EstActive))
				{
					brReponse.Value = periodeTravail;
					periode = ObtenirPeriodeDepuisPeriodeTrv(periodeTravail);

					// A start date is filled in only for situation periods. It is the fiscal
					// year's start date, not the period's own start.
					if(periode != null && periode.EstSituation)
					{
						BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> brExercice = ExerciceDataProvider.ChargerExercice(dossierId, periode.ExerciceId);
						brReponse.Merge(brExercice);
						// The checks run in this order so that a failed fiscal-year load leaves
						// the date empty without stopping the caller.
						if (CheckBusinessResult(brReponse) && brExercice.Value != null)
						{
							dateDebut = ConsultationDossierControlUIRules.FormaterDatePourInfoClasseurInterop(brExercice.Value.DtDeb);
						}
					}
				}
			}

			return brReponse;
		}

		/// <summary>
		/// Cette méthode permet d'afficher le classeur de la feuille de travail de type Tableur
		/// </summary>
		private void AfficherFeuilTravailTableur()
		{
			// Charger les FT si leur niveau de chargement est insuffisant en mode ressource serveur
			// et l'affecter dans la branche concernée.
			Boolean estInfoFTActualisable = ActualiserFeuilTrv(false, false);

			if (estInfoFTActualisable)
			{
				//Récupérer les données sérialisées dans un tableau de bytes.
				String classeurFeuille = String.Empty;
				// An empty or missing workbook is sent as an empty string instead of Base64 data.
				if (this.CurrentItems.CurrentItem.FeuilTrv != null &&
						this.CurrentItems.CurrentItem.FeuilTrv.Tableur != null &&
						this.CurrentItems.CurrentItem.FeuilTrv.Tableur.Tableur != null &&
						 this.CurrentItems.CurrentItem.FeuilTrv.Tableur.Tableur.HasElement()
						)
				{
					classeurFeuille = Convert.ToBase64String(this.CurrentItems.CurrentItem.FeuilTrv.Tableur.Tableur);
				}

				//Récupérer les paramètres de période à passer au classeur.
				BusinessResult<InfoPeriodeClasseurInterop> brInfo = ObtenirInfoPeriodePourClasseurInterop(this.CurrentItems.CurrentItem.FeuilTrv.PeriodeId);

				//Vérifier le résultat.
				CheckBusinessResult(brInfo);

				//Obtenir le Code et le Commentaire de la Branche Cycle courante.
				String codeCycle = String.Empty;
				DossierControleBrancheUI brancheCycle = DonnerBranche(CurrentItems.CurrentItem.IdFonctionnelCycle.GetValueOrDefault());
				if(brancheCycle != null)
				{
					codeCycle = brancheCycle.CodeBranche;
				}

				String commentaire = String.Empty;
				DossierControleBrancheUI brancheCourante = DonnerBranche(CurrentItems.CurrentItem.IdFonctionnel);
				if(brancheCourante != null)
				{
					// A null comment text is replaced by an empty string before it is sent to the
					// interop.
					commentaire = brancheCourante.Commentaire.Commentaire;

					if(commentaire is null)
					{
						commentaire = String.Empty;
					}
				}

				Boolean estActifGenerationAutoEcri = false;
				if (ProgTrvPerioCourant != null && ProgTrvPerioCourant.ParametrageProgTrvVersion != null && ProgTrvPerioCourant.ParametrageProgTrvVersion.Caracteristiques != null
					&& ProgTrvPerioCourant.ParametrageProgTrvVersion.Caracteristiques.Proprietes != null)
				{
					estActifGenerationAutoEcri = ProgTrvPerioCourant.ParametrageProgTrvVersion.Caracteristiques.Proprietes.EstActifGenerationAutoEcri;
				}

				bool gereProtectionClasseur = false;
				// Protection is handled only when the consultation can be modified and no parent
				// branch is reviewed or supervised.
				if (this.EstConsultationModifiable
					&& this.PossedeParentVise(this.DonnerBranche(CurrentItems.CurrentItem.IdFonctionnel)) == false
					&& PossedeParentSupervise(this.DonnerBranche(CurrentItems.CurrentItem.IdFonctionnel)) == false)
				{
					gereProtectionClasseur = true;
				}
				//Ouvrir le classeur Euclide avec l'Interop.
				BusinessResult br = null;
				using (RevisionInteropServiceSender revisionSender = new RevisionInteropServiceSender())
				{
					// The chapter branch is taken from the entity, whereas the cycle code comes
					// from the cycle branch.
					br = revisionSender.AfficherClasseurDossier(CurrentItems.CurrentItem.Entity, this.DonnerBrancheChapitre(CurrentItems.CurrentItem.Entity),
						classeurFeuille, brInfo.Value, codeCycle, commentaire, _paramFeuilTrv, gereProtectionClasseur, estActifGenerationAutoEcri);
				}
				// The open result is merged into the period result, so the user sees period and
				// interop errors together.
				brInfo.Merge(br);
				//Vérifier le résultat.
				CheckBusinessResult(brInfo);
			}

			// remis à null pour ne pas que les paramétrages des FT restent quand on l'affiche à nouveau
			_paramFeuilTrv = null;
		}

		/// <summary>
		/// Obtenir les paramètres de période en fonction de la période de la feuille de travail pour l'utiliser dans le classeur interop/
		/// </summary>
		/// <param name="periodeId">Identifiant périodeId de la période de la branche courante.</param>
		private BusinessResult<InfoPeriodeClasseurInterop> ObtenirInfoPeriodePourClasseurInterop(Guid periodeId)
		{
			BusinessResult<InfoPeriodeClasseurInterop> br = new BusinessResult<InfoPeriodeClasseurInterop>();
			//Paramètres de la période passée au classeur interop.
			br.Value = new InfoPeriodeClasseurInterop();
			// The period id is set before loading, so the interop gets the id even when the load
			// fails.
			br.Value.PeriodePId = periodeId;
			//Charger la période dont identifiant est le paramètre continu.

			BusinessResult<Periode> brPeriode = PeriodeDataProvider.ChargerPeriodeParId(EntreeComptaUIContext.GetContext(this).DossierId, periodeId);
			br.Merge(brPeriode);

			if (CheckBusinessResult(br) && brPeriode.Value != null)
			{
				// The end date comes from the period, but the start date comes from its fiscal
				// year.
				br.Value.DateFinP = ConsultationDossierControlUIRules.FormaterDatePourInfoClasseurInterop(brPeriode.Value.DtFin);

				//Charger l'exercice associé à la période.
				BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> brExercice = ExerciceDataProvider.ChargerExercice(EntreeComptaUIContext.GetContext(this).DossierId, brPeriode.Value.ExerciceId);
				br.Merge(brExercice);
				if (CheckBusinessResult(brPeriode))
				{
					if (brExercice.Value != null)
					{
						br.Value.DateDebutP = ConsultationDossierControlUIRules.FormaterDatePourInfoClasseurInterop(brExercice.Value.DtDeb);
					}
				}

				br.Value.EstSituationP = brPeriode.Value.EstSituation;
			}
			// The extra period blocks are added in this order: N1, then situation, then the
			// default working-period type. Each runs only while the result is still successful.
			if (CheckBusinessResult(br))
			{
				//Ajout des informations de la période N1
				br.Merge(ChargerInfoPeriodeClasseurInterop(br.Value, TypePeriodeTravail.PMoins1));
			}
			if (CheckBusinessResult(br))
			{
				//Ajout des informations de la période de situation
				br.Merge(ChargerInfoPeriodeClasseurInterop(br.Value, TypePeriodeTravail.PeriodeTravailSituation));
			}
			if (CheckBusinessResult(br))
			{
				//Ajout des informations de la période de travail
				br.Merge(ChargerInfoPeriodeClasseurInterop(br.Value, default(TypePeriodeTravail)));
			}

			return br;
		}

		#region Utilitaires

		/// <summary>
		/// Transformer une période de travail en périodes Platt Forme
		/// </summary>
		/// <param name="periodeTrv">La période de trvavil source</param>
		/// <returns>La période Platt Forme correspondante</returns>
		private Periode ObtenirPeriodeDepuisPeriodeTrv(PeriodeTravail periodeTrv)
		{
			Periode periode = new Periode();

			BusinessResult<Periode> brPeriode;
			// A working period with no id is resolved by its end date among non-situation
			// fiscal-year periods. A missing end date becomes the default DateTime.
			if (GuidHelper.IsNullOrEmpty(periodeTrv.PeriodeId))
			{
				brPeriode = PeriodeDataProvider.ChargerPeriodeExerciceHorsSituationParDate(EntreeComptaUIContext.GetContext(this).DossierId, periodeTrv.DateFin.GetValueOrDefault());
			}
			else
			{
				brPeriode = PeriodeDataProvider.ChargerPeriodeParId(EntreeComptaUIContext.GetContext(this).DossierId, periodeTrv.PeriodeId.GetValueOrDefault());
			}

			// On failure or no data an empty Periode is returned, never null, so callers cannot
			// use null to detect a failure.
			if (CheckBusinessResult(brPeriode) && brPeriode.Value != null)
			{
				periode = brPeriode.Value;
			}

			return periode;
		}

		/// <summary>
		/// Méthode permettant d'obtenir les informations de la feuille de travail de la branche courante.
		/// </summary>
		/// <param name="brancheId">Branche Id.</param>
		private BusinessResult<ProgTrvPerioBrancheFeuilTrv> ObtenirInfosFeuilTrv(Guid brancheId)
		{
			BusinessResult<ProgTrvPerioBrancheFeuilTrv> br = new BusinessResult<ProgTrvPerioBrancheFeuilTrv>();

			//Si la chaine feuille de travail est à null, on va la charger.
			if (this.CurrentItems.CurrentItem.FeuilTrv == null || GuidHelper.IsNullOrEmpty(this.CurrentItems.CurrentItem.FeuilTrv.BrancheId))
			{
				// Spreadsheet sheets, and sheets not loaded yet, are loaded with full content because
				// the workbook bytes may be needed. Other sheets load only the header.
				if (this.CurrentItems.CurrentItem.FeuilTrv == null || this.CurrentItems.CurrentItem.FeuilTrv.TypeFeuille == TypeFeuilTrv.Tableur)
				{
					br = ChargerFeuilTrv(EntreeComptaUIContext.GetContext(this).DossierId,
																	_dernierPeriodeIdApplique,
																	brancheId,
																	NiveauContenuFeuilTrvDossier.Complet);
				}
				else
				{
					br = ChargerFeuilTrv(EntreeComptaUIContext.GetContext(this).DossierId,
																	_dernierPeriodeIdApplique,
																	brancheId,
																	NiveauContenuFeuilTrvDossier.Base);
				}

				// The loaded sheet is stored on the current branch entity, so later displays reuse
				// it instead of reloading.
				if (CheckBusinessResult(br) && br.Value != null)
				{
					//Affection dans la branche de la feuille de travail chargée.
					this.CurrentItems.CurrentItem.Entity.FeuilTrv = br.Value;
				}
			}
			else
			{
				// The sheet is already loaded, so it is taken from the branch found by functional
				// id.
				br.Value = this.DonnerBranche(this.CurrentItems.CurrentItem.IdFonctionnel).FeuilTrv;
			}

			return br;
		}

		/// <summary>
		/// Charge la feuille de travail d'une branche pour une période donnée
		/// </summary>
		/// <param name="dossierId">Le dossierId</param>
		/// <param name="periodeId">L'id de la période</param>
		/// <param name="brancheId">L'id de la branche</param>
		/// <param name="niveauContenurFT">Le niveau de contenu de la feuile</param>
		/// <returns>Le BusinessResult résultat</returns>
		private static BusinessResult<ProgTrvPerioBrancheFeuilTrv> ChargerFeuilTrv(Guid dossierId, Guid periodeId, Guid brancheId,
			NiveauContenuFeuilTrvDossier niveauContenurFT)
		{
			BusinessResult<ProgTrvPerioBrancheFeuilTrv> brFT = new BusinessResult<ProgTrvPerioBrancheFeuilTrv>();

			ProgTrvPerioBrancheStreamParameter param = new ProgTrvPerioBrancheStreamParameter()
			{
				DossierId = dossierId,
				PeriodeId = periodeId,
				BrancheId = brancheId,
				NiveauContenuFeuilTrvDossier = niveauContenurFT
			};


			IRevisionStreamingService controller = ServiceProviderHelper<IRevisionStreamingService>.Instance;
			try
			{
				using (StreamResponse response = controller.ChargerProgTrvPerioBrancheFeuilTrv(param))
				{
					brFT.Merge(response.Br);
					// The stream is deserialised only when the service reports success. Otherwise
					// the value stays null.
					if (brFT.IsSuccess)
					{
						DataContractSerializer serializer = new DataContractSerializer(typeof(ProgTrvPerioBrancheFeuilTrv));
						brFT.Value = (ProgTrvPerioBrancheFeuilTrv)serializer.ReadObject(response.Stream);
					}
				}

				return brFT;
			}
			finally
			{
				// The streaming service is released in the finally block, even if deserialisation
				// throws.
				ServiceStreamingHelper.LibererServiceStreaming(controller);
			}
		}
		#endregion

		/// <summary>
		/// Accesseur à la commande pour le bouton permettant d'actualiser la feuille de travail sélectionnée.
		/// </summary>
		public ViewCommand ActualiserFeuilTrvCommand
		{
			get { return (ViewCommand)this.GetValue(ActualiserFeuilTrvCommandProperty); }
		}

		/// <summary>
		/// Exécuter la commande d'actualisation de la feuille de travail sélectionnée.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs{ConsultationDossierControleModule}"/> instance containing the event data.</param>
		private static void ActualiserFeuilTrvCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
		{
			//Paramètres d'entrée des informations du classeur dossier à l'interop.
			InfosClasseurDossierInterop infosClasseurDossier = new InfosClasseurDossierInterop()
			{
				DomaineId = EntreeComptaUIContext.GetContext(e.EntityView).IdDomaine,
				DossierId = EntreeComptaUIContext.GetContext(e.EntityView).DossierId,
				BrancheId = e.EntityView.CurrentItems.CurrentItem.IdTechnique
			};

			//Ajout des informations de la période courante dans les paramètres d'entrée à l'interop.
			infosClasseurDossier.InfoPeriode = new InfoPeriodeClasseurInterop()
			{
				PeriodePId = e.EntityView._dernierPeriodeIdApplique
			};

			//Vérifier si le classeur est ouvert => utilisateur connecté ou pas.
			BusinessResult<Boolean> br = null;
			// Refreshing is refused while the branch's workbook is open, so the sheet is not
			// reloaded under a user who has it open.
			using (RevisionInteropServiceSender revisionSender = new RevisionInteropServiceSender())
			{
				br = revisionSender.InterrogerDossierBrancheClasseurOuvert(infosClasseurDossier);
			}
			
			//Vérifier le résultat.
			if(e.EntityView.CheckBusinessResult(br))
			{
				//Dans le cas où l'utilisateur a bien le classeur ouvert.
				if(br.Value)
				{
					//Cette action n'est pas possible, le classeur est déjà ouvert.
					DialogBox.Warning("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.ActualisationNonAutorisee",
						MessageBoxButton.OK);
				}
				else
				{
					//Popup de confirmation pour continuer.
					if (DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.MsgActualisationFTActionUti", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
					{
						// The first argument true marks this refresh as requested by the user.
						e.EntityView.ActualiserFeuilTrv(true, false);
					}
				}
			}
		}
		#endregion		

	}
}
