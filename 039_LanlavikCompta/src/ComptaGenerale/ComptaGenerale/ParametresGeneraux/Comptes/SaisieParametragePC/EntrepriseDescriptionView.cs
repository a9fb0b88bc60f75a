using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using PropertyDescription = Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    public class EntrepriseDescriptionView : EntityViewBase<EntrepriseDescription>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityInstanceProperty<EntrepriseDescription, EntrepriseDescriptionView> EntrepriseDescriptionViewInstance;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, Guid> EntrepriseIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, DateTime?> DateDescriptionProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, short?> RegimeFiscalProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> CategorieRevenuProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> CategorieJuridiqueProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, Adresse, AdresseView> AdresseSiegeSocialProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, Adresse, AdresseView> AdresseCorrespondanceProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> CodeApe2Property;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> DenominationProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> NomCommercialProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> LibelleActiviteProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> CommentaireProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, short?> NbPartsSocialesProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, decimal?> MontantCapitalProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, Guid?> TitreProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> CodeCPFProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityListPrimitiveProperty<EntrepriseDescription, EntrepriseDescriptionView, string> MentionsLegalesProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, TypeDenomination> TypeEntrepriseProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> NomProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> PrenomProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView> InformationsComptablesProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView> InformationsFiscalesProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, EntrepriseDescriptionInfosSociales, EntrepriseDescriptionInfosSocialesView> InformationsSocialesProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView> InformationsTvaProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string> CodeNAFUProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, TypeAdresseCorrespondance?> TypeAdresseCorrespondanceProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, Guid?> IdAssocieAdresseCorrespondanceProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, EntrepriseDescriptionInfosJuridiques, EntrepriseDescriptionInfosJuridiquesView> InformationsJuridiquesProperty;

        static EntrepriseDescriptionView()
        {
            EntrepriseDescriptionViewInstance = new PropertyDescription.EntityInstanceProperty<EntrepriseDescription, EntrepriseDescriptionView>();
            EntrepriseIdProperty = new PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, Guid>("EntrepriseId");
            DateDescriptionProperty = new PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, DateTime?>("DateDescription");
            RegimeFiscalProperty = new PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, short?>("RegimeFiscal");
            CategorieRevenuProperty = new PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("CategorieRevenu");
            CategorieJuridiqueProperty = new PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("CategorieJuridique");
            AdresseSiegeSocialProperty = new PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, Adresse, AdresseView>("AdresseSiegeSocial");
            AdresseCorrespondanceProperty = new PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, Adresse, AdresseView>("AdresseCorrespondance");
            CodeApe2Property = new PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("CodeApe2");
            DenominationProperty = new PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("Denomination");
            NomCommercialProperty = new PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("NomCommercial");
            LibelleActiviteProperty = new PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("LibelleActivite");
            CommentaireProperty = new PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("Commentaire");
            NbPartsSocialesProperty = new PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, short?>("NbPartsSociales");
            MontantCapitalProperty = new PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, decimal?>("MontantCapital");
            TitreProperty = new PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, Guid?>("Titre");
            CodeCPFProperty = new PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("CodeCPF");
            MentionsLegalesProperty = new PropertyDescription.EntityListPrimitiveProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("MentionsLegales");
            TypeEntrepriseProperty = new PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, TypeDenomination>("TypeEntreprise");
            NomProperty = new PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("Nom");
            PrenomProperty = new PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("Prenom");
            InformationsComptablesProperty = new PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView>("InformationsComptables");
            InformationsFiscalesProperty = new PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView>("InformationsFiscales");
            InformationsSocialesProperty = new PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, EntrepriseDescriptionInfosSociales, EntrepriseDescriptionInfosSocialesView>("InformationsSociales");
            InformationsTvaProperty = new PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView>("InformationsTva");
            CodeNAFUProperty = new PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, string>("CodeNAFU");
            TypeAdresseCorrespondanceProperty = new PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, TypeAdresseCorrespondance?>("TypeAdresseCorrespondance");
            IdAssocieAdresseCorrespondanceProperty = new PropertyDescription.EntityValueProperty<EntrepriseDescription, EntrepriseDescriptionView, Guid?>("IdAssocieAdresseCorrespondance");
            InformationsJuridiquesProperty = new PropertyDescription.EntityReferenceProperty<EntrepriseDescription, EntrepriseDescriptionView, EntrepriseDescriptionInfosJuridiques, EntrepriseDescriptionInfosJuridiquesView>("InformationsJuridiques");
        }

        public EntrepriseDescriptionView()
        {
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid EntrepriseId
        {
            get { return GetValue<Guid>(EntrepriseIdProperty); }
            set { SetValue<Guid>(EntrepriseIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateDescription
        {
            get { return GetValue<DateTime?>(DateDescriptionProperty); }
            set { SetValue<DateTime?>(DateDescriptionProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public short? RegimeFiscal
        {
            get { return GetValue<short?>(RegimeFiscalProperty); }
            set { SetValue<short?>(RegimeFiscalProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CategorieRevenu
        {
            get { return GetValue<string>(CategorieRevenuProperty); }
            set { SetValue<string>(CategorieRevenuProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CategorieJuridique
        {
            get { return GetValue<string>(CategorieJuridiqueProperty); }
            set { SetValue<string>(CategorieJuridiqueProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public AdresseView AdresseSiegeSocial
        {
            get { return GetValue<AdresseView>(AdresseSiegeSocialProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public AdresseView AdresseCorrespondance
        {
            get { return GetValue<AdresseView>(AdresseCorrespondanceProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeApe2
        {
            get { return GetValue<string>(CodeApe2Property); }
            set { SetValue<string>(CodeApe2Property, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Denomination
        {
            get { return GetValue<string>(DenominationProperty); }
            set { SetValue<string>(DenominationProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomCommercial
        {
            get { return GetValue<string>(NomCommercialProperty); }
            set { SetValue<string>(NomCommercialProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleActivite
        {
            get { return GetValue<string>(LibelleActiviteProperty); }
            set { SetValue<string>(LibelleActiviteProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Commentaire
        {
            get { return GetValue<string>(CommentaireProperty); }
            set { SetValue<string>(CommentaireProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public short? NbPartsSociales
        {
            get { return GetValue<short?>(NbPartsSocialesProperty); }
            set { SetValue<short?>(NbPartsSocialesProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantCapital
        {
            get { return GetValue<decimal?>(MontantCapitalProperty); }
            set { SetValue<decimal?>(MontantCapitalProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? Titre
        {
            get { return GetValue<Guid?>(TitreProperty); }
            set { SetValue<Guid?>(TitreProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeCPF
        {
            get { return GetValue<string>(CodeCPFProperty); }
            set { SetValue<string>(CodeCPFProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> MentionsLegales
        {
            get { return GetValue<IList<string>>(MentionsLegalesProperty); }
            set { SetValue<IList<string>>(MentionsLegalesProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeDenomination TypeEntreprise
        {
            get { return GetValue<TypeDenomination>(TypeEntrepriseProperty); }
            set { SetValue<TypeDenomination>(TypeEntrepriseProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Nom
        {
            get { return GetValue<string>(NomProperty); }
            set { SetValue<string>(NomProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Prenom
        {
            get { return GetValue<string>(PrenomProperty); }
            set { SetValue<string>(PrenomProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EntrepriseDescriptionInfosComptablesView InformationsComptables
        {
            get { return GetValue<EntrepriseDescriptionInfosComptablesView>(InformationsComptablesProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EntrepriseDescriptionInfosFiscalesView InformationsFiscales
        {
            get { return GetValue<EntrepriseDescriptionInfosFiscalesView>(InformationsFiscalesProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EntrepriseDescriptionInfosSocialesView InformationsSociales
        {
            get { return GetValue<EntrepriseDescriptionInfosSocialesView>(InformationsSocialesProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EntrepriseDescriptionInfosTVAView InformationsTva
        {
            get { return GetValue<EntrepriseDescriptionInfosTVAView>(InformationsTvaProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeNAFU
        {
            get { return GetValue<string>(CodeNAFUProperty); }
            set { SetValue<string>(CodeNAFUProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeAdresseCorrespondance? TypeAdresseCorrespondance
        {
            get { return GetValue<TypeAdresseCorrespondance?>(TypeAdresseCorrespondanceProperty); }
            set { SetValue<TypeAdresseCorrespondance?>(TypeAdresseCorrespondanceProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? IdAssocieAdresseCorrespondance
        {
            get { return GetValue<Guid?>(IdAssocieAdresseCorrespondanceProperty); }
            set { SetValue<Guid?>(IdAssocieAdresseCorrespondanceProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EntrepriseDescriptionInfosJuridiquesView InformationsJuridiques
        {
            get { return GetValue<EntrepriseDescriptionInfosJuridiquesView>(InformationsJuridiquesProperty); }
        }
    }
}
