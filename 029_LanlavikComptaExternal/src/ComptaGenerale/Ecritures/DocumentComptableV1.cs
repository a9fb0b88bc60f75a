using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Document associé à une écriture comptable remise par un module externe
    /// </summary>
    [DataContract]
    public class DocumentComptableV1
    {
        /// <summary>
        /// Identifiant du document
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Nom du fichier
        /// </summary>
        [DataMember]
        public string NomFichier { get; set; }

        /// <summary>
        /// Identifiant externe faisant le lien avec la GED
        /// </summary>
        [DataMember]
        public string ReferenceId { get; set; }
    }
}
