namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AnnulationTeletransmissionTVA
{
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    /// <summary>
    /// Cette classe est responsable de l'encapsulation du modèle objet métier FormulaireAcompteTVA pour l'interface utilisateur.
    ///             Il est utilisé pour éviter l'envoi de plusieurs fois le modèle objet métier au serveur.
    /// </summary>
    public class FormulaireAcompteTVAView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireAcompteTVA>
    {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireAcompteTVA, FormulaireAcompteTVAView> FormulaireAcompteTVAViewInstance;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireAcompteTVA, FormulaireAcompteTVAView, string> FormulaireTVACodeProperty;
        
        /// <summary>
        /// Code de l'état de l'entreprise
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FormulaireTVACode
        {
            get
            {
                return base.GetValue(FormulaireAcompteTVAView.FormulaireTVACodeProperty);
            }
            set
            {
                base.SetValue(FormulaireAcompteTVAView.FormulaireTVACodeProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireAcompteTVA, FormulaireAcompteTVAView, System.Nullable<int>> OrdreProperty;
        
        /// <summary>
        /// Ordre d'affichage
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> Ordre
        {
            get
            {
                return base.GetValue(FormulaireAcompteTVAView.OrdreProperty);
            }
            set
            {
                base.SetValue(FormulaireAcompteTVAView.OrdreProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireAcompteTVA, FormulaireAcompteTVAView, string> DonneeDtProperty;
        
        /// <summary>
        /// Date de donnée numérique lié au code ci-dessus
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeDt
        {
            get
            {
                return base.GetValue(FormulaireAcompteTVAView.DonneeDtProperty);
            }
            set
            {
                base.SetValue(FormulaireAcompteTVAView.DonneeDtProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireAcompteTVA, FormulaireAcompteTVAView, string> DonneeMtProperty;
        
        /// <summary>
        /// Montant correspondant dans la déclaration
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeMt
        {
            get
            {
                return base.GetValue(FormulaireAcompteTVAView.DonneeMtProperty);
            }
            set
            {
                base.SetValue(FormulaireAcompteTVAView.DonneeMtProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireAcompteTVA, FormulaireAcompteTVAView, string> DonneeDtDeclDeductionProperty;
        
        /// <summary>
        /// Date de donnée numérique pour les déclarations de déductions
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeDtDeclDeduction
        {
            get
            {
                return base.GetValue(FormulaireAcompteTVAView.DonneeDtDeclDeductionProperty);
            }
            set
            {
                base.SetValue(FormulaireAcompteTVAView.DonneeDtDeclDeductionProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireAcompteTVA, FormulaireAcompteTVAView, string> DonneeMtDeclDeductionProperty;
        
        /// <summary>
        /// Montant correspondant de la déclaration des déductions
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeMtDeclDeduction
        {
            get
            {
                return base.GetValue(FormulaireAcompteTVAView.DonneeMtDeclDeductionProperty);
            }
            set
            {
                base.SetValue(FormulaireAcompteTVAView.DonneeMtDeclDeductionProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        static FormulaireAcompteTVAView()
        {
            FormulaireAcompteTVAView.FormulaireAcompteTVAViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireAcompteTVA, FormulaireAcompteTVAView>();
            FormulaireAcompteTVAView.FormulaireTVACodeProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireAcompteTVA, FormulaireAcompteTVAView, string>("FormulaireTVACode");
            FormulaireAcompteTVAView.OrdreProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireAcompteTVA, FormulaireAcompteTVAView, System.Nullable<int>>("Ordre");
            FormulaireAcompteTVAView.DonneeDtProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireAcompteTVA, FormulaireAcompteTVAView, string>("DonneeDt");
            FormulaireAcompteTVAView.DonneeMtProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireAcompteTVA, FormulaireAcompteTVAView, string>("DonneeMt");
            FormulaireAcompteTVAView.DonneeDtDeclDeductionProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireAcompteTVA, FormulaireAcompteTVAView, string>("DonneeDtDeclDeduction");
            FormulaireAcompteTVAView.DonneeMtDeclDeductionProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireAcompteTVA, FormulaireAcompteTVAView, string>("DonneeMtDeclDeduction");
        }
    }
}
