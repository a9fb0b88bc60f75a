using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Taux d'un emprunt.
    /// </summary>
    [DataContract]
    public class TauxSimpleEmprunt
    {
        /// <summary> Identifiant. </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary> Identifiant de l'emprunt. </summary>
        [DataMember]
        public Guid EmpruntId { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Domaine. </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary> Date et taux. </summary>
        [DataMember]
        public TauxSimpleEmpruntComptable TauxSimpleComptable { get; set; }
    }
}
