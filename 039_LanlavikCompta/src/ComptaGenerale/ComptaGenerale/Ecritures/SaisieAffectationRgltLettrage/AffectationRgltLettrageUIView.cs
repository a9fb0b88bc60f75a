using System;
using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrage
{
	public class AffectationRgltLettrageUIView : Lanlavik.Windows.Data.EntityViewBase<AffectationRgltLettrageUI>
	{
		/// <summary>
		/// Indice de génération des écarts de lettrage
		/// </summary>
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<AffectationRgltLettrageUI>.ViewValueProperty<AffectationRgltLettrageUIView, bool> GenererEcartProperty =
			new Lanlavik.Windows.Data.Internal.ViewBase<AffectationRgltLettrageUI>.ViewValueProperty<AffectationRgltLettrageUIView, bool>("GenererEcart", Lanlavik.Windows.Data.PropertyDescription.ViewPropertyOptions.None);

		private readonly Lanlavik.State selectionAutoEnCours = new Lanlavik.State("selectionAutoEnCours");

		public AffectationRgltLettrageUIView()
		{
			((Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyDescriptor<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrage.MouvementNonLettreUI, global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrage.MouvementNonLettreUI>, bool>)(global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrage.MouvementNonLettreUI>.IsSelectedProperty)).Changed += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrage.MouvementNonLettreUI, global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrage.MouvementNonLettreUI>, bool>>(this.IsSelectedProperty_Changed);
			((Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyDescriptor<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrage.MouvementNonLettreUI, global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrage.MouvementNonLettreUI>, bool>)(global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrage.MouvementNonLettreUI>.IsSelectedProperty)).Changing += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrage.MouvementNonLettreUI, global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrage.MouvementNonLettreUI>, bool>>(this.IsSelectedProperty_Changing);
			((Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyDescriptor<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrage.AffectationRgltLettrageUI, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrage.AffectationRgltLettrageUIView, string>)(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrage.AffectationRgltLettrageUIView.CodeLettrageProperty)).Changing += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrage.AffectationRgltLettrageUI, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrage.AffectationRgltLettrageUIView, string>>(this.CodeLettrageProperty_Changing);
			AffectationRgltLettrageUIViewInstance.Initialized += AffectationRgltLettrageUIViewInstance_Initialized;
			AffectationRgltLettrageUIViewInstance.Validating += AffectationRgltLettrageUIViewInstance_Validating;
		}

		private void AffectationRgltLettrageUIViewInstance_Initialized(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<AffectationRgltLettrageUI, AffectationRgltLettrageUIView> e)
		{
			//ne pas déclencher le code d'initialisation si la donnée provient d'un bon métier
			if (e.Trigger == Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedTrigger.Load)
			{ return; }

			//Initialisation des données totalisées
			if (!ListeMvtNonLettre.DataTotal.IsInitialized)
			{
				ListeMvtNonLettre.DataTotal.AddSum(MouvementNonLettreUIView.MontantDebitProperty.Name);
				ListeMvtNonLettre.DataTotal.AddSum(MouvementNonLettreUIView.MontantCreditProperty.Name);
				ListeMvtNonLettre.InitDataTotalSelectedItems();
			}
		}

		private void AffectationRgltLettrageUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<AffectationRgltLettrageUI, AffectationRgltLettrageUIView> e)
		{
			BusinessResult result = new BusinessResult();

			//Vérifier si au moins un mouvement est sélectionné
			if (EnumerableHelper.IsNullOrEmpty(e.EntityView.ListeMvtNonLettre.SelectedItems))
			{
				result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.CommonErrorsBase, "ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrageForm.AffectationImpossible");
			}

			//Vérifier Compte d'écart lettrage si l'indicemeent doit être généré
			if (result.IsSuccess && e.EntityView.GenererEcart)
			{
				var synthese = LettragePrefDataProvider.ChargerSynthese(e.EntityView.DossierId);
				result.Merge(synthese);
				if (result.IsSuccess && synthese.Value != null)
				{
					if (EnumerableHelper.IsNullOrEmpty(synthese.Value.JournalEcritureEcart))
					{
						result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Lettrage.JournalOdEcartNonParametre, LettrageErrorsCodes.JournalOdEcartNonParametre);
					}
					else
					{
						var journal = JournalDataProvider.ChargerJournal(e.EntityView.DossierId, e.EntityView.ExerciceId, synthese.Value.JournalEcritureEcart);
						result.Merge(journal);
						if (result.IsSuccess && journal.Value == null)
						{
							result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Lettrage.JournalOdEcartIntrouvable, LettrageErrorsCodes.JournalOdEcartIntrouvable, synthese.Value.JournalEcritureEcart);
						}
					}

					if (EnumerableHelper.IsNullOrEmpty(synthese.Value.CompteEcartReglementDebit))
					{
						result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Lettrage.CptEcartRglmntDebitNonParametre, LettrageErrorsCodes.CptEcartRglmntDebitNonParametre);
					}
					else
					{
						var compte = CompteDataProvider.ChargerCompteParNumero(e.EntityView.DossierId, e.EntityView.ExerciceId, synthese.Value.CompteEcartReglementDebit);
						result.Merge(compte);
						if (result.IsSuccess && compte.Value == null)
						{
							result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Lettrage.CptEcartRglmntDebitIntrouvable, LettrageErrorsCodes.CptEcartRglmntDebitIntrouvable, synthese.Value.CompteEcartReglementDebit);
						}
					}

					if (EnumerableHelper.IsNullOrEmpty(synthese.Value.CompteEcartReglementCredit))
					{
						result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Lettrage.CptEcartRglmntCreditNonParametre, LettrageErrorsCodes.CptEcartRglmntCreditNonParametre);
					}
					else
					{
						var compte = CompteDataProvider.ChargerCompteParNumero(e.EntityView.DossierId, e.EntityView.ExerciceId, synthese.Value.CompteEcartReglementCredit);
						result.Merge(compte);
						if (result.IsSuccess && compte.Value == null)
						{
							result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Lettrage.CptEcartRglmntCreditIntrouvable, LettrageErrorsCodes.CptEcartRglmntCreditIntrouvable, synthese.Value.CompteEcartReglementCredit);
						}
					}
				}
			}

			CheckBusinessResult(result);
		}

		private void IsSelectedProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<MouvementNonLettreUI, EntityViewBase<MouvementNonLettreUI>, bool> e)
		{
			if (!Module.States.IsActive(SelectionAutoEnCours) && e.ProposedValue && ListeMvtNonLettre.SelectedItems !=null && ListeMvtNonLettre.SelectedItems.Count > 0)
			{
				foreach (var mouvementLettrage in ListeMvtNonLettre.SelectedItems)
				{
					if (!string.IsNullOrEmpty(mouvementLettrage.CodeLettrage) && !string.IsNullOrEmpty(e.EntityView.UpdatingEntity.CodeLettrage) && !string.Equals(mouvementLettrage.CodeLettrage, e.EntityView.UpdatingEntity.CodeLettrage, StringComparison.CurrentCultureIgnoreCase))
					{
						Module.States.Include(SelectionAutoEnCours);
						try
						{
							//Point O : décoche les associations faites avant ce lettrage
							e.EntityView.IsSelected = true;
							e.EntityView.IsSelected = false;
							//Point O : Indiquer dans l'IHM que l'association n'a pas pu se faire
							e.CancelValue = true;
							return;
						}
						finally
						{
							Module.States.Exclude(SelectionAutoEnCours);
						}
					}
				}
			}
		}

		private void IsSelectedProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<MouvementNonLettreUI, EntityViewBase<MouvementNonLettreUI>, bool> e)
		{
			RaisePropertyChanged("TotalLettrageDebit");
			RaisePropertyChanged("TotalLettrageCredit");
			//Mettre à jour AffectationRgltLettrageUIView.GenererEcart (modification du montant d'écart)
			if ((!EcartLettrageCredit.HasValue || EcartLettrageCredit <= 0) && (!EcartLettrageDebit.HasValue || EcartLettrageDebit <= 0))
			{
				GenererEcart = false;
			}
			if (!Module.States.IsActive(SelectionAutoEnCours) && !e.EntityView.UpdatingEntity.LettrageId.IsNullOrEmpty())
			{
				Module.States.Include(SelectionAutoEnCours);
				try
				{
					foreach (MouvementNonLettreUIView mvtLettrableUI in ListeMvtNonLettre)
					{
						if (mvtLettrableUI.LettrageId.IsEqual(e.EntityView.UpdatingEntity.LettrageId))
						{
							mvtLettrableUI.IsSelected = e.CurrentValue;
						}
					}
				}
				finally
				{
					Module.States.Exclude(SelectionAutoEnCours);
				}
			}
		}

		private void CodeLettrageProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<AffectationRgltLettrageUI, AffectationRgltLettrageUIView, string> e)
		{
			CheckBusinessResult(CodeLettrageRules.VerifierCodeLettrage(e.ProposedValue));
		}

		public Lanlavik.State SelectionAutoEnCours
		{
			get { return selectionAutoEnCours; }
		}


		/// <summary>
		/// Indice de génération des écarts de lettrage
		/// </summary>
		public bool GenererEcart
		{
			get { return GetValue(GenererEcartProperty); }
			set { SetValue(GenererEcartProperty, value); }
		}
		
		/// <summary>
		/// Code de journal des écritures d'écart
		/// </summary>
		public string CodeJournalEcart
		{
			get
			{				
				var synthese = LettragePrefDataProvider.ChargerSynthese(DossierId);
				if (synthese.IsSuccess && synthese.Value != null)
				{
					return synthese.Value.JournalEcritureEcart; 
				}
				return string.Empty;
			}
		}
		[DependOn("CompteId")]
		public string NumeroCompte
		{
			get
			{
				var compte = CompteDataProvider.ChargerCompteParId(DossierId, ExerciceId, CompteId);
				if (CheckBusinessResult(compte) && compte.Value != null)
				{
				  return compte.Value.CompteInfosBase.Compte;
				}
				return string.Empty;
			}
		}
		[DependOn("CompteId")]
		public string LibelleCompte
		{
			get
			{
				var compte = CompteDataProvider.ChargerCompteParId(DossierId, ExerciceId, CompteId);
				if (CheckBusinessResult(compte) && compte.Value != null)
				{
				  return compte.Value.CompteParamSaisie.Libelle;
				}
				return string.Empty;
			}
		}
		[DependOn("ListeMvtNonLettre.DataTotalSelectedItems.MontantDebit")]
		public decimal TotalLettrageDebit
		{
			get 
			{
				decimal debit = (MontantDebit.HasValue ? MontantDebit.Value : decimal.Zero);
				var dtMontantDebit = ListeMvtNonLettre.DataTotalSelectedItems.GetTotal(MouvementNonLettreUIView.MontantDebitProperty.Name);
				if (dtMontantDebit.HasValue)
				{
					debit += dtMontantDebit.Value;
				}
				return debit; 
			}
		}
		[DependOn("ListeMvtNonLettre.DataTotalSelectedItems.MontantCredit")]
		public decimal TotalLettrageCredit
		{
			get
			{
				decimal credit = MontantCredit.HasValue ? MontantCredit.Value : decimal.Zero;
				var dtMontantCredit = ListeMvtNonLettre.DataTotalSelectedItems.GetTotal(MouvementNonLettreUIView.MontantCreditProperty.Name);
				if (dtMontantCredit.HasValue)
				{
					credit += dtMontantCredit.Value;
				}
				return credit; 
			}
		}
		[DependOn("TotalLettrageDebit")]
		[DependOn("TotalLettrageCredit")]
		public decimal? EcartLettrageDebit
		{
			get
			{ 
				decimal? value = null;
				decimal d = TotalLettrageDebit - TotalLettrageCredit;
				if (d > decimal.Zero)
				{
					value = d;
				}
				return value;

			}
			
		}
		[DependOn("TotalLettrageDebit")]
		[DependOn("TotalLettrageCredit")]
		public decimal? EcartLettrageCredit
		{
			get
			{
				decimal? value = null;
				decimal d = TotalLettrageCredit - TotalLettrageDebit;
				if (d > decimal.Zero)
				{
					value = d;
				}
				return value;

			}		
		}
		[DependOn("EcartLettrageCredit")]
		[DependOn("EcartLettrageDebit")]
		public RightType GenererEcartRightType
		{
			get { return AffectationRgltLettrageRules.GenererEcartRightType(EcartLettrageDebit, EcartLettrageCredit); }
		}

		/// <summary>
		/// Provider pour la recherche du compte associé
		/// </summary>
		public CompteDataProvider CompteDataProvider
		{
			get { return Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description); }
		}

		/// <summary>
		/// Provider pour la recherche du journal associé
		/// </summary>
		public JournalDataProvider JournalDataProvider
		{
			get { return Module.InstanceFor<JournalDataProvider>(JournalDataProvider.Description); }
		}

		/// <summary>
		/// Provider pour accéder aux préférences de lettrage
		/// </summary>
		public LettragePrefDataProvider LettragePrefDataProvider
		{
			get { return Module.InstanceFor<LettragePrefDataProvider>(LettragePrefDataProvider.Description); }
		}
		

	    #region Properties of entity AffectationRgltLettrageUI
		/// <summary>
		/// Instance descriptor : AffectationRgltLettrageUI
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<AffectationRgltLettrageUI, AffectationRgltLettrageUIView> AffectationRgltLettrageUIViewInstance =
			new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<AffectationRgltLettrageUI, AffectationRgltLettrageUIView>();
		/// <summary>
		/// Property descriptor : Id
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<AffectationRgltLettrageUI, AffectationRgltLettrageUIView, System.Guid> IdProperty =
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<AffectationRgltLettrageUI, AffectationRgltLettrageUIView, System.Guid>("Id");
		/// <summary>
		/// Property : Id
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get { return GetValue(IdProperty); }
			set { SetValue(IdProperty, value); }
		}
		/// <summary>
		/// Property descriptor : DossierId
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<AffectationRgltLettrageUI, AffectationRgltLettrageUIView, System.Guid> DossierIdProperty =
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<AffectationRgltLettrageUI, AffectationRgltLettrageUIView, System.Guid>("DossierId");
		/// <summary>
		/// Property : DossierId
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DossierId
		{
			get { return GetValue(DossierIdProperty); }
			set { SetValue(DossierIdProperty, value); }
		}
		/// <summary>
		/// Property descriptor : ExerciceId
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<AffectationRgltLettrageUI, AffectationRgltLettrageUIView, System.Guid> ExerciceIdProperty =
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<AffectationRgltLettrageUI, AffectationRgltLettrageUIView, System.Guid>("ExerciceId");
		/// <summary>
		/// Property : ExerciceId
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid ExerciceId
		{
			get { return GetValue(ExerciceIdProperty); }
			set { SetValue(ExerciceIdProperty, value); }
		}
		/// <summary>
		/// Property descriptor : CompteId
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<AffectationRgltLettrageUI, AffectationRgltLettrageUIView, System.Guid> CompteIdProperty =
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<AffectationRgltLettrageUI, AffectationRgltLettrageUIView, System.Guid>("CompteId");
		/// <summary>
		/// Property : CompteId
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid CompteId
		{
			get { return GetValue(CompteIdProperty); }
			set { SetValue(CompteIdProperty, value); }
		}
		/// <summary>
		/// Property descriptor : MontantDebit
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<AffectationRgltLettrageUI, AffectationRgltLettrageUIView, System.Nullable<decimal>> MontantDebitProperty =
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<AffectationRgltLettrageUI, AffectationRgltLettrageUIView, System.Nullable<decimal>>("MontantDebit");
		/// <summary>
		/// Property : MontantDebit
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<decimal> MontantDebit
		{
			get { return GetValue(MontantDebitProperty); }
			set { SetValue(MontantDebitProperty, value); }
		}
		/// <summary>
		/// Property descriptor : MontantCredit
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<AffectationRgltLettrageUI, AffectationRgltLettrageUIView, System.Nullable<decimal>> MontantCreditProperty =
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<AffectationRgltLettrageUI, AffectationRgltLettrageUIView, System.Nullable<decimal>>("MontantCredit");
		/// <summary>
		/// Property : MontantCredit
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<decimal> MontantCredit
		{
			get { return GetValue(MontantCreditProperty); }
			set { SetValue(MontantCreditProperty, value); }
		}
		/// <summary>
		/// Property descriptor : CodeLettrage
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<AffectationRgltLettrageUI, AffectationRgltLettrageUIView, string> CodeLettrageProperty =
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<AffectationRgltLettrageUI, AffectationRgltLettrageUIView, string>("CodeLettrage");
		/// <summary>
		/// Property : CodeLettrage
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeLettrage
		{
			get { return GetValue(CodeLettrageProperty); }
			set { SetValue(CodeLettrageProperty, value); }
		}
		/// <summary>
		/// Property descriptor : LibelleMvtEcart
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<AffectationRgltLettrageUI, AffectationRgltLettrageUIView, string> LibelleMvtEcartProperty =
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<AffectationRgltLettrageUI, AffectationRgltLettrageUIView, string>("LibelleMvtEcart");
		/// <summary>
		/// Property : LibelleMvtEcart
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibelleMvtEcart
		{
			get { return GetValue(LibelleMvtEcartProperty); }
			set { SetValue(LibelleMvtEcartProperty, value); }
		}
		/// <summary>
		/// Property descriptor : ListeMvtNonLettre
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<AffectationRgltLettrageUI, AffectationRgltLettrageUIView, MouvementNonLettreUI, MouvementNonLettreUIView> ListeMvtNonLettreProperty =
			new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<AffectationRgltLettrageUI, AffectationRgltLettrageUIView, MouvementNonLettreUI, MouvementNonLettreUIView>("ListeMvtNonLettre");
		/// <summary>
		/// Property : ListeMvtNonLettre
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<MouvementNonLettreUIView> ListeMvtNonLettre
		{
			get { return GetValue(ListeMvtNonLettreProperty); }
		}
		#endregion

		static AffectationRgltLettrageUIView()
		{
			global::Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontant(MontantDebitProperty);
			global::Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontant(MontantCreditProperty);
			CodeLettrageProperty.MaxLength = CodeLettrageRules.TailleMaxiCodeLettrageManuel;
			CodeLettrageProperty.CharacterCasing = CharacterCasing.Upper;
			CodeLettrageProperty.FilterChar = CodeLettrageRules.CaractereLettrageIncrementable;
			LibelleMvtEcartProperty.MaxLength = 30;
		}
	}
}
