namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ListeVersionEtat
{
	using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Editions;
    using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
    using Lanlavik.Data.AdvancedFilter;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

	/// <summary>
	/// Définition de la classe EtatFormeView
    /// </summary>
	public class EtatFormeView : EntityViewBase<EtatForme>
	{
    	#region A propos des PropertyDescriptors

		#region Déclarations
	    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityInstanceProperty<EtatForme, EtatFormeView> EtatFormeViewInstance = new EntityInstanceProperty<EtatForme, EtatFormeView>();
	    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> BacImprimanteProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("BacImprimante");
	    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> CodeFormeProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("CodeForme");
	    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> CodeFormeAncienProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("CodeFormeAncien");
	    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<EtatForme, EtatFormeView, Nullable<bool>> EstBacForceProperty = new EntityValueProperty<EtatForme, EtatFormeView, Nullable<bool>>("EstBacForce");
	    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<EtatForme, EtatFormeView, Nullable<bool>> EstCriterePrioritaireProperty = new EntityValueProperty<EtatForme, EtatFormeView, Nullable<bool>>("EstCriterePrioritaire");
	    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> ExpressionSommaireProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("ExpressionSommaire");
	    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> ExpressionTitreProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("ExpressionTitre");
	    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<EtatForme, EtatFormeView, Guid> IdProperty = new EntityValueProperty<EtatForme, EtatFormeView, Guid>("Id");
	    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> Image1Property = new EntityValueProperty<EtatForme, EtatFormeView, string>("Image1");
	    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> Image2Property = new EntityValueProperty<EtatForme, EtatFormeView, string>("Image2");
	    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> LibelleSommaireProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("LibelleSommaire");
	    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> LibelleTitreProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("LibelleTitre");
	    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<EtatForme, EtatFormeView, Nullable<ModeAffichageSommaire>> MdeAffichageSommaireProperty = new EntityValueProperty<EtatForme, EtatFormeView, Nullable<ModeAffichageSommaire>>("MdeAffichageSommaire");
	    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<EtatForme, EtatFormeView, Nullable<ModeRectoVerso>> ModeRectoVersoProperty = new EntityValueProperty<EtatForme, EtatFormeView, Nullable<ModeRectoVerso>>("ModeRectoVerso");
	    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<EtatForme, EtatFormeView, Nullable<int>> OrdreProperty = new EntityValueProperty<EtatForme, EtatFormeView, Nullable<int>>("Ordre");
	    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<EtatForme, EtatFormeView, Nullable<Guid>> PerimetreIdFormeProperty = new EntityValueProperty<EtatForme, EtatFormeView, Nullable<Guid>>("PerimetreIdForme");
	    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<EtatForme, EtatFormeView, Nullable<TypePropriete>> ProprieteFormeAncienProperty = new EntityValueProperty<EtatForme, EtatFormeView, Nullable<TypePropriete>>("ProprieteFormeAncien");
	    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<EtatForme, EtatFormeView, Nullable<QualiteImpression>> QualiteBrouillonProperty = new EntityValueProperty<EtatForme, EtatFormeView, Nullable<QualiteImpression>>("QualiteBrouillon");
	    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<EtatForme, EtatFormeView, Nullable<QualiteImpression>> QualiteNormaleProperty = new EntityValueProperty<EtatForme, EtatFormeView, Nullable<QualiteImpression>>("QualiteNormale");
	    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<EtatForme, EtatFormeView, Nullable<TypeForme>> TypeFormeAncienProperty = new EntityValueProperty<EtatForme, EtatFormeView, Nullable<TypeForme>>("TypeFormeAncien");
	    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<EtatForme, EtatFormeView, Nullable<TypeForme>> TypeFormeIdProperty = new EntityValueProperty<EtatForme, EtatFormeView, Nullable<TypeForme>>("TypeFormeId");
	    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityListProperty<EtatForme, EtatFormeView, EtatFormeDestinataire, EtatFormeDestinataireView> ListeDestinataireProperty = new EntityListProperty<EtatForme, EtatFormeView, EtatFormeDestinataire, EtatFormeDestinataireView>("ListeDestinataire");
	    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityListProperty<EtatForme, EtatFormeView, FilterElement, FilterElementView> ListeConditionVisibiliteProperty = new EntityListProperty<EtatForme, EtatFormeView, FilterElement, FilterElementView>("ListeConditionVisibilite");
	    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityReferenceProperty<EtatForme, EtatFormeView, CriteresEditionBase, CriteresEditionBaseView> CriteresGenerationProperty = new EntityReferenceProperty<EtatForme, EtatFormeView, CriteresEditionBase, CriteresEditionBaseView>("CriteresGeneration");
		#endregion
		
		#region Accesseurs
		#region BacImprimante
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string BacImprimante {
			get
			{
				return this.GetValue<string>(BacImprimanteProperty);
			}
			set
			{
				this.SetValue<string>(BacImprimanteProperty, value);
			}
		}
		#endregion
		#region CodeForme
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeForme {
			get
			{
				return this.GetValue<string>(CodeFormeProperty);
			}
			set
			{
				this.SetValue<string>(CodeFormeProperty, value);
			}
		}
		#endregion
		#region CodeFormeAncien
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeFormeAncien {
			get
			{
				return this.GetValue<string>(CodeFormeAncienProperty);
			}
			set
			{
				this.SetValue<string>(CodeFormeAncienProperty, value);
			}
		}
		#endregion
		#region EstBacForce
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstBacForce {
			get
			{
				return this.GetValue<Nullable<bool>>(EstBacForceProperty);
			}
			set
			{
				this.SetValue<Nullable<bool>>(EstBacForceProperty, value);
			}
		}
		#endregion
		#region EstCriterePrioritaire
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstCriterePrioritaire {
			get
			{
				return this.GetValue<Nullable<bool>>(EstCriterePrioritaireProperty);
			}
			set
			{
				this.SetValue<Nullable<bool>>(EstCriterePrioritaireProperty, value);
			}
		}
		#endregion
		#region ExpressionSommaire
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string ExpressionSommaire {
			get
			{
				return this.GetValue<string>(ExpressionSommaireProperty);
			}
			set
			{
				this.SetValue<string>(ExpressionSommaireProperty, value);
			}
		}
		#endregion
		#region ExpressionTitre
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string ExpressionTitre {
			get
			{
				return this.GetValue<string>(ExpressionTitreProperty);
			}
			set
			{
				this.SetValue<string>(ExpressionTitreProperty, value);
			}
		}
		#endregion
		#region Id
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id {
			get
			{
				return this.GetValue<Guid>(IdProperty);
			}
			set
			{
				this.SetValue<Guid>(IdProperty, value);
			}
		}
		#endregion
		#region Image1
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Image1 {
			get
			{
				return this.GetValue<string>(Image1Property);
			}
			set
			{
				this.SetValue<string>(Image1Property, value);
			}
		}
		#endregion
		#region Image2
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Image2 {
			get
			{
				return this.GetValue<string>(Image2Property);
			}
			set
			{
				this.SetValue<string>(Image2Property, value);
			}
		}
		#endregion
		#region LibelleSommaire
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibelleSommaire {
			get
			{
				return this.GetValue<string>(LibelleSommaireProperty);
			}
			set
			{
				this.SetValue<string>(LibelleSommaireProperty, value);
			}
		}
		#endregion
		#region LibelleTitre
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibelleTitre {
			get
			{
				return this.GetValue<string>(LibelleTitreProperty);
			}
			set
			{
				this.SetValue<string>(LibelleTitreProperty, value);
			}
		}
		#endregion
		#region MdeAffichageSommaire
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<ModeAffichageSommaire> MdeAffichageSommaire {
			get
			{
				return this.GetValue<Nullable<ModeAffichageSommaire>>(MdeAffichageSommaireProperty);
			}
			set
			{
				this.SetValue<Nullable<ModeAffichageSommaire>>(MdeAffichageSommaireProperty, value);
			}
		}
		#endregion
		#region ModeRectoVerso
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<ModeRectoVerso> ModeRectoVerso {
			get
			{
				return this.GetValue<Nullable<ModeRectoVerso>>(ModeRectoVersoProperty);
			}
			set
			{
				this.SetValue<Nullable<ModeRectoVerso>>(ModeRectoVersoProperty, value);
			}
		}
		#endregion
		#region Ordre
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<int> Ordre {
			get
			{
				return this.GetValue<Nullable<int>>(OrdreProperty);
			}
			set
			{
				this.SetValue<Nullable<int>>(OrdreProperty, value);
			}
		}
		#endregion
		#region PerimetreIdForme
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Guid> PerimetreIdForme {
			get
			{
				return this.GetValue<Nullable<Guid>>(PerimetreIdFormeProperty);
			}
			set
			{
				this.SetValue<Nullable<Guid>>(PerimetreIdFormeProperty, value);
			}
		}
		#endregion
		#region ProprieteFormeAncien
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<TypePropriete> ProprieteFormeAncien {
			get
			{
				return this.GetValue<Nullable<TypePropriete>>(ProprieteFormeAncienProperty);
			}
			set
			{
				this.SetValue<Nullable<TypePropriete>>(ProprieteFormeAncienProperty, value);
			}
		}
		#endregion
		#region QualiteBrouillon
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<QualiteImpression> QualiteBrouillon {
			get
			{
				return this.GetValue<Nullable<QualiteImpression>>(QualiteBrouillonProperty);
			}
			set
			{
				this.SetValue<Nullable<QualiteImpression>>(QualiteBrouillonProperty, value);
			}
		}
		#endregion
		#region QualiteNormale
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<QualiteImpression> QualiteNormale {
			get
			{
				return this.GetValue<Nullable<QualiteImpression>>(QualiteNormaleProperty);
			}
			set
			{
				this.SetValue<Nullable<QualiteImpression>>(QualiteNormaleProperty, value);
			}
		}
		#endregion
		#region TypeFormeAncien
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<TypeForme> TypeFormeAncien {
			get
			{
				return this.GetValue<Nullable<TypeForme>>(TypeFormeAncienProperty);
			}
			set
			{
				this.SetValue<Nullable<TypeForme>>(TypeFormeAncienProperty, value);
			}
		}
		#endregion
		#region TypeFormeId
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<TypeForme> TypeFormeId {
			get
			{
				return this.GetValue<Nullable<TypeForme>>(TypeFormeIdProperty);
			}
			set
			{
				this.SetValue<Nullable<TypeForme>>(TypeFormeIdProperty, value);
			}
		}
		#endregion
		#region ListeDestinataire
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<EtatFormeDestinataireView> ListeDestinataire {
			get
			{
				return this.GetValue<ListView<EtatFormeDestinataireView>>(ListeDestinataireProperty);
			}
		}
		#endregion
		#region ListeConditionVisibilite
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<FilterElementView> ListeConditionVisibilite {
			get
			{
				return this.GetValue<ListView<FilterElementView>>(ListeConditionVisibiliteProperty);
			}
		}
		#endregion
		#region CriteresGeneration
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public CriteresEditionBaseView CriteresGeneration {
			get
			{
				return this.GetValue<CriteresEditionBaseView>(CriteresGenerationProperty);
			}
		}
		#endregion
		#endregion
		#endregion
	}
}
