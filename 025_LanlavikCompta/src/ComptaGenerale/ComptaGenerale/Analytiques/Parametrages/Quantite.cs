using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Quantité analytique d'un exercice.
    /// </summary>
    [DataContract]
    public class Quantite
    {
        /// <summary> Identifiant de la quantité. </summary>
        [DataMember, Key]
        public Guid Id { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Identifiant de l'exercice. </summary>
        [DataMember, Key]
        public Guid ExerciceId { get; set; }

        /// <summary> Domaine de la quantité. </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary> Code de la quantité. </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary> Libellé de la quantité. </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary> Code de l'unité. </summary>
        [DataMember]
        public string UniteCode { get; set; }

        /// <summary> Numéro de la quantité. </summary>
        [DataMember]
        public NumeroQuantite? NumeroQuantite { get; set; }

        /// <summary> La quantité est cumulable. </summary>
        [DataMember]
        public bool EstCumulable { get; set; }

        /// <summary> Format d'affichage. </summary>
        [DataMember]
        public string Format { get; set; }

        /// <summary> Quantité de report. </summary>
        [DataMember]
        public Guid? QuantiteReportId { get; set; }
    }
}
