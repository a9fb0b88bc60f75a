using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Description d'un exercice d'une entreprise.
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
        /// Identifiant de l'entreprise.
        /// </summary>
        [DataMember]
        public Guid EntrepriseId { get; set; }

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
        /// Date de début de l'exercice.
        /// </summary>
        [DataMember]
        public DateTime DtDeb { get; set; }

        /// <summary>
        /// Date de fin de l'exercice.
        /// </summary>
        [DataMember]
        public DateTime DtFin { get; set; }

        /// <summary>
        /// Date de clôture de l'exercice.
        /// </summary>
        [DataMember]
        public DateTime? DtCloture { get; set; }

        /// <summary>
        /// L'exercice est-il clos provisoirement ?
        /// </summary>
        [DataMember]
        public bool EstClosProvisoire { get; set; }

        /// <summary>
        /// Etat de l'exercice.
        /// </summary>
        [DataMember]
        public EtatExerciceV1 Etat { get; set; }

        /// <summary>
        /// Nombre d'écritures de l'exercice (renseigné sur demande).
        /// </summary>
        [DataMember]
        public int NombreEcritures { get; set; }

        /// <summary>
        /// Nombre de mouvements de l'exercice (renseigné sur demande).
        /// </summary>
        [DataMember]
        public int NombreMouvements { get; set; }
    }
}
