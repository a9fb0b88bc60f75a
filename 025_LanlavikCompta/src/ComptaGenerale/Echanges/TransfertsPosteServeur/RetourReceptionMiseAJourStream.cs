using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Réponse de la réception d'une mise à jour : le fichier en flux et la mise à jour.
    /// </summary>
    [MessageContract]
    public class RetourReceptionMiseAJourStream : StreamResponse
    {
        /// <summary>
        /// Mise à jour reçue.
        /// </summary>
        [MessageHeader]
        public MiseAJour MiseAJour { get; set; }
    }
}
