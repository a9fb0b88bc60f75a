using System;
using System.IO;
using System.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Réponse de la réception d'une mise à jour depuis un serveur distant, dans le format des services V1 : le fichier en flux et la mise à jour.
    /// </summary>
    [MessageContract]
    public class RetourReceptionMiseAJourStreamV1 : IDisposable
    {
        /// <summary>
        /// Résultat métier de l'appel distant.
        /// </summary>
        [MessageHeader]
        public SimpleBusinessResultV2 BusinessResult { get; set; }

        /// <summary>
        /// Mise à jour reçue.
        /// </summary>
        [MessageHeader]
        public MiseAJourV1 MiseAJour { get; set; }

        /// <summary>
        /// Contenu du fichier de la mise à jour.
        /// </summary>
        [MessageBodyMember]
        public Stream Stream { get; set; }

        /// <summary>
        /// Libère le flux reçu.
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
