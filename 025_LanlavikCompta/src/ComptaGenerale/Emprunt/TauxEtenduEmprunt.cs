using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Taux ou montant d'assurance ou d'autres frais d'un emprunt à une date
    /// </summary>
    [DataContract]
    public class TauxEtenduEmprunt
    {
        /// <summary>
        /// Identifiant du taux
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant de l'emprunt
        /// </summary>
        [DataMember]
        public Guid EmpruntId { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant du domaine
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Date, taux et montant
        /// </summary>
        [DataMember]
        public TauxEtenduEmpruntComptable TauxComptable { get; set; }
    }
}
