using Lanlavik.Data.Deployment;

namespace Lanlavik.Progiciel.Deployment
{
    /// <summary>
    /// Emplacement du fichier d'une installation : son adresse et le protocole qui permet de l'obtenir.
    /// </summary>
    public class SetupFileLocation
    {
        /// <summary>
        /// Adresse du fichier.
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// Protocole de transfert du fichier.
        /// </summary>
        public FileTransferProtocol Protocol { get; set; }
    }
}
