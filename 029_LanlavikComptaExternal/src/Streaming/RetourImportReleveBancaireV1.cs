using System;
using System.ServiceModel;

namespace Lanlavik.Compta.External.Streaming
{
    /// <summary>
    /// Paramètre de retour de l'import d'un relevé bancaire
    /// </summary>
    [MessageContract]
    public class RetourImportReleveBancaireV1 : ResponseBaseExterneV2
    {
        /// <summary>
        /// Identifiant du rapport de traitement de l'import
        /// </summary>
        [MessageHeader]
        public Guid RapportIdTraitement { get; set; }
    }
}
