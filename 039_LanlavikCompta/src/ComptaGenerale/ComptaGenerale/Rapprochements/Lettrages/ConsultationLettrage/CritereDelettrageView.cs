using Lanlavik.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage
{
    /// <summary>
    /// Vue du critère de delettrage
    /// </summary>
    public class CritereDelettrageView : Lanlavik.Windows.Data.EntityViewBase<CritereDelettrage>
    {
        /// <summary>
        /// Décrit l'instance de la vue du critère de delettrage.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CritereDelettrage, CritereDelettrageView> CritereDelettrageViewInstance;

        /// <summary>
        /// Décrit la propriété du code lettrage de début.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CritereDelettrage, CritereDelettrageView, string> CodeLettrageDebutProperty;

        /// <summary>
        /// Décrit la propriété du code lettrage de fin.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CritereDelettrage, CritereDelettrageView, string> CodeLettrageFinProperty;

        /// <summary>
        /// Décrit la propriété de réinitialisation du code lettrage du compte.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CritereDelettrage, CritereDelettrageView, bool?> ReinitialiserCodeLettrageCompteProperty;

        /// <summary>
        /// Décrit la propriété de suppression des lettrages partiels.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CritereDelettrage, CritereDelettrageView, bool?> SupprimerLettragePartielProperty;

        /// <summary>
        /// Décrit la propriété de suppression des lettrages spéciaux.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CritereDelettrage, CritereDelettrageView, bool?> SupprimerLettrageSpecialProperty;

        /// <summary>
        /// Gestion des règles de saisies
        /// </summary>
        static CritereDelettrageView()
        {
            CritereDelettrageViewInstance = new EntityInstanceProperty<CritereDelettrage, CritereDelettrageView>();
            CodeLettrageDebutProperty = new EntityValueProperty<CritereDelettrage, CritereDelettrageView, string>("CodeLettrageDebut");
            CodeLettrageFinProperty = new EntityValueProperty<CritereDelettrage, CritereDelettrageView, string>("CodeLettrageFin");
            ReinitialiserCodeLettrageCompteProperty = new EntityValueProperty<CritereDelettrage, CritereDelettrageView, bool?>("ReinitialiserCodeLettrageCompte");
            SupprimerLettragePartielProperty = new EntityValueProperty<CritereDelettrage, CritereDelettrageView, bool?>("SupprimerLettragePartiel");
            SupprimerLettrageSpecialProperty = new EntityValueProperty<CritereDelettrage, CritereDelettrageView, bool?>("SupprimerLettrageSpecial");
            InitialiserRulesSaisie();
        }

        /// <summary>
        /// Initialise les règles de saisies
        /// </summary>
        private static void InitialiserRulesSaisie()
        {
            // Initialisation des règles sur les codes lettrages
            CodeLettrageDebutProperty.FilterChar = CodeLettrageRules.CaractereLettrageAutorise;
            CodeLettrageDebutProperty.MaxLength = CodeLettrageRules.TailleCodeMaxi;
            CodeLettrageFinProperty.FilterChar = CodeLettrageRules.CaractereLettrageAutorise;
            CodeLettrageFinProperty.MaxLength = CodeLettrageRules.TailleCodeMaxi;
        }

        /// <summary>
        /// Obtient ou définit le code lettrage de début.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeLettrageDebut
        {
            get { return this.GetValue<string>(CodeLettrageDebutProperty); }
            set { this.SetValue<string>(CodeLettrageDebutProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit le code lettrage de fin.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeLettrageFin
        {
            get { return this.GetValue<string>(CodeLettrageFinProperty); }
            set { this.SetValue<string>(CodeLettrageFinProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit s'il faut réinitialiser le code lettrage du compte.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? ReinitialiserCodeLettrageCompte
        {
            get { return this.GetValue<bool?>(ReinitialiserCodeLettrageCompteProperty); }
            set { this.SetValue<bool?>(ReinitialiserCodeLettrageCompteProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit s'il faut supprimer les lettrages partiels.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? SupprimerLettragePartiel
        {
            get { return this.GetValue<bool?>(SupprimerLettragePartielProperty); }
            set { this.SetValue<bool?>(SupprimerLettragePartielProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit s'il faut supprimer les lettrages spéciaux.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? SupprimerLettrageSpecial
        {
            get { return this.GetValue<bool?>(SupprimerLettrageSpecialProperty); }
            set { this.SetValue<bool?>(SupprimerLettrageSpecialProperty, value); }
        }
    }
}
