namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync
{
    /// <summary>
    /// Règles relatives au domaine eFacture.
    /// </summary>
    public static class DomaineRules
    {
        /// <summary>
        /// Détermine le type de communication pour l'envoi d'informations vers eFacture selon le contexte de l'installation.
        /// </summary>
        /// <param name="modeFAH">Indicateur de fonctionnement en mode hotline ou non.</param>
        /// <returns>Identifiant du type de communciation à utiliser.</returns>
        public static string ObtenirSendType(bool modeFAH)
        {
            // The return value is a fixed identifier string, so callers compare against "API" or
            // "WEBSOCKET" exactly.
            if (modeFAH)
            {
                // Pour le mode hotline, on encapsule la message dans une API.
                return "API";
            }

            return "WEBSOCKET";
        }
    }
}
