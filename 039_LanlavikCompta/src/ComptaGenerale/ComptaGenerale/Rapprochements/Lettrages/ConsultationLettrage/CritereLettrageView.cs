using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage
{
    /// <summary>
    /// Vue du critère de lettrage
    /// </summary>
    public class CritereLettrageView : Lanlavik.Windows.Data.EntityViewBase<CritereLettrage>
    {
        /// <summary>
        /// Décrit l'instance de la vue du critère de lettrage.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CritereLettrage, CritereLettrageView> CritereLettrageViewInstance;

        /// <summary>
        /// Décrit la propriété du code lettrage de départ.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CritereLettrage, CritereLettrageView, string> CodeLettrageDebutProperty;

        /// <summary>
        /// Décrit la propriété de gestion du lettrage partiel.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CritereLettrage, CritereLettrageView, bool?> EstGestionLettragePartielProperty;

        /// <summary>
        /// Décrit la propriété de reprise du lettrage du compte.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CritereLettrage, CritereLettrageView, bool?> EstRepriseLettrageCompteProperty;

        /// <summary>
        /// Décrit la référence vers les critères par numéro.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<CritereLettrage, CritereLettrageView, CritereLettrageParNumero, CritereLettrageParNumeroView> CriteresParNumeroProperty;

        /// <summary>
        /// Décrit la référence vers les critères par montant.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<CritereLettrage, CritereLettrageView, CritereLettrageParMontant, CritereLettrageParMontantView> CriteresParMontantProperty;

        /// <summary>
        /// Obtient un flag indiquant si le champs du code lettrage de départ est modifiable lorsque la reprise d'un lettrage sur un compte... est activé
        /// </summary>
        [DependOn("EstRepriseLettrageCompte")]
        public RightType CodeLettrageDebutRightType
        {
            get
            {
                if (!EstRepriseLettrageCompte.HasValue || EstRepriseLettrageCompte.Value)
                {
                    return RightType.Update;
                }
                else
                {
                    return RightType.ReadOnly;
                }
            }
        }

        /// <summary>
        /// Gestion des règles de saisies
        /// </summary>
        static CritereLettrageView()
        {
            CritereLettrageViewInstance = new EntityInstanceProperty<CritereLettrage, CritereLettrageView>();
            CodeLettrageDebutProperty = new EntityValueProperty<CritereLettrage, CritereLettrageView, string>("CodeLettrageDebut");
            EstGestionLettragePartielProperty = new EntityValueProperty<CritereLettrage, CritereLettrageView, bool?>("EstGestionLettragePartiel");
            EstRepriseLettrageCompteProperty = new EntityValueProperty<CritereLettrage, CritereLettrageView, bool?>("EstRepriseLettrageCompte");
            CriteresParNumeroProperty = new EntityReferenceProperty<CritereLettrage, CritereLettrageView, CritereLettrageParNumero, CritereLettrageParNumeroView>("CriteresParNumero");
            CriteresParMontantProperty = new EntityReferenceProperty<CritereLettrage, CritereLettrageView, CritereLettrageParMontant, CritereLettrageParMontantView>("CriteresParMontant");
            InitialiserRulesSaisie();
        }

        /// <summary>
        /// Initialise les règles de saisies
        /// </summary>
        private static void InitialiserRulesSaisie()
        {
            // Initialisation des règles sur le code de départ du lettrage automatique
            CodeLettrageDebutProperty.FilterChar = CodeLettrageRules.CaractereLettrageAutorise;
            CodeLettrageDebutProperty.MaxLength = CodeLettrageRules.TailleCodeLettrageAuto;
        }

        /// <summary>
        /// Obtient ou définit le code lettrage de départ.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeLettrageDebut
        {
            get { return this.GetValue<string>(CodeLettrageDebutProperty); }
            set { this.SetValue<string>(CodeLettrageDebutProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit si le lettrage partiel est géré.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstGestionLettragePartiel
        {
            get { return this.GetValue<bool?>(EstGestionLettragePartielProperty); }
            set { this.SetValue<bool?>(EstGestionLettragePartielProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit si le lettrage du compte est repris.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstRepriseLettrageCompte
        {
            get { return this.GetValue<bool?>(EstRepriseLettrageCompteProperty); }
            set { this.SetValue<bool?>(EstRepriseLettrageCompteProperty, value); }
        }

        /// <summary>
        /// Obtient la vue des critères par numéro.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CritereLettrageParNumeroView CriteresParNumero
        {
            get { return this.GetValue<CritereLettrageParNumeroView>(CriteresParNumeroProperty); }
        }

        /// <summary>
        /// Obtient la vue des critères par montant.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CritereLettrageParMontantView CriteresParMontant
        {
            get { return this.GetValue<CritereLettrageParMontantView>(CriteresParMontantProperty); }
        }
    }
}
