using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Capital restant dû saisi pour un emprunt à une date de référence.
    /// </summary>
    [DataContract]
    public class DonneesCapitalRestantDuSaisiEmprunt
    {
        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Domaine. </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary> Identifiant de l'emprunt. </summary>
        [DataMember]
        public Guid EmpruntId { get; set; }

        /// <summary> Date de référence. </summary>
        [DataMember]
        public DateTime DateReference { get; set; }

        /// <summary> Capital restant dû. </summary>
        [DataMember]
        public decimal? Montant { get; set; }
    }
}
