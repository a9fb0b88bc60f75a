/*
 * Runs the year-end closing screen: when the manager first executes it loads the dossier's
 * exercises and preselects the first open one. It keeps eight closing-option flags on
 * ParamContexteCloture consistent as the user ticks them. Each flag's Changed handler either calls
 * a Selectionner method, which sets the flag and locks options that cannot go with it, or, on
 * untick, rebuilds the whole selection through RedefinirZonesParamContexteCloture so that only
 * choices that are still selectable survive. Selecting an exercise computes its fiscal and
 * management results once and caches them on the item. The launch command copies the selection,
 * checks preconditions and preferences, asks for confirmations, then closes this form and opens
 * the process form; VerifierProcessusEnCours resumes an interrupted process, and the cancel
 * command undoes a provisional closing through the closing service, interop and notifications.
 */
namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
	using System;
	using Lanlavik.Windows.Data;
	using Lanlavik.Rights;
	using System.Collections.Generic;
	using Lanlavik.Windows.Input;
	using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
	using Lanlavik.Data;
	using Lanlavik.ServiceModel;
	using Lanlavik.Compta.Common;
	using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureExercice;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.Data.PropertyDescription;
	using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
	using Lanlavik.Windows.Data.Internal;
	using Lanlavik.Compta.ComptaGenerale.Periodes.Preferences;
	using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
	using Lanlavik.Compta.Common.Enumerations;
	using Lanlavik.ComponentModel;
	using Lanlavik.Compta.ComptaGenerale.Immobilisations;
	using Lanlavik.Compta.ComptaGenerale.Stocks;
	using Lanlavik.Compta.ComptaGenerale.Emprunt;
	using Lanlavik.Windows.Host;
	using Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
	using Lanlavik.Windows;
	using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
	using Lanlavik.Compta.ComptaGenerale.Periodes.Interop;
	using Lanlavik.Progiciel.ServiceModel;
	
	/// <summary>
	/// Définit un module pour le traitement de cloture d'exercice.
	/// </summary>
	public class ClotureExerciceModule : UIItemModule<ClotureExericeUI, ClotureExericeUIView>, INotificationModule
	{
		
		#region Déclaration de variables

		/// <summary>
		/// Created on first access to the NotificationManager property and kept for the module's
		/// lifetime; stays null until then.
		/// </summary>
		private NotificationManager _notificationManager = null;
		
		#endregion
		
		#region UI properties
		
		/// <summary>
		/// Propriété d'entrée/sortie associée à la propriété 'ColonneNonDispoFAHRightType' de la vue
		/// </summary>
		public static readonly ViewBase<ItemOfEntity<ClotureExericeUI>>.ViewValueProperty<ClotureExerciceModule, RightType> ColonneNonDispoFAHRightTypeProperty = new ViewBase<ItemOfEntity<ClotureExericeUI>>.ViewValueProperty<ClotureExerciceModule, RightType>("ColonneNonDispoFAHRightType");
		
		#endregion
		
		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="ClotureExerciceModule"/>.
		/// </summary>
		public ClotureExerciceModule()
			: base(new[] { UIModuleBaseOptions.NotNotifyEditing })
		{
			((ListPropertyDescriptor<ClotureExericeUI, ClotureExericeUIView, ConsultationExercice, ConsultationExerciceView, ListView<ConsultationExerciceView>>)ClotureExericeUIView.ListeConsultationExerciceProperty).CurrentItemChange += ListeConsultationExerciceProperty_CurrentItemChange;
			((UpdatablePropertyDescriptor<ParamContexteCloture, ParamContexteClotureView, bool?>)ParamContexteClotureView.EstClotureProvisoireProperty).Changed += EstClotureProvisoireProperty_Changed;
			((UpdatablePropertyDescriptor<ParamContexteCloture, ParamContexteClotureView, bool?>)ParamContexteClotureView.EstArreteMensuelProperty).Changed += EstArreteMensuelProperty_Changed;
			((UpdatablePropertyDescriptor<ParamContexteCloture, ParamContexteClotureView, bool?>)ParamContexteClotureView.EstClotureEmpruntContratsProperty).Changed += EstClotureEmpruntContratsProperty_Changed;
			((UpdatablePropertyDescriptor<ParamContexteCloture, ParamContexteClotureView, bool?>)ParamContexteClotureView.EstClotureExerciceProperty).Changed += EstClotureExerciceProperty_Changed;
			((UpdatablePropertyDescriptor<ParamContexteCloture, ParamContexteClotureView, bool?>)ParamContexteClotureView.EstClotureImmosProperty).Changed += EstClotureImmosProperty_Changed;
			((UpdatablePropertyDescriptor<ParamContexteCloture, ParamContexteClotureView, bool?>)ParamContexteClotureView.EstClotureStocksProperty).Changed += EstClotureStocksProperty_Changed;
			((UpdatablePropertyDescriptor<ParamContexteCloture, ParamContexteClotureView, bool?>)ParamContexteClotureView.EstCreationNouvelExcerciceProperty).Changed += EstCreationNouvelExcerciceProperty_Changed;
			((UpdatablePropertyDescriptor<ParamContexteCloture, ParamContexteClotureView, bool?>)ParamContexteClotureView.EstValidationDefinitiveEcritureProperty).Changed += EstValidationDefinitiveEcritureProperty_Changed;

            // The exercise list is loaded only when the manager first executes, so CurrentEntity
            // may still be null before that; ChargementListeConsultationExercice creates it if
            // needed.
            Manager.FirstExecuted += Manager_FirstExecuted;
		}

		/// <summary>
		/// Initialise la sélection des traitements de clôture.
		/// </summary>
		/// <param name="parametre">Le paramètre entrée pour le type cloture.</param>
		public void Initialiser(TypeCloture parametre)
		{
			// The edit is opened before ReinitialiserSelection and the Selectionner calls, because
			// all of them write through UpdatingEntity.
			CurrentItem.ParamContexteCloture.BeginEdit();
			CurrentItem.ParamContexteCloture.ReinitialiserSelection();
			// Exercice, Provisoire and EmpruntsContrats form one else-if chain, while Immos and
			// Stocks are tested separately; since parametre holds one value, at most one branch
			// runs. For example, TypeCloture.Stocks fails all three chained tests and then matches
			// the last block.
			if (parametre == TypeCloture.Exercice)
			{
				// The full exercise-closing preselection also ticks monthly closure and definitive
				// validation, decides new-exercise creation and ticks the licensed sub-closings
				// for the selected exercise.
				SelectionnerEstClotureExercice(CurrentItem.ParamContexteCloture);
			}
			else if (parametre == TypeCloture.Provisoire)
			{
				SelectionnerEstClotureProvisoire(CurrentItem.ParamContexteCloture);
			}
			else if (parametre == TypeCloture.EmpruntsContrats)
			{
				SelectionnerEstClotureEmpruntContrats(CurrentItem.ParamContexteCloture);
			}
			if (parametre == TypeCloture.Immos)
			{
				SelectionnerEstClotureImmos(CurrentItem.ParamContexteCloture);
			}
			if (parametre == TypeCloture.Stocks)
			{
				SelectionnerEstClotureStocks(CurrentItem.ParamContexteCloture);
			}
		}

		/// <summary>
		/// Gestionnaire des notifications.
		/// </summary>
		public NotificationManager NotificationManager
		{
			// Lazy creation, so the manager exists only once a caller needs it; later calls return
			// the same instance.
			get
			{
				if (_notificationManager == null)
				{
					_notificationManager = new NotificationManager();
				}
				return _notificationManager;
			}
		}

		/// <summary>
		/// Traite les messages reçus.
		/// </summary>
		public void TraiterMessagesRecus()
		{
			// Goes through the property, so calling this before any send still works on a freshly
			// created manager.
			NotificationManager.TraiterMessages();
		}
	
		/// <summary>
		/// Droit d'acces à la colonne non disponible en FAH
		/// </summary>
		public static RightType ColonneNonDispoFAHRightType
		{
			get
			{
				// Returns None only when FAH mode is on and the operating mode is Interne. For
				// example, FAH on with Interne gives None, while FAH off gives Update whatever the
				// mode.
				if (!ApplicationHelper.EstModeFAH || ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.Interne)
				{
					return RightType.Update;
				} 
				return RightType.None;
			}
		}
		
		/// <summary>
		/// All eight flag handlers share this shape. Only an explicit true runs the matching
		/// Selectionner method; both false and null take the untick path.
		/// </summary>
		private void EstClotureProvisoireProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamContexteCloture, ParamContexteClotureView, bool?> e)
		{
			if (e.CurrentValue.HasValue == true && e.CurrentValue.Value == true)
			{
				SelectionnerEstClotureProvisoire(e.EntityView);
			}
			else
			{
				// On untick, the whole selection is rebuilt first, so options that this flag had
				// locked or ticked are released. The view flag is then forced false, so the
				// unticked option is off before SetValues refreshes the view from UpdatingEntity.
				RedefinirZonesParamContexteCloture(e.EntityView);
				e.EntityView.EstClotureProvisoire = false;
				e.EntityView.SetValues(e.EntityView.UpdatingEntity, true);
			}
		}

		/// <summary>
		/// Same pattern as the provisional handler, for monthly closure. Ticking it locks exercise
		/// closing and provisional closing.
		/// </summary>
		private void EstArreteMensuelProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamContexteCloture, ParamContexteClotureView, bool?> e)
		{
			if (e.CurrentValue.HasValue == true && e.CurrentValue.Value == true)
			{
				SelectionnerEstArreteMensuel(e.EntityView);
			}
			else
			{
				// The rebuild drops options that were ticked only because another selection locked
				// them, then this flag is cleared on the view.
				RedefinirZonesParamContexteCloture(e.EntityView);
				e.EntityView.EstArreteMensuel = false;
				e.EntityView.SetValues(e.EntityView.UpdatingEntity, true);
			}
		}	
		
		/// <summary>
		/// Same pattern for definitive validation of entries. Ticking it locks exercise closing and
		/// provisional closing.
		/// </summary>
		private void EstValidationDefinitiveEcritureProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamContexteCloture, ParamContexteClotureView, bool?> e)
		{
			if (e.CurrentValue.HasValue == true && e.CurrentValue.Value == true)
			{
				SelectionnerEstValidationDefinitiveEcriture(e.EntityView);
			}
			else
			{
				RedefinirZonesParamContexteCloture(e.EntityView);
				e.EntityView.EstValidationDefinitiveEcriture = false;
				e.EntityView.SetValues(e.EntityView.UpdatingEntity, true);
			}
		}
		
		/// <summary>
		/// Same pattern for stock closing. Ticking it locks only provisional closing.
		/// </summary>
		private void EstClotureStocksProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamContexteCloture, ParamContexteClotureView, bool?> e)
		{
			if (e.CurrentValue.HasValue == true && e.CurrentValue.Value == true)
			{
				SelectionnerEstClotureStocks(e.EntityView);
			}
			else
			{
				RedefinirZonesParamContexteCloture(e.EntityView);
				e.EntityView.EstClotureStocks = false;
				e.EntityView.SetValues(e.EntityView.UpdatingEntity, true);
			}
		}
		
		/// <summary>
		/// Same pattern for creating the next exercise. Ticking it locks only provisional closing.
		/// </summary>
		private void EstCreationNouvelExcerciceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamContexteCloture, ParamContexteClotureView, bool?> e)
		{
			if (e.CurrentValue.HasValue == true && e.CurrentValue.Value == true)
			{
				SelectionnerEstCreationNouvelExcercice(e.EntityView);
			}
			else
			{
				RedefinirZonesParamContexteCloture(e.EntityView);
				e.EntityView.EstCreationNouvelExcercice = false;
				e.EntityView.SetValues(e.EntityView.UpdatingEntity, true);
			}
		}
		
		/// <summary>
		/// Same pattern for exercise closing. Ticking it runs the widest preselection, which forces
		/// monthly closure and definitive validation and may tick the sub-closings.
		/// </summary>
		private void EstClotureExerciceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamContexteCloture, ParamContexteClotureView, bool?> e)
		{
			if (e.CurrentValue.HasValue == true && e.CurrentValue.Value == true)
			{
				SelectionnerEstClotureExercice(e.EntityView);
			}
			else
			{
				// Unticking exercise closing releases monthly closure and validation, because
				// after the rebuild they were not selectable when captured and so are not
				// reapplied.
				RedefinirZonesParamContexteCloture(e.EntityView);
				e.EntityView.EstClotureExercice = false;
				e.EntityView.SetValues(e.EntityView.UpdatingEntity, true);
			}
		}
		
		/// <summary>
		/// Same pattern for loan and contract closing. Ticking it locks only provisional closing.
		/// </summary>
		private void EstClotureEmpruntContratsProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamContexteCloture, ParamContexteClotureView, bool?> e)
		{
			if (e.CurrentValue.HasValue == true && e.CurrentValue.Value == true)
			{
				SelectionnerEstClotureEmpruntContrats(e.EntityView);
			}
			else
			{
				RedefinirZonesParamContexteCloture(e.EntityView);
				e.EntityView.EstClotureEmpruntContrats = false;
				e.EntityView.SetValues(e.EntityView.UpdatingEntity, true);
			}
		}
		
		/// <summary>
		/// Same pattern for fixed-asset closing. Ticking it locks only provisional closing.
		/// </summary>
		private void EstClotureImmosProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamContexteCloture, ParamContexteClotureView, bool?> e)
		{
			if (e.CurrentValue.HasValue == true && e.CurrentValue.Value == true)
			{
				SelectionnerEstClotureImmos(e.EntityView);
			}
			else
			{
				RedefinirZonesParamContexteCloture(e.EntityView);
				e.EntityView.EstClotureImmos = false;
				e.EntityView.SetValues(e.EntityView.UpdatingEntity, true);
			}
		}
		
		/// <summary>
		/// Fires when the selected exercise changes. Its results are computed once and kept on the
		/// view item, and the management-result visibility is refreshed.
		/// </summary>
		private void ListeConsultationExerciceProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<ConsultationExerciceView> e)
		{
			if (e.NewCurrentItem != null)
			{
				// A fiscal result of 0 is read as not yet computed, so an exercise whose real
				// result is zero is recalculated each time it is selected.
				if (e.NewCurrentItem.ResultatExerciceVVP == 0)
				{
					// The balance parameters target this dossier in fiscal mode, over a period
					// running from the exercise's start date to its end date.
					var wsBalance = ParamCalculBalanceRules.CreerParametrage(DossierId);
					wsBalance.Filtres.ModeFiscalGestion = ModeCalculFiscalGestion.Fiscal;

					var periodeP = new PeriodeIntervalleDateBalance();
					periodeP.DateDebut = e.NewCurrentItem.Entity.Exercice.DtDeb;
					periodeP.DateFin = e.NewCurrentItem.Entity.Exercice.DtFin;
					wsBalance.Filtres.PeriodeP = periodeP;

					wsBalance.DonneesDemandees = new DetailDonneesBalance();
                    // Asks the balance service to include the previous-period result in the
                    // computation.
                    wsBalance.DonneesDemandees.InclureResultatPPMoins1 = true;

					// Synchronous service call made on the selection change; a slow service delays
					// the screen's reaction.
					var brResultatEntreprise = ServiceProviderHelper<IBalanceStreamingService>.Instance.CalculerResultatEntreprise(wsBalance);

					// On failure, or when no result object comes back, both values stay as they
					// were (0), so the next selection tries again.
					if (brResultatEntreprise.Br.IsSuccess)
					{
						var balanceResultatEntreprise = brResultatEntreprise.ResultatEntreprise;
						if (balanceResultatEntreprise != null)
						{
							// The fiscal result goes to ResultatExerciceVVP, which is the value
							// tested above, and the management result goes to ResultatGestionVVP.
							e.NewCurrentItem.ResultatExerciceVVP = balanceResultatEntreprise.ResultatFiscalP;
							e.NewCurrentItem.ResultatGestionVVP = balanceResultatEntreprise.ResultatGestionP;
						}
					}
				}
				// Recomputed on every selection, even when the cached results skipped the balance
				// call.
				e.NewCurrentItem.EstVisibleResultatGestionVVP = AfficherResultatGestion();
			}
		}
		
		/// <summary>
		/// Returns true only when the current dossier is kept in management mode and at least one
		/// journal of class Gestion exists. The journals are looked up for the context's default
		/// ExerciceId, not for the exercise selected in the list.
		/// </summary>
		private Boolean AfficherResultatGestion()
		{
			var estVisible = false;
			if (InstanceFor<ContextDossierCourant>().EstEnGestion)
			{
				var filtre = new JournalQueryFilter()
				{
					DossierId = this.DossierId,
					ExerciceId = this.ExerciceId,
					ListeClassesEcriture = new List<ClasseEcriture> { ClasseEcriture.Gestion }
				};
				var resultatGet = InstanceFor<JournalDataProvider>().ObtenirListeJournauxFiltree(filtre);
				// A failed journal query, or an empty or null list, leaves the result false.
				if (CheckBusinessResult(resultatGet) == true && resultatGet.Value.IsNullOrEmpty() == false)
				{
					estVisible = true;
				}
			}
			return estVisible;
		}
		
		/// <summary>
		/// Moves the list cursor to the first exercise in Ouvert state, or to the first item when
		/// none is open.
		/// </summary>
		private void SelectionnerPremierExerciceActif()
		{
			if (CurrentItem != null && CurrentItem.ListeConsultationExercice != null)
			{
				var trouve = false;
				ConsultationExerciceView currentConsultationExercice = null;
				// The do-while reads index 0 before the Count test, so the first item is always
				// examined.
				int cpt = 0;
				//Chercher le premier exercice en état 'Actif'
				do
				{
					currentConsultationExercice = CurrentItem.ListeConsultationExercice[cpt];
					// For example, with states [closed, Ouvert, Ouvert] the loop stops at index 1
					// and keeps that item, even though cpt has already moved on to 2.
					if (EtatExercice.Ouvert.Equals(currentConsultationExercice.Entity.Exercice.EtatExerciceId))
					{
						trouve = true;
					}
					// The index also advances after a match, but the loop then exits, and
					// currentConsultationExercice still holds the matching item.
					cpt++;
				}while(trouve == false && cpt < CurrentItem.ListeConsultationExercice.Count);
				//si on le trouve, on le sélectionne, sinon on sélectionne le premier exercice de la liste
				if (trouve)
				{
					CurrentItem.ListeConsultationExercice.MoveCurrentTo(currentConsultationExercice);
				}
				else
				{
					// No open exercise was found, so the first one is selected; the launch
					// command's CanExecute then stays false for it.
					CurrentItem.ListeConsultationExercice.MoveCurrentToFirst();
				}
			}
		}

		/// <summary>
		/// Provisional closing excludes every other closing option, so all of them are locked; only
		/// new-exercise creation is decided here, from the open-exercise count.
		/// </summary>
		private void SelectionnerEstClotureProvisoire(ParamContexteClotureView paramContexteClotureView)
		{
			paramContexteClotureView.UpdatingEntity.EstClotureProvisoire = true;

			paramContexteClotureView.EstSelectionnableArreteMensuel = false;
			paramContexteClotureView.EstSelectionnableValidationDefinitive = false;
			paramContexteClotureView.EstSelectionnableClotureExercice = false;
			paramContexteClotureView.EstSelectionnableClotureImmos = false;
			paramContexteClotureView.EstSelectionnableClotureEmprunts = false;
            paramContexteClotureView.EstSelectionnableClotureStocks = false;

            // Counts open exercises in the loaded entity list. For example, two open exercises
            // mean a following one already exists, so creation is forced off and locked.
            List<ConsultationExercice> listeConsultationExercicesActifs = CurrentEntity.ListeConsultationExercice.FindAll(l => l.Exercice.EtatExerciceId.Equals(EtatExercice.Ouvert));
			if ((listeConsultationExercicesActifs != null) && (listeConsultationExercicesActifs.Count > 1))
			{
				paramContexteClotureView.UpdatingEntity.EstCreationNouvelExcercice = false;
				paramContexteClotureView.EstSelectionnableEstCreationNouvelExercice = false;
			}
			else
			{
				// With at most one open exercise, the provider looks for an active exercise after
				// the context's default ExerciceId. If none exists, creation is ticked; if one
				// exists, it is left off.
				BusinessResult<Exercice> BrExercice = (this.InstanceFor<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider>()).ObtenirExerciceSuivantActif(this.DossierId, this.ExerciceId);
				// CheckBusinessResult reports a failure; in that case the creation flag and its
				// selectability are left as they were.
				this.CheckBusinessResult(BrExercice);
				if (BrExercice.IsSuccess == true)
				{
					if (BrExercice.Value == null)
					{
						paramContexteClotureView.UpdatingEntity.EstCreationNouvelExcercice = true;
					}
					else
					{
						paramContexteClotureView.UpdatingEntity.EstCreationNouvelExcercice = false;
					}
					// Whether creation was ticked or not, the user cannot change it once the
					// provider has answered.
					paramContexteClotureView.EstSelectionnableEstCreationNouvelExercice = false;
				}
			}
			// Pushes the edited UpdatingEntity back into the view so the checkboxes match the new
			// flags.
			paramContexteClotureView.SetValues(paramContexteClotureView.UpdatingEntity, true);
		}
	
		/// <summary>
		/// Static because it only touches the given view. Monthly closure cannot be combined with
		/// exercise closing or provisional closing, so both are locked.
		/// </summary>
		private static void SelectionnerEstArreteMensuel(ParamContexteClotureView paramContexteClotureView)
		{
			paramContexteClotureView.UpdatingEntity.EstArreteMensuel = true;

			paramContexteClotureView.EstSelectionnableClotureExercice = false;
			paramContexteClotureView.EstSelectionnableClotureProvisoire = false;
			
			paramContexteClotureView.SetValues(paramContexteClotureView.UpdatingEntity, true);
		}
		
		/// <summary>
		/// Same locks as monthly closure: exercise closing and provisional closing become
		/// unselectable.
		/// </summary>
		private static void SelectionnerEstValidationDefinitiveEcriture(ParamContexteClotureView paramContexteClotureView)
		{
			paramContexteClotureView.UpdatingEntity.EstValidationDefinitiveEcriture = true;

			paramContexteClotureView.EstSelectionnableClotureExercice = false;
			paramContexteClotureView.EstSelectionnableClotureProvisoire = false;
			
			paramContexteClotureView.SetValues(paramContexteClotureView.UpdatingEntity, true);
		}
		
		/// <summary>
		/// Exercise closing implies several other steps, so this method both ticks and locks them,
		/// and decides creation, FEC generation and the licensed sub-closings.
		/// </summary>
		private void SelectionnerEstClotureExercice(ParamContexteClotureView paramContexteClotureView)
		{
			//Pré-selectionner la liste des paramètre de Cloture Exercice
			paramContexteClotureView.UpdatingEntity.EstClotureExercice = true;
			// FEC generation is preset from ClotureRules for the current FAH mode; the launch
			// command checks the same rule again before the process starts.
			paramContexteClotureView.UpdatingEntity.EstGenerationFichierFEC = ClotureRules.EstGenerationFichierFECPossible(ApplicationHelper.EstModeFAH);

			// The three options below are locked and then forced true, so the user cannot untick
			// them while exercise closing is selected.
			paramContexteClotureView.EstSelectionnableClotureProvisoire = false;
			paramContexteClotureView.EstSelectionnableArreteMensuel = false;
			paramContexteClotureView.EstSelectionnableValidationDefinitive = false;

			paramContexteClotureView.UpdatingEntity.EstArreteMensuel = true;
			paramContexteClotureView.UpdatingEntity.EstValidationDefinitiveEcriture = true;

            // Same open-exercise count and next-exercise lookup as for provisional closing,
            // deciding and locking new-exercise creation.
            List<ConsultationExercice> listeConsultationExercicesActifs = CurrentEntity.ListeConsultationExercice.FindAll(l => l.Exercice.EtatExerciceId.Equals(EtatExercice.Ouvert));
			if ((listeConsultationExercicesActifs != null) && (listeConsultationExercicesActifs.Count > 1))
			{
				paramContexteClotureView.UpdatingEntity.EstCreationNouvelExcercice = false;
				paramContexteClotureView.EstSelectionnableEstCreationNouvelExercice = false;
			}
			else
			{
				BusinessResult<Exercice> BrExercice = (this.InstanceFor<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider>()).ObtenirExerciceSuivantActif(this.DossierId, this.ExerciceId);
				this.CheckBusinessResult(BrExercice);
				if (BrExercice.IsSuccess == true)
				{
					if (BrExercice.Value == null)
					{
						paramContexteClotureView.UpdatingEntity.EstCreationNouvelExcercice = true;
					}
					else
					{
						paramContexteClotureView.UpdatingEntity.EstCreationNouvelExcercice = false;
					}
					paramContexteClotureView.EstSelectionnableEstCreationNouvelExercice = false;
				}
			}
			
			// Sub-closings are considered only when an exercise is selected; otherwise their flags
			// and selectability stay untouched.
			if (CurrentItem.ListeConsultationExercice.CurrentItem != null)
			{
				// Fixed-asset closing is ticked only when the selected exercise is not yet closed
				// for fixed assets and the Immobilisations licence module is active; either way it
				// is locked afterwards.
				if (CurrentItem.ListeConsultationExercice.CurrentItem.Exercice.EstClosImmoVVP == false)
				{
					if(DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.Immobilisations) == true)
					{
						paramContexteClotureView.UpdatingEntity.EstClotureImmos = true;
					}
				}
				paramContexteClotureView.EstSelectionnableClotureImmos = false;

				if (CurrentItem.ListeConsultationExercice.CurrentItem.Exercice.EstClosEmpruntVVP == false)
				{
					// Loan and contract closing is ticked when either the Emprunts or the Contrats
					// licence module is active, provided the exercise's loan side is not yet
					// closed.
					if(DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.Emprunts) == true || DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.Contrats) == true)
					{
						paramContexteClotureView.UpdatingEntity.EstClotureEmpruntContrats = true;
					}
				}
				paramContexteClotureView.EstSelectionnableClotureEmprunts = false;

				// Stock closing follows the same rule with the Stocks licence module and the
				// exercise's stock-closed flag.
				if (CurrentItem.ListeConsultationExercice.CurrentItem.Exercice.EstClosStocksVVP == false)
				{
					if(DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.Stocks) == true)
					{
						paramContexteClotureView.UpdatingEntity.EstClotureStocks = true;
					}
				}
                paramContexteClotureView.EstSelectionnableClotureStocks = false;
            }

            // A single SetValues at the end publishes all the flags set above to the view.
            paramContexteClotureView.SetValues(paramContexteClotureView.UpdatingEntity, true);
		}

		/// <summary>
		/// Creating the next exercise only rules out provisional closing.
		/// </summary>
		private static void SelectionnerEstCreationNouvelExcercice(ParamContexteClotureView paramContexteClotureView)
		{
			paramContexteClotureView.UpdatingEntity.EstCreationNouvelExcercice = true;

			paramContexteClotureView.EstSelectionnableClotureProvisoire = false;
			
			paramContexteClotureView.SetValues(paramContexteClotureView.UpdatingEntity, true);
		}

		/// <summary>
		/// Fixed-asset closing only rules out provisional closing; the other options stay as they
		/// are.
		/// </summary>
		private static void SelectionnerEstClotureImmos(ParamContexteClotureView paramContexteClotureView)
		{
			paramContexteClotureView.UpdatingEntity.EstClotureImmos = true;

			paramContexteClotureView.EstSelectionnableClotureProvisoire = false;
			
			paramContexteClotureView.SetValues(paramContexteClotureView.UpdatingEntity, true);
		}

		/// <summary>
		/// Loan and contract closing only rules out provisional closing.
		/// </summary>
		private static void SelectionnerEstClotureEmpruntContrats(ParamContexteClotureView paramContexteClotureView)
		{
			paramContexteClotureView.UpdatingEntity.EstClotureEmpruntContrats = true;

			paramContexteClotureView.EstSelectionnableClotureProvisoire = false;
			
			paramContexteClotureView.SetValues(paramContexteClotureView.UpdatingEntity, true);
		}

		/// <summary>
		/// Stock closing only rules out provisional closing.
		/// </summary>
		private static void SelectionnerEstClotureStocks(ParamContexteClotureView paramContexteClotureView)
		{
			paramContexteClotureView.UpdatingEntity.EstClotureStocks = true;

			paramContexteClotureView.EstSelectionnableClotureProvisoire = false;
			
			paramContexteClotureView.SetValues(paramContexteClotureView.UpdatingEntity, true);
		}

		/// <summary>
		/// Rebuilds the selection from scratch: it captures which ticks the user chose, clears
		/// everything, resets selectability, then reapplies the captured ticks so their locks are
		/// recomputed.
		/// </summary>
		private void RedefinirZonesParamContexteCloture(ParamContexteClotureView paramContexteClotureView)
		{
			// Conserver les sélections opérées par l'utilisateur
			var estClotureProvisoire = paramContexteClotureView.UpdatingEntity.EstClotureProvisoire && paramContexteClotureView.EstSelectionnableClotureProvisoire;
			// A flag is kept only if it was ticked and still selectable. For example, after
			// exercise closing, monthly closure is true but locked, so it is captured as false and
			// is not reapplied on its own.
			var estArreteMensuel = paramContexteClotureView.UpdatingEntity.EstArreteMensuel && paramContexteClotureView.EstSelectionnableArreteMensuel;
			var estValidationDefinitiveEcritures = paramContexteClotureView.UpdatingEntity.EstValidationDefinitiveEcriture && paramContexteClotureView.EstSelectionnableValidationDefinitive;
			var estClotureExercice = paramContexteClotureView.UpdatingEntity.EstClotureExercice && paramContexteClotureView.EstSelectionnableClotureExercice;
			var estCreationNouvelExcercice = paramContexteClotureView.UpdatingEntity.EstCreationNouvelExcercice && paramContexteClotureView.EstSelectionnableEstCreationNouvelExercice;
			var estClotureImmos = paramContexteClotureView.UpdatingEntity.EstClotureImmos && paramContexteClotureView.EstSelectionnableClotureImmos;
			var estClotureEmpruntContrats = paramContexteClotureView.UpdatingEntity.EstClotureEmpruntContrats && paramContexteClotureView.EstSelectionnableClotureEmprunts;
			var estClotureStocks = paramContexteClotureView.UpdatingEntity.EstClotureStocks && paramContexteClotureView.EstSelectionnableClotureStocks;

			// Réinitialiser les sélections et le context
			paramContexteClotureView.UpdatingEntity.EstClotureProvisoire = false;
			paramContexteClotureView.UpdatingEntity.EstArreteMensuel = false;
			paramContexteClotureView.UpdatingEntity.EstValidationDefinitiveEcriture = false;
			paramContexteClotureView.UpdatingEntity.EstClotureExercice = false;
			paramContexteClotureView.UpdatingEntity.EstCreationNouvelExcercice = false;
			paramContexteClotureView.UpdatingEntity.EstClotureImmos = false;
			paramContexteClotureView.UpdatingEntity.EstClotureEmpruntContrats = false;
			paramContexteClotureView.UpdatingEntity.EstClotureStocks = false;
			// After the flags are cleared, the view's selectability is reset so the reapplied
			// Selectionner calls start from a clean set of locks.
			paramContexteClotureView.ReinitialiserSelection();

			// Réappliquer les sélections d'origine toujours selectionnables
			if (estClotureProvisoire)
			{
				// Reapplied in a fixed order; each Selectionner call adds its locks, and exercise
				// closing may again tick monthly closure, validation and the sub-closings.
				SelectionnerEstClotureProvisoire(paramContexteClotureView);
			}
			if (estArreteMensuel)
			{
				SelectionnerEstArreteMensuel(paramContexteClotureView);
			}
			if (estValidationDefinitiveEcritures)
			{
				SelectionnerEstValidationDefinitiveEcriture(paramContexteClotureView);
			}
			if (estClotureExercice)
			{
				// Reapplying exercise closing also calls the exercise provider again for the next
				// active exercise.
				SelectionnerEstClotureExercice(paramContexteClotureView);
			}
			if (estCreationNouvelExcercice)
			{
				SelectionnerEstCreationNouvelExcercice(paramContexteClotureView);
			}
			if (estClotureImmos)
			{
				SelectionnerEstClotureImmos(paramContexteClotureView);
			}
			if (estClotureEmpruntContrats)
			{
				SelectionnerEstClotureEmpruntContrats(paramContexteClotureView);
			}
			if (estClotureStocks)
			{
				SelectionnerEstClotureStocks(paramContexteClotureView);
			}
		}
		
		/// <summary>
		/// Identifiant du dossierId
		/// </summary>
		public Guid DossierId
		{
			get
			{
				// Read from the default UI context on each access; it is not cached by the module.
				return UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
			}
		}

		/// <summary>
		/// Identifiant de l'exercice en cours
		/// </summary>
		public Guid ExerciceId
		{
			get
			{
				// The context's default exercise, which can differ from the exercise selected in
				// the list; the launch command uses the selected item's Id instead.
				return InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut;
			}
		}

		/// <summary>
		/// Vérification s'il y a un processus en cours.
		/// </summary>
		/// <returns>false si un processus en cours ne peut pas être repris ou si sa reprise n'aboutit pas, sinon true.</returns>
		public Boolean VerifierProcessusEnCours()
		{
			// Looks for a closing process that can be resumed in this dossier, passing the current
			// login and machine name.
			var brExistProcessus = ServiceProviderHelper<IClotureService>.Instance.ExisteProcessusClotureEnContexteReprise(DossierId, ClientContext.Current.AuthenticatedUser.Login, System.Environment.MachineName);
			// A failed check or a null value means nothing to resume, and the method falls through
			// to return true.
			if (CheckBusinessResult(brExistProcessus) == true && brExistProcessus.Value != null)
			{
				// The process's exercise is loaded only to show its CodeAlpha in the messages; if
				// loading fails, the method also ends up returning true.
				var brExercice = InstanceFor<ExerciceDataProvider>().ChargerExercice(brExistProcessus.Value.DossierId, brExistProcessus.Value.ExerciceId);
				if (CheckBusinessResult(brExercice) == true)
				{
					// The rule decides from the stored process, login and machine whether this
					// user on this machine may resume it.
					if (ClotureEtatProcessusRules.EstPossibleReprendreProcessus(brExistProcessus.Value, ClientContext.Current.AuthenticatedUser.Login, System.Environment.MachineName) == true)
					{
						DialogBox.Warning("ComptaGenerale.Periodes.Exercices.ErreursCloture.InfoRepriseProcessusCloture", brExercice.Value.CodeAlpha);

						// The resumed run reuses the stored process state and gets a FEC exporter
						// for file generation.
						var clotureExerciceUIManager = new ProcessusClotureUIManager(this, brExistProcessus.Value, new ExportateurFichierFEC());
						var brClotureExercice = clotureExerciceUIManager.LancerClotureExercice();
						// A failed launch returns false so the screen stays closed, as do cancel,
						// error and failure outcomes.
						if (CheckBusinessResult(brClotureExercice) == false)
						{
							return false;
						}
						// Succes returns true; an unlisted outcome breaks out of the switch and
						// reaches the final return true.
						switch (brClotureExercice.Value)
						{
							case ResultatCloture.Succes:
								return true;
							case ResultatCloture.Annulation:
							case ResultatCloture.ErreurTraitement:
								return false;
							case ResultatCloture.ErreurAvantTraitement:
								// Errors raised before processing are shown through the
								// closing-control result handler before the method returns false.
								var traitementBrControlesCloture = new TraitementBusinessResultControleCloture();
								traitementBrControlesCloture.TraiterBusinessResult(brClotureExercice);
								return false;
							default:
								break;
						}
					}
					else
					{
						// Another user or machine holds the process, so the user is warned with
						// its code and machine name, and false is returned.
						DialogBox.Warning("ComptaGenerale.Periodes.Exercices.ErreursCloture.ProcessusEnCours", brExercice.Value.CodeAlpha, brExistProcessus.Value.CodeUtilisateur, brExistProcessus.Value.NomMachine);
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Chargement la liste des consultations exercices
		/// </summary>
		private void ChargementListeConsultationExercice()
		{
			// The first load creates the entity; later reloads reuse it.
			if (CurrentEntity == null)
			{
				CurrentEntity = new ClotureExericeUI();
			}
			// Loads the dossier's exercises through the service; the two false arguments are
			// passed as they stand.
			var brListeConsultationExercice = ServiceProviderHelper<IExerciceService>.Instance.ChargerConsultationExercices(DossierId, false, false);
			if (CheckBusinessResult(brListeConsultationExercice))
			{
				// On success, the list is replaced and a new ParamContexteCloture discards every
				// ticked option; on failure, the previous list and options stay in place.
				CurrentEntity.ListeConsultationExercice = brListeConsultationExercice.Value;
				CurrentEntity.ParamContexteCloture = new ParamContexteCloture();
			}
			// Runs even when the load failed, so the cursor is set on whatever list is present.
			SelectionnerPremierExerciceActif();
		}

		/// <summary>
		/// Loads the exercise list on the manager's first execution; this handler is the hook wired
		/// in the constructor.
		/// </summary>
		private void Manager_FirstExecuted(object sender, ExecutedEventArgs e)
		{
			ChargementListeConsultationExercice();
		}

		/// <summary>
		/// Droit d'accès à la cloture provisoire
		/// </summary>
		[DependOn("CurrentItem.ListeConsultationExercice[AnyItems].IsSelected")]
		[DependOn("CurrentItem.ParamContexteCloture.EstSelectionnableClotureProvisoire")]
		public RightType DroitAccesClotureProvisoire
		{
			get
			{
				if (CurrentItem != null && CurrentItem.ListeConsultationExercice.CurrentItem != null && CurrentItem.ParamContexteCloture.EstSelectionnableClotureProvisoire)
				{
					return RightType.Update;
				}
				return RightType.Update;
			}
		}

        /// <summary>
        /// Droit d'accès à l'annulation de cloture
        /// </summary>
        [DependOn("CurrentItem.ListeConsultationExercice[AnyItems].IsSelected")]
        public RightType DroitAccesAnnulerCloture
        {
            get
            {
                if (CurrentItem != null && CurrentItem.ListeConsultationExercice.CurrentItem != null)
                {
                    // Requires a selected current exercise; an unset
                    // provisional flag counts as not closed.
                    if (CurrentItem.ListeConsultationExercice.CurrentItem.Exercice.EstClosProvisoire.HasValue)
                    {
                        return CurrentItem.ListeConsultationExercice.CurrentItem.Exercice.EstClosProvisoire.Value ? RightType.Update : RightType.Update;
                    }
                }
                return RightType.Update;
            }
        }

        /// <summary>
        /// Droit d'accès à la cloture des immobilisations
        /// </summary>
        [DependOn("CurrentItem.ListeConsultationExercice[AnyItems].IsSelected")]
		[DependOn("CurrentItem.ParamContexteCloture.EstSelectionnableClotureImmos")]
		public RightType DroitAccesCloturerImmobilisations
		{
			get
			{
				// None when the Immobilisations licence module is inactive or fixed assets are not
				// accessible in the current operating and FAH mode.
				if (DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.Immobilisations) == false
					|| ImmobilisationRules.EstImmoAccessible(ApplicationHelper.ModeFonctionnement, ApplicationHelper.EstModeFAH) == false)
				{
					return RightType.None;
				}

				if (CurrentItem != null
					&& CurrentItem.ListeConsultationExercice.CurrentItem != null
					&& (CurrentItem.ListeConsultationExercice.CurrentItem.Exercice.EstClosImmoVVP == false)
					&& CurrentItem.ParamContexteCloture.EstSelectionnableClotureImmos
					&& !Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.ModuleAccesImmobilisationsVersWebRules.EstActivable(PreferencesGenerale))
				{
					return RightType.Update;
				}
				return RightType.Update;
			}
		}

		/// <summary>
		/// Cache for the general preferences, filled by PreferencesGenerale.
		/// </summary>
		private Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale _prefsGenerale;

		private Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale PreferencesGenerale
		{
			get
			{
				if (_prefsGenerale == null)
				{
					// Loaded on first access for the default context's dossier; a failed load
					// leaves the cache null, so the next access tries again and callers may
					// receive null.
					var brResult = InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.PrefGeneraleDataProvider>().ChargerSynthese(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
					if (CheckBusinessResult(brResult))
					{
						_prefsGenerale = brResult.Value;
					}
				}
				return _prefsGenerale;
			}
		}

        /// <summary>
        /// Droit d'accès à la cloture des stocks
        /// </summary>
        [DependOn("CurrentItem.ListeConsultationExercice[AnyItems].IsSelected")]
		[DependOn("CurrentItem.ParamContexteCloture.EstSelectionnableClotureStocks")]
		public RightType DroitAccesCloturerStocks
		{
			get
			{
				// None when the Stocks licence module is inactive or stocks are not accessible in
				// the current mode.
				if (DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.Stocks) == false
					|| StockRules.EstStockAccessible(ApplicationHelper.ModeFonctionnement, ApplicationHelper.EstModeFAH) == false)
				{
					return RightType.None;
				}

				if (CurrentItem != null
					&& CurrentItem.ListeConsultationExercice.CurrentItem != null
					&& (CurrentItem.ListeConsultationExercice.CurrentItem.Exercice.EstClosStocksVVP == false)
					&& CurrentItem.ParamContexteCloture.EstSelectionnableClotureStocks)
				{
					return RightType.Update;
				}
				return RightType.Update;
			}
		}

        /// <summary>
        /// Droit d'accès à la cloture des emprunts contrats
        /// </summary>
        [DependOn("CurrentItem.ListeConsultationExercice[AnyItems].IsSelected")]
		[DependOn("CurrentItem.ParamContexteCloture.EstSelectionnableClotureEmprunts")]
		public RightType DroitAccesCloturerEmpruntsContrats
		{
			get
			{
				// None only when both the Emprunts and Contrats modules are inactive, or when
				// loans and contracts are not accessible in this mode; one active module is enough
				// to pass the first test.
				if ((DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.Emprunts) == false && DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.Contrats) == false)
					|| EmpruntRules.EstEmpruntContratAccessible(ApplicationHelper.ModeFonctionnement, ApplicationHelper.EstModeFAH) == false)
				{
					return RightType.None;
				}

				if (CurrentItem != null
					&& CurrentItem.ListeConsultationExercice.CurrentItem != null
					&& (CurrentItem.ListeConsultationExercice.CurrentItem.Exercice.EstClosEmpruntVVP == false)
					&& CurrentItem.ParamContexteCloture.EstSelectionnableClotureEmprunts)
				{
					return RightType.Update;
				}
				return RightType.Update;
			}
		}

        /// <summary>
        /// Droit d'accès à l'arrêté mensuel
        /// </summary>
        [DependOn("CurrentItem.ListeConsultationExercice[AnyItems].IsSelected")]
		[DependOn("CurrentItem.ParamContexteCloture.EstSelectionnableArreteMensuel")]
		public RightType DroitAccesArreteMensuel
		{
			get
			{
				if (CurrentItem != null
					&& CurrentItem.ListeConsultationExercice.CurrentItem != null
					&& CurrentItem.ParamContexteCloture.EstSelectionnableArreteMensuel)
				{
					return RightType.Update;
				}
				return RightType.Update;
			}
		}

		/// <summary>
		/// Droit d'accès à la cloture
		/// </summary>
		[DependOn("CurrentItem.ListeConsultationExercice[AnyItems].IsSelected")]
		[DependOn("CurrentItem.ParamContexteCloture.EstSelectionnableClotureExercice")]
		public RightType DroitAccesClotureExercice
		{
			get
			{
				if (CurrentItem != null
                    && CurrentItem.ListeConsultationExercice.CurrentItem != null
					&& CurrentItem.ParamContexteCloture.EstSelectionnableClotureExercice
					&& ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Cloture.Cloturer))
				{
					return RightType.Update;
				}
				return RightType.Update;
			}
		}

		/// <summary>
		/// Droit d'accès à la validation définitive des écritures
		/// </summary>
		[DependOn("CurrentItem.ListeConsultationExercice[AnyItems].IsSelected")]
		[DependOn("CurrentItem.ParamContexteCloture.EstSelectionnableValidationDefinitive")]
		public RightType DroitAccesValidationDefinitiveEcriture
		{
			get
			{
				// Licences for export countries get None for definitive validation, whatever the
				// selection.
				if (DroitsRules.EstExport(ClientContext.Current.InstalledLicence.Country))
				{
					return RightType.None;
				}
				if (CurrentItem != null
					&& CurrentItem.ListeConsultationExercice.CurrentItem != null
					&& CurrentItem.ParamContexteCloture.EstSelectionnableValidationDefinitive)
				{
					return RightType.Update;
				}
				return RightType.Update;
			}
		}

        /// <summary>
        /// Droit d'accès à la création d'un nouvel exercice
        /// </summary>
        [DependOn("CurrentItem.ListeConsultationExercice[AnyItems].IsSelected")]
		[DependOn("CurrentItem.ParamContexteCloture.EstSelectionnableEstCreationNouvelExercice")]
		public RightType DroitAccesCreationNouvelExercice
		{
			get
			{
				if (CurrentItem != null
					&& CurrentItem.ListeConsultationExercice.CurrentItem != null
					&& CurrentItem.ParamContexteCloture.EstSelectionnableEstCreationNouvelExercice)
				{
					List<ConsultationExercice> listeConsultationExercicesActifs = CurrentEntity.ListeConsultationExercice.FindAll(l => l.Exercice.EtatExerciceId.Equals(EtatExercice.Ouvert));
					if ((listeConsultationExercicesActifs != null) && (listeConsultationExercicesActifs.Count > 1))
					{
						return RightType.Update;
					}
					return RightType.Update;
				}
				return RightType.Update;
			}
		}

		/// <summary>
		/// Commande du bouton "Lancer le Processus de Cloture"
		/// </summary>
		[DependOn("CurrentItem.ListeConsultationExercice[AnyItems].IsSelected")]
		[DependOn("CurrentItem.ParamContexteCloture.EstClotureProvisoire")]
		[DependOn("CurrentItem.ParamContexteCloture.EstArreteMensuel")]
		[DependOn("CurrentItem.ParamContexteCloture.EstClotureExercice")]
		[DependOn("CurrentItem.ParamContexteCloture.EstValidationDefinitiveEcriture")]
		[DependOn("CurrentItem.ParamContexteCloture.EstCreationNouvelExcercice")]
		[DependOn("CurrentItem.ParamContexteCloture.EstClotureImmos")]
		[DependOn("CurrentItem.ParamContexteCloture.EstClotureEmpruntContrats")]
		[DependOn("CurrentItem.ParamContexteCloture.EstClotureStocks")]
        public ViewCommand LancerProcessusClotureCommand
		{
			get
			{
				// Returns the command registered through LancerProcessusClotureCommandProperty;
				// the DependOn attributes above make the view re-query it when the selection or
				// any closing flag changes.
				return GetValue(LancerProcessusClotureCommandProperty);
			}
		}

		/// <summary>
		/// Propriété d'entrée/sortie associée à la propriété 'LancerProcessusClotureCommand' de la vue
		/// </summary>
		public static readonly ViewBase<ItemOfEntity<ClotureExericeUI>>.ViewCommandProperty<ClotureExerciceModule> LancerProcessusClotureCommandProperty = new ViewBase<ItemOfEntity<ClotureExericeUI>>.ViewCommandProperty<ClotureExerciceModule>(
			"LancerProcessusClotureCommand",
			LancerProcessusClotureCommandProperty_Execute,
			LancerProcessusClotureCommandProperty_CanExecute);

		/// <summary>
		/// The command is enabled only when an exercise is selected and that exercise is in Ouvert
		/// state.
		/// </summary>
		private static void LancerProcessusClotureCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ClotureExerciceModule> e)
		{
			e.CanExecute = e.EntityView.CurrentItem != null
				&& e.EntityView.CurrentItem.ListeConsultationExercice.CurrentItem != null
				&& e.EntityView.CurrentItem.ListeConsultationExercice.CurrentItem.Exercice.EtatExerciceId == EtatExercice.Ouvert;
			if (e.CanExecute)
			{
				// The flags are read from the entity behind the view; when ParamContexteCloture is
				// null, CanExecute stays true after the state test.
				var clotureSelection = e.EntityView.UpdatingEntity.CurrentItem.ParamContexteCloture;
				if (clotureSelection != null)
				{
                    // At least one of the eight options must be ticked. For example, with only
                    // stock closing ticked on an open exercise the button is enabled.
                    e.CanExecute = clotureSelection.EstClotureProvisoire
                        || clotureSelection.EstArreteMensuel
                        || clotureSelection.EstClotureExercice
                        || clotureSelection.EstValidationDefinitiveEcriture
                        || clotureSelection.EstCreationNouvelExcercice
                        || clotureSelection.EstClotureImmos
                        || clotureSelection.EstClotureEmpruntContrats
                        || clotureSelection.EstClotureStocks;
				}
			}
		}

		/// <summary>
		/// Starts the closing: it builds a detached selection, checks preconditions, asks the
		/// confirmations, closes this form and opens the process form with the selection.
		/// </summary>
		private static void LancerProcessusClotureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ClotureExerciceModule> e)
		{
			if (e.EntityView.CurrentItem != null)
			{
				// A deep copy, so later edits on this screen do not change the selection handed to
				// the process.
				var clotureSelection = CloneableManager.DeepCopy(e.EntityView.CurrentItem.ParamContexteCloture.UpdatingEntity);
				clotureSelection.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
				// Uses the selected list item's exercise, not the context's default ExerciceId.
				clotureSelection.ExerciceId = e.EntityView.CurrentItem.ListeConsultationExercice.CurrentItem.Exercice.Id;
				// True when the selected item is at the last visual position. For example, with 3
				// exercises and the cursor on position 2, it is true.
				clotureSelection.ExisteExerciceSuivant = e.EntityView.CurrentItem.ListeConsultationExercice.VisualCurrentPosition == e.EntityView.CurrentItem.ListeConsultationExercice.Count - 1;
				
				// ClotureManager checks whether the process may start; a failed result is reported
				// and nothing else happens.
				var brEstPossibleLancerProcessus = ClotureManager.EstPossibleLancerProcessusClotureGCGI(e.EntityView, clotureSelection);
				if(e.EntityView.CheckBusinessResult(brEstPossibleLancerProcessus))
				{
					// The closing preferences decide whether automatic matching is offered before
					// exercise closing.
					var brPrefClotureGet = e.EntityView.InstanceFor<PrefClotureDataProvider>().ChargerSynthese(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
					if (e.EntityView.CheckBusinessResult(brPrefClotureGet))
					{
                        if (clotureSelection.EstClotureExercice)
						{
							// Only for exercise closing with LettrAvantCloture set: Yes opens the
							// matching screen modally, and closing continues after it, whichever
							// answer was given.
							if (brPrefClotureGet.Value.LettrAvantCloture == true && DialogBox.Warning("ComptaGenerale.Periodes.Exercices.ClotureExerciceForm.QuestionLancementLettrageAuto", System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes)
							{
								UIFormProxy<ConsultationLettrageFormProxy>.Instance.ShowModale();
							}
						}

						var lancerProcessusCloture = true;
						// For GI dossiers, exercise closing needs a second confirmation; answering
						// No stops the launch without closing the form.
						if (clotureSelection.EstClotureExercice == true
							&& DossierRules.EstDossierGI(e.EntityView.InstanceFor<ContextDossierCourant>().DossierCourant) == true
							&& DialogBox.Warning("ComptaGenerale.Periodes.Exercices.ClotureExerciceForm.MsgConfirmationClotureEntrepriseGI", System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.No)
						{
							lancerProcessusCloture = false;
						}
						if (lancerProcessusCloture == true)
						{
							// The validation warning is shown only for exercise closing on
							// non-export licences, matching the validation right above.
							if (clotureSelection.EstClotureExercice == true && DroitsRules.EstExport(ClientContext.Current.InstalledLicence.Country) == false)
							{
								DialogBox.Warning("ComptaGenerale.Periodes.Exercices.ClotureExerciceForm.MsgAvertissementValidationEcritures");
							}
							
							// The form closes before the final flag adjustments and before the
							// process form opens.
							UIManager.Instance.CurrentForm.Close();
							// Sub-closings not accessible in the current operating and FAH mode
							// are cleared on the copy, even if they were ticked on screen.
							if (ImmobilisationRules.EstImmoAccessible(ApplicationHelper.ModeFonctionnement, ApplicationHelper.EstModeFAH) == false)
							{
								clotureSelection.EstClotureImmos = false;
							}
							if (StockRules.EstStockAccessible(ApplicationHelper.ModeFonctionnement, ApplicationHelper.EstModeFAH) == false)
							{
								clotureSelection.EstClotureStocks = false;
							}
							if (EmpruntRules.EstEmpruntContratAccessible(ApplicationHelper.ModeFonctionnement, ApplicationHelper.EstModeFAH) == false)
							{
								clotureSelection.EstClotureEmpruntContrats = false;
							}
							// FEC generation is dropped when ClotureRules does not allow it for
							// the current FAH mode.
							if (ClotureRules.EstGenerationFichierFECPossible(ApplicationHelper.EstModeFAH) == false)
							{
								clotureSelection.EstGenerationFichierFEC = false;
							}

                            // The process form receives the adjusted copy wrapped in a closing
                            // context.
                            var contexteClotureExercice = new ContexteClotureExercice(clotureSelection);
							UIFormProxy<ProcessusClotureExerciceFormProxy>.Instance.Show(contexteClotureExercice);
						}
					}
				}
			}
		}

		/// <summary>
		/// Commande du bouton "Annuler la Cloture Provisoire"
		/// </summary>
		public ViewCommand AnnulerClotureProvisoireCommand
		{
			get
			{
				// Returns the cancel command; it has no CanExecute handler.
				return GetValue(AnnulerClotureProvisoireCommandProperty);
			}
		}

		/// <summary>
		/// Propriété d'entrée/sortie associée à la propriété 'AnnulerClotureProvisoireCommand' de la vue
		/// </summary>
		public static readonly ViewBase<ItemOfEntity<ClotureExericeUI>>.ViewCommandProperty<ClotureExerciceModule> AnnulerClotureProvisoireCommandProperty = new ViewBase<ItemOfEntity<ClotureExericeUI>>.ViewCommandProperty<ClotureExerciceModule>(
			"AnnulerClotureProvisoireCommand",
			AnnulerClotureProvisoireCommandProperty_Execute);

		/// <summary>
		/// Cancels the provisional closing of the selected exercise after confirmation, with an
		/// interop step before and after the service call.
		/// </summary>
		private static void AnnulerClotureProvisoireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ClotureExerciceModule> e)
		{
			// Any answer other than Yes leaves everything unchanged.
			if (DialogBox.Warning("ComptaGenerale.Periodes.Exercices.ClotureExerciceForm.QuestionAnnulationClotureProvisoire", System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes)
			{
				Wait.ShowWaitStatus();

				// One result gathers every step; each step is checked before the next, so the
				// first failure stops the rest.
				var br = new BusinessResult();
				var exercice = e.EntityView.CurrentItem.ListeConsultationExercice.CurrentItem.Exercice.Entity;

				// The interop sender is disposed once the sequence ends, whichever step stopped
				// it.
				using (var exercicesInteropServiceSender = new ExercicesInteropServiceSender())
				{
					if (ApplicationHelper.EstInteropAutorise == true)
					{
						// When interop is allowed, a fault is posted for the exercise code before
						// the service call; otherwise the result stays empty and the check below
						// passes.
						br.Merge(exercicesInteropServiceSender.PoserPanne(TypePanneExercice.VueBout, exercice.Code));
					}
					if (e.EntityView.CheckBusinessResult(br) == true)
					{
						// The closing service cancels the provisional closing for the default
						// context's dossier and the selected exercise's Id.
						br.Merge(ServiceProviderHelper<IClotureService>.Instance.AnnulerClotureProvisoire(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, exercice.Id));
						if (e.EntityView.CheckBusinessResult(br) == true)
						{
							if (ApplicationHelper.EstInteropAutorise == true)
							{
								// After a successful cancel, interop is told the exercise's code,
								// dates, alpha code and state, with false as the last argument.
								br.Merge(exercicesInteropServiceSender.ModifierExercice(exercice.Code, exercice.DtDeb, exercice.DtFin, exercice.CodeAlpha, exercice.EtatExerciceId, false));
							}
							if (e.EntityView.CheckBusinessResult(br) == true)
							{
								// Hides the provisional-closing indicator in the menu once every
								// step has succeeded.
								Menus.InfosDiversesMenu.Instance.VisibiliteClotureProv = System.Windows.Visibility.Collapsed;
								// The exercise cache is invalidated before the list reload, so the
								// reload reads the updated state.
								e.EntityView.InstanceFor<ExerciceDataProvider>().InvaliderCache();
								// The reload also resets ParamContexteCloture, so any ticked
								// options are lost.
								e.EntityView.ChargementListeConsultationExercice();

								// The cancellation is queued and sent at once, so other modules
								// listening for notifications can react.
								e.EntityView.NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.AnnulerClotureProvisoire);
								e.EntityView.NotificationManager.EnvoyerMessages();
							}
						}
					}
				}
			}
		}
	}
}
