using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Groupes d'actions de l'onglet contextuel des contrats : modules contrats, comptabilité générale, clôture et
    /// paramètres.
    /// </summary>
    public class ContextuelleUsageGroupes : Freezable
    {
        /// <summary>
        /// Identifie la propriété ModulesContrats.
        /// </summary>
        public static readonly DependencyProperty ModulesContratsProperty =
            DependencyProperty.Register("ModulesContrats", typeof(object), typeof(ContextuelleUsageGroupes), new PropertyMetadata(null));

        /// <summary>
        /// Identifie la propriété ModulesComptaGene.
        /// </summary>
        public static readonly DependencyProperty ModulesComptaGeneProperty =
            DependencyProperty.Register("ModulesComptaGene", typeof(object), typeof(ContextuelleUsageGroupes), new PropertyMetadata(null));

        /// <summary>
        /// Identifie la propriété ModulesContratsCloture.
        /// </summary>
        public static readonly DependencyProperty ModulesContratsClotureProperty =
            DependencyProperty.Register("ModulesContratsCloture", typeof(object), typeof(ContextuelleUsageGroupes), new PropertyMetadata(null));

        /// <summary>
        /// Identifie la propriété ModulesContratsParametres.
        /// </summary>
        public static readonly DependencyProperty ModulesContratsParametresProperty =
            DependencyProperty.Register("ModulesContratsParametres", typeof(object), typeof(ContextuelleUsageGroupes), new PropertyMetadata(null));

        /// <summary>
        /// Groupe des modules contrats (saisie, impression).
        /// </summary>
        public object ModulesContrats
        {
            get { return GetValue(ModulesContratsProperty); }
            set { SetValue(ModulesContratsProperty, value); }
        }

        /// <summary>
        /// Groupe de la comptabilité générale.
        /// </summary>
        public object ModulesComptaGene
        {
            get { return GetValue(ModulesComptaGeneProperty); }
            set { SetValue(ModulesComptaGeneProperty, value); }
        }

        /// <summary>
        /// Groupe de la clôture.
        /// </summary>
        public object ModulesContratsCloture
        {
            get { return GetValue(ModulesContratsClotureProperty); }
            set { SetValue(ModulesContratsClotureProperty, value); }
        }

        /// <summary>
        /// Groupe des paramètres.
        /// </summary>
        public object ModulesContratsParametres
        {
            get { return GetValue(ModulesContratsParametresProperty); }
            set { SetValue(ModulesContratsParametresProperty, value); }
        }

        protected override Freezable CreateInstanceCore()
        {
            return new ContextuelleUsageGroupes();
        }
    }
}
