using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Réponse du stockage d'une mise à jour sur le serveur.
    /// </summary>
    [MessageContract]
    public class RetourStockageMiseAJourStream : ResponseBase, IDisposable
    {
        /// <summary>
        /// Le fichier de la mise à jour a été déplacé.
        /// </summary>
        [MessageHeader]
        public bool EstFichierDeplace { get; set; }

        /// <summary>
        /// La réponse ne porte aucun flux : il n'y a rien à libérer.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
