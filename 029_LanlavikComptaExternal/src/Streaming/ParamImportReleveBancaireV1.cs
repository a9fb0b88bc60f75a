using System;
using System.ServiceModel;

namespace Lanlavik.Compta.External.Streaming
{
    /// <summary>
    /// Paramètre d'entrée de l'import d'un relevé bancaire : le fichier du relevé est le flux.
    /// </summary>
    [MessageContract]
    public class ParamImportReleveBancaireV1 : StreamParametersExterne
    {
        /// <summary>
        /// Identifiant du dossier dans lequel le relevé est importé
        /// </summary>
        [MessageHeader]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Nom du fichier du relevé
        /// </summary>
        [MessageHeader]
        public string NomFichier { get; set; }

        /// <summary>
        /// Nom du poste qui demande l'import
        /// </summary>
        [MessageHeader]
        public string ComputerName { get; set; }

        /// <summary>
        /// Code de l'utilisateur qui demande l'import
        /// </summary>
        [MessageHeader]
        public string UserCode { get; set; }
    }
}
