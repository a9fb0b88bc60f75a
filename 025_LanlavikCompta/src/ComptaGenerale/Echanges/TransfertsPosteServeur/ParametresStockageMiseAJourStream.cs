using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Paramètres du stockage sur le serveur d'une mise à jour envoyée en flux.
    /// </summary>
    [MessageContract]
    public class ParametresStockageMiseAJourStream : StreamParameters
    {
        /// <summary>
        /// Mise à jour envoyée.
        /// </summary>
        [MessageHeader]
        public MiseAJour MiseAJour { get; set; }

        /// <summary>
        /// Chemin complet du fichier de la mise à jour.
        /// </summary>
        [MessageHeader]
        public string CheminCompletMiseAJour { get; set; }

        /// <summary>
        /// Date de création du fichier.
        /// </summary>
        [MessageHeader]
        public DateTime DateCreationFichier { get; set; }

        /// <summary>
        /// Mode de stockage des mises à jour des collaborateurs.
        /// </summary>
        [MessageHeader]
        public ModeStockageCollab ModeStockageCollab { get; set; }
    }
}
