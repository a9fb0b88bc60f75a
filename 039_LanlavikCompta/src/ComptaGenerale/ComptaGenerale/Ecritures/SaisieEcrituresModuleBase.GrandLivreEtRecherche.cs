/*
 * Handles the entry-input module's commands that change, cancel or leave the current entry:
 * opening the entry for modification, closing the input, and opening the general ledger, the
 * chart-of-accounts settings or the entry search. Each static handler gets the module through
 * e.EntityView, reads the current entry and, when needed, its current movement, then builds a
 * context object and passes it to a form proxy's Show. The general-ledger handlers share
 * AfficherGrandLivre and the DonnerCompte/DonnerExercice lookups. The ribbon variant learns which
 * grid is active by raising FocusGrilleCourante and forwards to the entry or movement variant.
 */
using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	/// <summary>
	/// Module de Saisie/Modification des écritures
	/// </summary>
	public abstract partial class SaisieEcrituresModuleBase : UIListModule<EcritureUI, EcritureUIView, SaisieEcrituresModuleBaseManager>, ISaisieEcrituresModule, INotificationModule, IVueModule
	{
		#region Commandes

		/// <summary>
		/// Opens the current entry in the modification form, unless the context is an external
		/// modification in read-only mode, in which case only an information message is shown and
		/// nothing is closed.
		/// </summary>
		private static void ModifierEcritureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
		{
			if ((e.EntityView.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.ModificationEcritureExterne) && e.EntityView.ContexteSaisieCourant.EnLectureSeule)
			{
				DialogBox.ShowInformation(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.SaisieSurPieceModuleErrors.MsgModificationImpossible"));
				return;
			}

			// Dans le cas d'une modification on doit d'abord fermer la saisie en cours
			if (e.EntityView.FermerSaisie != null)
			{
				// The dossier and entry ids passed to ShowModification are read from CurrentItems
				// after FermerSaisie has run, so that handler runs first.
				e.EntityView.FermerSaisie(e.EntityView, null);
			}
			SaisieEcrituresFormManager.ShowModification(e.EntityView.CurrentItems.CurrentItem.DossierId, e.EntityView.CurrentItems.CurrentItem.Id, null, e.EntityView);
		}

		public ViewCommand AnnulerEcritureCommand
		{
			get { return (ViewCommand) GetValue(AnnulerEcritureCommandProperty); }
		}

		private static void AnnulerEcritureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
		{
			// Cancelling only invokes the FermerSaisie delegate; when no delegate is attached the
			// command does nothing.
			if (e.EntityView.FermerSaisie != null)
			{
				e.EntityView.FermerSaisie(e.EntityView, null);
			}
		}

		public ViewCommand OuvrirGrandLivreDepuisEcriCommand
		{
			get { return (ViewCommand) GetValue(OuvrirGrandLivreDepuisEcriCommandProperty); }
		}

		/// <summary>
		/// Opens the general ledger on the entry's counterpart account, limited to the dates of the
		/// entry's fiscal year, with no movement preselected.
		/// </summary>
		private static void OuvrirGrandLivreDepuisEcriCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
		{
			if (e.EntityView == null || e.EntityView.CurrentItems == null || e.EntityView.CurrentItems.CurrentItem == null)
				return;

			EcritureUIView ecriture = e.EntityView.CurrentItems.CurrentItem;

			// A null CompteContrepartieId gives a null account number, so the ledger opens without
			// an account filter; otherwise the account is looked up and its Compte string is used.
			string numeroCompte = ecriture.CompteContrepartieId != null ? e.EntityView.DonnerCompte(e, ecriture.DossierId, ecriture.ExerciceId, (Guid) ecriture.CompteContrepartieId).CompteInfosBase.Compte : null;
			Guid? mouvementId = null; // On ne veut pas s'arrêter sur un mouvement en fonction de l'écriture
			Exercice exercice = e.EntityView.DonnerExercice(e, ecriture);
			// When no fiscal year is returned, both dates stay null and the ledger is opened
			// without a date range.
			DateTime? dateDebutConsultation = exercice != null ? exercice.DtDeb : (DateTime?) null;
			DateTime? dateFinConsultation = exercice != null ? exercice.DtFin : (DateTime?) null;
			AfficherGrandLivre(numeroCompte, mouvementId, dateDebutConsultation, dateFinConsultation);
		}

		/// <summary>
		/// Enabled only when the module allows its default commands and the general-ledger right is
		/// exactly Update; any other right disables it.
		/// </summary>
		private static void OuvrirGrandLivreDepuisEcriCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieEcrituresModuleBase> e)
		{
			if (e.EntityView.CommandesAccessiblesParDefaut && e.EntityView.ConsulterGrandLivreRightType == RightType.Update)
			{
				e.CanExecute = true;
				return;
			}

			e.CanExecute = false;
		}

		public ViewCommand OuvrirGrandLivreDepuisMvtCommand
		{
			get { return (ViewCommand) GetValue(OuvrirGrandLivreDepuisMvtCommandProperty); }
		}

		/// <summary>
		/// Same flow as the entry variant, but the account comes from the current movement and that
		/// movement's id is passed so the ledger can stop on it; the fiscal year is still looked up
		/// from the parent entry.
		/// </summary>
		private static void OuvrirGrandLivreDepuisMvtCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
		{
			if (e.EntityView == null || e.EntityView.CurrentItems == null || e.EntityView.CurrentItems.CurrentItem == null 
				|| e.EntityView.CurrentItems.CurrentItem.ListeMouvement == null || e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem == null)
				return;

			EcritureUIView ecriture = e.EntityView.CurrentItems.CurrentItem;
			MouvementUIView mouvement = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem;

			// A null or empty movement CompteId leaves the account number null instead of calling
			// DonnerCompte.
			string numeroCompte = !GuidHelper.IsNullOrEmpty(mouvement.CompteId) ? e.EntityView.DonnerCompte(e, ecriture.DossierId, ecriture.ExerciceId, mouvement.CompteId).CompteInfosBase.Compte : null;
			Guid? mouvementId = mouvement.Id; // On s'arrête sur ce mouvement précis
			Exercice exercice = e.EntityView.DonnerExercice(e, ecriture);
			DateTime? dateDebutConsultation = exercice != null ? exercice.DtDeb : (DateTime?) null;
			DateTime? dateFinConsultation = exercice != null ? exercice.DtFin : (DateTime?) null;
			AfficherGrandLivre(numeroCompte, mouvementId, dateDebutConsultation, dateFinConsultation);
		}

		private static void OuvrirGrandLivreDepuisMvtCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieEcrituresModuleBase> e)
		{
			// Uses CommandesMvtAccessiblesParDefaut rather than the entry-level flag, so
			// availability on the movement grid is controlled separately.
			if (e.EntityView.CommandesMvtAccessiblesParDefaut && e.EntityView.ConsulterGrandLivreRightType == RightType.Update)
			{
				e.CanExecute = true;
				return;
			}

			e.CanExecute = false;
		}

		public ViewCommand OuvrirGrandLivreDepuisRubanCommand
		{
			get { return (ViewCommand) GetValue(OuvrirGrandLivreDepuisRubanCommandProperty); }
		}

		/// <summary>
		/// Asks the view which grid is being edited by raising FocusGrilleCourante synchronously
		/// with EstSaisieActive set; the value is whatever the handler writes into GrilleCourante,
		/// or null when no handler is attached.
		/// </summary>
		protected SaisieEcritureGrille? GrilleCouranteEnCoursDeSaisie
		{
			get
			{
				if (FocusGrilleCourante != null)
				{
					FocusGrilleCouranteEventArgs e = new FocusGrilleCouranteEventArgs();
					e.EstSaisieActive = true;
					FocusGrilleCourante(this, e);
					return e.GrilleCourante;
				}
				else return null;
			}
		}

		/// <summary>
		/// Same event-based query as GrilleCouranteEnCoursDeSaisie: the flag is preset to false and
		/// the handler may set it to true; without a handler the result is false.
		/// </summary>
		protected virtual bool EstColonneCouranteSurCompte
		{
			get
			{
				if (FocusGrilleCourante != null)
				{
					FocusGrilleCouranteEventArgs e = new FocusGrilleCouranteEventArgs();
					e.EstSurColonneCompte = false;
					FocusGrilleCourante(this, e);
					return e.EstSurColonneCompte;
				}
				else return false;
			}
		}

		private static void OuvrirGrandLivreDepuisRubanCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
		{
			// Peu importe que l'on soit sur l'une ou l'autre des grilles, depuis le ruban,
			// l'affichage du grand livre ne doit pas dépendre de la colonne courante ni d'où on l'affiche.
			SaisieEcritureGrille? saisieCourante = e.EntityView.GrilleCouranteEnCoursDeSaisie;
			// Movement grid forwards to the movement command, entry grid to the entry command, and
			// any other value, null included, opens the ledger with no account, movement or dates.
			if (saisieCourante == SaisieEcritureGrille.Mouvement)
				e.EntityView.OuvrirGrandLivreDepuisMvtCommand.Execute(null);
			else if (saisieCourante == SaisieEcritureGrille.Ecriture)
				e.EntityView.OuvrirGrandLivreDepuisEcriCommand.Execute(null);
			else
				AfficherGrandLivre(null, null, null, null);
		}

		/// <summary>
		/// Checks the entry-level CommandesAccessiblesParDefaut flag even though execution may
		/// forward to the movement command.
		/// </summary>
		private static void OuvrirGrandLivreDepuisRubanCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieEcrituresModuleBase> e)
		{
			if (e.EntityView.CommandesAccessiblesParDefaut && e.EntityView.ConsulterGrandLivreRightType == RightType.Update)
			{
				e.CanExecute = true;
				return;
			}

			e.CanExecute = false;
		}

		/// <summary>
		/// Every null argument is stored as null in the consultation context; for example the
		/// ribbon fallback passes four nulls and opens an unfiltered ledger.
		/// </summary>
		private static void AfficherGrandLivre(string numeroCompte, Guid? mouvementId, DateTime? dateDebutConsultation, DateTime? dateFinConsultation)
		{
			ComptaGenerale.Consultations.GLs.ContexteConsultationGL contexteConsultation = new ComptaGenerale.Consultations.GLs.ContexteConsultationGL() { Compte = numeroCompte, DateDebutConsultation = dateDebutConsultation, DateFinConsultation = dateFinConsultation, IdMouvementSelectionne = mouvementId };
			ComptaGenerale.Consultations.GLs.ContexteInformationGL contexteInformationGL = new ComptaGenerale.Consultations.GLs.ContexteInformationGL(contexteConsultation);
			ComptaGenerale.Consultations.GLs.ConsultationGLFormProxy.Instance.Show(contexteInformationGL);
		}

		/// <summary>
		/// An instance method that still reads the data provider through e.EntityView; the business
		/// result goes through CheckBusinessResult before its Value is returned.
		/// </summary>
		private Exercice DonnerExercice(ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e, EcritureUIView ecriture)
		{
			BusinessResult<Exercice> resultatExercice = e.EntityView.FournisseurDonneesEcriture.DonnerExercice(ecriture.DossierId, ecriture.ExerciceId);
			CheckBusinessResult(resultatExercice);
			return resultatExercice.Value;
		}

		/// <summary>
		/// Requests the account at the InfosSeulesCManuel content level and returns Value after
		/// CheckBusinessResult.
		/// </summary>
		private ComptaGenerale.ParametresGeneraux.Comptes.Compte DonnerCompte(ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e, Guid dossierId, Guid exerciceId, Guid compteId)
		{
			ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte = ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.InfosSeulesCManuel;
			BusinessResult<ParametresGeneraux.Comptes.Compte> compte = e.EntityView.FournisseurDonneesEcriture.DonnerCompte(dossierId, exerciceId, compteId, niveauContenuCompte);
			CheckBusinessResult(compte);
			return compte.Value;
		}

		public ViewCommand OuvrirParametragePCDepuisMvtCommand
		{
			get { return (ViewCommand) GetValue(OuvrirParametragePCDepuisMvtCommandProperty); }
		}

		/// <summary>
		/// Without the chart-of-accounts settings right only an error message is shown; with it,
		/// the settings form opens on the current movement's account number, or with no account
		/// when any link of the chain down to CompteNumero is null or empty.
		/// </summary>
		private static void OuvrirParametragePCDepuisMvtCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
		{
			if (Lanlavik.Compta.ComptaGenerale.Transverses.Droits.ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Parametres.ParametresPlanComptable))
			{
				if (e.EntityView == null || e.EntityView.CurrentItems == null || e.EntityView.CurrentItems.CurrentItem == null || e.EntityView.CurrentItems.CurrentItem.ListeMouvement == null 
					|| e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem == null || String.IsNullOrEmpty(e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteNumero))
					ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCFormProxy.Instance.Show();
				else
					ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCFormProxy.Instance.Show(e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteNumero);
			}
			else
				DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresModuleBaseErrors.MsgErreurDroit", MessageBoxButton.OK);
		}

		public ViewCommand OuvrirParametragePCDepuisEcriCommand
		{
			get { return (ViewCommand) GetValue(OuvrirParametragePCDepuisEcriCommandProperty); }
		}

		/// <summary>
		/// The entry variant opens the settings form with no account only when the view is null or
		/// has no master counterpart account number.
		/// </summary>
		private static void OuvrirParametragePCDepuisEcriCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
		{
			if (Lanlavik.Compta.ComptaGenerale.Transverses.Droits.ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Parametres.ParametresPlanComptable))
			{
				if (e.EntityView == null || string.IsNullOrEmpty(e.EntityView.NumeroCompteContrepartieMaitre))
					ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCFormProxy.Instance.Show();
				else
				{
					// Here CurrentItems and CurrentItem may be missing, in which case the master
					// counterpart account is used; the account of the current line wins over the master
					// counterpart account when it has a number.
					if (!string.IsNullOrEmpty(e.EntityView.CurrentItems?.CurrentItem?.ListeMouvement?.CurrentItem?.CompteNumero))
						ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCFormProxy.Instance.Show(e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteNumero);
					else
						ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCFormProxy.Instance.Show(e.EntityView.NumeroCompteContrepartieMaitre);
				}
			}
			else
				DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresModuleBaseErrors.MsgErreurDroit", MessageBoxButton.OK);
		}

		public ViewCommand OuvrirRechercheDepuisEcriCommand
		{
			get { return (ViewCommand) GetValue(OuvrirRechercheDepuisEcriCommandProperty); }
		}

		/// <summary>
		/// Without the entry-search right only an error message is shown; with it, a current entry
		/// with a current movement is required, otherwise a message is shown and the search form is
		/// not opened.
		/// </summary>
		private static void OuvrirRechercheDepuisEcriCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
		{
			if (Lanlavik.Compta.ComptaGenerale.Transverses.Droits.ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Consultations.RechercheEcriture))
			{
				if (e.EntityView == null || e.EntityView.CurrentItems == null || e.EntityView.CurrentItems.CurrentItem == null 
					|| e.EntityView.CurrentItems.CurrentItem.ListeMouvement == null || e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem == null)
				{
					DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresModuleBaseErrors.MsgAucunMouvementRecherche", MessageBoxButton.OK);
					return;
				}
				ComptaGenerale.Consultations.RechercheEcritures.ContexteConsultationRechEcri contexteConsultation = new ComptaGenerale.Consultations.RechercheEcritures.ContexteConsultationRechEcri();
				// The fiscal year is loaded for the default UI context's dossier and the module's
				// ExerciceId, not from the current entry's ids.
				BusinessResult<Exercice> resultatExercice = e.EntityView.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(EntreeComptaUIContext.DefaultContext.DossierId, e.EntityView.ExerciceId);
				e.EntityView.CheckBusinessResult(resultatExercice);
				// The date range and amount are filled only when loading succeeded with a non-null
				// year; otherwise the search still opens, without dates or amount.
				if (resultatExercice.IsSuccess && resultatExercice.Value != null)
				{
					contexteConsultation.DateDebutConsultation = resultatExercice.Value.DtDeb;
					contexteConsultation.DateFinConsultation = resultatExercice.Value.DtFin;
					// True when the debit has a value, otherwise true only when the credit has
					// one; for example debit null and credit 150 gives true and Montant becomes
					// 150.
					if ((e.EntityView.CurrentItems.CurrentItem.MontantDebit.HasValue) ? e.EntityView.CurrentItems.CurrentItem.MontantDebit.HasValue : e.EntityView.CurrentItems.CurrentItem.MontantCredit.HasValue)
					{
						contexteConsultation.Montant = (e.EntityView.CurrentItems.CurrentItem.MontantDebit.HasValue) ? e.EntityView.CurrentItems.CurrentItem.MontantDebit : e.EntityView.CurrentItems.CurrentItem.MontantCredit;
					}
				}

				// Marks the criteria to be applied as soon as the search form opens.
				contexteConsultation.EstAppliquerAOuverture = true;
				ComptaGenerale.Consultations.RechercheEcritures.ContexteInformationRechEcri contexteInformationGL = new ComptaGenerale.Consultations.RechercheEcritures.ContexteInformationRechEcri(contexteConsultation);
				ComptaGenerale.Consultations.RechercheEcritures.ConsultationRechEcriFormProxy.Instance.Show(contexteInformationGL);
			}
			else
				DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresModuleBaseErrors.MsgErreurDroit", MessageBoxButton.OK);
		}

		public ViewCommand OuvrirRechercheDepuisMvtCommand
		{
			get { return (ViewCommand) GetValue(OuvrirRechercheDepuisMvtCommandProperty); }
		}
		#endregion
	}
}
