namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionJournalTVA
{
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    
    public class DeclarationTVAView : EntityViewBase<DeclarationTVA>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DeclarationTVA, DeclarationTVAView> DeclarationTVAViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>> CptBancaireRemboursementProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateClotureProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateDebutDeclarationProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateDebutRechercheProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateDeclarationProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateFinDeclPrecedenteProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateReferenceTVAAvantModifProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateRefTvaAvantDeclarationProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid> DossierIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DtGenerationProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DtGenerationRembtProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>> EcriRegulEncaisIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>> EcriRegulIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstANouveauxExclusProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstCalculAPartirPtageExistantProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstCalculEncaisProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstCalculEncaisManuelProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstControleDeclOkProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstControleEcartOkProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstControleEncaisOkProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstControleMouvementOkProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstEnvoiEdiSansRgltProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstIndependanteDerniereDeclProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, EtatDeclarationTVA> EtatDeclProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<DeclarationTVA, DeclarationTVAView, System.Version, VersionView> NoVersApplicationCalculProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, EtatEnvoiDeclarationTVA> EtatEnvoiProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, EtatEnvoiDeclarationTVA> EtatEnvoiRembtProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<TypeExigibiliteTVA>> ExigibiliteTVAProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, string> FormulaireTVACodeProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid> IdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, ModeCalculDeclarationTVA> ModeCalculProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>> MontantADecaisserProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>> MontantARembourserProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>> MontantAReporterProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>> MontantTVABruteProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>> MontantTVADeductibleProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, PeriodiciteTVA> PeriodiciteProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>> TauxPourCongesProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<InformationAssujetissement>> TypeAssujetiProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstValidationDefinitiveProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DtValidationDefinitiveProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DeclarationTVA, DeclarationTVAView, DeclarationTVACode, DeclarationTVACodeView> ListeTVACodeProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DeclarationTVA, DeclarationTVAView, AcompteTVA, AcompteTVAView> ListeAcompteProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DeclarationTVA, DeclarationTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView> ListeCptBancairesProperty;

        static DeclarationTVAView()
        {
            DeclarationTVAViewInstance = new EntityInstanceProperty<DeclarationTVA, DeclarationTVAView>();
            CptBancaireRemboursementProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>>("CptBancaireRemboursement");
            DateClotureProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateCloture");
            DateDebutDeclarationProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateDebutDeclaration");
            DateDebutRechercheProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateDebutRecherche");
            DateDeclarationProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateDeclaration");
            DateFinDeclPrecedenteProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateFinDeclPrecedente");
            DateReferenceTVAAvantModifProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateReferenceTVAAvantModif");
            DateRefTvaAvantDeclarationProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateRefTvaAvantDeclaration");
            DossierIdProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid>("DossierId");
            DtGenerationProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DtGeneration");
            DtGenerationRembtProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DtGenerationRembt");
            EcriRegulEncaisIdProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>>("EcriRegulEncaisId");
            EcriRegulIdProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>>("EcriRegulId");
            EstANouveauxExclusProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstANouveauxExclus");
            EstCalculAPartirPtageExistantProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstCalculAPartirPtageExistant");
            EstCalculEncaisProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstCalculEncais");
            EstCalculEncaisManuelProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstCalculEncaisManuel");
            EstControleDeclOkProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstControleDeclOk");
            EstControleEcartOkProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstControleEcartOk");
            EstControleEncaisOkProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstControleEncaisOk");
            EstControleMouvementOkProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstControleMouvementOk");
            EstEnvoiEdiSansRgltProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstEnvoiEdiSansRglt");
            EstIndependanteDerniereDeclProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstIndependanteDerniereDecl");
            EtatDeclProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, EtatDeclarationTVA>("EtatDecl");
            NoVersApplicationCalculProperty = new EntityReferenceProperty<DeclarationTVA, DeclarationTVAView, System.Version, VersionView>("NoVersApplicationCalcul");
            EtatEnvoiProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, EtatEnvoiDeclarationTVA>("EtatEnvoi");
            EtatEnvoiRembtProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, EtatEnvoiDeclarationTVA>("EtatEnvoiRembt");
            ExigibiliteTVAProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<TypeExigibiliteTVA>>("ExigibiliteTVA");
            FormulaireTVACodeProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, string>("FormulaireTVACode");
            IdProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid>("Id");
            ModeCalculProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, ModeCalculDeclarationTVA>("ModeCalcul");
            MontantADecaisserProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>>("MontantADecaisser");
            MontantARembourserProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>>("MontantARembourser");
            MontantAReporterProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>>("MontantAReporter");
            MontantTVABruteProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>>("MontantTVABrute");
            MontantTVADeductibleProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>>("MontantTVADeductible");
            PeriodiciteProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, PeriodiciteTVA>("Periodicite");
            TauxPourCongesProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>>("TauxPourConges");
            TypeAssujetiProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<InformationAssujetissement>>("TypeAssujeti");
            EstValidationDefinitiveProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstValidationDefinitive");
            DtValidationDefinitiveProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DtValidationDefinitive");
            ListeTVACodeProperty = new EntityListProperty<DeclarationTVA, DeclarationTVAView, DeclarationTVACode, DeclarationTVACodeView>("ListeTVACode");
            ListeAcompteProperty = new EntityListProperty<DeclarationTVA, DeclarationTVAView, AcompteTVA, AcompteTVAView>("ListeAcompte");
            ListeCptBancairesProperty = new EntityListProperty<DeclarationTVA, DeclarationTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView>("ListeCptBancaires");
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<System.Guid> CptBancaireRemboursement
        {
            get
            {
                return GetValue(CptBancaireRemboursementProperty);
            }
            set
            {
                SetValue(CptBancaireRemboursementProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<System.DateTime> DateCloture
        {
            get
            {
                return GetValue(DateClotureProperty);
            }
            set
            {
                SetValue(DateClotureProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<System.DateTime> DateDebutDeclaration
        {
            get
            {
                return GetValue(DateDebutDeclarationProperty);
            }
            set
            {
                SetValue(DateDebutDeclarationProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<System.DateTime> DateDebutRecherche
        {
            get
            {
                return GetValue(DateDebutRechercheProperty);
            }
            set
            {
                SetValue(DateDebutRechercheProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<System.DateTime> DateDeclaration
        {
            get
            {
                return GetValue(DateDeclarationProperty);
            }
            set
            {
                SetValue(DateDeclarationProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<System.DateTime> DateFinDeclPrecedente
        {
            get
            {
                return GetValue(DateFinDeclPrecedenteProperty);
            }
            set
            {
                SetValue(DateFinDeclPrecedenteProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<System.DateTime> DateReferenceTVAAvantModif
        {
            get
            {
                return GetValue(DateReferenceTVAAvantModifProperty);
            }
            set
            {
                SetValue(DateReferenceTVAAvantModifProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<System.DateTime> DateRefTvaAvantDeclaration
        {
            get
            {
                return GetValue(DateRefTvaAvantDeclarationProperty);
            }
            set
            {
                SetValue(DateRefTvaAvantDeclarationProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return GetValue(DossierIdProperty);
            }
            set
            {
                SetValue(DossierIdProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<System.DateTime> DtGeneration
        {
            get
            {
                return GetValue(DtGenerationProperty);
            }
            set
            {
                SetValue(DtGenerationProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<System.DateTime> DtGenerationRembt
        {
            get
            {
                return GetValue(DtGenerationRembtProperty);
            }
            set
            {
                SetValue(DtGenerationRembtProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<System.Guid> EcriRegulEncaisId
        {
            get
            {
                return GetValue(EcriRegulEncaisIdProperty);
            }
            set
            {
                SetValue(EcriRegulEncaisIdProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<System.Guid> EcriRegulId
        {
            get
            {
                return GetValue(EcriRegulIdProperty);
            }
            set
            {
                SetValue(EcriRegulIdProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<bool> EstANouveauxExclus
        {
            get
            {
                return GetValue(EstANouveauxExclusProperty);
            }
            set
            {
                SetValue(EstANouveauxExclusProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<bool> EstCalculAPartirPtageExistant
        {
            get
            {
                return GetValue(EstCalculAPartirPtageExistantProperty);
            }
            set
            {
                SetValue(EstCalculAPartirPtageExistantProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<bool> EstCalculEncais
        {
            get
            {
                return GetValue(EstCalculEncaisProperty);
            }
            set
            {
                SetValue(EstCalculEncaisProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<bool> EstCalculEncaisManuel
        {
            get
            {
                return GetValue(EstCalculEncaisManuelProperty);
            }
            set
            {
                SetValue(EstCalculEncaisManuelProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<bool> EstControleDeclOk
        {
            get
            {
                return GetValue(EstControleDeclOkProperty);
            }
            set
            {
                SetValue(EstControleDeclOkProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<bool> EstControleEcartOk
        {
            get
            {
                return GetValue(EstControleEcartOkProperty);
            }
            set
            {
                SetValue(EstControleEcartOkProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<bool> EstControleEncaisOk
        {
            get
            {
                return GetValue(EstControleEncaisOkProperty);
            }
            set
            {
                SetValue(EstControleEncaisOkProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<bool> EstControleMouvementOk
        {
            get
            {
                return GetValue(EstControleMouvementOkProperty);
            }
            set
            {
                SetValue(EstControleMouvementOkProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<bool> EstEnvoiEdiSansRglt
        {
            get
            {
                return GetValue(EstEnvoiEdiSansRgltProperty);
            }
            set
            {
                SetValue(EstEnvoiEdiSansRgltProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<bool> EstIndependanteDerniereDecl
        {
            get
            {
                return GetValue(EstIndependanteDerniereDeclProperty);
            }
            set
            {
                SetValue(EstIndependanteDerniereDeclProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public EtatDeclarationTVA EtatDecl
        {
            get
            {
                return GetValue(EtatDeclProperty);
            }
            set
            {
                SetValue(EtatDeclProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public VersionView NoVersApplicationCalcul
        {
            get
            {
                return GetValue(NoVersApplicationCalculProperty);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public EtatEnvoiDeclarationTVA EtatEnvoi
        {
            get
            {
                return GetValue(EtatEnvoiProperty);
            }
            set
            {
                SetValue(EtatEnvoiProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public EtatEnvoiDeclarationTVA EtatEnvoiRembt
        {
            get
            {
                return GetValue(EtatEnvoiRembtProperty);
            }
            set
            {
                SetValue(EtatEnvoiRembtProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<TypeExigibiliteTVA> ExigibiliteTVA
        {
            get
            {
                return GetValue(ExigibiliteTVAProperty);
            }
            set
            {
                SetValue(ExigibiliteTVAProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public string FormulaireTVACode
        {
            get
            {
                return GetValue(FormulaireTVACodeProperty);
            }
            set
            {
                SetValue(FormulaireTVACodeProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return GetValue(IdProperty);
            }
            set
            {
                SetValue(IdProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public ModeCalculDeclarationTVA ModeCalcul
        {
            get
            {
                return GetValue(ModeCalculProperty);
            }
            set
            {
                SetValue(ModeCalculProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<decimal> MontantADecaisser
        {
            get
            {
                return GetValue(MontantADecaisserProperty);
            }
            set
            {
                SetValue(MontantADecaisserProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<decimal> MontantARembourser
        {
            get
            {
                return GetValue(MontantARembourserProperty);
            }
            set
            {
                SetValue(MontantARembourserProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<decimal> MontantAReporter
        {
            get
            {
                return GetValue(MontantAReporterProperty);
            }
            set
            {
                SetValue(MontantAReporterProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<decimal> MontantTVABrute
        {
            get
            {
                return GetValue(MontantTVABruteProperty);
            }
            set
            {
                SetValue(MontantTVABruteProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<decimal> MontantTVADeductible
        {
            get
            {
                return GetValue(MontantTVADeductibleProperty);
            }
            set
            {
                SetValue(MontantTVADeductibleProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public PeriodiciteTVA Periodicite
        {
            get
            {
                return GetValue(PeriodiciteProperty);
            }
            set
            {
                SetValue(PeriodiciteProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<decimal> TauxPourConges
        {
            get
            {
                return GetValue(TauxPourCongesProperty);
            }
            set
            {
                SetValue(TauxPourCongesProperty, value);
            }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<InformationAssujetissement> TypeAssujeti
        {
            get
            {
                return GetValue(TypeAssujetiProperty);
            }
            set
            {
                SetValue(TypeAssujetiProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstValidationDefinitive
        {
            get
            {
                return GetValue(EstValidationDefinitiveProperty);
            }
            set
            {
                SetValue(EstValidationDefinitiveProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DtValidationDefinitive
        {
            get
            {
                return GetValue(DtValidationDefinitiveProperty);
            }
            set
            {
                SetValue(DtValidationDefinitiveProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DeclarationTVACodeView> ListeTVACode
        {
            get
            {
                return GetValue(ListeTVACodeProperty);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<AcompteTVAView> ListeAcompte
        {
            get
            {
                return GetValue(ListeAcompteProperty);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DeclTvaCptBancaireView> ListeCptBancaires
        {
            get
            {
                return GetValue(ListeCptBancairesProperty);
            }
        }
    }
}
