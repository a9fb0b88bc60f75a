using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Paramètres de la réception en flux d'un dossier depuis le serveur.
    /// </summary>
    [MessageContract]
    public class ParametresReceptionDossierStream : ParametersBase
    {
        /// <summary>
        /// Rapport du transfert du dossier.
        /// </summary>
        [MessageHeader]
        public RapportTransfertDossier RapportTransfertDossier { get; set; }
    }
}
