using System;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
	public class EntrepriseDescriptionInfosComptablesView : EntityViewBase<EntrepriseDescriptionInfosComptables>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView> EntrepriseDescriptionInfosComptablesViewInstance = new EntityInstanceProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeCynebexNiveau?> TypeCynebexNiveauProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeCynebexNiveau?>("TypeCynebexNiveau");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeCynebexNiveau? TypeCynebexNiveau
		{
			get
			{
				return GetValue<TypeCynebexNiveau?>(TypeCynebexNiveauProperty);
			}
			set
			{
				SetValue(TypeCynebexNiveauProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeDossier?> TypeDossierIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeDossier?>("TypeDossierId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeDossier? TypeDossierId
		{
			get
			{
				return GetValue<TypeDossier?>(TypeDossierIdProperty);
			}
			set
			{
				SetValue(TypeDossierIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeComptabiliteTenu?> ComptabiliteTenueIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeComptabiliteTenu?>("ComptabiliteTenueId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeComptabiliteTenu? ComptabiliteTenueId
		{
			get
			{
				return GetValue<TypeComptabiliteTenu?>(ComptabiliteTenueIdProperty);
			}
			set
			{
				SetValue(ComptabiliteTenueIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, ModeTenueComptabilite?> ModeTenueComptabiliteIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, ModeTenueComptabilite?>("ModeTenueComptabiliteId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ModeTenueComptabilite? ModeTenueComptabiliteId
		{
			get
			{
				return GetValue<ModeTenueComptabilite?>(ModeTenueComptabiliteIdProperty);
			}
			set
			{
				SetValue(ModeTenueComptabiliteIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Guid?> CodeActiviteIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Guid?>("CodeActiviteId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid? CodeActiviteId
		{
			get
			{
				return GetValue<Guid?>(CodeActiviteIdProperty);
			}
			set
			{
				SetValue(CodeActiviteIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Guid?> CategorieServiceIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Guid?>("CategorieServiceId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid? CategorieServiceId
		{
			get
			{
				return GetValue<Guid?>(CategorieServiceIdProperty);
			}
			set
			{
				SetValue(CategorieServiceIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?> EstBlocageAccesDossierProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?>("EstBlocageAccesDossier");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstBlocageAccesDossier
		{
			get
			{
				return GetValue<bool?>(EstBlocageAccesDossierProperty);
			}
			set
			{
				SetValue(EstBlocageAccesDossierProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?> EstDossierDeTestProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?>("EstDossierDeTest");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstDossierDeTest
		{
			get
			{
				return GetValue<bool?>(EstDossierDeTestProperty);
			}
			set
			{
				SetValue(EstDossierDeTestProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?> EstDossierEnRepriseBalanceProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?>("EstDossierEnRepriseBalance");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstDossierEnRepriseBalance
		{
			get
			{
				return GetValue<bool?>(EstDossierEnRepriseBalanceProperty);
			}
			set
			{
				SetValue(EstDossierEnRepriseBalanceProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?> EstTenuSurTortaliaProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?>("EstTenuSurTortalia");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstTenuSurTortalia
		{
			get
			{
				return GetValue<bool?>(EstTenuSurTortaliaProperty);
			}
			set
			{
				SetValue(EstTenuSurTortaliaProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?> EstTransferablePosteServeurProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?>("EstTransferablePosteServeur");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstTransferablePosteServeur
		{
			get
			{
				return GetValue<bool?>(EstTransferablePosteServeurProperty);
			}
			set
			{
				SetValue(EstTransferablePosteServeurProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, string> LibelleDossierTortaliaProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, string>("LibelleDossierTortalia");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibelleDossierTortalia
		{
			get
			{
				return GetValue<string>(LibelleDossierTortaliaProperty);
			}
			set
			{
				SetValue(LibelleDossierTortaliaProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, string> MotDePasseProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, string>("MotDePasse");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string MotDePasse
		{
			get
			{
				return GetValue<string>(MotDePasseProperty);
			}
			set
			{
				SetValue(MotDePasseProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeFacturationClient?> TypeFacturationClientIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeFacturationClient?>("TypeFacturationClientId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeFacturationClient? TypeFacturationClientId
		{
			get
			{
				return GetValue<TypeFacturationClient?>(TypeFacturationClientIdProperty);
			}
			set
			{
				SetValue(TypeFacturationClientIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?> EstGestionDeviseProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?>("EstGestionDevise");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstGestionDevise
		{
			get
			{
				return GetValue<bool?>(EstGestionDeviseProperty);
			}
			set
			{
				SetValue(EstGestionDeviseProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?> QualificationRelevesBancairesCynebexProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?>("QualificationRelevesBancairesCynebex");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? QualificationRelevesBancairesCynebex
		{
			get
			{
				return GetValue<bool?>(QualificationRelevesBancairesCynebexProperty);
			}
			set
			{
				SetValue(QualificationRelevesBancairesCynebexProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?> RelevesCaisseProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?>("RelevesCaisse");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? RelevesCaisse
		{
			get
			{
				return GetValue<bool?>(RelevesCaisseProperty);
			}
			set
			{
				SetValue(RelevesCaisseProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeComptaClient> TypeComptaClientIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeComptaClient>("TypeComptaClientId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeComptaClient TypeComptaClientId
		{
			get
			{
				return GetValue<TypeComptaClient>(TypeComptaClientIdProperty);
			}
			set
			{
				SetValue(TypeComptaClientIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, ParametreComptaCollaboratif, ParametreComptaCollaboratifView> ListeParametreComptaCollaboratifProperty = new EntityListProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, ParametreComptaCollaboratif, ParametreComptaCollaboratifView>("ListeParametreComptaCollaboratif");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<ParametreComptaCollaboratifView> ListeParametreComptaCollaboratif
		{
			get
			{
				return GetValue<ListView<ParametreComptaCollaboratifView>>(ListeParametreComptaCollaboratifProperty);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?> RelevesBancairesClientAutonomeProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?>("RelevesBancairesClientAutonome");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? RelevesBancairesClientAutonome
		{
			get
			{
				return GetValue<bool?>(RelevesBancairesClientAutonomeProperty);
			}
			set
			{
				SetValue(RelevesBancairesClientAutonomeProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?> EstLieElrenexProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?>("EstLieElrenex");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstLieElrenex
		{
			get
			{
				return GetValue<bool?>(EstLieElrenexProperty);
			}
			set
			{
				SetValue(EstLieElrenexProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeFacturationElectroniqueClient?> TypeFacturationElectroniqueClientIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeFacturationElectroniqueClient?>("TypeFacturationElectroniqueClientId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeFacturationElectroniqueClient? TypeFacturationElectroniqueClientId
		{
			get
			{
				return GetValue<TypeFacturationElectroniqueClient?>(TypeFacturationElectroniqueClientIdProperty);
			}
			set
			{
				SetValue(TypeFacturationElectroniqueClientIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?> EstTenuSurBobbeeProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?>("EstTenuSurBobbee");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstTenuSurBobbee
		{
			get
			{
				return GetValue<bool?>(EstTenuSurBobbeeProperty);
			}
			set
			{
				SetValue(EstTenuSurBobbeeProperty, value);
			}
		}

	}
}
