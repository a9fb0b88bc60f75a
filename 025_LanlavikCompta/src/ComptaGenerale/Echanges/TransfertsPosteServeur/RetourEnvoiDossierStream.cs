using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Réponse de l'envoi d'un dossier au serveur.
    /// </summary>
    [MessageContract]
    public class RetourEnvoiDossierStream : ResponseBase
    {
        /// <summary>
        /// Le dossier a été intégré directement sur le serveur.
        /// </summary>
        [MessageHeader]
        public bool IntegrationDirecte { get; set; }
    }
}
