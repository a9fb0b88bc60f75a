using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.CFGIP.General.Tiers
{
	public class EtablissementDescriptionView : EntityViewBase<EtablissementDescription>
	{
		#region public static final EntityInstanceProperty EtablissementDescriptionViewInstance
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityInstanceProperty<EtablissementDescription, EtablissementDescriptionView> EtablissementDescriptionViewInstance = new EntityInstanceProperty<EtablissementDescription, EtablissementDescriptionView>();
		
		#endregion // public static final EntityInstanceProperty EtablissementDescriptionViewInstance



		#region public static final EntityValueProperty CodeNafIdProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.String> CodeNafIdProperty = new EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.String>("CodeNafId");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public string CodeNafId
		{
			get { return GetValue(CodeNafIdProperty); }
			set { SetValue(CodeNafIdProperty, value); }
		}
		
		#endregion // public static final EntityValueProperty CodeNafIdProperty
		
		#region public static final EntityReferenceProperty AdresseProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityReferenceProperty<EtablissementDescription, EtablissementDescriptionView, Adresse, AdresseView> AdresseProperty = new EntityReferenceProperty<EtablissementDescription, EtablissementDescriptionView, Adresse, AdresseView>("Adresse");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public AdresseView Adresse
		{
			get { return GetValue(AdresseProperty); }
		}
		
		#endregion // public static final EntityReferenceProperty AdresseProperty
		
		#region public static final EntityValueProperty CodeCPFProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.String> CodeCPFProperty = new EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.String>("CodeCPF");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public string CodeCPF
		{
			get { return GetValue(CodeCPFProperty); }
			set { SetValue(CodeCPFProperty, value); }
		}
		
		#endregion // public static final EntityValueProperty CodeCPFProperty
		
		#region public static final EntityValueProperty DenominationProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.String> DenominationProperty = new EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.String>("Denomination");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public string Denomination
		{
			get { return GetValue(DenominationProperty); }
			set { SetValue(DenominationProperty, value); }
		}
		
		#endregion // public static final EntityValueProperty DenominationProperty
		
		#region public static final EntityValueProperty NomCommercialProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.String> NomCommercialProperty = new EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.String>("NomCommercial");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public string NomCommercial
		{
			get { return GetValue(NomCommercialProperty); }
			set { SetValue(NomCommercialProperty, value); }
		}
		
		#endregion // public static final EntityValueProperty NomCommercialProperty
		
		#region public static final EntityValueProperty LibelleActiviteProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.String> LibelleActiviteProperty = new EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.String>("LibelleActivite");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public string LibelleActivite
		{
			get { return GetValue(LibelleActiviteProperty); }
			set { SetValue(LibelleActiviteProperty, value); }
		}
		
		#endregion // public static final EntityValueProperty LibelleActiviteProperty
		
		#region public static final EntityValueProperty AssujettiTaxeApprentissageProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.Nullable<System.Boolean>> AssujettiTaxeApprentissageProperty = new EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.Nullable<System.Boolean>>("AssujettiTaxeApprentissage");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public System.Nullable<System.Boolean> AssujettiTaxeApprentissage
		{
			get { return GetValue(AssujettiTaxeApprentissageProperty); }
			set { SetValue(AssujettiTaxeApprentissageProperty, value); }
		}
		
		#endregion // public static final EntityValueProperty AssujettiTaxeApprentissageProperty
		
		#region public static final EntityValueProperty AssujettiTaxeFormationProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.Nullable<System.Boolean>> AssujettiTaxeFormationProperty = new EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.Nullable<System.Boolean>>("AssujettiTaxeFormation");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public System.Nullable<System.Boolean> AssujettiTaxeFormation
		{
			get { return GetValue(AssujettiTaxeFormationProperty); }
			set { SetValue(AssujettiTaxeFormationProperty, value); }
		}
		
		#endregion // public static final EntityValueProperty AssujettiTaxeFormationProperty
		
		#region public static final EntityValueProperty AssujettiTvaProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.Nullable<System.Boolean>> AssujettiTvaProperty = new EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.Nullable<System.Boolean>>("AssujettiTva");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public System.Nullable<System.Boolean> AssujettiTva
		{
			get { return GetValue(AssujettiTvaProperty); }
			set { SetValue(AssujettiTvaProperty, value); }
		}
		
		#endregion // public static final EntityValueProperty AssujettiTvaProperty
		
		#region public static final EntityValueProperty PourcentageAssujettiTvaProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.Nullable<System.Decimal>> PourcentageAssujettiTvaProperty = new EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.Nullable<System.Decimal>>("PourcentageAssujettiTva");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public System.Nullable<System.Decimal> PourcentageAssujettiTva
		{
			get { return GetValue(PourcentageAssujettiTvaProperty); }
			set { SetValue(PourcentageAssujettiTvaProperty, value); }
		}
		
		#endregion // public static final EntityValueProperty PourcentageAssujettiTvaProperty
		
		#region public static final EntityValueProperty CommentaireProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.String> CommentaireProperty = new EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.String>("Commentaire");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public string Commentaire
		{
			get { return GetValue(CommentaireProperty); }
			set { SetValue(CommentaireProperty, value); }
		}
		
		#endregion // public static final EntityValueProperty CommentaireProperty
		
		#region public static final EntityValueProperty IdentiqueEntrepriseProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.Nullable<System.Boolean>> IdentiqueEntrepriseProperty = new EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.Nullable<System.Boolean>>("IdentiqueEntreprise");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public System.Nullable<System.Boolean> IdentiqueEntreprise
		{
			get { return GetValue(IdentiqueEntrepriseProperty); }
			set { SetValue(IdentiqueEntrepriseProperty, value); }
		}
		
		#endregion // public static final EntityValueProperty IdentiqueEntrepriseProperty
		
		#region public static final EntityValueProperty ADateProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.Nullable<System.DateTime>> ADateProperty = new EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.Nullable<System.DateTime>>("ADate");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public System.Nullable<System.DateTime> ADate
		{
			get { return GetValue(ADateProperty); }
			set { SetValue(ADateProperty, value); }
		}
		
		#endregion // public static final EntityValueProperty ADateProperty
		
		#region public static final EntityValueProperty TypeAdresseCorrespondanceProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance>> TypeAdresseCorrespondanceProperty = new EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance>>("TypeAdresseCorrespondance");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance> TypeAdresseCorrespondance
		{
			get { return GetValue(TypeAdresseCorrespondanceProperty); }
			set { SetValue(TypeAdresseCorrespondanceProperty, value); }
		}
		
		#endregion // public static final EntityValueProperty TypeAdresseCorrespondanceProperty
		
		#region public static final EntityValueProperty AssocieAdresseCorrespondanceTiersIdProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.Nullable<System.Guid>> AssocieAdresseCorrespondanceTiersIdProperty = new EntityValueProperty<EtablissementDescription, EtablissementDescriptionView, System.Nullable<System.Guid>>("AssocieAdresseCorrespondanceTiersId");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public System.Nullable<System.Guid> AssocieAdresseCorrespondanceTiersId
		{
			get { return GetValue(AssocieAdresseCorrespondanceTiersIdProperty); }
			set { SetValue(AssocieAdresseCorrespondanceTiersIdProperty, value); }
		}
		
		#endregion // public static final EntityValueProperty AssocieAdresseCorrespondanceTiersIdProperty
		
		#region public static final EntityReferenceProperty AdresseCorrespondanceProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityReferenceProperty<EtablissementDescription, EtablissementDescriptionView, Adresse, AdresseView> AdresseCorrespondanceProperty = new EntityReferenceProperty<EtablissementDescription, EtablissementDescriptionView, Adresse, AdresseView>("AdresseCorrespondance");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public AdresseView AdresseCorrespondance
		{
			get { return GetValue(AdresseCorrespondanceProperty); }
		}
		
		#endregion // public static final EntityReferenceProperty AdresseCorrespondanceProperty
	}
}
