/*
 * Declares an edition module typed on the general ledger criteria entity and its view, rather than
 * on criteria types of its own.
 */
namespace Lanlavik.Compta.ComptaGenerale.Editions.Reglements
{
    /// <summary>
    /// Its InitializeDefaultCriteres override is empty, so criteria passed in keep whatever values
    /// they already hold.
    /// </summary>
    public class ReglementsModule : TypeEditionModuleBase<ReglementsModule, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView>
    {

        #region Initialisation des critères
        /// <summary>
        /// Initialise les critères avec les paramètres par défaut
        /// </summary>
        /// <param name="criteres"></param>
        public override void InitializeDefaultCriteres(Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre criteres)
        {
        }
        #endregion
    }
}
