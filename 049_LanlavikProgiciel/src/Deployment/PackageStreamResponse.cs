using System;
using System.IO;
using System.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Progiciel.Deployment
{
    /// <summary>
    /// Contenu d'un paquet de mise à jour : le flux, sa taille, sa somme de contrôle et le résultat de la demande.
    /// </summary>
    [MessageContract]
    public class PackageStreamResponse : IDisposable
    {
        /// <summary>
        /// Résultat de la demande.
        /// </summary>
        [MessageHeader]
        public BusinessResult Br { get; set; }

        /// <summary>
        /// Taille du paquet, en octets.
        /// </summary>
        [MessageHeader]
        public long Size { get; set; }

        /// <summary>
        /// Somme de contrôle du paquet.
        /// </summary>
        [MessageHeader]
        public string Checksum { get; set; }

        /// <summary>
        /// Contenu du paquet.
        /// </summary>
        [MessageBodyMember]
        public Stream Stream { get; set; }

        /// <summary>
        /// Ferme le flux.
        /// </summary>
        public void Dispose()
        {
            if (Stream != null)
            {
                Stream.Dispose();
                Stream = null;
            }
        }
    }
}
