using Lanlavik.ServiceModel.Streaming;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Licence
{
    /// <summary>
    /// Paramètres d'une intégration
    /// </summary>
    [MessageContract]
    public class IntegrationLicSecStreamParameters : StreamParameters
    {
        /// <summary>
        /// Nom du fichier
        /// </summary>
        [MessageHeader]
        public string Fichier { get; set; }

        /// <summary>
        /// Code de l'opérateur
        /// </summary>
        [MessageHeader]
        public string CodeUtilisateur { get; set; }

        /// <summary>
        /// Identifiant du traitement
        /// </summary>
        [MessageHeader]
        public Guid TraitementId { get; set; }
    }
}
