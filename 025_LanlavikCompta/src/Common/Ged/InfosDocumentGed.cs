using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.Ged
{
    /// <summary>
    /// Informations liées au document  modifiables par l'utilisateur du logiciel.
    /// </summary>
    [DataContract]
    public class InfosDocumentGed
    {
        /// <summary>
        /// Nom du fichier de document, ne conserve que le nom.
        /// </summary>
        [DataMember]
        public string Nom { get; set; }

        /// <summary>
        /// Extension de fichier de document.
        /// </summary>
        [DataMember]
        public string Extension { get; set; }

        /// <summary>
        /// Date de modification du document.
        /// </summary>
        [DataMember]
        public DateTime DateModification { get; set; }

        /// <summary>
        /// Indique le créateur du document. Libellé de l'utilisateur du document.
        /// </summary>
        [DataMember]
        public string ModifiePar { get; set; }

        /// <summary>
        /// Indique l'emplacement du document sur le disque.
        /// </summary>
        [DataMember]
        public string CheminLocal { get; set; }
    }
}
