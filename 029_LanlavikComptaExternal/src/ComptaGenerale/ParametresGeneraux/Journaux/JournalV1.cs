using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Journaux
{
    /// <summary>
    /// Journal d'une entreprise (ou journal étalon) échangé avec les services externes.
    /// </summary>
    [DataContract]
    public class JournalV1
    {
        /// <summary>
        /// Identifiant du journal (du journal étalon pour un journal étalon).
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant de l'entreprise.
        /// </summary>
        [DataMember]
        public Guid EntrepriseId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice ; null pour un journal étalon.
        /// </summary>
        [DataMember]
        public Guid? ExerciceId { get; set; }

        /// <summary>
        /// Code du journal.
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Libellé du journal.
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Type du journal.
        /// </summary>
        [DataMember]
        public TypeJournalV1 TypeJournal { get; set; }

        /// <summary>
        /// Identifiant du compte de contrepartie.
        /// </summary>
        [DataMember]
        public Guid? CptContrepartieId { get; set; }
    }
}
