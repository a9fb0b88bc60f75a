/*
 * Adds view-only state and derived display properties to the automatic lettering dialog view.
 * Setting LettrageEnCours fills the PropositionLettrage grid from the lettrage's movements. The
 * grid's debit and credit totals then drive the PropositionEcart amount and its debit and credit
 * columns. The MethodeLettrageSelectionnes flags are exposed as one boolean per method, and those
 * booleans set the rights on the criteria fields. The generated part's static constructor hooks
 * the validation and delete-message handlers. Each instance hooks Initialized so the grid's totals
 * are set up before use.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage
{
	public partial class LettrageAutoUIView
	{
		/// <summary>
		/// View-only flags stored by the view through GetValue and SetValue rather than on the
		/// LettrageAutoUI entity.
		/// </summary>
		public static readonly ViewValueProperty<LettrageAutoUIView, bool> EstAffecteListeCompteProperty = new ViewValueProperty<LettrageAutoUIView, bool>(nameof(EstAffecteListeCompte), ViewPropertyOptions.None);
		public static readonly ViewValueProperty<LettrageAutoUIView, bool> EstConfirmationLettrageEnCoursProperty = new ViewValueProperty<LettrageAutoUIView, bool>(nameof(EstConfirmationLettrageEnCours));
		public static readonly ViewValueProperty<LettrageAutoUIView, bool> EstLettrageAutomatiqueEnCoursProperty = new ViewValueProperty<LettrageAutoUIView, bool>(nameof(EstLettrageAutomatiqueEnCours));

		/// <summary>
		/// The stop action gets Update rights only while an automatic lettering run is flagged as
		/// in progress; otherwise it gets no rights.
		/// </summary>
		[DependOn(nameof(EstLettrageAutomatiqueEnCours))]
		public RightType ArreterLettrageRightType => EstLettrageAutomatiqueEnCours ? RightType.Update : RightType.None;
		
		[DependOn(nameof(EstLettrageAutomatiqueEnCours))]
		public Visibility ProgressionLettrageVisibility => EstLettrageAutomatiqueEnCours ? Visibility.Visible : Visibility.Collapsed;
		
        public bool EstAffecteListeCompte
		{
			get => GetValue(EstAffecteListeCompteProperty);
			set => SetValue(EstAffecteListeCompteProperty, value);
		}
		
        [DependOn(nameof(EstMethodeParMontantSelectionnee))]
        public RightType CriteresParMontantRightType => EstMethodeParMontantSelectionnee ? RightType.Update : RightType.ReadOnly;
        
		[DependOn(nameof(EstMethodeParNumeroSelectionnee))]
		public RightType CriteresParNumerosRightType => EstMethodeParNumeroSelectionnee ? RightType.Update : RightType.ReadOnly;
		
		/// <summary>
		/// Null or true gives ReadOnly, so the per-account time option is editable only when
		/// EstConfirmationLettrage is explicitly false.
		/// </summary>
		[DependOn(nameof(EstConfirmationLettrage))]
		public RightType TempsMaxParCompteOptionRightType => !EstConfirmationLettrage.HasValue || EstConfirmationLettrage.Value 
			? RightType.ReadOnly 
			: RightType.Update;

		/// <summary>
		/// The time value is editable only when the option is explicitly true; null counts as
		/// inactive.
		/// </summary>
		[DependOn(nameof(EstDureeAttenteParCompteActif))]
		public RightType TempsMaxParCompteValeurRightType => !EstDureeAttenteParCompteActif.HasValue || !EstDureeAttenteParCompteActif.Value 
			? RightType.ReadOnly 
			: RightType.Update;

		/// <summary>
		/// Obtenir la valeur d'un flag dans la <see cref="MethodeLettrage"/>.
		/// </summary>
		private bool GetMethodeLettrageSelectionnee(MethodeLettrage methodeLettrage) => (this.MethodeLettrageSelectionnes & methodeLettrage) == methodeLettrage;
		
		/// <summary>
		/// Modifier la valeur d'un flag dans la <see cref="MethodeLettrage"/>
		/// </summary>
		private void SetMethodeLettrageSelectionnee(MethodeLettrage methodeLettrage, bool estSelectionnee)
		{
			// This guard is required because the clearing branch uses XOR, which toggles the bit.
			// Clearing ParSolde when it is already unset would otherwise set it.
			if (estSelectionnee != GetMethodeLettrageSelectionnee(methodeLettrage)) {
				if (estSelectionnee) {
					MethodeLettrageSelectionnes |= methodeLettrage;
				}
				else {
					MethodeLettrageSelectionnes ^= methodeLettrage;
				}
			}
		}

		/// <summary>
		/// These setters only change MethodeLettrageSelectionnes, so the DependOn on that property
		/// is what refreshes each boolean and the rights derived from it.
		/// </summary>
		[DependOn(nameof(MethodeLettrageSelectionnes))]
		public bool EstMethodeParMontantSelectionnee
		{
			get => GetMethodeLettrageSelectionnee(MethodeLettrage.ParMontant);
			set => SetMethodeLettrageSelectionnee(MethodeLettrage.ParMontant, value);
		}
		[DependOn(nameof(MethodeLettrageSelectionnes))]
		public bool EstMethodeParSoldeSelectionnee
		{
			get => GetMethodeLettrageSelectionnee(MethodeLettrage.ParSolde);
			set => SetMethodeLettrageSelectionnee(MethodeLettrage.ParSolde, value);
		}
		[DependOn(nameof(MethodeLettrageSelectionnes))]
		public bool EstMethodeParNumeroSelectionnee
		{
			get => GetMethodeLettrageSelectionnee(MethodeLettrage.ParNumeroLettrage);
			set => SetMethodeLettrageSelectionnee(MethodeLettrage.ParNumeroLettrage, value);
		}
		[DependOn(nameof(MethodeLettrageSelectionnes))]
		public bool EstMethodeParAffectationSelectionnee
		{
			get => GetMethodeLettrageSelectionnee(MethodeLettrage.ParAffectation);
			set => SetMethodeLettrageSelectionnee(MethodeLettrage.ParAffectation, value);
		}

		private Lettrage _lettrageEnCours;
		public Lettrage LettrageEnCours
		{
			get => _lettrageEnCours;
			set
			{
				// The field is assigned first so the flag and the grid refresh below both see the
				// new lettrage. A null value hides the confirmation area and leaves the grid
				// empty.
				_lettrageEnCours = value;
				EstConfirmationLettrageEnCours = _lettrageEnCours != null;
				ActualiserPropositionLettrage(_lettrageEnCours);
			}
		}
		
		[DependOn(nameof(EstConfirmationLettrageEnCours))]
		public Visibility ConfirmationLettrageVisibility => EstConfirmationLettrageEnCours ? Visibility.Visible : Visibility.Collapsed;
		public bool EstConfirmationLettrageEnCours
		{
			get => GetValue(EstConfirmationLettrageEnCoursProperty) ;
			set => SetValue(EstConfirmationLettrageEnCoursProperty, value) ;
		} 
		
		public bool EstLettrageAutomatiqueEnCours
		{
			get => GetValue(EstLettrageAutomatiqueEnCoursProperty);
			set => SetValue(EstLettrageAutomatiqueEnCoursProperty, value);
		}
		
		[DependOn(nameof(EstLettrageAutomatiqueEnCours))]
		public Visibility LettrageAutomatiqueEnCoursVisibility => EstLettrageAutomatiqueEnCours ? Visibility.Visible : Visibility.Collapsed;

		/// <summary>
		/// The value is recomputed from LettrageEnCours rather than from the totals, but these
		/// paths make the display refresh whenever the grid's totals change.
		/// </summary>
		[DependOn("PropositionLettrage.DataTotal.Debit")]
		[DependOn("PropositionLettrage.DataTotal.Credit")]
		public Visibility PropositionEcartVisibility => PropositionEcart != 0 ? Visibility.Visible : Visibility.Collapsed;

		/// <summary>
		/// A negative gap is shown as a positive debit. For example, -12.50 gives debit 12.50 and
		/// credit null, and zero gives null in both columns.
		/// </summary>
		[DependOn(nameof(PropositionEcart))]
		public decimal? PropositionEcartDebit => PropositionEcart < 0 ? -PropositionEcart : (decimal?)null;

		[DependOn(nameof(PropositionEcart))]
		public decimal? PropositionEcartCredit => PropositionEcart > 0 ? PropositionEcart : (decimal?)null;

		[DependOn("PropositionLettrage.DataTotal.Debit")]
		[DependOn("PropositionLettrage.DataTotal.Credit")]
		public decimal PropositionEcart
		{
			// With no current lettrage the gap is 0, which also collapses
			// PropositionEcartVisibility.
			get {
				// Calcul l'écart des mouvements temporaires.
				return LettrageEnCours == null ? 0.0m : LettrageRules.CalculerSoldeMouvements(LettrageEnCours.ListeMvt);
			}
		}
		
		public void AffecterListeCompte(List<CompteLettrageUI> listeCompte)
		{
			// EstAffecteListeCompte drops to false during the replacement and returns to true
			// after the refresh. Selections are cleared before the entity list is emptied, so no
			// selection points at a removed account.
			this.BeginEdit();
			EstAffecteListeCompte = false;
			ListeCompteSelectionnes.UnselectAll();
			Entity.ListeCompteSelectionnes.Clear();
			Entity.ListeCompteSelectionnes.AddRange(listeCompte);
			ListeCompteSelectionnes.Refresh();
			EstAffecteListeCompte = true;
		}

		/// <summary>
		/// Loads each selected account by its Id and stops at the first failed load. The returned
		/// list then holds only the accounts loaded before that failure, and an empty selection
		/// yields an empty list.
		/// </summary>
		public BusinessResult<List<Compte>> ObtenirComptesSelectionnes(Guid dossierId, Guid exerciceId)
		{
			var result = new BusinessResult<List<Compte>>();
			var listeCompte = new List<Compte>();
			foreach (CompteLettrageUIView compteLettrageView in ListeCompteSelectionnes.SelectedItems) {
				var resultCompte = Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(dossierId, exerciceId, compteLettrageView.Id);
				result.Merge(resultCompte);
				if (!result.IsSuccess) {
					break;
				}
				listeCompte.Add(resultCompte.Value);
			}

			result.Value = listeCompte;
			return result;
		}
		
		/// <summary>
		/// Validation des saisies sur la modale.
		/// </summary>
		public static void LettrageAutoUIViewInstanceValidate(object sender, EntityInstancePropertyValidatingEventArgs<LettrageAutoUI, LettrageAutoUIView> e)
		{
			// Both checks are merged into the same result, so the rule errors and the
			// missing-account error are reported together.
			e.BusinessResult.Merge(LettrageUIRules.VerifierLettrageAutoUI(e.EntityView.UpdatingEntity));
			e.BusinessResult.Merge(e.EntityView.VerifierSelectionComptes());
		}

		public BusinessResult VerifierSelectionComptes()
		{
			var result = new BusinessResult();
			// The error is attached to the ListeCompteSelectionnes property, so it is raised
			// whenever no row of the account list is selected.
			if (ListeCompteSelectionnes.SelectedItems.Count == 0) {
				result.AddError(() => ListeCompteSelectionnes, BusinessErrorKindsCompta.Lettrage.SelectionnerUnCompte, LettrageErrorsCodes.SelectionnerUnCompteLettrage);
			}
			return result;
		}

		/// <summary>
		/// Initialiser le résultat du déclenchement du lettrage.
		/// </summary>
		private void ActualiserPropositionLettrage(Lettrage lettrage)
		{
			// The grid is always cleared, so a null lettrage or one with no movements leaves it
			// empty. Totals are recomputed only when movements were added.
			PropositionLettrage.Clear();
			
			if (lettrage != null) {
				if (lettrage.ListeMvt.Count > 0) {
					PropositionLettrage.AddRangeEntity(lettrage.ListeMvt);
					PropositionLettrage.InitTotals();
					PropositionLettrage.Refresh();
				}
			}

		}
		
		private void LettrageAutoUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<LettrageAutoUI, LettrageAutoUIView> e)
        {
            // Instances initialised by a load are skipped; every other trigger sets up the grid
            // totals.
            if (e.Trigger is EntityInstancePropertyInitializedTrigger.Load)
            {
	            return;
            }
            
            InitialiserDataTotalDetail();
        }

		/// <summary>
		/// Initialise le DataTotal de la liste des mouvements.
		/// </summary>
		private void InitialiserDataTotalDetail()
		{
			var listeMvt = PropositionLettrage ;

			// N'ajoute les sommes que tant que le DataTotal n'est pas initialisé.
			if (!listeMvt.DataTotal.IsInitialized)
			{
				listeMvt.DataTotal.AddSum(MvtLettrageAutoView.DebitProperty.Name);
				listeMvt.DataTotal.AddSum(MvtLettrageAutoView.CreditProperty.Name);
			}

			listeMvt.InitTotals();
		}

		private static void ListeCompteSelectionnesProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<CompteLettrageUIView> e)
		{
			e.Message = null;
		}
  	}
}
