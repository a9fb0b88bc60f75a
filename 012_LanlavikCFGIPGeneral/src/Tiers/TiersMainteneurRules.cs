using System.Linq;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Static mapping from the service response to the application's maintainer record; it holds no
    /// state.
    /// </summary>
    public static class TiersMainteneurRules
    {
        /// <summary>
        /// Convertie une entité de type GetTiersMainteneursResponseV1 en entité de type TiersMainteneur
        /// </summary>
        /// <param name="getTiers">L'entité à convertir.</param>
        /// <returns>L'entité résultante après conversion.</returns>
        public static TiersMainteneur ConvertirGetTiersMainteneursResponseV1EnTiersMainteneur(GetTiersMainteneursResponseV1 getTiers)
        {
            TiersMainteneur result = new TiersMainteneur();
            // A null response returns a record that is new but left unset.
            if (getTiers != null)
            {
                // ToList copies into a new list; it throws if TiersMainteneurs is null.
                result.ListeTiersMainteneurs = getTiers.TiersMainteneurs.ToList();
                result.EstTiersMainteneurLanlavik = getTiers.IsTiersMainteneurLANLAVIK;
            }

            return result;
        }
    }
}
