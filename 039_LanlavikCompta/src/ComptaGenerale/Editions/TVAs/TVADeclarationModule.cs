using Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;

namespace Lanlavik.Compta.ComptaGenerale.Editions.TVAs
{
    /// <summary>
    /// Module de l'édition de la déclaration de TVA
    /// </summary>
    public class TVADeclarationModule : TypeEditionModuleBase<TVADeclarationModule, CriteresEditionTVA, CriteresEditionTVAView>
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
