using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    /// <summary>
    /// Module UI de la saisie des règlements fournisseurs
    /// </summary>
    public class ReglementFournisseurModule : ReglementTiersModuleBase
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public ReglementFournisseurModule()
            : base()
        {
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Le type de tiers cible du règlement
        /// </summary>
        protected override ReglementTypeTiers TypeTiersCible => ReglementTypeTiers.Fournisseur;

        /// <summary>
        /// Le numéro de l' intervalle qui définit les comptes généraux
        /// </summary>
        protected override short NumeroIntervalleCompteTypeTiers => IntervalleRules.CodeInterv_138_ComptesFournisseursPourRgltFournisseurs;

        #endregion

        #region Fonctions virtuelles protégées

        /// <summary>
        /// Surcharge le code de la fenêtre pour la gestion des paramètres de mise en page
        /// </summary>
        /// <returns>le code de la fenêtre</returns>
        protected override string ObtenirCodeFenetre()
        {
            // This window code selects the layout settings saved for this screen. It keeps them
            // apart from the other screens built on ReglementTiersModuleBase, so changing it would
            // stop the supplier payment screen from finding its existing settings.
            return Lanlavik.Compta.ComptaGenerale.Transverses.Vues.Constantes.CstVueCodeFenetre.ReglementFournisseur;
        }

        #endregion
    }
}
