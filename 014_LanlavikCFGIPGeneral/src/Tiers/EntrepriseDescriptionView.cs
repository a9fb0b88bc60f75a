namespace Lanlavik.CFGIP.General.Tiers
{
    public class EntrepriseDescriptionView : Lanlavik.Windows.Data.EntityViewBase<EntrepriseDescription>
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<EntrepriseDescription, EntrepriseDescriptionView> EntrepriseDescriptionViewInstance;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Guid> EntrepriseIdProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<System.DateTime>> DateDescriptionProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<short>> RegimeFiscalProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> CategorieRevenuProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> CategorieJuridiqueProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, Lanlavik.CFGIP.General.Tiers.Adresse, Lanlavik.CFGIP.General.Tiers.AdresseView> AdresseSiegeSocialProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, Lanlavik.CFGIP.General.Tiers.Adresse, Lanlavik.CFGIP.General.Tiers.AdresseView> AdresseCorrespondanceProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> CodeApe2Property;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> DenominationProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> NomCommercialProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> LibelleActiviteProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> CommentaireProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<short>> NbPartsSocialesProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<decimal>> MontantCapitalProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<System.Guid>> TitreProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> CodeCPFProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<EntrepriseDescription, EntrepriseDescriptionView, string> MentionsLegalesProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination> TypeEntrepriseProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> NomProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> PrenomProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptablesView> InformationsComptablesProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscalesView> InformationsFiscalesProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosSociales, Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosSocialesView> InformationsSocialesProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosTVA, Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosTVAView> InformationsTvaProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> CodeNAFUProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance>> TypeAdresseCorrespondanceProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<System.Guid>> IdAssocieAdresseCorrespondanceProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosJuridiques, Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosJuridiquesView> InformationsJuridiquesProperty;

        static EntrepriseDescriptionView()
        {
            EntrepriseDescriptionViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<EntrepriseDescription, EntrepriseDescriptionView>();
            EntrepriseIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Guid>("EntrepriseId");
            DateDescriptionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<System.DateTime>>("DateDescription");
            RegimeFiscalProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<short>>("RegimeFiscal");
            CategorieRevenuProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("CategorieRevenu");
            CategorieJuridiqueProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("CategorieJuridique");
            AdresseSiegeSocialProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, Lanlavik.CFGIP.General.Tiers.Adresse, Lanlavik.CFGIP.General.Tiers.AdresseView>("AdresseSiegeSocial");
            AdresseCorrespondanceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, Lanlavik.CFGIP.General.Tiers.Adresse, Lanlavik.CFGIP.General.Tiers.AdresseView>("AdresseCorrespondance");
            CodeApe2Property = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("CodeApe2");
            DenominationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("Denomination");
            NomCommercialProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("NomCommercial");
            LibelleActiviteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("LibelleActivite");
            CommentaireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("Commentaire");
            NbPartsSocialesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<short>>("NbPartsSociales");
            MontantCapitalProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<decimal>>("MontantCapital");
            TitreProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<System.Guid>>("Titre");
            CodeCPFProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("CodeCPF");
            MentionsLegalesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("MentionsLegales");
            TypeEntrepriseProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination>("TypeEntreprise");
            NomProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("Nom");
            PrenomProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("Prenom");
            InformationsComptablesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptablesView>("InformationsComptables");
            InformationsFiscalesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscalesView>("InformationsFiscales");
            InformationsSocialesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosSociales, Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosSocialesView>("InformationsSociales");
            InformationsTvaProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosTVA, Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosTVAView>("InformationsTva");
            CodeNAFUProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("CodeNAFU");
            TypeAdresseCorrespondanceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance>>("TypeAdresseCorrespondance");
            IdAssocieAdresseCorrespondanceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<System.Guid>>("IdAssocieAdresseCorrespondance");
            InformationsJuridiquesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosJuridiques, Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosJuridiquesView>("InformationsJuridiques");
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<decimal>>)(MontantCapitalProperty)).InputFormatText = "###############.####";
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<decimal>>)(MontantCapitalProperty)).FixedInteger = true;
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<decimal>>)(MontantCapitalProperty)).FixedDecimal = true;
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Guid EntrepriseId
        {
            get
            {
                return this.GetValue<System.Guid>(EntrepriseIdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(EntrepriseIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.DateTime> DateDescription
        {
            get
            {
                return this.GetValue<System.Nullable<System.DateTime>>(DateDescriptionProperty);
            }
            set
            {
                this.SetValue<System.Nullable<System.DateTime>>(DateDescriptionProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<short> RegimeFiscal
        {
            get
            {
                return this.GetValue<System.Nullable<short>>(RegimeFiscalProperty);
            }
            set
            {
                this.SetValue<System.Nullable<short>>(RegimeFiscalProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string CategorieRevenu
        {
            get
            {
                return this.GetValue<string>(CategorieRevenuProperty);
            }
            set
            {
                this.SetValue<string>(CategorieRevenuProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string CategorieJuridique
        {
            get
            {
                return this.GetValue<string>(CategorieJuridiqueProperty);
            }
            set
            {
                this.SetValue<string>(CategorieJuridiqueProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Lanlavik.CFGIP.General.Tiers.AdresseView AdresseSiegeSocial
        {
            get
            {
                return this.GetValue<Lanlavik.CFGIP.General.Tiers.AdresseView>(AdresseSiegeSocialProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Lanlavik.CFGIP.General.Tiers.AdresseView AdresseCorrespondance
        {
            get
            {
                return this.GetValue<Lanlavik.CFGIP.General.Tiers.AdresseView>(AdresseCorrespondanceProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string CodeApe2
        {
            get
            {
                return this.GetValue<string>(CodeApe2Property);
            }
            set
            {
                this.SetValue<string>(CodeApe2Property, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Denomination
        {
            get
            {
                return this.GetValue<string>(DenominationProperty);
            }
            set
            {
                this.SetValue<string>(DenominationProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string NomCommercial
        {
            get
            {
                return this.GetValue<string>(NomCommercialProperty);
            }
            set
            {
                this.SetValue<string>(NomCommercialProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string LibelleActivite
        {
            get
            {
                return this.GetValue<string>(LibelleActiviteProperty);
            }
            set
            {
                this.SetValue<string>(LibelleActiviteProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Commentaire
        {
            get
            {
                return this.GetValue<string>(CommentaireProperty);
            }
            set
            {
                this.SetValue<string>(CommentaireProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<short> NbPartsSociales
        {
            get
            {
                return this.GetValue<System.Nullable<short>>(NbPartsSocialesProperty);
            }
            set
            {
                this.SetValue<System.Nullable<short>>(NbPartsSocialesProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<decimal> MontantCapital
        {
            get
            {
                return this.GetValue<System.Nullable<decimal>>(MontantCapitalProperty);
            }
            set
            {
                this.SetValue<System.Nullable<decimal>>(MontantCapitalProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.Guid> Titre
        {
            get
            {
                return this.GetValue<System.Nullable<System.Guid>>(TitreProperty);
            }
            set
            {
                this.SetValue<System.Nullable<System.Guid>>(TitreProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string CodeCPF
        {
            get
            {
                return this.GetValue<string>(CodeCPFProperty);
            }
            set
            {
                this.SetValue<string>(CodeCPFProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Collections.Generic.IList<string> MentionsLegales
        {
            get
            {
                return this.GetValue<System.Collections.Generic.IList<string>>(MentionsLegalesProperty);
            }
            set
            {
                this.SetValue<System.Collections.Generic.IList<string>>(MentionsLegalesProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination TypeEntreprise
        {
            get
            {
                return this.GetValue<Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination>(TypeEntrepriseProperty);
            }
            set
            {
                this.SetValue<Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination>(TypeEntrepriseProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Nom
        {
            get
            {
                return this.GetValue<string>(NomProperty);
            }
            set
            {
                this.SetValue<string>(NomProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Prenom
        {
            get
            {
                return this.GetValue<string>(PrenomProperty);
            }
            set
            {
                this.SetValue<string>(PrenomProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptablesView InformationsComptables
        {
            get
            {
                return this.GetValue<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptablesView>(InformationsComptablesProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscalesView InformationsFiscales
        {
            get
            {
                return this.GetValue<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscalesView>(InformationsFiscalesProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosSocialesView InformationsSociales
        {
            get
            {
                return this.GetValue<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosSocialesView>(InformationsSocialesProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosTVAView InformationsTva
        {
            get
            {
                return this.GetValue<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosTVAView>(InformationsTvaProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string CodeNAFU
        {
            get
            {
                return this.GetValue<string>(CodeNAFUProperty);
            }
            set
            {
                this.SetValue<string>(CodeNAFUProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance> TypeAdresseCorrespondance
        {
            get
            {
                return this.GetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance>>(TypeAdresseCorrespondanceProperty);
            }
            set
            {
                this.SetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance>>(TypeAdresseCorrespondanceProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.Guid> IdAssocieAdresseCorrespondance
        {
            get
            {
                return this.GetValue<System.Nullable<System.Guid>>(IdAssocieAdresseCorrespondanceProperty);
            }
            set
            {
                this.SetValue<System.Nullable<System.Guid>>(IdAssocieAdresseCorrespondanceProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosJuridiquesView InformationsJuridiques
        {
            get
            {
                return this.GetValue<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosJuridiquesView>(InformationsJuridiquesProperty);
            }
        }

        public EntrepriseDescriptionView()
        {
        }
    }
}
