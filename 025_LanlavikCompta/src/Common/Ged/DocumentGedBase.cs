using System;
using System.Data.Common;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.Ged
{
    /// <summary>
    /// Classe représentant un document géré en GED.
    /// </summary>
    [DataContract]
    public class DocumentGedBase
    {
        /// <summary>
        /// GUID unique du document en GED.
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Libellé du document en GED.
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Type de document en GED.
        /// </summary>
        [DataMember]
        public string TypeDocument { get; set; }

        /// <summary>
        /// Informations modifiables par l'utilisateur.
        /// </summary>
        [DataMember]
        public InfosDocumentGed Infos { get; set; }
    }
}
