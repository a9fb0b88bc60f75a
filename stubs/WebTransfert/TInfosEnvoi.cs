// Stand-in for the client contract of the web transfer server (Lanlavik.Compta.External.WebTransfertService,
// a service reference to the vendor's file transfer server, which no registry serves): the
// description of a folder package sent to the server.
namespace Lanlavik.Compta.External.WebTransfertService
{
    /// <summary>
    /// Description d'un paquet de dossier déposé sur le web-transfert.
    /// </summary>
    public class TInfosEnvoi
    {
        public string Dossier { get; set; }

        public string LibDossier { get; set; }

        public string Envoyeur { get; set; }

        public string LibEnvoyeur { get; set; }

        public string PosteEnvoyeur { get; set; }

        public string Destinataire { get; set; }

        public string LibDestinataire { get; set; }

        public string TypeDest { get; set; }

        public string EtatEnvoi { get; set; }

        public string ModeEnvoi { get; set; }

        public int FileSize { get; set; }
    }
}
