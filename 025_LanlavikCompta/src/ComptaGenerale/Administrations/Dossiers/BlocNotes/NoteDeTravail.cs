using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes
{
    /// <summary>
    /// Représente un message posté dans le bloc-notes (site ou dossier)
    /// </summary>
    [DataContract]
    public class NoteDeTravail
    {
        /// <summary>
        /// DossierId and Id both carry Data.Key, so a note is identified by the pair.
        /// </summary>
        [DataMember]
        [Data.Key]
        public Guid DossierId { get; set; }

        [DataMember]
        [Data.Key]
        public Guid Id { get; set; }

        [DataMember]
        public String Message { get; set; }

        /// <summary>
        /// Inactive notes are flagged rather than removed from the record.
        /// </summary>
        [DataMember]
        public Boolean EstInactif { get; set; }
    }
}
