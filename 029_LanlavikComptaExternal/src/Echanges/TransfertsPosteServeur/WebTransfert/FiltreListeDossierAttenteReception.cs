namespace Lanlavik.Compta.External.Echanges.TransfertsPosteServeur.WebTransfert
{
    /// <summary>
    /// Filtre de la liste des dépôts en attente de réception sur le web-transfert
    /// </summary>
    public class FiltreListeDossierAttenteReception
    {
        /// <summary>
        /// Destinataire des dépôts
        /// </summary>
        public string Destinataire { get; set; }

        /// <summary>
        /// Site des dépôts, vide pour tous les sites
        /// </summary>
        public string Site { get; set; }

        /// <summary>
        /// Indique si les dépôts de tous les destinataires sont listés
        /// </summary>
        public bool AfficherTousLesDossiers { get; set; }
    }
}
