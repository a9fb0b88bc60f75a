using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Echéance d'un emprunt : partie comptable calculée par le moteur et compléments
    /// </summary>
    [DataContract]
    public class EcheanceEmprunt
    {
        /// <summary>
        /// Identifiant de l'échéance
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
        /// Partie comptable de l'échéance
        /// </summary>
        [DataMember]
        public EcheanceEmpruntComptable EcheanceComptable { get; set; }

        /// <summary>
        /// Compléments de l'échéance (date d'échéance, statut)
        /// </summary>
        [DataMember]
        public ComplementsEcheanceEmprunt ComplementsEcheances { get; set; }
    }
}
