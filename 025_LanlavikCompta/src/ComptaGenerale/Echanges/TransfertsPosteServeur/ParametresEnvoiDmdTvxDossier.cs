using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Paramètres de l'envoi en flux des demandes de travaux d'un dossier.
    /// </summary>
    [MessageContract]
    public class ParametresEnvoiDmdTvxDossier : StreamParameters
    {
        /// <summary>
        /// Identifiant du transfert.
        /// </summary>
        [MessageHeader]
        public string IdTransfert { get; set; }

        /// <summary>
        /// Code du dossier.
        /// </summary>
        [MessageHeader]
        public string CodeDossier { get; set; }

        /// <summary>
        /// Poste qui envoie les demandes.
        /// </summary>
        [MessageHeader]
        public string NomPoste { get; set; }

        /// <summary>
        /// Date du fichier envoyé.
        /// </summary>
        [MessageHeader]
        public DateTime DateFichier { get; set; }

        /// <summary>
        /// Envoi de l'original ou d'une copie.
        /// </summary>
        [MessageHeader]
        public TypeDossierTransfert ModeEnvoi { get; set; }
    }
}
