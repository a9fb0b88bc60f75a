using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Paramètres de la réception en flux d'une mise à jour stockée sur le serveur.
    /// </summary>
    [MessageContract]
    public class ParametresReceptionMiseAJourStream : ParametersBase
    {
        /// <summary>
        /// Identifiant de la mise à jour demandée.
        /// </summary>
        [MessageHeader]
        public string IdMiseAJour { get; set; }
    }
}
