namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    /// <summary>
    /// Summary for the ParticipationIdentificationUIView view
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public partial class ParticipationIdentificationUIView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationIdentificationUI>
    {
        /// <summary>
        /// Gets the instance of the ParticipationIdentificationUIViewInstance entity
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationIdentificationUI, ParticipationIdentificationUIView> ParticipationIdentificationUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationIdentificationUI, ParticipationIdentificationUIView>();

        /// <summary>
        /// Gets the description of the IdentificationId property
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationIdentificationUI, ParticipationIdentificationUIView, System.Guid> IdentificationIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationIdentificationUI, ParticipationIdentificationUIView, System.Guid>("IdentificationId");
        
        /// <summary>
        /// Gets the description of the TypeDenomination property
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationIdentificationUI, ParticipationIdentificationUIView, Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination> TypeDenominationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationIdentificationUI, ParticipationIdentificationUIView, Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination>("TypeDenomination");
        
        /// <summary>
        /// Gets the description of the NomCommercial property
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationIdentificationUI, ParticipationIdentificationUIView, string> NomCommercialProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationIdentificationUI, ParticipationIdentificationUIView, string>("NomCommercial");
        
        /// <summary>
        /// Gets the description of the Titre property
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationIdentificationUI, ParticipationIdentificationUIView, System.Nullable<System.Guid>> TitreProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationIdentificationUI, ParticipationIdentificationUIView, System.Nullable<System.Guid>>("Titre");
        
        /// <summary>
        /// Gets the description of the FormeJuridique property
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationIdentificationUI, ParticipationIdentificationUIView, string> FormeJuridiqueProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationIdentificationUI, ParticipationIdentificationUIView, string>("FormeJuridique");
        
        /// <summary>
        /// Gets the description of the Denomination property
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationIdentificationUI, ParticipationIdentificationUIView, string> DenominationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationIdentificationUI, ParticipationIdentificationUIView, string>("Denomination");
        
        /// <summary>
        /// Gets the description of the Adresse property
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationIdentificationUI, ParticipationIdentificationUIView, Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationAdresseUI, ParticipationAdresseUIView> AdresseProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationIdentificationUI, ParticipationIdentificationUIView, Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationAdresseUI, ParticipationAdresseUIView>("Adresse");
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ParticipationIdentificationUIView"/> class
        /// </summary>
        static ParticipationIdentificationUIView()
        {
            ParticipationIdentificationUIViewInstance.Validating += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationIdentificationUI, ParticipationIdentificationUIView>>(ParticipationIdentificationUIViewInstance_Validating);

        }

        /// <summary>
        /// Gets or sets the value of the IdentificationId property
        /// </summary>
        public System.Guid IdentificationId
        {
            get
            {
                return GetValue<System.Guid>(IdentificationIdProperty);
            }
            set
            {
                SetValue<System.Guid>(IdentificationIdProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the TypeDenomination property
        /// </summary>
        public Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination TypeDenomination
        {
            get
            {
                return GetValue<Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination>(TypeDenominationProperty);
            }
            set
            {
                SetValue<Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination>(TypeDenominationProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the NomCommercial property
        /// </summary>
        public string NomCommercial
        {
            get
            {
                return GetValue<string>(NomCommercialProperty);
            }
            set
            {
                SetValue<string>(NomCommercialProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the Titre property
        /// </summary>
        public System.Nullable<System.Guid> Titre
        {
            get
            {
                return GetValue<System.Nullable<System.Guid>>(TitreProperty);
            }
            set
            {
                SetValue<System.Nullable<System.Guid>>(TitreProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the FormeJuridique property
        /// </summary>
        public string FormeJuridique
        {
            get
            {
                return GetValue<string>(FormeJuridiqueProperty);
            }
            set
            {
                SetValue<string>(FormeJuridiqueProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the Denomination property
        /// </summary>
        public string Denomination
        {
            get
            {
                return GetValue<string>(DenominationProperty);
            }
            set
            {
                SetValue<string>(DenominationProperty, value);
            }
        }
        
        /// <summary>
        /// Gets the instance of the Adresse property
        /// </summary>
        public ParticipationAdresseUIView Adresse
        {
            get
            {
                return GetValue<ParticipationAdresseUIView>(AdresseProperty);
            }
        }
        
    }
}
