namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    /// <summary>
    /// ApplicatifModel\Vue d'entité 'IdentificationEntreprise'.
    /// Vue personnalisée: ApplicatifModel\Vue d'entité 'IdentificationEntreprise' (IdentificationEntrepriseUIView.cs).
    /// </summary>
    public partial class IdentificationEntrepriseUIView : global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI>
    {
        /// <summary>
        /// Propriété statique représentant l'instance de vue de l'entité.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView> IdentificationEntrepriseUIViewInstance;
        /// <summary>
        /// Propriété statique pour accéder en lecture/écriture à la propriété View.Id.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, global::System.Guid> IdProperty;
        /// <summary>
        /// Propriété statique pour accéder en lecture/écriture à la propriété View.TypeEntreprise.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, global::Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination> TypeEntrepriseProperty;
        /// <summary>
        /// Propriété statique pour accéder en lecture/écriture à la propriété Civilité
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, global::System.Nullable<global::System.Guid>> TitreProperty;
        /// <summary>
        /// Propriété statique pour accéder en lecture/écriture à la propriété View.Denomination.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, string> DenominationProperty;
        /// <summary>
        /// Propriété statique pour accéder en lecture/écriture à la propriété View.CategorieJuridique.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, string> CategorieJuridiqueProperty;
        /// <summary>
        /// Propriété statique pour accéder en lecture/écriture à la propriété View.NomCommercial.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, string> NomCommercialProperty;
        /// <summary>
        /// Propriété statique pour accéder en lecture/écriture à la propriété NomContact
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, string> NomProperty;
        /// <summary>
        /// Propriété statique pour accéder en lecture/écriture à la propriété PrenomContact
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, string> PrenomProperty;
        /// <summary>
        /// Propriété statique pour accéder en lecture/écriture à la propriété View.AdresseSiegeSocial.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, global::Lanlavik.CFGIP.General.Tiers.Adresse, global::Lanlavik.CFGIP.General.Tiers.AdresseView> AdresseSiegeSocialProperty;
        /// <summary>
        /// Propriété statique pour accéder en lecture/écriture à la propriété View.AdresseCorrespondance.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, global::Lanlavik.CFGIP.General.Tiers.Adresse, global::Lanlavik.CFGIP.General.Tiers.AdresseView> AdresseCorrespondanceProperty;
        /// <summary>
        /// Propriété statique pour accéder en lecture/écriture à la propriété View.Coordonnees.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, global::Lanlavik.CFGIP.General.Tiers.Coordonnees, global::Lanlavik.CFGIP.General.Tiers.CoordonneesView> CoordonneesProperty;
        /// <summary>
        /// Propriété statique pour accéder en lecture/écriture à la propriété View.TypeAdresseCorrespondance.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance>> TypeAdresseCorrespondanceProperty;
        /// <summary>
        /// Propriété statique pour accéder en lecture/écriture à la propriété View.IdAssocieAdresseCorrespondance.
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.Internal.ViewBase<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI>.ViewValueProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, global::System.Nullable<global::System.Guid>> IdAssocieAdresseCorrespondanceProperty;
        /// <summary>
        /// Propriété statique de commande EnvoyerEmailCommand.
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.Internal.ViewBase<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI>.ViewCommandProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView> EnvoyerEmailCommandProperty;
        /// <summary>
        /// Propriété statique de commande OuvrirSiteWebCommand.
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.Internal.ViewBase<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI>.ViewCommandProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView> OuvrirSiteWebCommandProperty;
        /// <summary>
        /// Propriété statique pour accéder en lecture/écriture à la propriété View.IdentificationRightType.
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.Internal.ViewBase<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI>.ViewValueProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, global::Lanlavik.Rights.RightType> IdentificationRightTypeProperty;

        static IdentificationEntrepriseUIView()
        {
            {
                var propertyDescription = new global::Lanlavik.Windows.Data.Internal.ViewBase<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI>.ViewValueProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, global::System.Nullable<global::System.Guid>>("IdAssocieAdresseCorrespondance");
                IdAssocieAdresseCorrespondanceProperty = propertyDescription;
            }

            {
                var propertyDescription = new global::Lanlavik.Windows.Data.Internal.ViewBase<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI>.ViewCommandProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView>("EnvoyerEmailCommand", EnvoyerEmailCommandProperty_Execute, EnvoyerEmailCommandProperty_CanExecute);
                EnvoyerEmailCommandProperty = propertyDescription;
            }

            {
                var propertyDescription = new global::Lanlavik.Windows.Data.Internal.ViewBase<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI>.ViewCommandProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView>("OuvrirSiteWebCommand", OuvrirSiteWebCommandProperty_Execute, OuvrirSiteWebCommandProperty_CanExecute);
                OuvrirSiteWebCommandProperty = propertyDescription;
            }

            {
                var propertyDescription = new global::Lanlavik.Windows.Data.Internal.ViewBase<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI>.ViewValueProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, global::Lanlavik.Rights.RightType>("IdentificationRightType");
                IdentificationRightTypeProperty = propertyDescription;
            }
            IdentificationEntrepriseUIViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView>();
            IdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, global::System.Guid>("Id");
            TypeEntrepriseProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, global::Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination>("TypeEntreprise");
            TitreProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, global::System.Nullable<global::System.Guid>>("Titre");
            DenominationProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, string>("Denomination");
            CategorieJuridiqueProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, string>("CategorieJuridique");
            NomCommercialProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, string>("NomCommercial");
            NomProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, string>("Nom");
            PrenomProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, string>("Prenom");
            AdresseSiegeSocialProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, global::Lanlavik.CFGIP.General.Tiers.Adresse, global::Lanlavik.CFGIP.General.Tiers.AdresseView>("AdresseSiegeSocial");
            AdresseCorrespondanceProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, global::Lanlavik.CFGIP.General.Tiers.Adresse, global::Lanlavik.CFGIP.General.Tiers.AdresseView>("AdresseCorrespondance");
            CoordonneesProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, global::Lanlavik.CFGIP.General.Tiers.Coordonnees, global::Lanlavik.CFGIP.General.Tiers.CoordonneesView>("Coordonnees");
            TypeAdresseCorrespondanceProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUI, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.IdentificationEntrepriseUIView, global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance>>("TypeAdresseCorrespondance");
            string numericChar = "0123456789";
            global::Lanlavik.CFGIP.General.Tiers.CoordonneesView.TelephoneFixeProperty.FilterChar = numericChar;
            global::Lanlavik.CFGIP.General.Tiers.CoordonneesView.TelephoneFaxProperty.FilterChar = numericChar;
            global::Lanlavik.CFGIP.General.Tiers.CoordonneesView.TelephonePortableProperty.FilterChar = numericChar;
            global::Lanlavik.CFGIP.General.Tiers.CoordonneesView.EmailProperty.Changing += EmailProperty_Changing;
            Lanlavik.CFGIP.General.Tiers.AdresseView.AdresseViewInstance.SetDefaultValues += AdresseViewInstance_SetDefaultValues;
            DenominationProperty.MaxLength = 80;
            NomProperty.MaxLength = 40;
            PrenomProperty.MaxLength = 40;
            NomCommercialProperty.MaxLength = 80;
            TypeAdresseCorrespondanceProperty.Changing += TypeAdresseCorrespondanceProperty_Changing;
            TypeAdresseCorrespondanceProperty.Changed += TypeAdresseCorrespondanceProperty_Changed;
            IdAssocieAdresseCorrespondanceProperty.Changed += IdAssocieAdresseCorrespondanceProperty_Changed;
            TypeEntrepriseProperty.Changed += TypeEntrepriseProperty_Changed;
            IdentificationEntrepriseUIViewInstance.SetDefaultValues += IdentificationEntrepriseUIViewInstance_SetDefaultValues;
            IdentificationEntrepriseUIViewInstance.Validating += IdentificationEntrepriseUIViewInstance_Validating;
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        public IdentificationEntrepriseUIView()
        {
			CablerEvenementsAdresseView();
        }

        #region Properties

        /// <summary>
        /// Gets or sets the Id property view value.
        /// </summary>
        /// <value>The Id property view value.</value>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        /// <summary>
        /// Gets or sets the TypeEntreprise property view value.
        /// </summary>
        /// <value>The TypeEntreprise property view value.</value>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination TypeEntreprise
        {
            get { return GetValue(TypeEntrepriseProperty); }
            set { SetValue(TypeEntrepriseProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Civilité property view value.
        /// </summary>
        /// <value>The Civilité property view value.</value>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.Guid> Titre
        {
            get { return GetValue(TitreProperty); }
            set { SetValue(TitreProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Denomination property view value.
        /// </summary>
        /// <value>The Denomination property view value.</value>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Denomination
        {
            get { return GetValue(DenominationProperty); }
            set { SetValue(DenominationProperty, value); }
        }

        /// <summary>
        /// Gets or sets the CategorieJuridique property view value.
        /// </summary>
        /// <value>The CategorieJuridique property view value.</value>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CategorieJuridique
        {
            get { return GetValue(CategorieJuridiqueProperty); }
            set { SetValue(CategorieJuridiqueProperty, value); }
        }

        /// <summary>
        /// Gets or sets the NomCommercial property view value.
        /// </summary>
        /// <value>The NomCommercial property view value.</value>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomCommercial
        {
            get { return GetValue(NomCommercialProperty); }
            set { SetValue(NomCommercialProperty, value); }
        }

        /// <summary>
        /// Gets or sets the NomContact property view value.
        /// </summary>
        /// <value>The NomContact property view value.</value>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Nom
        {
            get { return GetValue(NomProperty); }
            set { SetValue(NomProperty, value); }
        }

        /// <summary>
        /// Gets or sets the PrenomContact property view value.
        /// </summary>
        /// <value>The PrenomContact property view value.</value>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Prenom
        {
            get { return GetValue(PrenomProperty); }
            set { SetValue(PrenomProperty, value); }
        }

        /// <summary>
        /// Gets or sets the AdresseSiegeSocial property view value.
        /// </summary>
        /// <value>The AdresseSiegeSocial property view value.</value>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.CFGIP.General.Tiers.AdresseView AdresseSiegeSocial
        {
            get { return GetValue(AdresseSiegeSocialProperty); }
        }

        /// <summary>
        /// Gets or sets the AdresseCorrespondance property view value.
        /// </summary>
        /// <value>The AdresseCorrespondance property view value.</value>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.CFGIP.General.Tiers.AdresseView AdresseCorrespondance
        {
            get { return GetValue(AdresseCorrespondanceProperty); }
        }

        /// <summary>
        /// Gets or sets the Coordonnees property view value.
        /// </summary>
        /// <value>The Coordonnees property view value.</value>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.CFGIP.General.Tiers.CoordonneesView Coordonnees
        {
            get { return GetValue(CoordonneesProperty); }
        }

        /// <summary>
        /// Gets or sets the TypeAdresseCorrespondance property view value.
        /// </summary>
        /// <value>The TypeAdresseCorrespondance property view value.</value>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance> TypeAdresseCorrespondance
        {
            get { return GetValue(TypeAdresseCorrespondanceProperty); }
            set { SetValue(TypeAdresseCorrespondanceProperty, value); }
        }

        /// <summary>
        /// Gets ou sets the IdentificationRightType property view value.
        /// </summary>
        /// <value>Identification property view value.</value>
        public global::Lanlavik.Rights.RightType IdentificationRightType
        {
            get { return GetValue(IdentificationRightTypeProperty); }
            set { SetValue(IdentificationRightTypeProperty, value); }
        }
        #endregion

    }
}
