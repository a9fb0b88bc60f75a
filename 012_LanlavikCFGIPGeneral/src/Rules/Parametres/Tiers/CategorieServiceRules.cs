using System;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Rules.Parametres.Tiers
{
    /// <summary>
    /// Règles de gestion des catégories de service.
    /// </summary>
    public static class CategorieServiceRules
    {
        /// <summary>
        /// Crée et retourne une instance d'<see cref="EntityKey" /> à partir du Guid de la catégorie de service
        /// </summary>
        /// <param name="id">L'id de la catégorie de service.</param>
        /// <returns>L'instance d'<see cref="EntityKey" />.</returns>
        public static EntityKey CreerEntityKeyCategorieService(Guid id)
        {
            // The key stores the Guid under "Id"; Guid.Empty is passed through unchanged and
            // yields a key that matches no real category only if none has that id.
            EntityKey catRevenuEntityKey = new EntityKey(typeof(CategorieService));
            catRevenuEntityKey.AddValue("Id", id);
            return catRevenuEntityKey;
        }
    }
}
