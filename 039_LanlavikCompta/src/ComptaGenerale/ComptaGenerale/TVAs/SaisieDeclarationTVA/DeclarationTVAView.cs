using System;
using System.Collections.Generic;
using Lanlavik.Windows.Data;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Windows;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences;
using Lanlavik.Compta.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieDeclarationTVA
{
	/// <summary>
	/// 	A class describing DeclarationTVA.
	/// </summary>
	/// <remarks>
	/// 	Detail of Declaration TVA 
	/// </remarks>
	public class DeclarationTVAView : EntityViewBase<DeclarationTVA>
	{
        #region Champs statiques

        private const string Cst_ResourcesContext = "ComptaGenerale.ComptaGenerale.TVAs.DetailDeclarationTVAUIControl";

        /// <summary>
        /// Représente les ressources associées aux messages de confirmation de suppression du calcul.
        /// </summary>
        private const string Cst_SuppressionCalculQuestion = ".SuppressionCalculQuestion";

        /// <summary>
        /// Représente les ressources associées aux messages de confirmation de changement de mode de calcul
        /// de la déclaration.
        /// </summary>
        private const string Cst_ConfirmationChgtModeCalcul = ".ConfirmationChgtModeCalcul";

        /// <summary>
        /// Représente la ressource pour une chaine "Date limite du XX".
        /// </summary>
        private const string Cst_DateLimiteDepotXX = ".DateLimiteDepotXX";

        #endregion

        /// <summary>
        /// 	A constant value for DeclarationTVAView.LibelleDateLimiteDeclaration
        /// </summary>
        public static readonly ViewValueProperty<DeclarationTVAView, string> LibelleDateLimiteDeclarationProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.EstPossibleModifierDateDebRechercheProperty
        /// </summary>
        public static readonly ViewValueProperty<DeclarationTVAView, bool> EstPossibleModifierDateDebRechercheProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.EstPossibleModifierDatRefTvaAvantDeclaration
        /// </summary>
        public static readonly ViewValueProperty<DeclarationTVAView, bool> EstPossibleModifierDatRefTvaAvantDeclarationProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.ModificationAutomatiqueEnCoursProperty
        /// </summary>
        public static readonly ViewValueProperty<DeclarationTVAView, bool> ModificationAutomatiqueEnCoursProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.ModeCalculPourVisibiliteEstIndependanteProperty
        /// </summary>
        public static readonly ViewValueProperty<DeclarationTVAView, ModeCalculDeclarationTVA> ModeCalculPourVisibiliteEstIndependanteProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.DateDeclarationPourVisibiliteEstIndependanteProperty
        /// </summary>
        public static readonly ViewValueProperty<DeclarationTVAView, DateTime> DateDeclarationPourVisibiliteEstIndependanteProperty;

        #region AccessibiliteDateDebRech

        /// <summary>
        /// Gets or sets the AccessibiliteDateDebRech.
        /// </summary>
        /// <value>The AccessibiliteDateDebRech.</value>
        [DependOn("EstPossibleModifierDateDebRecherche")]
        public RightType AccessibiliteDateDebRech
        {
            get
            {
                return EstPossibleModifierDateDebRecherche ? RightType.Update : RightType.Update;
            }
        }
        #endregion

        #region AccessibiliteIndependanteDerniereDecl

        /// <summary>
        /// Gets or sets the AccessibiliteIndependanteDerniereDecl.
        /// </summary>
        /// <value>The AccessibiliteIndependanteDerniereDecl.</value>
        [DependOn("ModeCalculPourVisibiliteEstIndependante")]        
        public RightType AccessibiliteIndependanteDerniereDecl
        {            
            get
            {
                return this.DateFinDeclPrecedente == null
                    || (this.DateFinDeclPrecedente != null
                        && this.ModeCalculDeclarationPrecedente == ModeCalculDeclarationTVA.Pointage
                        && (this.ModeCalculPourVisibiliteEstIndependante == ModeCalculDeclarationTVA.Complet
                            || this.ModeCalculPourVisibiliteEstIndependante == ModeCalculDeclarationTVA.Partiel
                            || this.ModeCalculPourVisibiliteEstIndependante == ModeCalculDeclarationTVA.Consultation)) ? RightType.Update
                    : RightType.Update;
            }
        }
        #endregion

        /// <summary>
        /// 	A constant value for DeclarationTVAView.Instance
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DeclarationTVA, DeclarationTVAView> DeclarationTVAViewInstance;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.CptBancaireRemboursement
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>> CptBancaireRemboursementProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.DateCloture
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateClotureProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.DateDebutDeclaration
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateDebutDeclarationProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.DateDebutRecherche
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateDebutRechercheProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.DateDeclaration
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateDeclarationProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.DateFinDeclPrecedente
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateFinDeclPrecedenteProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.DateReferenceTVAAvantModif
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateReferenceTVAAvantModifProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.DateRefTvaAvantDeclarationProperty
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateRefTvaAvantDeclarationProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.DossierId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid> DossierIdProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.DtGeneration
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DtGenerationProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.DtGenerationRembt
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DtGenerationRembtProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.EcriRegulEncaisId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>> EcriRegulEncaisIdProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.EcriRegulId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>> EcriRegulIdProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.EstANouveauxExclus
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>> EstANouveauxExclusProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.EstCalculAPartirPtageExistant
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>> EstCalculAPartirPtageExistantProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.EstCalculEncais
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>> EstCalculEncaisProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.EstCalculEncaisManuel
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>> EstCalculEncaisManuelProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.EstControleDeclOk
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>> EstControleDeclOkProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.EstControleEcartOk
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>> EstControleEcartOkProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.EstControleEncaisOk
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>> EstControleEncaisOkProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.EstControleMouvementOk
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>> EstControleMouvementOkProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.EstEnvoiEdiSansRglt
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>> EstEnvoiEdiSansRgltProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.EstIndependanteDerniereDecl
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>> EstIndependanteDerniereDeclProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.EtatDecl
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, EtatDeclarationTVA> EtatDeclProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.NoVersApplicationCalcul
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<DeclarationTVA, DeclarationTVAView, System.Version, VersionView> NoVersApplicationCalculProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.EtatEnvoi
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, EtatEnvoiDeclarationTVA> EtatEnvoiProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.EtatEnvoiRembt
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, EtatEnvoiDeclarationTVA> EtatEnvoiRembtProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.ExigibiliteTVA
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<TypeExigibiliteTVA>> ExigibiliteTVAProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.FormulaireTVACode
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, string> FormulaireTVACodeProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.Id
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid> IdProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.ModeCalcul
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, ModeCalculDeclarationTVA> ModeCalculProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.MontantADecaisser
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Decimal>> MontantADecaisserProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.MontantARembourser
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Decimal>> MontantARembourserProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.MontantAReporter
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Decimal>> MontantAReporterProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.MontantTVABrute
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Decimal>> MontantTVABruteProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.MontantTVADeductible
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Decimal>> MontantTVADeductibleProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.Periodicite
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, PeriodiciteTVA> PeriodiciteProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.TauxPourConges
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Decimal>> TauxPourCongesProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.TypeAssujeti
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<InformationAssujetissement>> TypeAssujetiProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.EstValidationDefinitive
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>> EstValidationDefinitiveProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.DtValidationDefinitive
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DtValidationDefinitiveProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.TVACodeView
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DeclarationTVA, DeclarationTVAView, DeclarationTVACode, DeclarationTVACodeView> ListeTVACodeProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.AcompteView
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DeclarationTVA, DeclarationTVAView, AcompteTVA, AcompteTVAView> ListeAcompteProperty;

        /// <summary>
        /// 	A constant value for DeclarationTVAView.ListeCptBancairesView
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DeclarationTVA, DeclarationTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView> ListeCptBancairesProperty;

        #region LibelleFormulaireSelectionne

        /// <summary>
        /// Gets or sets the LibelleFormulaireSelectionne.
        /// </summary>
        /// <value>The LibelleFormulaireSelectionne.</value>
        [DependOn("FormulaireTVACode")]
        public string LibelleFormulaireSelectionne
        {
            get
            {
                if(string.IsNullOrEmpty(FormulaireTVACode))
                {
                    return string.Empty;
                }
                BusinessResult<FormulaireTVA> businessResult = this.FormulaireDataProvider.DonneFormulaireTVAParCode(this.FormulaireTVACode);
                return CheckBusinessResult(businessResult) && businessResult.Value != null ? businessResult.Value.Libelle : string.Empty;
            }
        }
        #endregion

        #region LibelleDateLimiteDeclaration

        /// <summary>
        /// Gets or sets the LibelleDateLimiteDeclaration.
        /// </summary>
        /// <value>The LibelleDateLimiteDeclaration.</value>
        public string LibelleDateLimiteDeclaration
        {
            get
            {
                return GetValue(LibelleDateLimiteDeclarationProperty);
            }
            set
            {
                SetValue(LibelleDateLimiteDeclarationProperty, value);
            }
        }
        #endregion

        #region LibelleDateLimiteDeclarationVibility
        /// <summary>
        /// Gets or sets the LibelleDateLimiteDeclarationVibility.
        /// </summary>
        /// <value>The LibelleDateLimiteDeclarationVibility.</value>
        [DependOn("LibelleDateLimiteDeclaration")]
        public System.Windows.Visibility LibelleDateLimiteDeclarationVibility
        {
            get
            {
                return string.IsNullOrWhiteSpace(this.LibelleDateLimiteDeclaration) ? System.Windows.Visibility.Collapsed
                    : System.Windows.Visibility.Visible;
            }
        }
        #endregion

        #region LibelleDateDepotDeclaration
        /// <summary>
        /// Gets or sets le libellé de  la date de dépot de la déclaration.
        /// </summary>
        /// <value>Le libellé de  la date de dépot de la déclaration.</value>
        [DependOn("DateDeclaration")]
        [DependOn("Periodicite")]
        public string LibelleDateDepotDeclaration
        {
            get
            {
                if(this.DateDeclaration != null)
                {
                    ContextDossierCourant contextEntreprise = this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
                    if(contextEntreprise.Entreprise != null
                        && contextEntreprise.Entreprise.Description != null
                        && contextEntreprise.Entreprise.Description.InformationsTva != null)
                    {
                        int jourLimiteDepot;
                        int? jourLimiteDepotNullable = null;
                        string strJourLimiteDepot = contextEntreprise.Entreprise.Description.InformationsTva.JourLimiteDepot;
                        if(!string.IsNullOrEmpty(strJourLimiteDepot) && int.TryParse(strJourLimiteDepot, out jourLimiteDepot))
                        {
                            jourLimiteDepotNullable = jourLimiteDepot;
                        }
                        // calcul de la date limite de depot (SGP 2.0 l 472)
                        this.DateLimiteDepotDeclaration = DeclarationTVARules.CalculerDateLimiteDepot(
                            EnumHelper.GetValueOfEnum<Administrations.Enumerations.TypeDossier>(contextEntreprise.TypeDossier),
                            this.Periodicite,
                            this.DateDeclaration.Value,
                            jourLimiteDepotNullable);

                        return ApplicationResources.Instance.GetString(Cst_ResourcesContext + DeclarationTVAView.Cst_DateLimiteDepotXX, this.DateLimiteDepotDeclaration.ToShortDateString());
                    }
                }
                return string.Empty;
            }
        }
        #endregion

        #region DateLimiteDepotDeclaration

        /// <summary>
        /// Gets or sets the DateLimiteDepotDeclaration.
        /// </summary>
        /// <value>The DateLimiteDepotDeclaration.</value>
        public DateTime DateLimiteDepotDeclaration { get; set; }
        #endregion

        #region EstPossibleModifierDateDebRecherche

        /// <summary>
        /// Gets or sets the EstPossibleModifierDateDebRecherche.
        /// </summary>
        /// <value>The EstPossibleModifierDateDebRecherche.</value>
        public bool EstPossibleModifierDateDebRecherche
        {
            get
            {
                return GetValue(EstPossibleModifierDateDebRechercheProperty);
            }
            set
            {
                SetValue(EstPossibleModifierDateDebRechercheProperty, value);
            }
        }
        #endregion

        #region EstPossibleModifierDatRefTvaAvantDeclaration

        /// <summary>
        /// Gets or sets the EstPossibleModifierDatRefTvaAvantDeclaration.
        /// </summary>
        /// <value>The EstPossibleModifierDatRefTvaAvantDeclaration.</value>
        public bool EstPossibleModifierDatRefTvaAvantDeclaration
        {
            get
            {
                return GetValue(EstPossibleModifierDatRefTvaAvantDeclarationProperty);
            }
            set
            {
                SetValue(EstPossibleModifierDatRefTvaAvantDeclarationProperty, value);
            }
        }
        #endregion

        #region AccessibiliteDateRefTvaAvantDeclaration
        /// <summary>
        /// Gets or sets the AccessibiliteDateRefTvaAvantDeclaration.
        /// </summary>
        /// <value>The AccessibiliteDateRefTvaAvantDeclaration.</value>
        [DependOn("EstPossibleModifierDatRefTvaAvantDeclaration")]
        public RightType AccessibiliteDateRefTvaAvantDeclaration
        {
            get
            {
                return EstPossibleModifierDatRefTvaAvantDeclaration ? RightType.Update : RightType.Update;
            }
        }
        #endregion

        #region ModificationAutomatiqueEnCours

        /// <summary>
        /// Gets or sets the ModificationAutomatiqueEnCours.
        /// </summary>
        /// <value>The ModificationAutomatiqueEnCours.</value>
        public bool ModificationAutomatiqueEnCours
        {
            get
            {
                return GetValue(ModificationAutomatiqueEnCoursProperty);
            }
            set
            {
                SetValue(ModificationAutomatiqueEnCoursProperty, value);
            }
        }
        #endregion

        #region VisibiliteRegulTVAView

        /// <summary>
        /// Gets or sets the VisibiliteRegulTVA.
        /// </summary>
        /// <value>The VisibiliteRegulTVA.</value>
        [DependOn("ModeCalcul")]
        public System.Windows.Visibility VisibiliteRegulTVA
        {
            get
            {
                SaisieDeclarationTVAModule saisieDeclarationTVAModule = this.Module as SaisieDeclarationTVAModule;
                if(this.ModeCalcul != ModeCalculDeclarationTVA.Consultation
                    && this.ModeCalcul != ModeCalculDeclarationTVA.EnvoiCerfa)
                {
                    TypeExigibiliteTVA? typeExigibilite = saisieDeclarationTVAModule?.TypeExigibiliteTVADossierPermanent;
                    if(typeExigibilite == null || typeExigibilite.Value != TypeExigibiliteTVA.Debits)
                    {
                        BusinessResult<List<Parametrages.TVA>> tvaBusinessResult =
                            this.Module.InstanceFor<Parametrages.TVADataProvider>(Parametrages.TVADataProvider.Description)
                                .ChargerTVAEntreprise(null, UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise);
                        if(CheckBusinessResult(tvaBusinessResult)
                            && DeclarationTVARules.EstDossierComporteUneTVAFaitGenerateurEncaissement(tvaBusinessResult.Value))
                        {
                            BusinessResult<CO_PrefTVA> businessResult =
                                this.Module.InstanceFor<TVAPrefDataProvider>(PreferenceDataProviderBase
                                <TVAPrefDataProvider, CO_PrefTVA, ParametrageTVAPrefAttribute, TypeParametrageTVA, Guid>.Description)
                                    .ChargerSynthese(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise);
                            if(businessResult.IsSuccess
                                && businessResult.Value != null
                                && businessResult.Value.ModeRegulEncais != ModeRegulEncais.AutoDefaut
                                && businessResult.Value.ModeRegulEncais != ModeRegulEncais.Automatique)
                            {
                                return System.Windows.Visibility.Visible;
                            }
                        }
                    }
                }
                return System.Windows.Visibility.Hidden;
            }
        }

        #endregion

        #region VisibiliteCalculPtage
        /// <summary>
        /// Gets or sets the VisibiliteCalculPtage.
        /// </summary>
        /// <value>The VisibiliteCalculPtage.</value>
        [DependOn("ModeCalcul")]
        public System.Windows.Visibility VisibiliteCalculPtage
        {
            get
            {
                if(this.ModeCalcul != ModeCalculDeclarationTVA.Consultation
                    && this.ModeCalcul != ModeCalculDeclarationTVA.EnvoiCerfa)
                {
                    BusinessResult<CO_PrefTVA> businessResult =
                        this.Module.InstanceFor<TVAPrefDataProvider>(PreferenceDataProviderBase
                        <TVAPrefDataProvider, CO_PrefTVA, ParametrageTVAPrefAttribute, TypeParametrageTVA, Guid>.Description)
                            .ChargerSynthese(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise);
                    if(businessResult.IsSuccess && businessResult.Value != null
                        && businessResult.Value.CalculPointageExistantAutorise != false)
                    {
                        return System.Windows.Visibility.Visible;
                    }
                }
                return System.Windows.Visibility.Hidden;
            }
        }
        #endregion

        #region VisibiliteANExclus
        /// <summary>
        /// Gets or sets the VisibiliteANExclus.
        /// </summary>
        /// <value>The VisibiliteANExclus.</value>
        [DependOn("ModeCalcul")]
        public System.Windows.Visibility VisibiliteANExclus
        {
            get
            {
                if(this.ModeCalcul != ModeCalculDeclarationTVA.Consultation
                    && this.ModeCalcul != ModeCalculDeclarationTVA.EnvoiCerfa)
                {
                    return System.Windows.Visibility.Visible;
                }
                return System.Windows.Visibility.Hidden;
            }
        }
        #endregion

        /// <summary>
        /// 	Gets ModeCalculPourVisibiliteEstIndependante
        /// </summary>
        /// <remarks>
        /// 	Auto-generated property
        ///  This property's type is ModeCalculDeclarationTVA
        /// </remarks>
        public ModeCalculDeclarationTVA ModeCalculPourVisibiliteEstIndependante
        {
            get
            {
                return GetValue(ModeCalculPourVisibiliteEstIndependanteProperty);
            }
            set
            {
                SetValue(ModeCalculPourVisibiliteEstIndependanteProperty, value);
            }
        }

        /// <summary>
        /// 	Gets DateDeclarationPourVisibiliteEstIndependante
        /// </summary>
        /// <remarks>
        /// 	Auto-generated property
        ///  This property's type is System.DateTime
        /// </remarks>
        public DateTime DateDeclarationPourVisibiliteEstIndependante
        {
            get
            {
                return GetValue(DateDeclarationPourVisibiliteEstIndependanteProperty);
            }
            set
            {
                SetValue(DateDeclarationPourVisibiliteEstIndependanteProperty, value);
            }
        }

        #region VisibiliteEstIndependanteDerniereDecl
        /// <summary>
        /// Gets or sets the VisibiliteEstIndependanteDerniereDecl.
        /// </summary>
        /// <value>The VisibiliteEstIndependanteDerniereDecl.</value>
        [DependOn("ModeCalculPourVisibiliteEstIndependante")]
        [DependOn("DateDeclarationPourVisibiliteEstIndependante")]
        public System.Windows.Visibility VisibiliteEstIndependanteDerniereDecl
        {
            get
            {
                if(this.EstIndependanteDerniereDecl == true)
                {
                    return System.Windows.Visibility.Visible;
                }
                else if(this.DateFinDeclPrecedente == null)
                {
                    return System.Windows.Visibility.Visible;
                }
                else if(DeclarationTVAUIRules.EstModeCalculPourVisibiliteIndepDeclPrec(
                    this.ModeCalculPourVisibiliteEstIndependante, this.DateFinDeclPrecedente, this.ModeCalculDeclarationPrecedente))
                {
                    return System.Windows.Visibility.Visible;
                }
                else
                {
                    DateTime dateFinDeclPrecedente = this.DateFinDeclPrecedente.GetValueOrDefault();
                    switch(this.Periodicite)
                    {
                        case PeriodiciteTVA.Annuelle:
                        {
                            dateFinDeclPrecedente = new DateTime(this.DateFinDeclPrecedente.GetValueOrDefault().Year + 1, 12, 31);
                            break;
                        }
                        case PeriodiciteTVA.Exercice:
                        {
                            BusinessResult<Exercice> exerciceBusinessResult = ExercicesDataProvider
                                .ChargerExerciceParDate(this.DossierId, this.DateDeclarationPourVisibiliteEstIndependante);
                            CheckBusinessResult(exerciceBusinessResult);
                            if(exerciceBusinessResult.IsSuccess && exerciceBusinessResult.Value != null)
                            {
                                dateFinDeclPrecedente = this.DateFinDeclPrecedente.GetValueOrDefault().AddMonths(DateTimeExtensions.NumberOfMonthsBetween(
                                    exerciceBusinessResult.Value.DtDeb, exerciceBusinessResult.Value.DtFin) + 1);
                            }
                            break;
                        }
                        case PeriodiciteTVA.Mensuelle:
                        {
                            dateFinDeclPrecedente = new DateTime(this.DateFinDeclPrecedente.GetValueOrDefault().Year, this.DateFinDeclPrecedente.GetValueOrDefault().Month, 1);
                            dateFinDeclPrecedente = dateFinDeclPrecedente.AddMonths(2);
                            dateFinDeclPrecedente = dateFinDeclPrecedente.AddDays(-1);
                            break;
                        }
                        case PeriodiciteTVA.Trimestrielle:
                        {
                            dateFinDeclPrecedente = new DateTime(this.DateFinDeclPrecedente.GetValueOrDefault().Year, this.DateFinDeclPrecedente.GetValueOrDefault().Month, 1);
                            dateFinDeclPrecedente = dateFinDeclPrecedente.AddMonths(4);
                            dateFinDeclPrecedente = dateFinDeclPrecedente.AddDays(-1);
                            break;
                        }
                    }

                    if(!DateHelper.IsEqualTo(dateFinDeclPrecedente, this.DateDeclarationPourVisibiliteEstIndependante, DateComparisonType.DateOnly))
                    {
                        return System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        return System.Windows.Visibility.Hidden;
                    }
                }
            }
        }
        #endregion
        #region ModeCalculDeclarationPrecedente

        /// <summary>
        /// Gets or sets the ModeCalculDeclarationPrecedente.
        /// </summary>
        /// <value>The ModeCalculDeclarationPrecedente.</value>
        public ModeCalculDeclarationTVA ModeCalculDeclarationPrecedente { get; set; }
        #endregion
        #region EtatDeclarationPrecedente

        /// <summary>
        /// Gets or sets the EtatDeclarationPrecedente.
        /// </summary>
        /// <value>The EtatDeclarationPrecedente.</value>
        public EtatDeclarationTVA EtatDeclarationPrecedente { get; set; }
        #endregion
        #region LibInfoVersionCalcul
        /// <summary>
        /// Gets or sets the LibInfoVersionCalcul.
        /// </summary>
        /// <value>The LibInfoVersionCalcul.</value>
        public string LibInfoVersionCalcul
        {
            get
            {
                string libVersion = string.Empty;
                if(this.NoVersApplicationCalcul != null)
                {
                    string noVersion = this.NoVersApplicationCalcul.Major.ToString("D2", CultureInfo.CurrentCulture) + "."
                        + this.NoVersApplicationCalcul.Minor.ToString("D2", CultureInfo.CurrentCulture) + "."
                        + this.NoVersApplicationCalcul.Build.ToString("D3", CultureInfo.CurrentCulture);
                    if(this.NoVersApplicationCalcul.Revision > 0)
                    {
                        noVersion += "." + this.NoVersApplicationCalcul.Revision.ToString(CultureInfo.CurrentCulture);
                    }
                    libVersion = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.SaisieDeclarationTVAForm.LibInfosNoVersionCalcul", noVersion);
                }
                return libVersion;
            }
        }
        #endregion

        #region FormulaireDataProvider

        /// <summary>
        /// Gets the Formulaire data provider.
        /// </summary>
        public FormulaireTVADataProvider FormulaireDataProvider
        {
            get
            {
                return this.Module.InstanceFor<FormulaireTVADataProvider>(FormulaireTVADataProvider.Description);
            }
        }
        #endregion

        #region ExercicesDataProvider
        /// <summary>
        /// Gets les dataProvider d'exercices
        /// </summary>
        public ExerciceDataProvider ExercicesDataProvider
        {
            get
            {
                return this.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);
            }
        }
        #endregion

        static DeclarationTVAView()
        {
            // LibelleDateLimiteDeclaration
            LibelleDateLimiteDeclarationProperty = new ViewValueProperty<DeclarationTVAView, string>("LibelleDateLimiteDeclaration", ViewPropertyOptions.None);

            // EstPossibleModifierDateDebRecherche
            EstPossibleModifierDateDebRechercheProperty = new ViewValueProperty<DeclarationTVAView, bool>(
                "EstPossibleModifierDateDebRecherche", false, ViewPropertyOptions.None);

            // EstPossibleModifierDatRefTvaAvantDeclaration
            EstPossibleModifierDatRefTvaAvantDeclarationProperty = new ViewValueProperty<DeclarationTVAView, bool>("EstPossibleModifierDatRefTvaAvantDeclaration");

            // ModificationAutomatiqueEnCours
            ModificationAutomatiqueEnCoursProperty = new ViewValueProperty<DeclarationTVAView, bool>("ModificationAutomatiqueEnCours", false);

            // ModeCalculPourVisibiliteEstIndependante
            ModeCalculPourVisibiliteEstIndependanteProperty = new ViewValueProperty<DeclarationTVAView, ModeCalculDeclarationTVA>("ModeCalculPourVisibiliteEstIndependante");

            // DateDeclarationPourVisibiliteEstIndependante
            DateDeclarationPourVisibiliteEstIndependanteProperty = new ViewValueProperty<DeclarationTVAView, DateTime>("DateDeclarationPourVisibiliteEstIndependante");

            #region Initialize.Instance

            // Instance
            DeclarationTVAViewInstance = new EntityInstanceProperty<DeclarationTVA, DeclarationTVAView>();
            DeclarationTVAViewInstance.Initialized += DeclarationTVAViewInstance_Initialized;
            #endregion
            #region Initialize.CptBancaireRemboursement

            // CptBancaireRemboursement
            CptBancaireRemboursementProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>>("CptBancaireRemboursement");
            #endregion
            #region Initialize.DateCloture

            // DateCloture
            DateClotureProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateCloture");
            #endregion
            #region Initialize.DateDebutDeclaration

            // DateDebutDeclaration
            DateDebutDeclarationProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateDebutDeclaration");
            #endregion
            #region Initialize.DateDebutRecherche

            // DateDebutRecherche
            DateDebutRechercheProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateDebutRecherche");
            DateDebutRechercheProperty.Changing += DateDebutRechercheProperty_Changing;
            #endregion
            #region Initialize.DateDeclaration

            // DateDeclaration
            DateDeclarationProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateDeclaration");
            DateDeclarationProperty.Changing += DateDeclarationProperty_Changing;
            #endregion
            #region Initialize.DateFinDeclPrecedente

            // DateFinDeclPrecedente
            DateFinDeclPrecedenteProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateFinDeclPrecedente");
            #endregion
            #region Initialize.DateReferenceTVAAvantModif

            // DateReferenceTVAAvantModif
            DateReferenceTVAAvantModifProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateReferenceTVAAvantModif");
            #endregion
            #region Initialize.DateRefTvaAvantDeclaration

            // DateRefTvaAvantDeclaration
            DateRefTvaAvantDeclarationProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateRefTvaAvantDeclaration");
            DateRefTvaAvantDeclarationProperty.Changing += DateRefTvaAvantDeclarationProperty_Changing;
            #endregion
            #region Initialize.DossierId

            // DossierId
            DossierIdProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid>("DossierId");
            #endregion
            #region Initialize.DtGeneration

            // DtGeneration
            DtGenerationProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DtGeneration");
            #endregion
            #region Initialize.DtGenerationRembt

            // DtGenerationRembt
            DtGenerationRembtProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DtGenerationRembt");
            #endregion
            #region Initialize.EcriRegulEncaisId

            // EcriRegulEncaisId
            EcriRegulEncaisIdProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>>("EcriRegulEncaisId");
            #endregion
            #region Initialize.EcriRegulId

            // EcriRegulId
            EcriRegulIdProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>>("EcriRegulId");
            #endregion
            #region Initialize.EstANouveauxExclus

            // EstANouveauxExclus
            EstANouveauxExclusProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>>("EstANouveauxExclus");
            EstANouveauxExclusProperty.Changing += EstANouveauxExclusProperty_Changing;
            #endregion
            #region Initialize.EstCalculAPartirPtageExistant

            // EstCalculAPartirPtageExistant
            EstCalculAPartirPtageExistantProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>>("EstCalculAPartirPtageExistant");
            EstCalculAPartirPtageExistantProperty.Changing += EstCalculAPartirPtageExistantProperty_Changing;
            #endregion
            #region Initialize.EstCalculEncais

            // EstCalculEncais
            EstCalculEncaisProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>>("EstCalculEncais");
            #endregion
            #region Initialize.EstCalculEncaisManuel

            // EstCalculEncaisManuel
            EstCalculEncaisManuelProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>>("EstCalculEncaisManuel");
            EstCalculEncaisManuelProperty.Changing += EstCalculEncaisManuelProperty_Changing;
            #endregion
            #region Initialize.EstControleDeclOk

            // EstControleDeclOk
            EstControleDeclOkProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>>("EstControleDeclOk");
            #endregion
            #region Initialize.EstControleEcartOk

            // EstControleEcartOk
            EstControleEcartOkProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>>("EstControleEcartOk");
            #endregion
            #region Initialize.EstControleEncaisOk

            // EstControleEncaisOk
            EstControleEncaisOkProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>>("EstControleEncaisOk");
            #endregion
            #region Initialize.EstControleMouvementOk

            // EstControleMouvementOk
            EstControleMouvementOkProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>>("EstControleMouvementOk");
            #endregion
            #region Initialize.EstEnvoiEdiSansRglt

            // EstEnvoiEdiSansRglt
            EstEnvoiEdiSansRgltProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>>("EstEnvoiEdiSansRglt");
            #endregion
            #region Initialize.EstIndependanteDerniereDecl

            // EstIndependanteDerniereDecl
            EstIndependanteDerniereDeclProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>>("EstIndependanteDerniereDecl");
            EstIndependanteDerniereDeclProperty.Changed += EstIndependanteDerniereDeclProperty_Changed;
            EstIndependanteDerniereDeclProperty.Changing += EstIndependanteDerniereDeclProperty_Changing;
            #endregion
            #region Initialize.EtatDecl

            // EtatDecl
            EtatDeclProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, EtatDeclarationTVA>("EtatDecl");
            #endregion
            #region Initialize.NoVersApplicationCalcul

            // NoVersApplicationCalcul
            NoVersApplicationCalculProperty = new EntityReferenceProperty<DeclarationTVA, DeclarationTVAView, System.Version, VersionView>("NoVersApplicationCalcul");
            #endregion
            #region Initialize.EtatEnvoi

            // EtatEnvoi
            EtatEnvoiProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, EtatEnvoiDeclarationTVA>("EtatEnvoi");
            #endregion
            #region Initialize.EtatEnvoiRembt

            // EtatEnvoiRembt
            EtatEnvoiRembtProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, EtatEnvoiDeclarationTVA>("EtatEnvoiRembt");
            #endregion
            #region Initialize.ExigibiliteTVA

            // ExigibiliteTVA
            ExigibiliteTVAProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<TypeExigibiliteTVA>>("ExigibiliteTVA");
            #endregion
            #region Initialize.FormulaireTVACode

            // FormulaireTVACode
            FormulaireTVACodeProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, string>("FormulaireTVACode");
            FormulaireTVACodeProperty.Changing += FormulaireTVACodeProperty_Changing;
            FormulaireTVACodeProperty.Changed += FormulaireTVACodeProperty_Changed;
            #endregion
            #region Initialize.Id

            // Id
            IdProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid>("Id");
            #endregion
            #region Initialize.ModeCalcul

            // ModeCalcul
            ModeCalculProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, ModeCalculDeclarationTVA>("ModeCalcul");
            ModeCalculProperty.Changing += ModeCalculProperty_Changing;
            #endregion
            #region Initialize.MontantADecaisser

            // MontantADecaisser
            MontantADecaisserProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Decimal>>("MontantADecaisser");
            #endregion
            #region Initialize.MontantARembourser

            // MontantARembourser
            MontantARembourserProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Decimal>>("MontantARembourser");
            #endregion
            #region Initialize.MontantAReporter

            // MontantAReporter
            MontantAReporterProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Decimal>>("MontantAReporter");
            #endregion
            #region Initialize.MontantTVABrute

            // MontantTVABrute
            MontantTVABruteProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Decimal>>("MontantTVABrute");
            #endregion
            #region Initialize.MontantTVADeductible

            // MontantTVADeductible
            MontantTVADeductibleProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Decimal>>("MontantTVADeductible");
            #endregion
            #region Initialize.Periodicite

            // Periodicite
            PeriodiciteProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, PeriodiciteTVA>("Periodicite");
            PeriodiciteProperty.Changing += PeriodiciteProperty_Changing;
            #endregion
            #region Initialize.TauxPourConges

            // TauxPourConges
            TauxPourCongesProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Decimal>>("TauxPourConges");
            #endregion
            #region Initialize.TypeAssujeti

            // TypeAssujeti
            TypeAssujetiProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<InformationAssujetissement>>("TypeAssujeti");
            #endregion
            #region Initialize.EstValidationDefinitive

            // EstValidationDefinitive
            EstValidationDefinitiveProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>>("EstValidationDefinitive");
            #endregion
            #region Initialize.DtValidationDefinitive

            // DtValidationDefinitive
            DtValidationDefinitiveProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DtValidationDefinitive");
            #endregion
            #region Initialize.TVACodeView

            // TVACodeView
            ListeTVACodeProperty = new EntityListProperty<DeclarationTVA, DeclarationTVAView, DeclarationTVACode, DeclarationTVACodeView>("ListeTVACode");
            #endregion
            #region Initialize.AcompteView

            // AcompteView
            ListeAcompteProperty = new EntityListProperty<DeclarationTVA, DeclarationTVAView, AcompteTVA, AcompteTVAView>("ListeAcompte");
            #endregion
            #region Initialize.ListeCptBancairesView

            // ListeCptBancairesView
            ListeCptBancairesProperty = new EntityListProperty<DeclarationTVA, DeclarationTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView>("ListeCptBancaires");
            #endregion
        }

        public DeclarationTVAView()
            : base()
        {
        }

        private static void DeclarationTVAViewInstance_Initialized(
            object sender,
            EntityInstancePropertyInitializedEventArgs<DeclarationTVA, DeclarationTVAView> e)
        {
            if(e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                //En mode multi dossier, l'inputView créée doit pouvoir avoir des données initiales du dossier principal.
                return;
            }
            e.EntityView.SetValue(DeclarationTVAView.EstPossibleModifierDateDebRechercheProperty, e.EntityView.EstIndependanteDerniereDecl == true);
            e.EntityView.SetValue(DeclarationTVAView.EstPossibleModifierDatRefTvaAvantDeclarationProperty, e.EntityView.EstIndependanteDerniereDecl == true);
            e.EntityView.SetValue(ModeCalculPourVisibiliteEstIndependanteProperty, e.EntityView.ModeCalcul);
            e.EntityView.SetValue(DateDeclarationPourVisibiliteEstIndependanteProperty, e.EntityView.DateDeclaration.GetValueOrDefault());
        }

        private static void FormulaireTVACodeProperty_Changing(
            object sender,
            UpdatablePropertyChangingEventArgs<DeclarationTVA, DeclarationTVAView, string> e)
        {
            e.CancelValue = !ConfirmerSiSuppressionCalcul(e.EntityView);
        }

        private static void EstCalculAPartirPtageExistantProperty_Changing(
            object sender,
            UpdatablePropertyChangingEventArgs<DeclarationTVA, DeclarationTVAView, bool?> e)
        {
            e.CancelValue = !ConfirmerSiSuppressionCalcul(e.EntityView);
        }

        private static void EstCalculEncaisManuelProperty_Changing(
            object sender,
            UpdatablePropertyChangingEventArgs<DeclarationTVA, DeclarationTVAView, bool?> e)
        {
            e.CancelValue = !ConfirmerSiSuppressionCalcul(e.EntityView);
        }

        private static void DateDeclarationProperty_Changing(
            object sender,
            UpdatablePropertyChangingEventArgs<DeclarationTVA, DeclarationTVAView, DateTime?> e)
        {
            e.CancelValue = !ConfirmerSiSuppressionCalcul(e.EntityView);
        }

        private static void PeriodiciteProperty_Changing(
            object sender,
            UpdatablePropertyChangingEventArgs<DeclarationTVA, DeclarationTVAView, PeriodiciteTVA> e)
        {
            e.CancelValue = !ConfirmerSiSuppressionCalcul(e.EntityView);
        }

        private static void DateRefTvaAvantDeclarationProperty_Changing(
            object sender,
            UpdatablePropertyChangingEventArgs<DeclarationTVA, DeclarationTVAView, DateTime?> e)
        {
            bool suppressionCalculValide = ConfirmerSiSuppressionCalcul(e.EntityView);
            e.CancelValue = !suppressionCalculValide;
            e.BusinessResult.Merge(DeclarationTVARules.VerifierDateRefEtDateRecherche(e.ProposedValue.GetValueOrDefault(), e.EntityView.DateDebutRecherche.GetValueOrDefault()));
            if(e.BusinessResult.IsSuccess)
            {
                e.BusinessResult.Merge(
                    DeclarationTVARules.EstDateRefAnterieureDateDeclaration(
                        e.ProposedValue.GetValueOrDefault(), e.EntityView.DateDeclaration.GetValueOrDefault()));
            }
            if(e.BusinessResult.IsSuccess)
            {
                BusinessResult<List<DeclarationTVA>> listeDeclarations = e.EntityView.Module.InstanceFor<DeclarationTVADataProvider>(DeclarationTVADataProvider.Description).ChargerDeclarationsEntreprise(e.EntityView.DossierId);
                e.BusinessResult.Merge(listeDeclarations);
                if(listeDeclarations.IsSuccess && !EnumerableHelper.IsNullOrEmpty(listeDeclarations.Value))
                {
                    e.BusinessResult.Merge(DeclarationTVARules.VerifierDateReference(e.ProposedValue.GetValueOrDefault(), e.EntityView.UpdatingEntity, listeDeclarations.Value));
                }
            }
        }

        private static void EstIndependanteDerniereDeclProperty_Changing(
            object sender,
            UpdatablePropertyChangingEventArgs<DeclarationTVA, DeclarationTVAView, bool?> e)
        {
            bool suppressionCalculValide = ConfirmerSiSuppressionCalcul(e.EntityView);
            e.CancelValue = !suppressionCalculValide;
            e.EntityView.SetValue(DeclarationTVAView.EstPossibleModifierDateDebRechercheProperty, e.ProposedValue.GetValueOrDefault());
            e.EntityView.SetValue(DeclarationTVAView.EstPossibleModifierDatRefTvaAvantDeclarationProperty, e.ProposedValue.GetValueOrDefault());
        }

        private static void DateDebutRechercheProperty_Changing(
            object sender,
            UpdatablePropertyChangingEventArgs<DeclarationTVA, DeclarationTVAView, DateTime?> e)
        {
            bool suppressionCalculValide = ConfirmerSiSuppressionCalcul(e.EntityView);
            e.CancelValue = !suppressionCalculValide;
            if(suppressionCalculValide
                && e.CurrentValue != null
                && e.ProposedValue != null
                && !e.EntityView.ModificationAutomatiqueEnCours)
            {
                BusinessResult businessResult = DeclarationTVARules.EstDateRechercheValide(e.EntityView.UpdatingEntity, e.ProposedValue.Value);
                e.BusinessResult.Merge(businessResult);
                if(businessResult.IsSuccess && e.EntityView.EstIndependanteDerniereDecl == false)
                {
                    e.EntityView.SetValue(DeclarationTVAView.EstPossibleModifierDateDebRechercheProperty, false);
                }
            }
        }

        private static void EstANouveauxExclusProperty_Changing(
            object sender,
            UpdatablePropertyChangingEventArgs<DeclarationTVA, DeclarationTVAView, bool?> e)
        {
            bool suppressionCalculValide = ConfirmerSiSuppressionCalcul(e.EntityView);
            e.CancelValue = !suppressionCalculValide;
        }

        private static void ModeCalculProperty_Changing(
               object sender,
               UpdatablePropertyChangingEventArgs<DeclarationTVA, DeclarationTVAView, ModeCalculDeclarationTVA> e)
        {
            if(e.EntityView.EtatDecl == EtatDeclarationTVA.Calculee)
            {
                e.CancelValue = !(DialogBox.Confirm(Cst_ResourcesContext + Cst_ConfirmationChgtModeCalcul) == System.Windows.MessageBoxResult.OK);
            }
            if(!e.CancelValue)
            {
                bool suppressionCalculValide = ConfirmerSiSuppressionCalcul(e.EntityView);
                e.CancelValue = !suppressionCalculValide;
                if(!suppressionCalculValide)
                {
                    return;
                }

                e.EntityView.SetValue(DeclarationTVAView.EstIndependanteDerniereDeclProperty,
                    DeclarationTVAUIRules.CalculerEtatIndepDerniereDecl(e.EntityView.DateFinDeclPrecedente,
                        e.EntityView.EtatDeclarationPrecedente, e.EntityView.ModeCalculDeclarationPrecedente,
                        e.ProposedValue, e.EntityView.EstIndependanteDerniereDecl.GetValueOrDefault()));
                e.EntityView.SetValue(DeclarationTVAView.ModeCalculPourVisibiliteEstIndependanteProperty, e.ProposedValue);
            }
        }

        private static bool ConfirmerSiSuppressionCalcul(DeclarationTVAView declarationTVAView)
        {
            if(declarationTVAView.EtatDecl == EtatDeclarationTVA.Calculee && !declarationTVAView.ModificationAutomatiqueEnCours)
            {
                if(DialogBox.Confirm(Cst_ResourcesContext + Cst_SuppressionCalculQuestion) == System.Windows.MessageBoxResult.OK)
                {
                    declarationTVAView.EtatDecl = EtatDeclarationTVA.Calculee;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        private static void FormulaireTVACodeProperty_Changed(
            object sender,
            UpdatablePropertyChangedEventArgs<DeclarationTVA, DeclarationTVAView, string> e)
        {
            BusinessResult<FormulaireTVA> businessResultSelectFormulaire = e.EntityView.FormulaireDataProvider.DonneFormulaireTVAParCode(e.EntityView.FormulaireTVACode);
            e.EntityView.CheckBusinessResult(businessResultSelectFormulaire);
        }

        private static void EstIndependanteDerniereDeclProperty_Changed(
            object sender,
            UpdatablePropertyChangedEventArgs<DeclarationTVA, DeclarationTVAView, bool?> e)
        {
            DeclarationTVA declarationTVAModif =
                DeclarationTVAUIRules.CalculerDateRefEtDateRefAvantModification(e.EntityView.UpdatingEntity, e.CurrentValue.GetValueOrDefault());

            if(e.EntityView.CheckBusinessResult(DeclarationTVAUIRules.VerifierDateRefEtDateRecherche(
                    e.EntityView, declarationTVAModif.DateRefTvaAvantDeclaration)))
            {
                e.EntityView.SetValue(DeclarationTVAView.DateReferenceTVAAvantModifProperty, declarationTVAModif.DateReferenceTVAAvantModif);
                e.EntityView.SetValue(DeclarationTVAView.DateRefTvaAvantDeclarationProperty, declarationTVAModif.DateRefTvaAvantDeclaration);
            }
            else
            {
                DateRefTvaAvantDeclarationProperty.Changing -= DateRefTvaAvantDeclarationProperty_Changing;
                e.EntityView.SetValue(DeclarationTVAView.DateRefTvaAvantDeclarationProperty, declarationTVAModif.DateRefTvaAvantDeclaration);
                DateRefTvaAvantDeclarationProperty.Changing += DateRefTvaAvantDeclarationProperty_Changing;
                e.EntityView.SetValue(DeclarationTVAView.EstIndependanteDerniereDeclProperty, e.OldValue);
            }
        }

        /// <summary>
        /// 	Gets or sets CptBancaireRemboursement
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        /// <summary>
        /// 	Gets or sets DateCloture
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        /// <summary>
        /// 	Gets or sets DateDebutDeclaration
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        /// <summary>
        /// 	Gets or sets DateDebutRecherche
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        /// <summary>
        /// 	Gets or sets DateDeclaration
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        /// <summary>
        /// 	Gets or sets DateFinDeclPrecedente
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        /// <summary>
        /// 	Gets or sets DateReferenceTVAAvantModif
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        /// <summary>
        /// 	Gets or sets DateRefTvaAvantDeclaration
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        /// <summary>
        /// 	Gets or sets DossierId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        /// <summary>
        /// 	Gets or sets DtGeneration
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        /// <summary>
        /// 	Gets or sets DtGenerationRembt
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        /// <summary>
        /// 	Gets or sets EcriRegulEncaisId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        /// <summary>
        /// 	Gets or sets EcriRegulId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        /// <summary>
        /// 	Gets or sets EstANouveauxExclus
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstANouveauxExclus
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

        /// <summary>
        /// 	Gets or sets EstCalculAPartirPtageExistant
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstCalculAPartirPtageExistant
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

        /// <summary>
        /// 	Gets or sets EstCalculEncais
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstCalculEncais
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

        /// <summary>
        /// 	Gets or sets EstCalculEncaisManuel
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstCalculEncaisManuel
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

        /// <summary>
        /// 	Gets or sets EstControleDeclOk
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstControleDeclOk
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

        /// <summary>
        /// 	Gets or sets EstControleEcartOk
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstControleEcartOk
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

        /// <summary>
        /// 	Gets or sets EstControleEncaisOk
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstControleEncaisOk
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

        /// <summary>
        /// 	Gets or sets EstControleMouvementOk
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstControleMouvementOk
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

        /// <summary>
        /// 	Gets or sets EstEnvoiEdiSansRglt
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstEnvoiEdiSansRglt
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

        /// <summary>
        /// 	Gets or sets EstIndependanteDerniereDecl
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstIndependanteDerniereDecl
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

        /// <summary>
        /// 	Gets or sets EtatDecl
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        /// <summary>
        /// 	Gets NoVersApplicationCalcul
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public VersionView NoVersApplicationCalcul
        {
            get
            {
                return GetValue(NoVersApplicationCalculProperty);
            }
        }

        /// <summary>
        /// 	Gets or sets EtatEnvoi
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        /// <summary>
        /// 	Gets or sets EtatEnvoiRembt
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        /// <summary>
        /// 	Gets or sets ExigibiliteTVA
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        /// <summary>
        /// 	Gets or sets FormulaireTVACode
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        /// <summary>
        /// 	Gets or sets Id
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        /// <summary>
        /// 	Gets or sets ModeCalcul
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        /// <summary>
        /// 	Gets or sets MontantADecaisser
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Decimal> MontantADecaisser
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

        /// <summary>
        /// 	Gets or sets MontantARembourser
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Decimal> MontantARembourser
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

        /// <summary>
        /// 	Gets or sets MontantAReporter
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Decimal> MontantAReporter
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

        /// <summary>
        /// 	Gets or sets MontantTVABrute
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Decimal> MontantTVABrute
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

        /// <summary>
        /// 	Gets or sets MontantTVADeductible
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Decimal> MontantTVADeductible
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

        /// <summary>
        /// 	Gets or sets Periodicite
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        /// <summary>
        /// 	Gets or sets TauxPourConges
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Decimal> TauxPourConges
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

        /// <summary>
        /// 	Gets or sets TypeAssujeti
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        /// <summary>
        /// 	Gets or sets EstValidationDefinitive
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstValidationDefinitive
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

        /// <summary>
        /// 	Gets or sets DtValidationDefinitive
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        /// <summary>
        /// 	Gets ListeTVACode
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DeclarationTVACodeView> ListeTVACode
        {
            get
            {
                return GetValue(ListeTVACodeProperty);
            }
        }

        /// <summary>
        /// 	Gets ListeAcompte
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<AcompteTVAView> ListeAcompte
        {
            get
            {
                return GetValue(ListeAcompteProperty);
            }
        }

        /// <summary>
        /// 	Gets ListeCptBancaires
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DeclTvaCptBancaireView> ListeCptBancaires
        {
            get
            {
                return GetValue(ListeCptBancairesProperty);
            }
        }
	}
}
