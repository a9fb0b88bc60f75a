// Stand-in for the client contract of the web transfer server (Lanlavik.Compta.External.WebTransfertService,
// a service reference to the vendor's file transfer server, which no registry serves): the
// request for a deposited package.
namespace Lanlavik.Compta.External.WebTransfertService
{
    /// <summary>
    /// Demande de réception d'un dépôt du web-transfert.
    /// </summary>
    public class TDownloadInfos
    {
        /// <summary>Numéro du dépôt.</summary>
        public long? Nr { get; set; }

        public string Receveur { get; set; }

        public string PosteReceveur { get; set; }
    }
}
