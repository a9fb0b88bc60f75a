using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Enregistrement destiné à un prestataire (export) indiquand que le détail d'une écriture a été modifié
    /// </summary>
    [DataContract]
    public class DetailModificationEcriture
    {
        /// <summary>
        /// Id du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Id de l'écriture
        /// </summary>
        [DataMember]
        public Guid EcritureId { get; set; }

        /// <summary>
        /// Date de dernière modificaiton de l'écriture comptable
        /// </summary>
        [DataMember]
        public DateTime? DateDerniereModificationEcriture { get; set; }

        /// <summary>
        /// Date de dernière modificaiton du document comptable
        /// </summary>
        [DataMember]
        public DateTime? DateDerniereModificationDocument { get; set; }

        /// <summary>
        /// Date de dernière modificaiton des analytiques
        /// </summary>
        [DataMember]
        public DateTime? DateDerniereModificationAnalytique { get; set; }
    }
}
