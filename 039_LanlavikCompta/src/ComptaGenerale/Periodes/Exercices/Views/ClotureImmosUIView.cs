namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views
{
	using System;
	using Lanlavik.ComponentModel;
	using Lanlavik.Compta.ComptaGenerale.Immobilisations.ControleEcart;
	using Lanlavik.Compta.ComptaGenerale.Immobilisations.Interop;
	using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
	using Lanlavik.Compta.ComptaGenerale.Preferences;
	using Lanlavik.Data;
	using Lanlavik.Rights;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.Windows.Input;
	
	public class ClotureImmosUIView : EntityViewBase<ClotureImmosUI>
	{
	
		#region Read/Write properties
		
		public bool EstEcartRecupere
		{
			get
			{
				return this.GetValue(EstEcartRecupereProperty);
			}
			set
			{
				this.SetValue(EstEcartRecupereProperty, value);
			}
		}
		
		/// <summary>
		///     Obtient ou définit <see cref="P:DossierId" />
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid DossierId
		{
			get
			{
				return this.GetValue(DossierIdProperty);
			}
			set
			{
				this.SetValue(DossierIdProperty, value);
			}
		}
		
		/// <summary>
		///     Obtient ou définit <see cref="P:ExerciceId" />
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid ExerciceId
		{
			get
			{
				return this.GetValue(ExerciceIdProperty);
			}
			set
			{
				this.SetValue(ExerciceIdProperty, value);
			}
		}
		
		/// <summary>
		///     Obtient ou définit <see cref="P:TotalComptaGenerale" />
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<decimal> TotalComptaGenerale
		{
			get
			{
				return this.GetValue(TotalComptaGeneraleProperty);
			}
			set
			{
				this.SetValue(TotalComptaGeneraleProperty, value);
			}
		}
		
		/// <summary>
		///     Obtient ou définit <see cref="P:TotalImmos" />
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<decimal> TotalImmos
		{
			get
			{
				return this.GetValue(TotalImmosProperty);
			}
			set
			{
				this.SetValue(TotalImmosProperty, value);
			}
		}
		
		/// <summary>
		///     Obtient ou définit <see cref="P:TotalEcart" />
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<decimal> TotalEcart
		{
			get
			{
				return this.GetValue(TotalEcartProperty);
			}
			set
			{
				this.SetValue(TotalEcartProperty, value);
			}
		}
		#endregion
		#region Read-only properties
		public ViewCommand OuvrirControleEcartCommand
		{
			get
			{
				return this.GetValue(OuvrirControleEcartCommandProperty);
			}
		}
		
		public ViewCommand RecalculerSoldesCommand
		{
			get
			{
				return this.GetValue(RecalculerSoldesCommandProperty);
			}
		}
		#endregion
		#region ViewValueProperty
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ClotureImmosUI>.ViewValueProperty<ClotureImmosUIView, bool> EstEcartRecupereProperty;
		#endregion
		#region ViewCommandProperty
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ClotureImmosUI>.ViewCommandProperty<ClotureImmosUIView> OuvrirControleEcartCommandProperty;
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ClotureImmosUI>.ViewCommandProperty<ClotureImmosUIView> RecalculerSoldesCommandProperty;
		#endregion
		#region InstanceProperty
		    
		/// <summary>
		///     Instance propriété property
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ClotureImmosUI, ClotureImmosUIView> ClotureImmosUIViewInstance;
		#endregion
		#region ValueProperty
		/// <summary>
		///     Value property description de la propriété "DossierId"
		///     <para />
		///     Type cible : <see cref="T:System.Nullable`1"/>
		///     <para />
		///     Type d'origine : <see cref="T:System.Guid"/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ClotureImmosUI, ClotureImmosUIView, global::System.Guid> DossierIdProperty;
		/// <summary>
		///     Value property description de la propriété "ExerciceId"
		///     <para />
		///     Type cible : <see cref="T:System.Nullable`1"/>
		///     <para />
		///     Type d'origine : <see cref="T:System.Guid"/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ClotureImmosUI, ClotureImmosUIView, global::System.Guid> ExerciceIdProperty;
		/// <summary>
		///     Value property description de la propriété "TotalComptaGenerale"
		///     <para />
		///     Type cible : <see cref="T:System.Nullable`1"/>
		///     <para />
		///     Type d'origine : <see cref="T:System.Nullable`1"/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ClotureImmosUI, ClotureImmosUIView, global::System.Nullable<decimal>> TotalComptaGeneraleProperty;
		/// <summary>
		///     Value property description de la propriété "TotalImmos"
		///     <para />
		///     Type cible : <see cref="T:System.Nullable`1"/>
		///     <para />
		///     Type d'origine : <see cref="T:System.Nullable`1"/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ClotureImmosUI, ClotureImmosUIView, global::System.Nullable<decimal>> TotalImmosProperty;
		/// <summary>
		///     Value property description de la propriété "TotalEcart"
		///     <para />
		///     Type cible : <see cref="T:System.Nullable`1"/>
		///     <para />
		///     Type d'origine : <see cref="T:System.Nullable`1"/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ClotureImmosUI, ClotureImmosUIView, global::System.Nullable<decimal>> TotalEcartProperty;
		#endregion
		#region Constructors
		
		private static void OuvrirControleEcartCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views.ClotureImmosUIView> e)
		{
			var resultatExercice = e.EntityView.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description)
				.ChargerExercice(e.EntityView.DossierId, e.EntityView.ExerciceId);
			
			if (e.EntityView.CheckBusinessResult(resultatExercice) && resultatExercice.Value != null)
			{
				using (var interopSender = new ImmosInteropUIServiceSender())
				{
					interopSender.OuvrirControleEcartImmobilisation(resultatExercice.Value.Code);
				}
			}
		}
		
		private static void RecalculerSoldesCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views.ClotureImmosUIView> e)
		{
			e.EntityView.RecupererEcart(true);
		}
		
		static ClotureImmosUIView()
		{
			EstEcartRecupereProperty =  new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureImmosUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views.ClotureImmosUIView, bool>("EstEcartRecupere", Lanlavik.Windows.Data.PropertyDescription.ViewPropertyOptions.None);
			OuvrirControleEcartCommandProperty =  new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureImmosUI>.ViewCommandProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views.ClotureImmosUIView>("OuvrirControleEcartCommand", OuvrirControleEcartCommandProperty_Execute);
			RecalculerSoldesCommandProperty =  new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureImmosUI>.ViewCommandProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views.ClotureImmosUIView>("RecalculerSoldesCommand", RecalculerSoldesCommandProperty_Execute);
			#region Field initializations
			ClotureImmosUIViewInstance = new EntityInstanceProperty<ClotureImmosUI, ClotureImmosUIView>();
			DossierIdProperty = new EntityValueProperty<ClotureImmosUI, ClotureImmosUIView, global::System.Guid>("DossierId");
			ExerciceIdProperty = new EntityValueProperty<ClotureImmosUI, ClotureImmosUIView, global::System.Guid>("ExerciceId");
			TotalComptaGeneraleProperty = new EntityValueProperty<ClotureImmosUI, ClotureImmosUIView, global::System.Nullable<decimal>>("TotalComptaGenerale");
			TotalImmosProperty = new EntityValueProperty<ClotureImmosUI, ClotureImmosUIView, global::System.Nullable<decimal>>("TotalImmos");
			TotalEcartProperty = new EntityValueProperty<ClotureImmosUI, ClotureImmosUIView, global::System.Nullable<decimal>>("TotalEcart");
			#endregion
			#region Field descriptors initializations
			((ValuePropertyDescriptor<ClotureImmosUI, ClotureImmosUIView, global::System.Nullable<decimal>>)TotalComptaGeneraleProperty).FormatText = Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ObtenirFormatTextMontantPositif();
			((ValuePropertyDescriptor<ClotureImmosUI, ClotureImmosUIView, global::System.Nullable<decimal>>)TotalComptaGeneraleProperty).FixedDecimal = true;
			((ValuePropertyDescriptor<ClotureImmosUI, ClotureImmosUIView, global::System.Nullable<decimal>>)TotalImmosProperty).FormatText = Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ObtenirFormatTextMontantPositif();
			((ValuePropertyDescriptor<ClotureImmosUI, ClotureImmosUIView, global::System.Nullable<decimal>>)TotalImmosProperty).FixedDecimal = true;
			((ValuePropertyDescriptor<ClotureImmosUI, ClotureImmosUIView, global::System.Nullable<decimal>>)TotalEcartProperty).FormatText = Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ObtenirFormatTextMontantPositif();
			((ValuePropertyDescriptor<ClotureImmosUI, ClotureImmosUIView, global::System.Nullable<decimal>>)TotalEcartProperty).FixedDecimal = true;
			#endregion
		}
		#endregion
		#region Methods
		
		public void RecupererEcart(bool forcerRecalcul)
		{
			if (!this.EstEcartRecupere || forcerRecalcul)
			{
				var resultatExercice = this.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(this.DossierId, this.ExerciceId);
				if (this.CheckBusinessResult(resultatExercice) && resultatExercice.Value != null)
				{
					var resultatSurControleEcart = new ControleEcartImmobilisationsRules(resultatExercice.Value, DonnerFournisseurControleEcart(resultatExercice.Value)).ControlerEcartImmobilisations();
					if (CheckBusinessResult(resultatSurControleEcart) && resultatSurControleEcart.IsSuccessAndNotNull)
					{
						this.BeginEdit();
						this.TotalComptaGenerale = resultatSurControleEcart.Value.TotalComptaGenerale;
						this.TotalImmos = resultatSurControleEcart.Value.TotalImmo;
						this.TotalEcart = resultatSurControleEcart.Value.TotalEcart;
						this.EstEcartRecupere = true;
						this.EndEdit();
					}
				}
			}
		}
		
		private IFournisseurTotauxControleEcartImmobilisations DonnerFournisseurControleEcart(Exercice exercice)
		{
			IFournisseurTotauxControleEcartImmobilisations fournisseurTotauxControleEcartImmobilisations;
			if (EstNouveauModuleActif)
			{
				fournisseurTotauxControleEcartImmobilisations = new FournisseurTotauxControleEcartImmobilisations(exercice);
			}
			else
			{
				fournisseurTotauxControleEcartImmobilisations = new FournisseurTotauxControleEcartImmobilisationsInterop(exercice);
			}
			return fournisseurTotauxControleEcartImmobilisations;
		}

		private bool EstNouveauModuleActif
		{
			get
			{
				var estActif = false;
				var resultatPreferenceDossier = this.Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.PrefGeneraleDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.PrefGeneraleDataProvider.Description).ChargerSynthese(DossierId);
				if (this.CheckBusinessResult(resultatPreferenceDossier) && resultatPreferenceDossier.Value != null)
				{
					estActif = ModuleAccesImmobilisationsVersWebRules.EstActivable(resultatPreferenceDossier.Value);
				}
				return estActif;
			}
		}
		
		#endregion
		public Lanlavik.Rights.RightType DetailCompteRightType
		{
			get
			{
				if (EstNouveauModuleActif)
				{
					return RightType.ReadOnly;
				}
				return RightType.Hidden;
			}
		}
	}
}
