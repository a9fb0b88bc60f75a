using System;
using Lanlavik.Windows.Data;
// ReSharper disable once RedundantUsingDirective
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.CFGIP.General.Tiers
{
    public class EntrepriseDescriptionInfosComptablesView : EntityViewBase<EntrepriseDescriptionInfosComptables>
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView> EntrepriseDescriptionInfosComptablesViewInstance = new EntityInstanceProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView>();

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
			
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<TypeCynebexNiveau>> TypeCynebexNiveauProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<TypeCynebexNiveau>>("TypeCynebexNiveau");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<TypeDossier>> TypeDossierIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<TypeDossier>>("TypeDossierId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<TypeComptabiliteTenu>> ComptabiliteTenueIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<TypeComptabiliteTenu>>("ComptabiliteTenueId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<ModeTenueComptabilite>> ModeTenueComptabiliteIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<ModeTenueComptabilite>>("ModeTenueComptabiliteId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<Guid>> CodeActiviteIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<Guid>>("CodeActiviteId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]

		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<Guid>> CategorieServiceIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<Guid>>("CategorieServiceId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]

		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<bool>> EstBlocageAccesDossierProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<bool>>("EstBlocageAccesDossier");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]

		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<bool>> EstDossierDeTestProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<bool>>("EstDossierDeTest");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]

		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<bool>> EstDossierEnRepriseBalanceProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<bool>>("EstDossierEnRepriseBalance");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]

		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<bool>> EstTenuSurTortaliaProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<bool>>("EstTenuSurTortalia");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]

		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<bool>> EstTransferablePosteServeurProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<bool>>("EstTransferablePosteServeur");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, String> LibelleDossierTortaliaProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, String>("LibelleDossierTortalia");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, String> MotDePasseProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, String>("MotDePasse");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<TypeFacturationClient>> TypeFacturationClientIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<TypeFacturationClient>>("TypeFacturationClientId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<bool>> EstGestionDeviseProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<bool>>("EstGestionDevise");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<bool>> QualificationRelevesBancairesCynebexProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<bool>>("QualificationRelevesBancairesCynebex");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]

		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<bool>> RelevesCaisseProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<bool>>("RelevesCaisse");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeComptaClient> TypeComptaClientIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeComptaClient>("TypeComptaClientId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]

		public static readonly EntityListProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, CFGIP.General.Tiers.ParametreComptaCollaboratif, ParametreComptaCollaboratifView> ListeParametreComptaCollaboratifProperty = new EntityListProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, CFGIP.General.Tiers.ParametreComptaCollaboratif, ParametreComptaCollaboratifView>("ListeParametreComptaCollaboratif");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<bool>> RelevesBancairesClientAutonomeProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<bool>>("RelevesBancairesClientAutonome");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]

		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<bool>> EstLieElrenexProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<bool>>("EstLieElrenex");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]

		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<TypeFacturationElectroniqueClient>> TypeFacturationElectroniqueClientIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<TypeFacturationElectroniqueClient>>("TypeFacturationElectroniqueClientId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<bool>> EstTenuSurBobbeeProperty = new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Nullable<bool>>("EstTenuSurBobbee");

			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<TypeCynebexNiveau> TypeCynebexNiveau
		{
			get
			{
				return GetValue(TypeCynebexNiveauProperty);
			}
			set
			{
				SetValue(TypeCynebexNiveauProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<TypeDossier> TypeDossierId
		{
			get
			{
				return GetValue(TypeDossierIdProperty);
			}
			set
			{
				SetValue(TypeDossierIdProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<TypeComptabiliteTenu> ComptabiliteTenueId
		{
			get
			{
				return GetValue(ComptabiliteTenueIdProperty);
			}
			set
			{
				SetValue(ComptabiliteTenueIdProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<ModeTenueComptabilite> ModeTenueComptabiliteId
		{
			get
			{
				return GetValue(ModeTenueComptabiliteIdProperty);
			}
			set
			{
				SetValue(ModeTenueComptabiliteIdProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<Guid> CodeActiviteId
		{
			get
			{
				return GetValue(CodeActiviteIdProperty);
			}
			set
			{
				SetValue(CodeActiviteIdProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<Guid> CategorieServiceId
		{
			get
			{
				return GetValue(CategorieServiceIdProperty);
			}
			set
			{
				SetValue(CategorieServiceIdProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<bool> EstBlocageAccesDossier
		{
			get
			{
				return GetValue(EstBlocageAccesDossierProperty);
			}
			set
			{
				SetValue(EstBlocageAccesDossierProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<bool> EstDossierDeTest
		{
			get
			{
				return GetValue(EstDossierDeTestProperty);
			}
			set
			{
				SetValue(EstDossierDeTestProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<bool> EstDossierEnRepriseBalance
		{
			get
			{
				return GetValue(EstDossierEnRepriseBalanceProperty);
			}
			set
			{
				SetValue(EstDossierEnRepriseBalanceProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<bool> EstTenuSurTortalia
		{
			get
			{
				return GetValue(EstTenuSurTortaliaProperty);
			}
			set
			{
				SetValue(EstTenuSurTortaliaProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<bool> EstTransferablePosteServeur
		{
			get
			{
				return GetValue(EstTransferablePosteServeurProperty);
			}
			set
			{
				SetValue(EstTransferablePosteServeurProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public String LibelleDossierTortalia
		{
			get
			{
				return GetValue(LibelleDossierTortaliaProperty);
			}
			set
			{
				SetValue(LibelleDossierTortaliaProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public String MotDePasse
		{
			get
			{
				return GetValue(MotDePasseProperty);
			}
			set
			{
				SetValue(MotDePasseProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<TypeFacturationClient> TypeFacturationClientId
		{
			get
			{
				return GetValue(TypeFacturationClientIdProperty);
			}
			set
			{
				SetValue(TypeFacturationClientIdProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<bool> EstGestionDevise
		{
			get
			{
				return GetValue(EstGestionDeviseProperty);
			}
			set
			{
				SetValue(EstGestionDeviseProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<bool> QualificationRelevesBancairesCynebex
		{
			get
			{
				return GetValue(QualificationRelevesBancairesCynebexProperty);
			}
			set
			{
				SetValue(QualificationRelevesBancairesCynebexProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<bool> RelevesCaisse
		{
			get
			{
				return GetValue(RelevesCaisseProperty);
			}
			set
			{
				SetValue(RelevesCaisseProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public TypeComptaClient TypeComptaClientId
		{
			get
			{
				return GetValue(TypeComptaClientIdProperty);
			}
			set
			{
				SetValue(TypeComptaClientIdProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public ListView<ParametreComptaCollaboratifView> ListeParametreComptaCollaboratif
		{
			get
			{
				return GetValue(ListeParametreComptaCollaboratifProperty);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<bool> RelevesBancairesClientAutonome
		{
			get
			{
				return GetValue(RelevesBancairesClientAutonomeProperty);
			}
			set
			{
				SetValue(RelevesBancairesClientAutonomeProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<bool> EstLieElrenex
		{
			get
			{
				return GetValue(EstLieElrenexProperty);
			}
			set
			{
				SetValue(EstLieElrenexProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<TypeFacturationElectroniqueClient> TypeFacturationElectroniqueClientId
		{
			get
			{
				return GetValue(TypeFacturationElectroniqueClientIdProperty);
			}
			set
			{
				SetValue(TypeFacturationElectroniqueClientIdProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<bool> EstTenuSurBobbee
		{
			get
			{
				return GetValue(EstTenuSurBobbeeProperty);
			}
			set
			{
				SetValue(EstTenuSurBobbeeProperty, value);
			}
		}


        /// <summary>
        /// Créer une instance de <see cref="EntrepriseDescriptionInfosComptablesView"/>.
        /// </summary>
        public EntrepriseDescriptionInfosComptablesView()
        {
        }

    }
}
