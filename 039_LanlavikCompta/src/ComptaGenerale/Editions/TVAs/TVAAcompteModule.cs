using Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.Views;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.Editions.TVAs
{
    /// <summary>
    /// Module de l'édition du TVA à l'acompte
    /// </summary>
    public class TVAAcompteModule : TypeEditionModuleBase<TVAAcompteModule, CriteresEditionTVA, CriteresEditionTVAView>
    {
        #region Initialisation des critères

        /// <summary>
        /// Initialise les critères avec les paramètres par défaut
        /// </summary>
        /// <param name="criteres"></param>
        public override void InitializeDefaultCriteres(CriteresEditionTVA criteres)
        {
        }

        #endregion
    }
}
