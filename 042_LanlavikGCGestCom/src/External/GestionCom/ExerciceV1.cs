using System;
using System.Runtime.Serialization;

namespace Lanlavik.GC.External.GestionCom
{
    /// <summary>
    /// Exercice de la comptabilité transmis à la gestion commerciale.
    /// </summary>
    [DataContract]
    public class ExerciceV1
    {
        /// <summary>
        /// Identifiant de l'exercice.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Code de l'exercice.
        /// </summary>
        [DataMember]
        public int Code { get; set; }

        /// <summary>
        /// Code alphanumérique de l'exercice.
        /// </summary>
        [DataMember]
        public string CodeAlpha { get; set; }

        /// <summary>
        /// Date de début.
        /// </summary>
        [DataMember]
        public DateTime DtDeb { get; set; }

        /// <summary>
        /// Date de fin.
        /// </summary>
        [DataMember]
        public DateTime DtFin { get; set; }

        /// <summary>
        /// Date de clôture.
        /// </summary>
        [DataMember]
        public DateTime? DtCloture { get; set; }

        /// <summary>
        /// Identifiant de l'entreprise.
        /// </summary>
        [DataMember]
        public Guid EntrepriseId { get; set; }
    }
}
