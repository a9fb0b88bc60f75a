namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA
{
    using Lanlavik.Windows.Data;
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using System;
    using Administrations.ParametragesStandards.TVAs;
    using Administrations.Enumerations;
    using Lanlavik.Windows.Data.PropertyDescription;
    using TypeDossier = Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier;

    /// <summary>
    /// Couche Vue de la classe Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA
    /// </summary>
    public class FormulaireTVAView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA>
    {
        /// <summary>
        /// Retourne ou définit Autorise l'acomptes ou non
        /// </summary>
        public System.Nullable<bool> AutoriseAcomptes
        {
            get { return base.GetValue<System.Nullable<bool>>(AutoriseAcomptesProperty); }
            set { base.SetValue(AutoriseAcomptesProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Code du formulaire
        /// </summary>
        public string Code
        {
            get { return base.GetValue<string>(CodeProperty); }
            set { base.SetValue(CodeProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Code propriétés
        /// </summary>
        public string CodeEtat
        {
            get { return base.GetValue<string>(CodeEtatProperty); }
            set { base.SetValue(CodeEtatProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Code propriétés acompte
        /// </summary>
        public string CodeEtatAcompte
        {
            get { return base.GetValue<string>(CodeEtatAcompteProperty); }
            set { base.SetValue(CodeEtatAcompteProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Date de debut de validité
        /// </summary>
        public System.Nullable<System.DateTime> DateDebutValidite
        {
            get { return base.GetValue<System.Nullable<System.DateTime>>(DateDebutValiditeProperty); }
            set { base.SetValue(DateDebutValiditeProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Date de fin de validité
        /// </summary>
        public System.Nullable<System.DateTime> DateFinValidite
        {
            get { return base.GetValue<System.Nullable<System.DateTime>>(DateFinValiditeProperty); }
            set { base.SetValue(DateFinValiditeProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Delai pour deduction du premier acompte
        /// </summary>
        public System.Nullable<int> Delai1PourDeductionAcompte
        {
            get { return base.GetValue<System.Nullable<int>>(Delai1PourDeductionAcompteProperty); }
            set { base.SetValue(Delai1PourDeductionAcompteProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Delai pour deduction du deuxime acompte
        /// </summary>
        public System.Nullable<int> Delai2PourDeductionAcompte
        {
            get { return base.GetValue<System.Nullable<int>>(Delai2PourDeductionAcompteProperty); }
            set { base.SetValue(Delai2PourDeductionAcompteProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Montant du premier acompte
        /// </summary>
        public string DonneeMtAcomptes
        {
            get { return base.GetValue<string>(DonneeMtAcomptesProperty); }
            set { base.SetValue(DonneeMtAcomptesProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Donnee Montant du crédit de TVA antérieur
        /// </summary>
        public string DonneeMtCreditTvaAnterieur
        {
            get { return base.GetValue<string>(DonneeMtCreditTvaAnterieurProperty); }
            set { base.SetValue(DonneeMtCreditTvaAnterieurProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Montant du remboursement demandé par le redevable
        /// </summary>
        public string DonneeMtRemboursement
        {
            get { return base.GetValue<string>(DonneeMtRemboursementProperty); }
            set { base.SetValue(DonneeMtRemboursementProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Formulaire déjà envoyé ?
        /// </summary>
        public System.Nullable<bool> EstEnvoye
        {
            get { return base.GetValue<System.Nullable<bool>>(EstEnvoyeProperty); }
            set { base.SetValue(EstEnvoyeProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Libelle
        /// </summary>
        public string Libelle
        {
            get { return base.GetValue<string>(LibelleProperty); }
            set { base.SetValue(LibelleProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Propriété à utiliser : soit solde soit credit TVA
        /// </summary>
        public string ProprieteEtat
        {
            get { return base.GetValue<string>(ProprieteEtatProperty); }
            set { base.SetValue(ProprieteEtatProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Rubrique du formulaire d'acompte à utilisée : soit A soit B soit t'autres
        /// </summary>
        public string ProprieteEtatAcompte
        {
            get { return base.GetValue<string>(ProprieteEtatAcompteProperty); }
            set { base.SetValue(ProprieteEtatAcompteProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Seuil pour remboursement
        /// </summary>
        public System.Nullable<decimal> SeuilPourRemboursement
        {
            get { return base.GetValue<System.Nullable<decimal>>(SeuilPourRemboursementProperty); }
            set { base.SetValue(SeuilPourRemboursementProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Type d'édition du formulaire de TVA
        /// </summary>
        public string TypeEditionEtat
        {
            get { return base.GetValue<string>(TypeEditionEtatProperty); }
            set { base.SetValue(TypeEditionEtatProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Type d'édition du formulaire d'acompte de TVA
        /// </summary>
        public string TypeEditionEtatAcompte
        {
            get { return base.GetValue<string>(TypeEditionEtatAcompteProperty); }
            set { base.SetValue(TypeEditionEtatAcompteProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit TypeDossier
        /// </summary>
        public System.Nullable<TypeDossier> TypeDossier
        {
            get { return base.GetValue<System.Nullable<TypeDossier>>(TypeDossierProperty); }
            set { base.SetValue(TypeDossierProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Code libre pour lien fonction formulaire dynamique
        /// </summary>
        public string CodeInterne
        {
            get { return base.GetValue<string>(CodeInterneProperty); }
            set { base.SetValue(CodeInterneProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Code interne du formulaire en remboursement
        /// </summary>
        public string CodeInterneRembt
        {
            get { return base.GetValue<string>(CodeInterneRembtProperty); }
            set { base.SetValue(CodeInterneRembtProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Code interne du formulaire d'acompte en remboursement
        /// </summary>
        public string CodeInterneRembtAcompte
        {
            get { return base.GetValue<string>(CodeInterneRembtAcompteProperty); }
            set { base.SetValue(CodeInterneRembtAcompteProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Donnee dynamique pour TVA antérieurement deduite par ajustement
        /// </summary>
        public string DonneeTVAAntDeduite
        {
            get { return base.GetValue<string>(DonneeTVAAntDeduiteProperty); }
            set { base.SetValue(DonneeTVAAntDeduiteProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Donnee dynamique pour Somme à ajouter (au crédit de TVA)
        /// </summary>
        public string DonneeMtSommeAjout
        {
            get { return base.GetValue<string>(DonneeMtSommeAjoutProperty); }
            set { base.SetValue(DonneeMtSommeAjoutProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Donnee dynamique pour TVA a deduire par operation immobilière ou par vente d'immeuble par moitié
        /// </summary>
        public string DonneeMtTVAAutreDeduire
        {
            get { return base.GetValue<string>(DonneeMtTVAAutreDeduireProperty); }
            set { base.SetValue(DonneeMtTVAAutreDeduireProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Donnee dynamique pour Somme à imputer (ligne AA sur CA3)
        /// </summary>
        public string DonneeSommeAImputer
        {
            get { return base.GetValue<string>(DonneeSommeAImputerProperty); }
            set { base.SetValue(DonneeSommeAImputerProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Donnee dynamique pour Remboursem. enreg. dans le cadre remb. prov.
        /// </summary>
        public string DonneeRembtProvisionnel
        {
            get { return base.GetValue<string>(DonneeRembtProvisionnelProperty); }
            set { base.SetValue(DonneeRembtProvisionnelProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Donnee dynamique pour Taxe ADAR (ligne N sur CA3)
        /// </summary>
        public string DonneeTaxeADAR
        {
            get { return base.GetValue<string>(DonneeTaxeADARProperty); }
            set { base.SetValue(DonneeTaxeADARProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Donnee dynamique pour Autres taxes assimilées (ligne M sur CA3)
        /// </summary>
        public string DonneeAutresTaxesAssimilees
        {
            get { return base.GetValue<string>(DonneeAutresTaxesAssimileesProperty); }
            set { base.SetValue(DonneeAutresTaxesAssimileesProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Excédents d'acomptes sur CA12E
        /// </summary>
        public string DonneeExcedentsAcomptes
        {
            get { return base.GetValue<string>(DonneeExcedentsAcomptesProperty); }
            set { base.SetValue(DonneeExcedentsAcomptesProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Donnee dynamique pour TVA normale ou TVA Exonérée (ligne B ou C) sur CA3
        /// </summary>
        public string DonneeMontantTVABtoC
        {
            get { return base.GetValue<string>(DonneeMontantTVABtoCProperty); }
            set { base.SetValue(DonneeMontantTVABtoCProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit Périodicités de la déclaration de TVA
        /// </summary>
        public System.Collections.Generic.IList<Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA> PeriodicitesTVA
        {
            get { return base.GetValue<System.Collections.Generic.IList<Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA>>(PeriodicitesTVAProperty); }
            set { base.SetValue(PeriodicitesTVAProperty, value); }
        }

        /// <summary>
        /// Retourne ListeParamEmplacementDeclarationTVA
        /// </summary>
        public Lanlavik.Windows.Data.ListView<ParamEmplacementDeclarationTVAView> ListeParamEmplacementDeclarationTVA
        { get { return base.GetValue<Lanlavik.Windows.Data.ListView<ParamEmplacementDeclarationTVAView>>(ListeParamEmplacementDeclarationTVAProperty); } }

        /// <summary>
        /// Retourne ListeRubriqueFormulaireTVA
        /// </summary>
        public Lanlavik.Windows.Data.ListView<RubriqueFormulaireTVAView> ListeRubriqueFormulaireTVA
        { get { return base.GetValue<Lanlavik.Windows.Data.ListView<RubriqueFormulaireTVAView>>(ListeRubriqueFormulaireTVAProperty); } }

        /// <summary>
        /// Retourne ListeFormulaireAcompteTVA
        /// </summary>
        public Lanlavik.Windows.Data.ListView<FormulaireAcompteTVAView> ListeFormulaireAcompteTVA
        { get { return base.GetValue<Lanlavik.Windows.Data.ListView<FormulaireAcompteTVAView>>(ListeFormulaireAcompteTVAProperty); } }

        #region Définition des PropertyDescriptions
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView> FormulaireTVAViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView>();

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<bool>> AutoriseAcomptesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<bool>>("AutoriseAcomptes");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("Code");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> CodeEtatProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("CodeEtat");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> CodeEtatAcompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("CodeEtatAcompte");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<System.DateTime>> DateDebutValiditeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<System.DateTime>>("DateDebutValidite");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<System.DateTime>> DateFinValiditeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<System.DateTime>>("DateFinValidite");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<int>> Delai1PourDeductionAcompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<int>>("Delai1PourDeductionAcompte");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<int>> Delai2PourDeductionAcompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<int>>("Delai2PourDeductionAcompte");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeMtAcomptesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeMtAcomptes");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeMtCreditTvaAnterieurProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeMtCreditTvaAnterieur");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeMtRemboursementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeMtRemboursement");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<bool>> EstEnvoyeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<bool>>("EstEnvoye");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("Libelle");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> ProprieteEtatProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("ProprieteEtat");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> ProprieteEtatAcompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("ProprieteEtatAcompte");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<decimal>> SeuilPourRemboursementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<decimal>>("SeuilPourRemboursement");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> TypeEditionEtatProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("TypeEditionEtat");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> TypeEditionEtatAcompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("TypeEditionEtatAcompte");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier>> TypeDossierProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier>>("TypeDossier");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> CodeInterneProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("CodeInterne");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> CodeInterneRembtProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("CodeInterneRembt");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> CodeInterneRembtAcompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("CodeInterneRembtAcompte");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeTVAAntDeduiteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeTVAAntDeduite");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeMtSommeAjoutProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeMtSommeAjout");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeMtTVAAutreDeduireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeMtTVAAutreDeduire");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeSommeAImputerProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeSommeAImputer");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeRembtProvisionnelProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeRembtProvisionnel");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeTaxeADARProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeTaxeADAR");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeAutresTaxesAssimileesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeAutresTaxesAssimilees");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeExcedentsAcomptesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeExcedentsAcomptes");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeMontantTVABtoCProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeMontantTVABtoC");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA> PeriodicitesTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA>("PeriodicitesTVA");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView> ListeParamEmplacementDeclarationTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView>("ListeParamEmplacementDeclarationTVA");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.RubriqueFormulaireTVA, RubriqueFormulaireTVAView> ListeRubriqueFormulaireTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.RubriqueFormulaireTVA, RubriqueFormulaireTVAView>("ListeRubriqueFormulaireTVA");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireAcompteTVA, FormulaireAcompteTVAView> ListeFormulaireAcompteTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireAcompteTVA, FormulaireAcompteTVAView>("ListeFormulaireAcompteTVA");
        #endregion
    }
}
