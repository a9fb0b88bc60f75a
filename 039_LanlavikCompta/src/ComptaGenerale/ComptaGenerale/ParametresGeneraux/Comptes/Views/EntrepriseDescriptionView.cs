namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views {
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public class EntrepriseDescriptionView : global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription> {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView> EntrepriseDescriptionViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView>();

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, System.Guid> EntrepriseIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, System.Guid>("EntrepriseId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<global::System.DateTime>> DateDescriptionProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<global::System.DateTime>>("DateDescription");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<short>> RegimeFiscalProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<short>>("RegimeFiscal");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, string> CategorieRevenuProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, string>("CategorieRevenu");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, string> CategorieJuridiqueProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, string>("CategorieJuridique");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, global::Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView> AdresseSiegeSocialProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, global::Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView>("AdresseSiegeSocial");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, global::Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView> AdresseCorrespondanceProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, global::Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView>("AdresseCorrespondance");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, string> CodeApe2Property = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, string>("CodeApe2");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, string> DenominationProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, string>("Denomination");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, string> NomCommercialProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, string>("NomCommercial");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, string> LibelleActiviteProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, string>("LibelleActivite");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, string> CommentaireProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, string>("Commentaire");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<short>> NbPartsSocialesProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<short>>("NbPartsSociales");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<decimal>> MontantCapitalProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<decimal>>("MontantCapital");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<global::System.Guid>> TitreProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<global::System.Guid>>("Titre");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, string> CodeCPFProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, string>("CodeCPF");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, string> MentionsLegalesProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, string>("MentionsLegales");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, global::Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination> TypeEntrepriseProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, global::Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination>("TypeEntreprise");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, string> NomProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, string>("Nom");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, string> PrenomProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, string>("Prenom");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView> InformationsComptablesProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView>("InformationsComptables");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView> InformationsFiscalesProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView>("InformationsFiscales");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosSociales, EntrepriseDescriptionInfosSocialesView> InformationsSocialesProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosSociales, EntrepriseDescriptionInfosSocialesView>("InformationsSociales");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView> InformationsTvaProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView>("InformationsTva");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, string> CodeNAFUProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, string>("CodeNAFU");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance>> TypeAdresseCorrespondanceProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance>>("TypeAdresseCorrespondance");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<global::System.Guid>> IdAssocieAdresseCorrespondanceProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<global::System.Guid>>("IdAssocieAdresseCorrespondance");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosJuridiques, global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosJuridiquesView> InformationsJuridiquesProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescription, EntrepriseDescriptionView, global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosJuridiques, global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosJuridiquesView>("InformationsJuridiques");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid EntrepriseId {
            get {
                return GetValue(EntrepriseIdProperty);
            }
            set {
                SetValue(EntrepriseIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<global::System.DateTime> DateDescription {
            get {
                return GetValue(DateDescriptionProperty);
            }
            set {
                SetValue(DateDescriptionProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<short> RegimeFiscal {
            get {
                return GetValue(RegimeFiscalProperty);
            }
            set {
                SetValue(RegimeFiscalProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CategorieRevenu {
            get {
                return GetValue(CategorieRevenuProperty);
            }
            set {
                SetValue(CategorieRevenuProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CategorieJuridique {
            get {
                return GetValue(CategorieJuridiqueProperty);
            }
            set {
                SetValue(CategorieJuridiqueProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public AdresseView AdresseSiegeSocial {
            get {
                return GetValue(AdresseSiegeSocialProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public AdresseView AdresseCorrespondance {
            get {
                return GetValue(AdresseCorrespondanceProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeApe2 {
            get {
                return GetValue(CodeApe2Property);
            }
            set {
                SetValue(CodeApe2Property, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Denomination {
            get {
                return GetValue(DenominationProperty);
            }
            set {
                SetValue(DenominationProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomCommercial {
            get {
                return GetValue(NomCommercialProperty);
            }
            set {
                SetValue(NomCommercialProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleActivite {
            get {
                return GetValue(LibelleActiviteProperty);
            }
            set {
                SetValue(LibelleActiviteProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Commentaire {
            get {
                return GetValue(CommentaireProperty);
            }
            set {
                SetValue(CommentaireProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<short> NbPartsSociales {
            get {
                return GetValue(NbPartsSocialesProperty);
            }
            set {
                SetValue(NbPartsSocialesProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantCapital {
            get {
                return GetValue(MontantCapitalProperty);
            }
            set {
                SetValue(MontantCapitalProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<global::System.Guid> Titre {
            get {
                return GetValue(TitreProperty);
            }
            set {
                SetValue(TitreProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeCPF {
            get {
                return GetValue(CodeCPFProperty);
            }
            set {
                SetValue(CodeCPFProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Collections.Generic.IList<string> MentionsLegales {
            get {
                return GetValue(MentionsLegalesProperty);
            }
            set {
                SetValue(MentionsLegalesProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination TypeEntreprise {
            get {
                return GetValue(TypeEntrepriseProperty);
            }
            set {
                SetValue(TypeEntrepriseProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Nom {
            get {
                return GetValue(NomProperty);
            }
            set {
                SetValue(NomProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Prenom {
            get {
                return GetValue(PrenomProperty);
            }
            set {
                SetValue(PrenomProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EntrepriseDescriptionInfosComptablesView InformationsComptables {
            get {
                return GetValue(InformationsComptablesProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EntrepriseDescriptionInfosFiscalesView InformationsFiscales {
            get {
                return GetValue(InformationsFiscalesProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EntrepriseDescriptionInfosSocialesView InformationsSociales {
            get {
                return GetValue(InformationsSocialesProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EntrepriseDescriptionInfosTVAView InformationsTva {
            get {
                return GetValue(InformationsTvaProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeNAFU {
            get {
                return GetValue(CodeNAFUProperty);
            }
            set {
                SetValue(CodeNAFUProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance> TypeAdresseCorrespondance {
            get {
                return GetValue(TypeAdresseCorrespondanceProperty);
            }
            set {
                SetValue(TypeAdresseCorrespondanceProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<global::System.Guid> IdAssocieAdresseCorrespondance {
            get {
                return GetValue(IdAssocieAdresseCorrespondanceProperty);
            }
            set {
                SetValue(IdAssocieAdresseCorrespondanceProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosJuridiquesView InformationsJuridiques {
            get {
                return GetValue(InformationsJuridiquesProperty);
            }
        }
    }
}
