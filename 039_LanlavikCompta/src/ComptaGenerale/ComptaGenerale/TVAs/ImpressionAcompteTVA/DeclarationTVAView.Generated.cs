using System;
using System.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA
{
    /// <summary>
    /// Vue de l'entité 'DeclarationTVA'.
    /// </summary>
    public class DeclarationTVAView : EntityViewBase<DeclarationTVA>
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DeclarationTVA, DeclarationTVAView> DeclarationTVAViewInstance = new EntityInstanceProperty<DeclarationTVA, DeclarationTVAView>();
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>> CptBancaireRemboursementProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>>("CptBancaireRemboursement");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateClotureProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateCloture");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateDebutDeclarationProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateDebutDeclaration");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateDebutRechercheProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateDebutRecherche");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateDeclarationProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateDeclaration");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateFinDeclPrecedenteProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateFinDeclPrecedente");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateReferenceTVAAvantModifProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateReferenceTVAAvantModif");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateRefTvaAvantDeclarationProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateRefTvaAvantDeclaration");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid> DossierIdProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid>("DossierId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DtGenerationProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DtGeneration");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DtGenerationRembtProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DtGenerationRembt");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>> EcriRegulEncaisIdProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>>("EcriRegulEncaisId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>> EcriRegulIdProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>>("EcriRegulId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstANouveauxExclusProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstANouveauxExclus");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstCalculAPartirPtageExistantProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstCalculAPartirPtageExistant");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstCalculEncaisProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstCalculEncais");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstCalculEncaisManuelProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstCalculEncaisManuel");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstControleDeclOkProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstControleDeclOk");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstControleEcartOkProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstControleEcartOk");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstControleEncaisOkProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstControleEncaisOk");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstControleMouvementOkProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstControleMouvementOk");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstEnvoiEdiSansRgltProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstEnvoiEdiSansRglt");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstIndependanteDerniereDeclProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstIndependanteDerniereDecl");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatDeclarationTVA> EtatDeclProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatDeclarationTVA>("EtatDecl");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatDeclarationTVA EtatDecl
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<DeclarationTVA, DeclarationTVAView, System.Version, VersionView> NoVersApplicationCalculProperty = new EntityReferenceProperty<DeclarationTVA, DeclarationTVAView, System.Version, VersionView>("NoVersApplicationCalcul");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public VersionView NoVersApplicationCalcul
        {
            get
            {
                return GetValue(NoVersApplicationCalculProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA> EtatEnvoiProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA>("EtatEnvoi");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA EtatEnvoi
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA> EtatEnvoiRembtProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA>("EtatEnvoiRembt");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA EtatEnvoiRembt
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeExigibiliteTVA>> ExigibiliteTVAProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeExigibiliteTVA>>("ExigibiliteTVA");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeExigibiliteTVA> ExigibiliteTVA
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, string> FormulaireTVACodeProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, string>("FormulaireTVACode");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid> IdProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid>("Id");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ModeCalculDeclarationTVA> ModeCalculProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ModeCalculDeclarationTVA>("ModeCalcul");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ModeCalculDeclarationTVA ModeCalcul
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>> MontantADecaisserProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>>("MontantADecaisser");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>> MontantARembourserProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>>("MontantARembourser");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>> MontantAReporterProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>>("MontantAReporter");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>> MontantTVABruteProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>>("MontantTVABrute");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>> MontantTVADeductibleProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>>("MontantTVADeductible");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA> PeriodiciteProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA>("Periodicite");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA Periodicite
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>> TauxPourCongesProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<decimal>>("TauxPourConges");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.InformationAssujetissement>> TypeAssujetiProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.InformationAssujetissement>>("TypeAssujeti");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.InformationAssujetissement> TypeAssujeti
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


        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>> EstValidationDefinitiveProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<bool>>("EstValidationDefinitive");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DtValidationDefinitiveProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DtValidationDefinitive");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DeclarationTVA, DeclarationTVAView, DeclarationTVACode, DeclarationTVACodeView> ListeTVACodeProperty = new EntityListProperty<DeclarationTVA, DeclarationTVAView, DeclarationTVACode, DeclarationTVACodeView>("ListeTVACode");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<DeclarationTVACodeView> ListeTVACode
        {
            get
            {
                return GetValue<ListView<DeclarationTVACodeView>>(ListeTVACodeProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DeclarationTVA, DeclarationTVAView, AcompteTVA, AcompteTVAView> ListeAcompteProperty = new EntityListProperty<DeclarationTVA, DeclarationTVAView, AcompteTVA, AcompteTVAView>("ListeAcompte");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<AcompteTVAView> ListeAcompte
        {
            get
            {
                return GetValue<ListView<AcompteTVAView>>(ListeAcompteProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DeclarationTVA, DeclarationTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView> ListeCptBancairesProperty = new EntityListProperty<DeclarationTVA, DeclarationTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView>("ListeCptBancaires");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<DeclTvaCptBancaireView> ListeCptBancaires
        {
            get
            {
                return GetValue<ListView<DeclTvaCptBancaireView>>(ListeCptBancairesProperty);
            }
        }
    }
}
