using System.CodeDom.Compiler;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

using LanlavikEntities = Lanlavik.CFGIP.General.Tiers;
using LanlavikParametres = Lanlavik.CFGIP.General.Parametres;


using Lanlavik.CFGIP.General.Tiers;


namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv
{
    public class EntrepriseDescriptionView : EntityViewBase<EntrepriseDescription>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<EntrepriseDescription, EntrepriseDescriptionView> EntrepriseDescriptionViewInstance;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Guid> EntrepriseIdProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<System.DateTime>> DateDescriptionProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<short>> RegimeFiscalProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> CategorieRevenuProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> CategorieJuridiqueProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, Adresse, AdresseView> AdresseSiegeSocialProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, Adresse, AdresseView> AdresseCorrespondanceProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> CodeApe2Property;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> DenominationProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> NomCommercialProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> LibelleActiviteProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> CommentaireProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<short>> NbPartsSocialesProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<decimal>> MontantCapitalProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<Guid>> TitreProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> CodeCPFProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<EntrepriseDescription, EntrepriseDescriptionView, string> MentionsLegalesProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, LanlavikParametres.Tiers.TypeDenomination> TypeEntrepriseProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> NomProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> PrenomProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView> InformationsComptablesProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView> InformationsFiscalesProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, EntrepriseDescriptionInfosSociales, EntrepriseDescriptionInfosSocialesView> InformationsSocialesProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView> InformationsTvaProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> CodeNAFUProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, Nullable<LanlavikParametres.Tiers.TypeAdresseCorrespondance>> TypeAdresseCorrespondanceProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<System.Guid>> IdAssocieAdresseCorrespondanceProperty;
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, EntrepriseDescriptionInfosJuridiques, EntrepriseDescriptionInfosJuridiquesView> InformationsJuridiquesProperty;
    
        static EntrepriseDescriptionView()
        {
            EntrepriseDescriptionViewInstance = new EntityInstanceProperty<EntrepriseDescription, EntrepriseDescriptionView>();
            EntrepriseIdProperty = new EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Guid>("EntrepriseId");
            DateDescriptionProperty = new EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<System.DateTime>>("DateDescription");
            RegimeFiscalProperty = new EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<short>>("RegimeFiscal");
            CategorieRevenuProperty = new EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("CategorieRevenu");
            CategorieJuridiqueProperty = new EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("CategorieJuridique");
            AdresseSiegeSocialProperty = new EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, Adresse, AdresseView>("AdresseSiegeSocial");
            AdresseCorrespondanceProperty = new EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, Adresse, AdresseView>("AdresseCorrespondance");
            CodeApe2Property = new EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("CodeApe2");
            DenominationProperty = new EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("Denomination");
            NomCommercialProperty = new EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("NomCommercial");
            LibelleActiviteProperty = new EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("LibelleActivite");
            CommentaireProperty = new EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("Commentaire");
            NbPartsSocialesProperty = new EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<short>>("NbPartsSociales");
            MontantCapitalProperty = new EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<decimal>>("MontantCapital");
            TitreProperty = new EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<System.Guid>>("Titre");
            CodeCPFProperty = new EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("CodeCPF");
            MentionsLegalesProperty = new EntityListPrimitiveProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("MentionsLegales");
            TypeEntrepriseProperty = new EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, LanlavikParametres.Tiers.TypeDenomination>("TypeEntreprise");
            NomProperty = new EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("Nom");
            PrenomProperty = new EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("Prenom");
            InformationsComptablesProperty = new EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView>("InformationsComptables");
            InformationsFiscalesProperty = new EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView>("InformationsFiscales");
            InformationsSocialesProperty = new EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, EntrepriseDescriptionInfosSociales, EntrepriseDescriptionInfosSocialesView>("InformationsSociales");
            InformationsTvaProperty = new EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView>("InformationsTva");
            CodeNAFUProperty = new EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("CodeNAFU");
            TypeAdresseCorrespondanceProperty = new EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, Nullable<LanlavikParametres.Tiers.TypeAdresseCorrespondance>>("TypeAdresseCorrespondance");
            IdAssocieAdresseCorrespondanceProperty = new EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, System.Nullable<System.Guid>>("IdAssocieAdresseCorrespondance");
            InformationsJuridiquesProperty = new EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, EntrepriseDescriptionInfosJuridiques, EntrepriseDescriptionInfosJuridiquesView>("InformationsJuridiques");
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid EntrepriseId
        {
            get
            {
                return base.GetValue(EntrepriseIdProperty);
            }
            set
            {
                base.SetValue(EntrepriseIdProperty, value);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDescription
        {
            get
            {
                return base.GetValue(DateDescriptionProperty);
            }
            set
            {
                base.SetValue(DateDescriptionProperty, value);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<short> RegimeFiscal
        {
            get
            {
                return base.GetValue(RegimeFiscalProperty);
            }
            set
            {
                base.SetValue(RegimeFiscalProperty, value);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CategorieRevenu
        {
            get
            {
                return base.GetValue(CategorieRevenuProperty);
            }
            set
            {
                base.SetValue(CategorieRevenuProperty, value);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CategorieJuridique
        {
            get
            {
                return base.GetValue(CategorieJuridiqueProperty);
            }
            set
            {
                base.SetValue(CategorieJuridiqueProperty, value);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public AdresseView AdresseSiegeSocial
        {
            get
            {
                return base.GetValue(AdresseSiegeSocialProperty);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public AdresseView AdresseCorrespondance
        {
            get
            {
                return base.GetValue(AdresseCorrespondanceProperty);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeApe2
        {
            get
            {
                return base.GetValue(CodeApe2Property);
            }
            set
            {
                base.SetValue(CodeApe2Property, value);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Denomination
        {
            get
            {
                return base.GetValue(DenominationProperty);
            }
            set
            {
                base.SetValue(DenominationProperty, value);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomCommercial
        {
            get
            {
                return base.GetValue(NomCommercialProperty);
            }
            set
            {
                base.SetValue(NomCommercialProperty, value);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleActivite
        {
            get
            {
                return base.GetValue(LibelleActiviteProperty);
            }
            set
            {
                base.SetValue(LibelleActiviteProperty, value);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Commentaire
        {
            get
            {
                return base.GetValue(CommentaireProperty);
            }
            set
            {
                base.SetValue(CommentaireProperty, value);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<short> NbPartsSociales
        {
            get
            {
                return base.GetValue(NbPartsSocialesProperty);
            }
            set
            {
                base.SetValue(NbPartsSocialesProperty, value);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantCapital
        {
            get
            {
                return base.GetValue(MontantCapitalProperty);
            }
            set
            {
                base.SetValue(MontantCapitalProperty, value);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Guid> Titre
        {
            get
            {
                return base.GetValue(TitreProperty);
            }
            set
            {
                base.SetValue(TitreProperty, value);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeCPF
        {
            get
            {
                return base.GetValue(CodeCPFProperty);
            }
            set
            {
                base.SetValue(CodeCPFProperty, value);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<string> MentionsLegales
        {
            get
            {
                return base.GetValue(MentionsLegalesProperty);
            }
            set
            {
                base.SetValue(MentionsLegalesProperty, value);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public LanlavikParametres.Tiers.TypeDenomination TypeEntreprise
        {
            get
            {
                return base.GetValue(TypeEntrepriseProperty);
            }
            set
            {
                base.SetValue(TypeEntrepriseProperty, value);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Nom
        {
            get
            {
                return base.GetValue(NomProperty);
            }
            set
            {
                base.SetValue(NomProperty, value);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Prenom
        {
            get
            {
                return base.GetValue(PrenomProperty);
            }
            set
            {
                base.SetValue(PrenomProperty, value);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EntrepriseDescriptionInfosComptablesView InformationsComptables
        {
            get
            {
                return base.GetValue(InformationsComptablesProperty);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EntrepriseDescriptionInfosFiscalesView InformationsFiscales
        {
            get
            {
                return base.GetValue(InformationsFiscalesProperty);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EntrepriseDescriptionInfosSocialesView InformationsSociales
        {
            get
            {
                return base.GetValue(InformationsSocialesProperty);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EntrepriseDescriptionInfosTVAView InformationsTva
        {
            get
            {
                return base.GetValue(InformationsTvaProperty);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeNAFU
        {
            get
            {
                return base.GetValue(CodeNAFUProperty);
            }
            set
            {
                base.SetValue(CodeNAFUProperty, value);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<LanlavikParametres.Tiers.TypeAdresseCorrespondance> TypeAdresseCorrespondance
        {
            get
            {
                return base.GetValue(TypeAdresseCorrespondanceProperty);
            }
            set
            {
                base.SetValue(TypeAdresseCorrespondanceProperty, value);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> IdAssocieAdresseCorrespondance
        {
            get
            {
                return base.GetValue(IdAssocieAdresseCorrespondanceProperty);
            }
            set
            {
                base.SetValue(IdAssocieAdresseCorrespondanceProperty, value);
            }
        }
    
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EntrepriseDescriptionInfosJuridiquesView InformationsJuridiques
        {
            get
            {
                return base.GetValue(InformationsJuridiquesProperty);
            }
        }
    }
}
