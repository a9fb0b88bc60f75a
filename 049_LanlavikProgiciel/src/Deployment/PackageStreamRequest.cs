using System.ServiceModel;
using Lanlavik.Data.Deployment;

namespace Lanlavik.Progiciel.Deployment
{
    /// <summary>
    /// Demande du contenu d'un paquet de mise à jour.
    /// </summary>
    [MessageContract]
    public class PackageStreamRequest
    {
        /// <summary>
        /// Emplacement du fichier du paquet.
        /// </summary>
        [MessageBodyMember(Order = 1)]
        public SetupFileLocation FileLocation { get; set; }

        /// <summary>
        /// Description du paquet.
        /// </summary>
        [MessageBodyMember(Order = 2)]
        public SetupDescription Description { get; set; }
    }
}
