using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Rules.Parametres.Tiers
{
    /// <summary>
    /// Règles de gestion des catégories de revenu.
    /// </summary>
    public static class CategorieRevenuRules
    {
        /// <summary>
        /// Crée et retourne une instance d'<see cref="EntityKey" /> à partir du code de la catégorie de revenu
        /// </summary>
        /// <param name="id">L'id de la catégorie de revenu.</param>
        /// <returns>L'instance d'<see cref="EntityKey" />.</returns>
        public static EntityKey CreerEntityKeyCategorieRevenu(string id)
        {
            // The key holds one value named "Id", taken as a string here, unlike the Guid and
            // short ids used for other categories.
            EntityKey catRevenuEntityKey = new EntityKey(typeof(CategorieRevenu));
            catRevenuEntityKey.AddValue("Id", id);
            return catRevenuEntityKey;
        }
    }
}
