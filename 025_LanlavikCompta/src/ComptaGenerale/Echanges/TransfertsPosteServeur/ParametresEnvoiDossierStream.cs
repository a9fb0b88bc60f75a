using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Paramètres de l'envoi en flux d'un dossier au serveur.
    /// </summary>
    [MessageContract]
    public class ParametresEnvoiDossierStream : StreamParameters
    {
        /// <summary>
        /// Rapport du transfert du dossier.
        /// </summary>
        [MessageHeader]
        public RapportTransfertDossier RapportTransfertDossier { get; set; }

        /// <summary>
        /// Date du fichier envoyé.
        /// </summary>
        [MessageHeader]
        public DateTime DateFichier { get; set; }
    }
}
