using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// la classe contenant les critere d'une feuille de travail du programme de travail periodique
    /// </summary>
    [DataContract]
    public class ProgTrvPerioBrancheFeuilTrvCriteres
    {
        /// <summary>
        /// Recupere ou definit l'identifiant de la branche
        /// </summary>
        [DataMember]
        public Guid BrancheId { get; set; }

        /// <summary>
        /// Recupere ou definit le code de la feuille
        /// </summary>
        [DataMember]
        public string CFormeCode { get; set; }

        /// <summary>
        /// Recupere ou definit la propriete
        /// </summary>
        [DataMember]
        public string CFormePropriete { get; set; }

        /// <summary>
        /// Recupere ou definit le type d'edition
        /// </summary>
        [DataMember]
        public string CFormeTypeEdition { get; set; }

        /// <summary>
        /// Recupere ou definit le criteres sous forme de tableau de bytes
        /// </summary>
        [DataMember]
        public byte[] Criteres { get; set; }

        /// <summary>
        /// Recupere ou definit le domaine
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Recupere ou definit le dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Recupere ou definit la periode
        /// </summary>
        [DataMember]
        public Guid PeriodeId { get; set; }
    }
}
