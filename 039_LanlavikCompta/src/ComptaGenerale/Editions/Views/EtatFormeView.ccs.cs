using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Views
{
	public class EtatFormeView : EntityViewBase<EtatForme>
	{
		#region Constants, Fields

		#region Fields

		public static readonly EntityReferenceProperty<EtatFormeView, CriteresEditionBase, IViewBase<CriteresEditionBase>> CriteresGenerationProperty = new EntityReferenceProperty<EtatFormeView, CriteresEditionBase, IViewBase<CriteresEditionBase>>("CriteresGeneration");

		#endregion

		#region Properties

		#region Property Descriptions

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<EtatForme, EtatFormeView> EtatFormeViewInstance = new EntityInstanceProperty<EtatForme, EtatFormeView>();
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> BacImprimanteProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("BacImprimante");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> CodeFormeProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("CodeForme");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> CodeFormeAncienProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("CodeFormeAncien");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, bool?> EstBacForceProperty = new EntityValueProperty<EtatForme, EtatFormeView, bool?>("EstBacForce");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, bool?> EstCriterePrioritaireProperty = new EntityValueProperty<EtatForme, EtatFormeView, bool?>("EstCriterePrioritaire");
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
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, ModeAffichageSommaire?> MdeAffichageSommaireProperty = new EntityValueProperty<EtatForme, EtatFormeView, ModeAffichageSommaire?>("MdeAffichageSommaire");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, ModeRectoVerso?> ModeRectoVersoProperty = new EntityValueProperty<EtatForme, EtatFormeView, ModeRectoVerso?>("ModeRectoVerso");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, int?> OrdreProperty = new EntityValueProperty<EtatForme, EtatFormeView, int?>("Ordre");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, Guid?> PerimetreIdFormeProperty = new EntityValueProperty<EtatForme, EtatFormeView, Guid?>("PerimetreIdForme");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, TypePropriete?> ProprieteFormeAncienProperty = new EntityValueProperty<EtatForme, EtatFormeView, TypePropriete?>("ProprieteFormeAncien");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, QualiteImpression?> QualiteBrouillonProperty = new EntityValueProperty<EtatForme, EtatFormeView, QualiteImpression?>("QualiteBrouillon");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, QualiteImpression?> QualiteNormaleProperty = new EntityValueProperty<EtatForme, EtatFormeView, QualiteImpression?>("QualiteNormale");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, TypeForme?> TypeFormeAncienProperty = new EntityValueProperty<EtatForme, EtatFormeView, TypeForme?>("TypeFormeAncien");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, TypeForme?> TypeFormeIdProperty = new EntityValueProperty<EtatForme, EtatFormeView, TypeForme?>("TypeFormeId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<EtatForme, EtatFormeView, EtatFormeDestinataire, EtatFormeDestinataireView> ListeDestinataireProperty = new EntityListProperty<EtatForme, EtatFormeView, EtatFormeDestinataire, EtatFormeDestinataireView>("ListeDestinataire");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<EtatForme, EtatFormeView, FilterElement, FilterElementView> ListeConditionVisibiliteProperty = new EntityListProperty<EtatForme, EtatFormeView, FilterElement, FilterElementView>("ListeConditionVisibilite");

		#endregion

		#endregion

		#endregion

		#region Accessors

		public IViewBase<CriteresEditionBase> CriteresGeneration
		{
			get { return GetValue(CriteresGenerationProperty); }
		}

		#region Property Accessors

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string BacImprimante
		{
			get { return GetValue(BacImprimanteProperty); }
			set { SetValue(BacImprimanteProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeForme
		{
			get { return GetValue(CodeFormeProperty); }
			set { SetValue(CodeFormeProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeFormeAncien
		{
			get { return GetValue(CodeFormeAncienProperty); }
			set { SetValue(CodeFormeAncienProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstBacForce
		{
			get { return GetValue(EstBacForceProperty); }
			set { SetValue(EstBacForceProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstCriterePrioritaire
		{
			get { return GetValue(EstCriterePrioritaireProperty); }
			set { SetValue(EstCriterePrioritaireProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string ExpressionSommaire
		{
			get { return GetValue(ExpressionSommaireProperty); }
			set { SetValue(ExpressionSommaireProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string ExpressionTitre
		{
			get { return GetValue(ExpressionTitreProperty); }
			set { SetValue(ExpressionTitreProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get { return GetValue(IdProperty); }
			set { SetValue(IdProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Image1
		{
			get { return GetValue(Image1Property); }
			set { SetValue(Image1Property, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Image2
		{
			get { return GetValue(Image2Property); }
			set { SetValue(Image2Property, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibelleSommaire
		{
			get { return GetValue(LibelleSommaireProperty); }
			set { SetValue(LibelleSommaireProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibelleTitre
		{
			get { return GetValue(LibelleTitreProperty); }
			set { SetValue(LibelleTitreProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ModeAffichageSommaire? MdeAffichageSommaire
		{
			get { return GetValue(MdeAffichageSommaireProperty); }
			set { SetValue(MdeAffichageSommaireProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ModeRectoVerso? ModeRectoVerso
		{
			get { return GetValue(ModeRectoVersoProperty); }
			set { SetValue(ModeRectoVersoProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? Ordre
		{
			get { return GetValue(OrdreProperty); }
			set { SetValue(OrdreProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid? PerimetreIdForme
		{
			get { return GetValue(PerimetreIdFormeProperty); }
			set { SetValue(PerimetreIdFormeProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypePropriete? ProprieteFormeAncien
		{
			get { return GetValue(ProprieteFormeAncienProperty); }
			set { SetValue(ProprieteFormeAncienProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public QualiteImpression? QualiteBrouillon
		{
			get { return GetValue(QualiteBrouillonProperty); }
			set { SetValue(QualiteBrouillonProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public QualiteImpression? QualiteNormale
		{
			get { return GetValue(QualiteNormaleProperty); }
			set { SetValue(QualiteNormaleProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeForme? TypeFormeAncien
		{
			get { return GetValue(TypeFormeAncienProperty); }
			set { SetValue(TypeFormeAncienProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeForme? TypeFormeId
		{
			get { return GetValue(TypeFormeIdProperty); }
			set { SetValue(TypeFormeIdProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<EtatFormeDestinataireView> ListeDestinataire
		{
			get { return GetValue(ListeDestinataireProperty); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<FilterElementView> ListeConditionVisibilite
		{
			get { return GetValue(ListeConditionVisibiliteProperty); }
		}
		#endregion

		#endregion
	}
}
