using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Valeur d'une variable selon ses critères
    /// </summary>
    [DataContract]
    public class ValeurVariableDicoV1
    {
        /// <summary>
        /// Valeur
        /// </summary>
        [DataMember]
        public object Valeur { get; set; }

        /// <summary>
        /// Type d'écriture de la valeur
        /// </summary>
        [DataMember]
        public TypeEcritureV1 TypeEcriture { get; set; }

        /// <summary>
        /// Exercice
        /// </summary>
        [DataMember]
        public Guid? ExerciceId { get; set; }

        /// <summary>
        /// Dossier
        /// </summary>
        [DataMember]
        public Guid? DossierId { get; set; }

        /// <summary>
        /// Associé
        /// </summary>
        [DataMember]
        public Guid? AssocieId { get; set; }

        /// <summary>
        /// Utilisateur
        /// </summary>
        [DataMember]
        public Guid? UtilisateurId { get; set; }

        /// <summary>
        /// Activité
        /// </summary>
        [DataMember]
        public string CodeActivite { get; set; }

        /// <summary>
        /// Subdivision
        /// </summary>
        [DataMember]
        public string CodeSubdivision { get; set; }

        /// <summary>
        /// Indice
        /// </summary>
        [DataMember]
        public int? Indice { get; set; }
    }
}
