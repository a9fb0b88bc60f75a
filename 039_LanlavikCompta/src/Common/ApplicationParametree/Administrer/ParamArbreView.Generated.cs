namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	using System;
	using System.CodeDom.Compiler;
	using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
	using Lanlavik.Compta.Common.ApplicationParametree.Commun;
	using Lanlavik.Rights;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.Internal;
	using Lanlavik.Windows.Data.PropertyDescription;
	
	/// <summary>
	/// User interface class for the business object <see cref="ParamArbre" /> .
	/// </summary>
	public class ParamArbreView : EntityViewBase<ParamArbre>
	{
		/// <summary>
		/// Contains metadata about the NomArbreSaisissable property.
		/// </summary>
		public static readonly ViewBase<ParamArbre>.ViewValueProperty<ParamArbreView, string> NomArbreSaisissableProperty;

		/// <summary>
		/// Contains metadata about the ParamArbreViewInstance property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ParamArbre, ParamArbreView> ParamArbreViewInstance;

		/// <summary>
		/// Contains metadata about the ArbreId property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamArbre, ParamArbreView, Guid> ArbreIdProperty;
		
		/// <summary>
		/// Contains metadata about the PerimetreId property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamArbre, ParamArbreView, Guid> PerimetreIdProperty;
		
		/// <summary>
		/// Contains metadata about the ProcessusId property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamArbre, ParamArbreView, Guid> ProcessusIdProperty;
		
		/// <summary>
		/// Contains metadata about the BrancheOuvertureId property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamArbre, ParamArbreView, Nullable<Guid>> BrancheOuvertureIdProperty;
		
		/// <summary>
		/// Contains metadata about the EcranId property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamArbre, ParamArbreView, Nullable<Guid>> EcranIdProperty;
		
		/// <summary>
		/// Contains metadata about the EstBrancheOuvertureModifiable property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamArbre, ParamArbreView, Nullable<bool>> EstBrancheOuvertureModifiableProperty;
		
		/// <summary>
		/// Contains metadata about the EstContexteDossier property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamArbre, ParamArbreView, Nullable<bool>> EstContexteDossierProperty;
		
		/// <summary>
		/// Contains metadata about the EstContexteExercice property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamArbre, ParamArbreView, Nullable<bool>> EstContexteExerciceProperty;
		
		/// <summary>
		/// Contains metadata about the EstContextePeriodeDecl property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamArbre, ParamArbreView, Nullable<bool>> EstContextePeriodeDeclProperty;
		
		/// <summary>
		/// Contains metadata about the EstContextePeriodeTrav property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamArbre, ParamArbreView, Nullable<bool>> EstContextePeriodeTravProperty;
		
		/// <summary>
		/// Contains metadata about the EstLivre property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamArbre, ParamArbreView, Nullable<bool>> EstLivreProperty;
		
		/// <summary>
		/// Contains metadata about the EstControleCouverture property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamArbre, ParamArbreView, Nullable<bool>> EstControleCouvertureProperty;
		
		/// <summary>
		/// Contains metadata about the ListeDonneeControle property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<ParamArbre, ParamArbreView, ParamControleCouvertureArbre, ParamControleCouvertureArbreView> ListeDonneeControleProperty;
		
		/// <summary>
		/// Contains metadata about the OrdreArbreDansMenu property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamArbre, ParamArbreView, Nullable<int>> OrdreArbreDansMenuProperty;
		
		/// <summary>
		/// Contains metadata about the EstAffiche property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamArbre, ParamArbreView, Nullable<bool>> EstAfficheProperty;
		
		/// <summary>
		/// Contains metadata about the EstSupprimee property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamArbre, ParamArbreView, Nullable<bool>> EstSupprimeeProperty;
		
		/// <summary>
		/// Contains metadata about the ContenuMenuId property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamArbre, ParamArbreView, Guid> ContenuMenuIdProperty;
		
		/// <summary>
		/// Contains metadata about the PerimetreContenuMenuId property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamArbre, ParamArbreView, Guid> PerimetreContenuMenuIdProperty;
		
		/// <summary>
		/// Contains metadata about the NomAfficheDom property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ParamArbre, ParamArbreView, NomAffiche, NomAfficheView> NomAfficheDomProperty;
		
		/// <summary>
		/// Contains metadata about the NomAfficheStd property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ParamArbre, ParamArbreView, NomAffiche, NomAfficheView> NomAfficheStdProperty;
		
		/// <summary>
		/// Contains metadata about the ArbreCaracteristiqueStd property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ParamArbre, ParamArbreView, ParamArbreCaracteristique, ParamArbreCaracteristiqueView> ArbreCaracteristiqueStdProperty;
		
		/// <summary>
		/// Contains metadata about the ArbreCaracteristiqueDom property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ParamArbre, ParamArbreView, ParamArbreCaracteristique, ParamArbreCaracteristiqueView> ArbreCaracteristiqueDomProperty;

		static ParamArbreView()
		{
			// Enregistrement de la logique marier pour le NomArbreSaisissable
			NomArbreSaisissableProperty = new ViewValueProperty<ParamArbreView, string>(
				"NomArbreSaisissable", 
				ViewPropertyOptions.None);
			NomArbreSaisissableProperty.Changed += NomArbreSaisissableProperty_Changed;
			NomArbreSaisissableProperty.MaxLength = 80;
			
			ParamArbreViewInstance = new EntityInstanceProperty<ParamArbre, ParamArbreView>();
			ArbreIdProperty = new EntityValueProperty<ParamArbre, ParamArbreView, Guid>("ArbreId");
			PerimetreIdProperty = new EntityValueProperty<ParamArbre, ParamArbreView, Guid>("PerimetreId");
			ProcessusIdProperty = new EntityValueProperty<ParamArbre, ParamArbreView, Guid>("ProcessusId");
			BrancheOuvertureIdProperty = new EntityValueProperty<ParamArbre, ParamArbreView, Nullable<Guid>>("BrancheOuvertureId");
			EcranIdProperty = new EntityValueProperty<ParamArbre, ParamArbreView, Nullable<Guid>>("EcranId");
			EstBrancheOuvertureModifiableProperty = new EntityValueProperty<ParamArbre, ParamArbreView, Nullable<bool>>("EstBrancheOuvertureModifiable");
			EstContexteDossierProperty = new EntityValueProperty<ParamArbre, ParamArbreView, Nullable<bool>>("EstContexteDossier");
			EstContexteExerciceProperty = new EntityValueProperty<ParamArbre, ParamArbreView, Nullable<bool>>("EstContexteExercice");
			EstContextePeriodeDeclProperty = new EntityValueProperty<ParamArbre, ParamArbreView, Nullable<bool>>("EstContextePeriodeDecl");
			EstContextePeriodeTravProperty = new EntityValueProperty<ParamArbre, ParamArbreView, Nullable<bool>>("EstContextePeriodeTrav");
			EstLivreProperty = new EntityValueProperty<ParamArbre, ParamArbreView, Nullable<bool>>("EstLivre");
			EstControleCouvertureProperty = new EntityValueProperty<ParamArbre, ParamArbreView, Nullable<bool>>("EstControleCouverture");
			ListeDonneeControleProperty = new EntityListProperty<ParamArbre, ParamArbreView, ParamControleCouvertureArbre, ParamControleCouvertureArbreView>("ListeDonneeControle");
			OrdreArbreDansMenuProperty = new EntityValueProperty<ParamArbre, ParamArbreView, Nullable<int>>("OrdreArbreDansMenu");
			EstAfficheProperty = new EntityValueProperty<ParamArbre, ParamArbreView, Nullable<bool>>("EstAffiche");
			EstSupprimeeProperty = new EntityValueProperty<ParamArbre, ParamArbreView, Nullable<bool>>("EstSupprimee");
			ContenuMenuIdProperty = new EntityValueProperty<ParamArbre, ParamArbreView, Guid>("ContenuMenuId");
			PerimetreContenuMenuIdProperty = new EntityValueProperty<ParamArbre, ParamArbreView, Guid>("PerimetreContenuMenuId");
			NomAfficheDomProperty = new EntityReferenceProperty<ParamArbre, ParamArbreView, NomAffiche, NomAfficheView>("NomAfficheDom");
			NomAfficheStdProperty = new EntityReferenceProperty<ParamArbre, ParamArbreView, NomAffiche, NomAfficheView>("NomAfficheStd");
			ArbreCaracteristiqueStdProperty = new EntityReferenceProperty<ParamArbre, ParamArbreView, ParamArbreCaracteristique, ParamArbreCaracteristiqueView>("ArbreCaracteristiqueStd");
			ArbreCaracteristiqueDomProperty = new EntityReferenceProperty<ParamArbre, ParamArbreView, ParamArbreCaracteristique, ParamArbreCaracteristiqueView>("ArbreCaracteristiqueDom");
			ParamArbreViewInstance.Initialized += ParamArbreViewInstance_Initialized;
			ParamArbreViewInstance.SetDefaultValues += ParamArbreViewInstance_SetDefaultValues;
		}
		
		private static void ParamArbreViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ParamArbre, ParamArbreView> e)
		{
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
			{
				return;
			}

			if (ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre == EnumPerimetre.CodeDomaine)
			{
				e.EntityView.NomArbreSaisissable = (e.EntityView.NomAfficheDom != null) ? e.EntityView.NomAfficheDom.Titre : string.Empty;
			}
			else
			{
				e.EntityView.NomArbreSaisissable = (e.EntityView.NomAfficheStd != null) ?  e.EntityView.NomAfficheStd.Titre : string.Empty;
			}
		}

		private static void ParamArbreViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamArbre, ParamArbreView> e)
		{
			e.NewEntity.ArbreId = Guid.NewGuid();
			e.NewEntity.PerimetreId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
			e.NewEntity.ContenuMenuId = Guid.NewGuid();
			e.NewEntity.PerimetreContenuMenuId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
			if (ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre == EnumPerimetre.CodeDomaine)
			{
				e.NewEntity.NomAfficheDom = new NomAffiche{
				    ElementId = e.NewEntity.ArbreId,
				    TypeNomAffiche = EnumTypeNomAffiche.Arbre,
				};
				e.NewEntity.ArbreCaracteristiqueDom = new ParamArbreCaracteristique{
					EstVisaUtilisable = EnumOuiNon.Non
			    };

			}
			else
			{
				e.NewEntity.NomAfficheStd = new NomAffiche{
				    ElementId = e.NewEntity.ArbreId,
				    TypeNomAffiche = EnumTypeNomAffiche.Arbre,
				};
				e.NewEntity.ArbreCaracteristiqueStd = new ParamArbreCaracteristique{
					EstVisaUtilisable = EnumOuiNon.Non
			    };
			}
			e.NewEntity.ListeDonneeControle = new System.Collections.Generic.List<ParamControleCouvertureArbre>();
			e.NewEntity.EstAffiche = true;
		}

		/// <summary>
		/// Method called when NomArbreSaisissable value changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs&lt;ParamArbre, ParamArbreView, string&gt;" /> instance containing the event data.</param>
		private static void NomArbreSaisissableProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamArbre, ParamArbreView, string> e)
		{
			if (ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre == EnumPerimetre.CodeDomaine)
			{
				if (e.EntityView.NomAfficheDom != null)
				{
					e.EntityView.NomAfficheDom.SetValueWithoutEdit<NomAfficheView, string>(NomAfficheView.TitreProperty, e.CurrentValue);
					e.EntityView.NomAfficheDom.EstEnModification = true;
				}
			}
			else if (e.EntityView.NomAfficheStd != null)
			{
				e.EntityView.NomAfficheStd.SetValueWithoutEdit<NomAfficheView, string>(NomAfficheView.TitreProperty, e.CurrentValue);
			}
		}

		/// <summary>
		/// Nom a afficher.
		/// </summary>
		public string NomAAfficher
		{
			get
			{
				return (NomAfficheDom != null && !string.IsNullOrEmpty(NomAfficheDom.Titre))
					? NomAfficheDom.Titre
					: (NomAfficheStd != null)
						? NomAfficheStd.Titre
						: string.Empty;
			}
		}

		/// <summary>
		/// Définition du droit de l'utilisateur à modifier l'écran rattaché à un arbre
		/// </summary>
		public RightType DroitModiferEcranRattache
		{
			get
			{
				return !GuidHelper.IsEqual(this.PerimetreId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif)
							? RightType.ReadOnly
							: RightType.Update;
			}
		}

		/// <summary>
		/// Gets or sets the NomArbreSaisissable.
		/// </summary>
		public string NomArbreSaisissable
		{
			get { return GetValue<string>(NomArbreSaisissableProperty); }
			set { SetValue<string>(NomArbreSaisissableProperty, value); }
		}

		/// <summary>
		/// Gets or sets the ArbreId.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid ArbreId
		{
			get { return GetValue<Guid>(ArbreIdProperty); }
			set { SetValue<Guid>(ArbreIdProperty, value); }
		}

		/// <summary>
		/// Gets or sets the PerimetreId.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid PerimetreId
		{
			get { return GetValue<Guid>(PerimetreIdProperty); }
			set { SetValue<Guid>(PerimetreIdProperty, value); }
		}

		/// <summary>
		/// Gets or sets the ProcessusId.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid ProcessusId
		{
			get { return GetValue<Guid>(ProcessusIdProperty); }
			set { SetValue<Guid>(ProcessusIdProperty, value); }
		}

		/// <summary>
		/// Gets or sets the BrancheOuvertureId.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Guid> BrancheOuvertureId
		{
			get { return GetValue<Nullable<Guid>>(BrancheOuvertureIdProperty); }
			set { SetValue<Nullable<Guid>>(BrancheOuvertureIdProperty, value); }
		}

		/// <summary>
		/// Gets or sets the EcranId.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Guid> EcranId
		{
			get { return GetValue<Nullable<Guid>>(EcranIdProperty); }
			set { SetValue<Nullable<Guid>>(EcranIdProperty, value); }
		}

		/// <summary>
		/// Gets or sets the EstBrancheOuvertureModifiable.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstBrancheOuvertureModifiable
		{
			get { return GetValue<Nullable<bool>>(EstBrancheOuvertureModifiableProperty); }
			set { SetValue<Nullable<bool>>(EstBrancheOuvertureModifiableProperty, value); }
		}

		/// <summary>
		/// Gets or sets the EstContexteDossier.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstContexteDossier
		{
			get { return GetValue<Nullable<bool>>(EstContexteDossierProperty); }
			set { SetValue<Nullable<bool>>(EstContexteDossierProperty, value); }
		}

		/// <summary>
		/// Gets or sets the EstContexteExercice.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstContexteExercice
		{
			get { return GetValue<Nullable<bool>>(EstContexteExerciceProperty); }
			set { SetValue<Nullable<bool>>(EstContexteExerciceProperty, value); }
		}

		/// <summary>
		/// Gets or sets the EstContextePeriodeDecl.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstContextePeriodeDecl
		{
			get { return GetValue<Nullable<bool>>(EstContextePeriodeDeclProperty); }
			set { SetValue<Nullable<bool>>(EstContextePeriodeDeclProperty, value); }
		}

		/// <summary>
		/// Gets or sets the EstContextePeriodeTrav.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstContextePeriodeTrav
		{
			get { return GetValue<Nullable<bool>>(EstContextePeriodeTravProperty); }
			set { SetValue<Nullable<bool>>(EstContextePeriodeTravProperty, value); }
		}

		/// <summary>
		/// Gets or sets the EstLivre.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstLivre
		{
			get { return GetValue<Nullable<bool>>(EstLivreProperty); }
			set { SetValue<Nullable<bool>>(EstLivreProperty, value); }
		}

		/// <summary>
		/// Gets or sets the EstControleCouverture.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstControleCouverture
		{
			get { return GetValue<Nullable<bool>>(EstControleCouvertureProperty); }
			set { SetValue<Nullable<bool>>(EstControleCouvertureProperty, value); }
		}

		/// <summary>
		/// Gets the ListeDonneeControle.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<ParamControleCouvertureArbreView> ListeDonneeControle
		{
			get { return GetValue<ListView<ParamControleCouvertureArbreView>>(ListeDonneeControleProperty); }
		}

		/// <summary>
		/// Gets or sets the OrdreArbreDansMenu.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<int> OrdreArbreDansMenu
		{
			get { return GetValue<Nullable<int>>(OrdreArbreDansMenuProperty); }
			set { SetValue<Nullable<int>>(OrdreArbreDansMenuProperty, value); }
		}

		/// <summary>
		/// Gets or sets the EstAffiche.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstAffiche
		{
			get { return GetValue<Nullable<bool>>(EstAfficheProperty); }
			set { SetValue<Nullable<bool>>(EstAfficheProperty, value); }
		}

		/// <summary>
		/// Gets or sets the EstSupprimee.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstSupprimee
		{
			get { return GetValue<Nullable<bool>>(EstSupprimeeProperty); }
			set { SetValue<Nullable<bool>>(EstSupprimeeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the ContenuMenuId.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid ContenuMenuId
		{
			get { return GetValue<Guid>(ContenuMenuIdProperty); }
			set { SetValue<Guid>(ContenuMenuIdProperty, value); }
		}

		/// <summary>
		/// Gets or sets the PerimetreContenuMenuId.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid PerimetreContenuMenuId
		{
			get { return GetValue<Guid>(PerimetreContenuMenuIdProperty); }
			set { SetValue<Guid>(PerimetreContenuMenuIdProperty, value); }
		}

		/// <summary>
		/// Gets the NomAfficheDom.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public NomAfficheView NomAfficheDom
		{
			get { return GetValue<NomAfficheView>(NomAfficheDomProperty); }
		}

		/// <summary>
		/// Gets the NomAfficheStd.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public NomAfficheView NomAfficheStd
		{
			get { return GetValue<NomAfficheView>(NomAfficheStdProperty); }
		}

		/// <summary>
		/// Gets the ArbreCaracteristiqueStd.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ParamArbreCaracteristiqueView ArbreCaracteristiqueStd
		{
			get { return GetValue<ParamArbreCaracteristiqueView>(ArbreCaracteristiqueStdProperty); }
		}

		/// <summary>
		/// Gets the ArbreCaracteristiqueDom.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ParamArbreCaracteristiqueView ArbreCaracteristiqueDom
		{
			get { return GetValue<ParamArbreCaracteristiqueView>(ArbreCaracteristiqueDomProperty); }
		}
	}
}
