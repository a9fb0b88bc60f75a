using System;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Rules.Parametres.Tiers
{
    /// <summary>
    /// Règles de gestion des activités.
    /// </summary>
    public static class ActiviteRules
    {
        /// <summary>
        /// Crée et retourne une instance d'<see cref="EntityKey" /> à partir du Guid de l'activité
        /// </summary>
        /// <param name="id">L'id de l'activité.</param>
        /// <returns>L'instance d'<see cref="EntityKey" />.</returns>
        public static EntityKey CreerEntityKeyActivite(Guid id)
        {
            EntityKey activiteEntityKey = new EntityKey(typeof(Activite));
            activiteEntityKey.AddValue("Id", id);
            return activiteEntityKey;
        }
    }
}
