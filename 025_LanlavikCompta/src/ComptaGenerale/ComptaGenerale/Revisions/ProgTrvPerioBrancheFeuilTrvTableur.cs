using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// la classe contenant le tableur d'une feuille de travail pour le programme de travail périodique
    /// </summary>
    [DataContract]
    public class ProgTrvPerioBrancheFeuilTrvTableur
    {
        /// <summary>
        /// Recupere ou definit la branche
        /// </summary>
        [DataMember]
        public Guid BrancheId { get; set; }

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
        /// Liste des codes de tous les postes passés en argument de la feuille tableur
        /// </summary>
        [DataMember]
        public List<string> listeCodesDico { get; set; }

        /// <summary>
        /// Recupere ou definit la periode
        /// </summary>
        [DataMember]
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Recupere ou definit le tableur sous forme de tableau de bytes
        /// </summary>
        [DataMember]
        public byte[] Tableur { get; set; }
    }
}
