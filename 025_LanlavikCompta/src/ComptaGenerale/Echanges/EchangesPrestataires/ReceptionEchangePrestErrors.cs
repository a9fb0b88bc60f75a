namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Clés de ressource des messages d'erreur de la réception des échanges prestataires.
    /// </summary>
    public static class ReceptionEchangePrestErrors
    {
        /// <summary>
        /// Conflit sur un lot de règlement de tiers reçu d'un échange prestataire.
        /// </summary>
        public const string ConflitLotReglementEchPrest = "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ConflitLotReglementEchPrest";
    }
}
