namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.CFGIP.General.Tiers;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Classe de vue pour l'entité persistante <see cref="EntrepriseDescriptionInfosComptables"/>.
    /// </summary>
    public class EntrepriseDescriptionInfosComptablesView : EntityViewBase<EntrepriseDescriptionInfosComptables>
    {
		#region Properties

        #region TypeCynebexNiveau
        /// <summary>
        /// Accède/modifie le Niveau Cynebex
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeCynebexNiveau? TypeCynebexNiveau
        {
            get 
            {
                return this.GetValue(TypeCynebexNiveauProperty);
            }
            set 
            {
                this.SetValue(TypeCynebexNiveauProperty, value);
            }
        }
        #endregion

        #region TypeDossierId
        /// <summary>
        /// Accède/modifie le Type de dossier
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeDossier? TypeDossierId
        {
            get 
            {
                return this.GetValue(TypeDossierIdProperty);
            }
            set 
            {
                this.SetValue(TypeDossierIdProperty, value);
            }
        }
        #endregion

        #region ComptabiliteTenueId
        /// <summary>
        /// Accède/modifie le Comptabilité tenue
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeComptabiliteTenu? ComptabiliteTenueId
        {
            get 
            {
                return this.GetValue(ComptabiliteTenueIdProperty);
            }
            set 
            {
                this.SetValue(ComptabiliteTenueIdProperty, value);
            }
        }
        #endregion

        #region ModeTenueComptabiliteId
        /// <summary>
        /// Accède/modifie le Mode de tenue de comptabilité
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ModeTenueComptabilite? ModeTenueComptabiliteId
        {
            get 
            {
                return this.GetValue(ModeTenueComptabiliteIdProperty);
            }
            set 
            {
                this.SetValue(ModeTenueComptabiliteIdProperty, value);
            }
        }
        #endregion

        #region CodeActiviteId
        /// <summary>
        /// Accède/modifie le Code activité
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid? CodeActiviteId
        {
            get 
            {
                return this.GetValue(CodeActiviteIdProperty);
            }
            set 
            {
                this.SetValue(CodeActiviteIdProperty, value);
            }
        }
        #endregion

        #region CategorieServiceId
        /// <summary>
        /// Accède/modifie le Catégorie de service fiscale
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid? CategorieServiceId
        {
            get 
            {
                return this.GetValue(CategorieServiceIdProperty);
            }
            set 
            {
                this.SetValue(CategorieServiceIdProperty, value);
            }
        }
        #endregion

        #region EstBlocageAccesDossier
        /// <summary>
        /// Accède/modifie le Blocage d'accès au dossier (administrateur)
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstBlocageAccesDossier
        {
            get 
            {
                return this.GetValue(EstBlocageAccesDossierProperty);
            }
            set 
            {
                this.SetValue(EstBlocageAccesDossierProperty, value);
            }
        }
        #endregion

        #region EstDossierDeTest
        /// <summary>
        /// Accède/modifie le Dossier de test
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstDossierDeTest
        {
            get 
            {
                return this.GetValue(EstDossierDeTestProperty);
            }
            set 
            {
                this.SetValue(EstDossierDeTestProperty, value);
            }
        }
        #endregion

        #region EstDossierEnRepriseBalance
        /// <summary>
        /// Accède/modifie le Dossier en reprise de balance
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstDossierEnRepriseBalance
        {
            get 
            {
                return this.GetValue(EstDossierEnRepriseBalanceProperty);
            }
            set 
            {
                this.SetValue(EstDossierEnRepriseBalanceProperty, value);
            }
        }
        #endregion

        #region EstTenuSurTortalia
        /// <summary>
        /// Accède/modifie le Lié à Tortalia
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstTenuSurTortalia
        {
            get 
            {
                return this.GetValue(EstTenuSurTortaliaProperty);
            }
            set 
            {
                this.SetValue(EstTenuSurTortaliaProperty, value);
            }
        }
        #endregion

        #region EstTransferablePosteServeur
        /// <summary>
        /// Accède/modifie le Transférable en Poste-serveur
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstTransferablePosteServeur
        {
            get 
            {
                return this.GetValue(EstTransferablePosteServeurProperty);
            }
            set 
            {
                this.SetValue(EstTransferablePosteServeurProperty, value);
            }
        }
        #endregion

        #region LibelleDossierTortalia
        /// <summary>
        /// Accède/modifie le Libellé du dossier dans Tortalia
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleDossierTortalia
        {
            get 
            {
                return this.GetValue(LibelleDossierTortaliaProperty);
            }
            set 
            {
                this.SetValue(LibelleDossierTortaliaProperty, value);
            }
        }
        #endregion

        #region MotDePasse
        /// <summary>
        /// Accède/modifie le Mot de passe PosteServeur
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string MotDePasse
        {
            get 
            {
                return this.GetValue(MotDePasseProperty);
            }
            set 
            {
                this.SetValue(MotDePasseProperty, value);
            }
        }
        #endregion

        #region TypeFacturationClientId
        /// <summary>
        /// Accède/modifie le Type de facturation clients
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeFacturationClient? TypeFacturationClientId
        {
            get 
            {
                return this.GetValue(TypeFacturationClientIdProperty);
            }
            set 
            {
                this.SetValue(TypeFacturationClientIdProperty, value);
            }
        }
        #endregion

        #region EstGestionDevise
        /// <summary>
        /// Accède/modifie le Gestion des devises
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstGestionDevise
        {
            get 
            {
                return this.GetValue(EstGestionDeviseProperty);
            }
            set 
            {
                this.SetValue(EstGestionDeviseProperty, value);
            }
        }
        #endregion

        #region QualificationRelevesBancairesCynebex
        /// <summary>
        /// Accède/modifie le Qualification des comptes de banque avec le relevé bancaire
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? QualificationRelevesBancairesCynebex
        {
            get 
            {
                return this.GetValue(QualificationRelevesBancairesCynebexProperty);
            }
            set 
            {
                this.SetValue(QualificationRelevesBancairesCynebexProperty, value);
            }
        }
        #endregion

        #region RelevesCaisse
        /// <summary>
        /// Accède/modifie le Relevés caisse
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? RelevesCaisse
        {
            get 
            {
                return this.GetValue(RelevesCaisseProperty);
            }
            set 
            {
                this.SetValue(RelevesCaisseProperty, value);
            }
        }
        #endregion

        #region TypeComptaClientId
        /// <summary>
        /// Accède/modifie le Type de comptabilité clients
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeComptaClient TypeComptaClientId
        {
            get 
            {
                return this.GetValue(TypeComptaClientIdProperty);
            }
            set 
            {
                this.SetValue(TypeComptaClientIdProperty, value);
            }
        }
        #endregion

        #region ListeParametreComptaCollaboratif
        /// <summary>
        /// Paramètre Compta Collaboratif du dossier 
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ParametreComptaCollaboratifView> ListeParametreComptaCollaboratif
        {
            get 
            {
                return this.GetValue(ListeParametreComptaCollaboratifProperty);
            }
        }
        #endregion

        #region RelevesBancairesClientAutonome
        /// <summary>
        /// Accède/modifie le Releves bancaires chargés
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? RelevesBancairesClientAutonome
        {
            get 
            {
                return this.GetValue(RelevesBancairesClientAutonomeProperty);
            }
            set 
            {
                this.SetValue(RelevesBancairesClientAutonomeProperty, value);
            }
        }
        #endregion

        #region EstLieElrenex
        /// <summary>
        /// Accède/modifie le Lié à Elrenex
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstLieElrenex
        {
            get 
            {
                return this.GetValue(EstLieElrenexProperty);
            }
            set 
            {
                this.SetValue(EstLieElrenexProperty, value);
            }
        }
        #endregion

        #region TypeFacturationElectroniqueClientId
        /// <summary>
        /// Accède/modifie le Facturation électronique
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeFacturationElectroniqueClient? TypeFacturationElectroniqueClientId
        {
            get 
            {
                return this.GetValue(TypeFacturationElectroniqueClientIdProperty);
            }
            set 
            {
                this.SetValue(TypeFacturationElectroniqueClientIdProperty, value);
            }
        }
        #endregion

        #region EstTenuSurBobbee
        /// <summary>
        /// Accède/modifie le Tenu sur Bobbee
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstTenuSurBobbee
        {
            get 
            {
                return this.GetValue(EstTenuSurBobbeeProperty);
            }
            set 
            {
                this.SetValue(EstTenuSurBobbeeProperty, value);
            }
        }
        #endregion

        #region View Properties

        #region EntrepriseDescriptionInfosComptablesViewInstance
        /// <summary>
        /// Cette propriété est l'instance d'EntrepriseDescriptionInfosComptablesView
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView> EntrepriseDescriptionInfosComptablesViewInstance =
                new EntityInstanceProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView>();
        #endregion

        #region TypeCynebexNiveauProperty
        /// <summary>
        /// Propriété d'entrée modifiable Niveau Cynebex
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeCynebexNiveau?> TypeCynebexNiveauProperty =
				new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeCynebexNiveau?>("TypeCynebexNiveau");
        #endregion

        #region TypeDossierIdProperty
        /// <summary>
        /// Propriété d'entrée modifiable Type de dossier
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeDossier?> TypeDossierIdProperty =
				new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeDossier?>("TypeDossierId");
        #endregion

        #region ComptabiliteTenueIdProperty
        /// <summary>
        /// Propriété d'entrée modifiable Comptabilité tenue
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeComptabiliteTenu?> ComptabiliteTenueIdProperty =
				new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeComptabiliteTenu?>("ComptabiliteTenueId");
        #endregion

        #region ModeTenueComptabiliteIdProperty
        /// <summary>
        /// Propriété d'entrée modifiable Mode de tenue de comptabilité
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, ModeTenueComptabilite?> ModeTenueComptabiliteIdProperty =
				new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, ModeTenueComptabilite?>("ModeTenueComptabiliteId");
        #endregion

        #region CodeActiviteIdProperty
        /// <summary>
        /// Propriété d'entrée modifiable Code activité
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, System.Guid?> CodeActiviteIdProperty =
				new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, System.Guid?>("CodeActiviteId");
        #endregion

        #region CategorieServiceIdProperty
        /// <summary>
        /// Propriété d'entrée modifiable Catégorie de service fiscale
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, System.Guid?> CategorieServiceIdProperty =
				new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, System.Guid?>("CategorieServiceId");
        #endregion

        #region EstBlocageAccesDossierProperty
        /// <summary>
        /// Propriété d'entrée modifiable Blocage d'accès au dossier (administrateur)
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?> EstBlocageAccesDossierProperty =
				new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?>("EstBlocageAccesDossier");
        #endregion

        #region EstDossierDeTestProperty
        /// <summary>
        /// Propriété d'entrée modifiable Dossier de test
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?> EstDossierDeTestProperty =
				new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?>("EstDossierDeTest");
        #endregion

        #region EstDossierEnRepriseBalanceProperty
        /// <summary>
        /// Propriété d'entrée modifiable Dossier en reprise de balance
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?> EstDossierEnRepriseBalanceProperty =
				new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?>("EstDossierEnRepriseBalance");
        #endregion

        #region EstTenuSurTortaliaProperty
        /// <summary>
        /// Propriété d'entrée modifiable Lié à Tortalia
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?> EstTenuSurTortaliaProperty =
				new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?>("EstTenuSurTortalia");
        #endregion

        #region EstTransferablePosteServeurProperty
        /// <summary>
        /// Propriété d'entrée modifiable Transférable en Poste-serveur
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?> EstTransferablePosteServeurProperty =
				new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?>("EstTransferablePosteServeur");
        #endregion

        #region LibelleDossierTortaliaProperty
        /// <summary>
        /// Propriété d'entrée modifiable Libellé du dossier dans Tortalia
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, string> LibelleDossierTortaliaProperty =
				new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, string>("LibelleDossierTortalia");
        #endregion

        #region MotDePasseProperty
        /// <summary>
        /// Propriété d'entrée modifiable Mot de passe PosteServeur
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, string> MotDePasseProperty =
				new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, string>("MotDePasse");
        #endregion

        #region TypeFacturationClientIdProperty
        /// <summary>
        /// Propriété d'entrée modifiable Type de facturation clients
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeFacturationClient?> TypeFacturationClientIdProperty =
				new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeFacturationClient?>("TypeFacturationClientId");
        #endregion

        #region EstGestionDeviseProperty
        /// <summary>
        /// Propriété d'entrée modifiable Gestion des devises
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?> EstGestionDeviseProperty =
				new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?>("EstGestionDevise");
        #endregion

        #region QualificationRelevesBancairesCynebexProperty
        /// <summary>
        /// Propriété d'entrée modifiable Qualification des comptes de banque avec le relevé bancaire
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?> QualificationRelevesBancairesCynebexProperty =
				new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?>("QualificationRelevesBancairesCynebex");
        #endregion

        #region RelevesCaisseProperty
        /// <summary>
        /// Propriété d'entrée modifiable Relevés caisse
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?> RelevesCaisseProperty =
				new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?>("RelevesCaisse");
        #endregion

        #region TypeComptaClientIdProperty
        /// <summary>
        /// Propriété d'entrée modifiable Type de comptabilité clients
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeComptaClient> TypeComptaClientIdProperty =
				new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeComptaClient>("TypeComptaClientId");
        #endregion

        #region ListeParametreComptaCollaboratifProperty
        /// <summary>
        /// Propriété de type liste ListeParametreComptaCollaboratif.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, ParametreComptaCollaboratif, ParametreComptaCollaboratifView> ListeParametreComptaCollaboratifProperty =
				new EntityListProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, ParametreComptaCollaboratif, ParametreComptaCollaboratifView>("ListeParametreComptaCollaboratif");
        #endregion

        #region RelevesBancairesClientAutonomeProperty
        /// <summary>
        /// Propriété d'entrée modifiable Releves bancaires chargés
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?> RelevesBancairesClientAutonomeProperty =
				new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?>("RelevesBancairesClientAutonome");
        #endregion

        #region EstLieElrenexProperty
        /// <summary>
        /// Propriété d'entrée modifiable Lié à Elrenex
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?> EstLieElrenexProperty =
				new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?>("EstLieElrenex");
        #endregion

        #region TypeFacturationElectroniqueClientIdProperty
        /// <summary>
        /// Propriété d'entrée modifiable Facturation électronique
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeFacturationElectroniqueClient?> TypeFacturationElectroniqueClientIdProperty =
				new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, TypeFacturationElectroniqueClient?>("TypeFacturationElectroniqueClientId");
        #endregion

        #region EstTenuSurBobbeeProperty
        /// <summary>
        /// Propriété d'entrée modifiable Tenu sur Bobbee
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?> EstTenuSurBobbeeProperty =
				new EntityValueProperty<EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, bool?>("EstTenuSurBobbee");
        #endregion
        #endregion
        #endregion
    }
}
