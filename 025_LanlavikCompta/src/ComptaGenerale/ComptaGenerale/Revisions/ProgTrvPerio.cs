using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// la classe definissant le programme de travail périodique
    /// </summary>
    [DataContract]
    public class ProgTrvPerio
    {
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
        /// Recupere ou definit la période du programme de travail
        /// </summary>
        [DataMember]
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Recupere ou definit le code du programme de travail
        /// </summary>
        [DataMember]
        public string ProgTrvCode { get; set; }

        /// <summary>
        /// Recupere ou definit l'identifiant du perimetre du programme de travail
        /// </summary>
        [DataMember]
        public Guid ProgTrvPerimetreId { get; set; }

        /// <summary>
        /// Recupere ou definit le numero de version du programme de travail 
        /// </summary>
        [DataMember]
        public string ProgTrvVersionNo { get; set; }

        /// <summary>
        /// Recupere ou definit la date d'actualisation du programme de travail 
        /// </summary>
        [DataMember]
        public DateTime? DateActualisation { get; set; }

        /// <summary>
        /// Recupere ou definit le libelle du programme de travail 
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Recupere ou definit le numero de version override 
        /// </summary>
        [DataMember]
        public string NoVersionSurcharge { get; set; }

        /// <summary>
        /// Recupere ou definit la date de modification du programme de travail
        /// </summary>
        [DataMember]
        public DateTime? DtModification { get; set; }

        /// <summary>
        /// Recupere ou definit la liste des branches du programme de travail
        /// </summary>
        [DataMember]
        public List<ProgTrvPerioBranche> ListeBranche { get; set; }
    }
}
