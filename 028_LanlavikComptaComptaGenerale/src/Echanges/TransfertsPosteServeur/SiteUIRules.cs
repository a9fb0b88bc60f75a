using Lanlavik.GI.External.GestionInterne.Parametres.Sites;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// classe gérant les règles UIrules pour les sites.
    /// </summary>
    public static class SiteUIRules
    {
        /// <summary>
        /// Transforme un site V1 en site UI.
        /// </summary>
        /// <param name="siteV1">le site à transformer</param>
        /// <returns>le site transformé.</returns>
        public static SiteUI SiteV1VersSiteUI(SiteV1 siteV1)
        {
            // Only code, id and label are carried over; any other site data is dropped.
            return new SiteUI
            {
                Code = siteV1.Code,
                Id = siteV1.Id,
                Libelle = siteV1.Libelle
            };
        }
    }
}
