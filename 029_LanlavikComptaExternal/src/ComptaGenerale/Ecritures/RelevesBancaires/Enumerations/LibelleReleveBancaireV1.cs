using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations
{
    /// <summary>
    /// Libellé d'une opération de relevé bancaire échangée
    /// </summary>
    [DataContract]
    public class LibelleReleveBancaireV1
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de l'opération
        /// </summary>
        [DataMember]
        public Guid OperationReleveBancaireId { get; set; }

        /// <summary>
        /// Ordre du libellé
        /// </summary>
        [DataMember]
        public int Ordre { get; set; }

        /// <summary>
        /// Libellé
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Code du qualifiant du libellé
        /// </summary>
        [DataMember]
        public string QualifiantLibelleReleveCode { get; set; }
    }
}
