using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Rules.Parametres.Tiers
{
    /// <summary>
    /// Règles de gestion des régimes fiscaux.
    /// </summary>
    public static class RegimeFiscalRules
    {
        /// <summary>
        /// Crée et retourne une instance d'<see cref="EntityKey"/> à partir de la clé du régime fiscal
        /// </summary>
        /// <param name="regimeFiscalId">La clé du régime fiscal.</param>
        /// <returns>L'instance d'<see cref="EntityKey"/>.</returns>
        public static EntityKey CreerEntityKeyRegimeFiscal(short regimeFiscalId)
        {
            // The id is stored as a short under "Id", so the value type in the key matches the
            // short parameter exactly.
            EntityKey regimeFiscalEntityKey = new EntityKey(typeof(RegimeFiscal));
            regimeFiscalEntityKey.AddValue("Id", regimeFiscalId);
            return regimeFiscalEntityKey;
        }
    }
}
