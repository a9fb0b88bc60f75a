namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AnnulationTeletransmissionTVA {
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
    using Lanlavik.Windows.Data;
    using System;
    using System.CodeDom.Compiler;

    public class DeclarationTVAView : EntityViewBase<DeclarationTVA> {

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<DeclarationTVA, DeclarationTVAView> DeclarationTVAViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>> CptBancaireRemboursementProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateClotureProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateDebutDeclarationProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateDebutRechercheProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateDeclarationProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateFinDeclPrecedenteProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateReferenceTVAAvantModifProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateRefTvaAvantDeclarationProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid> DossierIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DtGenerationProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DtGenerationRembtProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>> EcriRegulEncaisIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>> EcriRegulIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstANouveauxExclusProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstCalculAPartirPtageExistantProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstCalculEncaisProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstCalculEncaisManuelProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstControleDeclOkProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstControleEcartOkProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstControleEncaisOkProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstControleMouvementOkProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstEnvoiEdiSansRgltProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstIndependanteDerniereDeclProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatDeclarationTVA> EtatDeclProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<DeclarationTVA, DeclarationTVAView, System.Version, VersionView> NoVersApplicationCalculProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA> EtatEnvoiProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA> EtatEnvoiRembtProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeExigibiliteTVA>> ExigibiliteTVAProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, string> FormulaireTVACodeProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid> IdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ModeCalculDeclarationTVA> ModeCalculProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>> MontantADecaisserProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>> MontantARembourserProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>> MontantAReporterProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>> MontantTVABruteProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>> MontantTVADeductibleProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA> PeriodiciteProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>> TauxPourCongesProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.InformationAssujetissement>> TypeAssujetiProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstValidationDefinitiveProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DtValidationDefinitiveProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<DeclarationTVA, DeclarationTVAView, DeclarationTVACode, DeclarationTVACodeView> ListeTVACodeProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<DeclarationTVA, DeclarationTVAView, AcompteTVA, AcompteTVAView> ListeAcompteProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<DeclarationTVA, DeclarationTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView> ListeCptBancairesProperty;

        static DeclarationTVAView() {
            DeclarationTVAViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<DeclarationTVA, DeclarationTVAView>();
            CptBancaireRemboursementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>>("CptBancaireRemboursement");
            DateClotureProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateCloture");
            DateDebutDeclarationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateDebutDeclaration");
            DateDebutRechercheProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateDebutRecherche");
            DateDeclarationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateDeclaration");
            DateFinDeclPrecedenteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateFinDeclPrecedente");
            DateReferenceTVAAvantModifProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateReferenceTVAAvantModif");
            DateRefTvaAvantDeclarationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateRefTvaAvantDeclaration");
            DossierIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid>("DossierId");
            DtGenerationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DtGeneration");
            DtGenerationRembtProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DtGenerationRembt");
            EcriRegulEncaisIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>>("EcriRegulEncaisId");
            EcriRegulIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>>("EcriRegulId");
            EstANouveauxExclusProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstANouveauxExclus");
            EstCalculAPartirPtageExistantProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstCalculAPartirPtageExistant");
            EstCalculEncaisProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstCalculEncais");
            EstCalculEncaisManuelProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstCalculEncaisManuel");
            EstControleDeclOkProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstControleDeclOk");
            EstControleEcartOkProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstControleEcartOk");
            EstControleEncaisOkProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstControleEncaisOk");
            EstControleMouvementOkProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstControleMouvementOk");
            EstEnvoiEdiSansRgltProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstEnvoiEdiSansRglt");
            EstIndependanteDerniereDeclProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstIndependanteDerniereDecl");
            EtatDeclProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatDeclarationTVA>("EtatDecl");
            NoVersApplicationCalculProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<DeclarationTVA, DeclarationTVAView, System.Version, VersionView>("NoVersApplicationCalcul");
            EtatEnvoiProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA>("EtatEnvoi");
            EtatEnvoiRembtProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA>("EtatEnvoiRembt");
            ExigibiliteTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeExigibiliteTVA>>("ExigibiliteTVA");
            FormulaireTVACodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, string>("FormulaireTVACode");
            IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid>("Id");
            ModeCalculProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ModeCalculDeclarationTVA>("ModeCalcul");
            MontantADecaisserProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>>("MontantADecaisser");
            MontantARembourserProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>>("MontantARembourser");
            MontantAReporterProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>>("MontantAReporter");
            MontantTVABruteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>>("MontantTVABrute");
            MontantTVADeductibleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>>("MontantTVADeductible");
            PeriodiciteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA>("Periodicite");
            TauxPourCongesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>>("TauxPourConges");
            TypeAssujetiProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.InformationAssujetissement>>("TypeAssujeti");
            EstValidationDefinitiveProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstValidationDefinitive");
            DtValidationDefinitiveProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DtValidationDefinitive");
            ListeTVACodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<DeclarationTVA, DeclarationTVAView, DeclarationTVACode, DeclarationTVACodeView>("ListeTVACode");
            ListeAcompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<DeclarationTVA, DeclarationTVAView, AcompteTVA, AcompteTVAView>("ListeAcompte");
            ListeCptBancairesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<DeclarationTVA, DeclarationTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView>("ListeCptBancaires");
        }

        /// <summary> 
        /// Référence sur le compte bancaire de remboursement
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> CptBancaireRemboursement {
            get {
                return base.GetValue<System.Nullable<System.Guid>>(CptBancaireRemboursementProperty);
            }
            set {
                base.SetValue<System.Nullable<System.Guid>>(CptBancaireRemboursementProperty, value);
            }
        }

        /// <summary>
        /// Date de la clôture initale à traiter
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateCloture {
            get {
                return base.GetValue<System.Nullable<System.DateTime>>(DateClotureProperty);
            }
            set {
                base.SetValue<System.Nullable<System.DateTime>>(DateClotureProperty, value);
            }
        }

        /// <summary>
        /// Date début déclaration
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDebutDeclaration {
            get {
                return base.GetValue<System.Nullable<System.DateTime>>(DateDebutDeclarationProperty);
            }
            set {
                base.SetValue<System.Nullable<System.DateTime>>(DateDebutDeclarationProperty, value);
            }
        }

        /// <summary>
        /// Date début recherche
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDebutRecherche {
            get {
                return base.GetValue<System.Nullable<System.DateTime>>(DateDebutRechercheProperty);
            }
            set {
                base.SetValue<System.Nullable<System.DateTime>>(DateDebutRechercheProperty, value);
            }
        }

        /// <summary>
        /// Date de réalisation de la déclaration.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDeclaration {
            get {
                return base.GetValue<System.Nullable<System.DateTime>>(DateDeclarationProperty);
            }
            set {
                base.SetValue<System.Nullable<System.DateTime>>(DateDeclarationProperty, value);
            }
        }

        /// <summary>
        /// Date de fin de la déclaration de TVA précédente dans le même dossier.
        /// Cette date permet de déterminer la période concernée par cette déclaration de TVA. 
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateFinDeclPrecedente {
            get {
                return base.GetValue<System.Nullable<System.DateTime>>(DateFinDeclPrecedenteProperty);
            }
            set {
                base.SetValue<System.Nullable<System.DateTime>>(DateFinDeclPrecedenteProperty, value);
            }
        }

        /// <summary> 
        /// Date de référence du dossier avant modification de la TVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateReferenceTVAAvantModif {
            get {
                return base.GetValue<System.Nullable<System.DateTime>>(DateReferenceTVAAvantModifProperty);
            }
            set {
                base.SetValue<System.Nullable<System.DateTime>>(DateReferenceTVAAvantModifProperty, value);
            }
        }

        /// <summary>
        /// Date de référence de la TVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateRefTvaAvantDeclaration {
            get {
                return base.GetValue<System.Nullable<System.DateTime>>(DateRefTvaAvantDeclarationProperty);
            }
            set {
                base.SetValue<System.Nullable<System.DateTime>>(DateRefTvaAvantDeclarationProperty, value);
            }
        }

        /// <summary>
        /// Référence indispensable sur le dossier
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId {
            get {
                return base.GetValue<System.Guid>(DossierIdProperty);
            }
            set {
                base.SetValue<System.Guid>(DossierIdProperty, value);
            }
        }

        /// <summary>
        /// Date à laquelle le fichier de déclaration a été généré.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DtGeneration {
            get {
                return base.GetValue<System.Nullable<System.DateTime>>(DtGenerationProperty);
            }
            set {
                base.SetValue<System.Nullable<System.DateTime>>(DtGenerationProperty, value);
            }
        }

        /// <summary>
        /// Date d'envoi du fichier de demande de remboursement.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DtGenerationRembt {
            get {
                return base.GetValue<System.Nullable<System.DateTime>>(DtGenerationRembtProperty);
            }
            set {
                base.SetValue<System.Nullable<System.DateTime>>(DtGenerationRembtProperty, value);
            }
        }

        /// <summary>
        /// Référence sur l'écriture de régularisation des encaissements.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> EcriRegulEncaisId {
            get {
                return base.GetValue<System.Nullable<System.Guid>>(EcriRegulEncaisIdProperty);
            }
            set {
                base.SetValue<System.Nullable<System.Guid>>(EcriRegulEncaisIdProperty, value);
            }
        }

        /// <summary>
        /// Référence sur l'écriture de régularisation sur validation définitive.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> EcriRegulId {
            get {
                return base.GetValue<System.Nullable<System.Guid>>(EcriRegulIdProperty);
            }
            set {
                base.SetValue<System.Nullable<System.Guid>>(EcriRegulIdProperty, value);
            }
        }

        /// <summary>
        /// calcul de déclaration
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstANouveauxExclus {
            get {
                return base.GetValue<System.Nullable<bool>>(EstANouveauxExclusProperty);
            }
            set {
                base.SetValue<System.Nullable<bool>>(EstANouveauxExclusProperty, value);
            }
        }

        /// <summary>
        /// calcul de déclaration
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstCalculAPartirPtageExistant {
            get {
                return base.GetValue<System.Nullable<bool>>(EstCalculAPartirPtageExistantProperty);
            }
            set {
                base.SetValue<System.Nullable<bool>>(EstCalculAPartirPtageExistantProperty, value);
            }
        }

        /// <summary>
        /// calcul de déclaration
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstCalculEncais {
            get {
                return base.GetValue<System.Nullable<bool>>(EstCalculEncaisProperty);
            }
            set {
                base.SetValue<System.Nullable<bool>>(EstCalculEncaisProperty, value);
            }
        }

        /// <summary>
        /// calcul de déclaration
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstCalculEncaisManuel {
            get {
                return base.GetValue<System.Nullable<bool>>(EstCalculEncaisManuelProperty);
            }
            set {
                base.SetValue<System.Nullable<bool>>(EstCalculEncaisManuelProperty, value);
            }
        }

        /// <summary>
        /// Indicateur de contrôle de la déclaration si le contrôle est OK.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstControleDeclOk {
            get {
                return base.GetValue<System.Nullable<bool>>(EstControleDeclOkProperty);
            }
            set {
                base.SetValue<System.Nullable<bool>>(EstControleDeclOkProperty, value);
            }
        }

        /// <summary>
        /// Indicateur de contrôle sur les écarts
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstControleEcartOk {
            get {
                return base.GetValue<System.Nullable<bool>>(EstControleEcartOkProperty);
            }
            set {
                base.SetValue<System.Nullable<bool>>(EstControleEcartOkProperty, value);
            }
        }

        /// <summary>
        /// Indicateur de contrôle sur les encaissements de la déclaration.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstControleEncaisOk {
            get {
                return base.GetValue<System.Nullable<bool>>(EstControleEncaisOkProperty);
            }
            set {
                base.SetValue<System.Nullable<bool>>(EstControleEncaisOkProperty, value);
            }
        }

        /// <summary>
        /// Indicateur de contrôle sur les mouvements de la déclaration.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstControleMouvementOk {
            get {
                return base.GetValue<System.Nullable<bool>>(EstControleMouvementOkProperty);
            }
            set {
                base.SetValue<System.Nullable<bool>>(EstControleMouvementOkProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstEnvoiEdiSansRglt {
            get {
                return base.GetValue<System.Nullable<bool>>(EstEnvoiEdiSansRgltProperty);
            }
            set {
                base.SetValue<System.Nullable<bool>>(EstEnvoiEdiSansRgltProperty, value);
            }
        }

        /// <summary>
        /// calcul de déclaration
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstIndependanteDerniereDecl {
            get {
                return base.GetValue<System.Nullable<bool>>(EstIndependanteDerniereDeclProperty);
            }
            set {
                base.SetValue<System.Nullable<bool>>(EstIndependanteDerniereDeclProperty, value);
            }
        }

        /// <summary>
        /// état déclaration
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatDeclarationTVA EtatDecl {
            get {
                return base.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatDeclarationTVA>(EtatDeclProperty);
            }
            set {
                base.SetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatDeclarationTVA>(EtatDeclProperty, value);
            }
        }

        /// <summary>
        /// No de la version de l'application utilisée pour le calcul.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public VersionView NoVersApplicationCalcul {
            get {
                return base.GetValue<VersionView>(NoVersApplicationCalculProperty);
            }
        }

        /// <summary>
        /// Enumération sur l'état d'envoi lié à la déclaration de TVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA EtatEnvoi {
            get {
                return base.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA>(EtatEnvoiProperty);
            }
            set {
                base.SetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA>(EtatEnvoiProperty, value);
            }
        }

        /// <summary>
        /// Enumération sur l'état d'envoi lié aux demandes de remboursement TVA.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA EtatEnvoiRembt {
            get {
                return base.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA>(EtatEnvoiRembtProperty);
            }
            set {
                base.SetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA>(EtatEnvoiRembtProperty, value);
            }
        }

        /// <summary>
        /// Exigibilité de la déclaration tva
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeExigibiliteTVA> ExigibiliteTVA {
            get {
                return base.GetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeExigibiliteTVA>>(ExigibiliteTVAProperty);
            }
            set {
                base.SetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeExigibiliteTVA>>(ExigibiliteTVAProperty, value);
            }
        }

        /// <summary>
        /// Formulaire TVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FormulaireTVACode {
            get {
                return base.GetValue<string>(FormulaireTVACodeProperty);
            }
            set {
                base.SetValue<string>(FormulaireTVACodeProperty, value);
            }
        }

        /// <summary>
        /// Identifiant de la DeclarationTVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id {
            get {
                return base.GetValue<System.Guid>(IdProperty);
            }
            set {
                base.SetValue<System.Guid>(IdProperty, value);
            }
        }

        /// <summary>
        /// Mode de calcul de la TVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ModeCalculDeclarationTVA ModeCalcul {
            get {
                return base.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ModeCalculDeclarationTVA>(ModeCalculProperty);
            }
            set {
                base.SetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ModeCalculDeclarationTVA>(ModeCalculProperty, value);
            }
        }

        /// <summary>
        /// Montant à décaisser
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantADecaisser {
            get {
                return base.GetValue<System.Nullable<decimal>>(MontantADecaisserProperty);
            }
            set {
                base.SetValue<System.Nullable<decimal>>(MontantADecaisserProperty, value);
            }
        }

        /// <summary>
        /// Montant à rembourser
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantARembourser {
            get {
                return base.GetValue<System.Nullable<decimal>>(MontantARembourserProperty);
            }
            set {
                base.SetValue<System.Nullable<decimal>>(MontantARembourserProperty, value);
            }
        }

        /// <summary>
        /// Montant à reporter
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantAReporter {
            get {
                return base.GetValue<System.Nullable<decimal>>(MontantAReporterProperty);
            }
            set {
                base.SetValue<System.Nullable<decimal>>(MontantAReporterProperty, value);
            }
        }

        /// <summary>
        /// Montant de la TVA brute
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVABrute {
            get {
                return base.GetValue<System.Nullable<decimal>>(MontantTVABruteProperty);
            }
            set {
                base.SetValue<System.Nullable<decimal>>(MontantTVABruteProperty, value);
            }
        }

        /// <summary>
        /// Montant de la TVA déductible
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVADeductible {
            get {
                return base.GetValue<System.Nullable<decimal>>(MontantTVADeductibleProperty);
            }
            set {
                base.SetValue<System.Nullable<decimal>>(MontantTVADeductibleProperty, value);
            }
        }

        /// <summary>
        /// Périodicité de la déclaration
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA Periodicite {
            get {
                return base.GetValue<Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA>(PeriodiciteProperty);
            }
            set {
                base.SetValue<Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA>(PeriodiciteProperty, value);
            }
        }

        /// <summary>
        /// Taux congés de la déclaration
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> TauxPourConges {
            get {
                return base.GetValue<System.Nullable<decimal>>(TauxPourCongesProperty);
            }
            set {
                base.SetValue<System.Nullable<decimal>>(TauxPourCongesProperty, value);
            }
        }

        /// <summary>
        /// Type d'assujetti
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.InformationAssujetissement> TypeAssujeti {
            get {
                return base.GetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.InformationAssujetissement>>(TypeAssujetiProperty);
            }
            set {
                base.SetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.InformationAssujetissement>>(TypeAssujetiProperty, value);
            }
        }

        /// <summary>
        /// Indique si la déclaration est validée définitivement.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstValidationDefinitive {
            get {
                return base.GetValue<System.Nullable<bool>>(EstValidationDefinitiveProperty);
            }
            set {
                base.SetValue<System.Nullable<bool>>(EstValidationDefinitiveProperty, value);
            }
        }

        /// <summary>
        /// Date de la validation définitive de la déclaration
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DtValidationDefinitive {
            get {
                return base.GetValue<System.Nullable<System.DateTime>>(DtValidationDefinitiveProperty);
            }
            set {
                base.SetValue<System.Nullable<System.DateTime>>(DtValidationDefinitiveProperty, value);
            }
        }

        /// <summary>
        /// Liste des codes TVA de chaine déclaration de TVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<DeclarationTVACodeView> ListeTVACode {
            get {
                return base.GetValue<Lanlavik.Windows.Data.ListView<DeclarationTVACodeView>>(ListeTVACodeProperty);
            }
        }

        /// <summary>
        /// Acomptes envoyés sur les états de TVA.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<AcompteTVAView> ListeAcompte {
            get {
                return base.GetValue<Lanlavik.Windows.Data.ListView<AcompteTVAView>>(ListeAcompteProperty);
            }
        }

        /// <summary>
        /// Comptes bancaires envoyés sur les états de TVA (succursales étrangères)
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<DeclTvaCptBancaireView> ListeCptBancaires {
            get {
                return base.GetValue<Lanlavik.Windows.Data.ListView<DeclTvaCptBancaireView>>(ListeCptBancairesProperty);
            }
        }
    }
}
