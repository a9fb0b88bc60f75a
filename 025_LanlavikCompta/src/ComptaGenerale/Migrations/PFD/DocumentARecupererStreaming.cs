using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    /// <summary>
    /// Données en entrée pour l'appel de la méthode DonneesCorrespondantes
    /// </summary>
    [MessageContract]
    public class DocumentARecupererStreaming : StreamResponse
    {
        #region Propriétés

        /// <summary>
        /// Liste des documents correspondants
        /// </summary>
        [MessageHeader]
        public List<DocumentMigrationPFD> ListeDocumentMigration { get; set; }
        #endregion
    }
}
