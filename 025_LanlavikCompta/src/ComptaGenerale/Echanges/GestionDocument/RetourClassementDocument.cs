using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument
{
    /// <summary>
    /// Représente le retour du classement des documents.
    /// </summary>
    [DataContract]
    public class RetourClassementDocument
    {
        /// <summary>
		/// Liste des documents déplacés avec succès.
		/// </summary>
        [DataMember]
        public List<FileInfo> ListeDocumentsDeplaces { get; set; }

        /// <summary>
		/// Liste des documents n'ayant pas pu être déplacés.
		/// </summary>
        [DataMember]
        public List<FileInfo> ListeDocumentsNonDeplaces { get; set; }
    }
}
