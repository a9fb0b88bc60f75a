// Stand-in for the client contract of the web transfer server (Lanlavik.Compta.External.WebTransfertService,
// a service reference to the vendor's file transfer server, which no registry serves): the
// ticket that the server gives for a download.
namespace Lanlavik.Compta.External.WebTransfertService
{
    /// <summary>
    /// Ticket de téléchargement d'un dépôt, avec sa taille.
    /// </summary>
    public class TDownloadTicket
    {
        public string Ticket { get; set; }

        public long FileSize { get; set; }
    }
}
