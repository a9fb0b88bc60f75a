using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// la classe contenant les feuilles de travail du programme de travaille périodique par branche 
    /// </summary>
    [DataContract]
    public class ProgTrvPerioBrancheFeuilTrv
    {
        /// <summary>
        /// Recupere ou definit l'action par defaut de la feuille de travail
        /// </summary>
        [DataMember]
        public FeuilTrvActionDefaut? ActionFeuilTrv { get; set; }

        /// <summary>
        /// Recupere ou definit la branche
        /// </summary>
        [DataMember]
        public Guid BrancheId { get; set; }

        /// <summary>
        /// Recupere ou definit le code de la feuille
        /// </summary>
        [DataMember]
        public string CodeFeuilTrv { get; set; }

        /// <summary>
        /// Recupere ou definit le critere de branche de la feuille
        /// </summary>
        [DataMember]
        public ProgTrvPerioBrancheFeuilTrvCriteres Criteres { get; set; }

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
        /// Recupere ou definit la date de modification de la feuille
        /// </summary>
        [DataMember]
        public DateTime DtModifFeuilTrv { get; set; }

        /// <summary>
        /// Recupere ou definit si la feuille est actif actualisation auto
        /// </summary>
        [DataMember]
        public bool EstActifActuAuto { get; set; }

        /// <summary>
        /// Recupere ou definit si la feuille est actif ecraser libelle actualisation
        /// </summary>
        [DataMember]
        public bool EstActifEcraserLibActu { get; set; }

        /// <summary>
        /// Recupere ou definit la feuille est actif import balance apres actualisation
        /// </summary>
        [DataMember]
        public bool EstActifImportBalanceApresActu { get; set; }

        /// <summary>
        /// Recupere ou definit la feuille est actif import balance avant actualisation
        /// </summary>
        [DataMember]
        public bool EstActifImportBalanceAvantActu { get; set; }

        /// <summary>
        /// Recupere ou definit la feuille est actif import gl auto
        /// </summary>
        [DataMember]
        public bool EstActifImportGLAuto { get; set; }

        /// <summary>
        /// Recupere ou definit la feuille est actif reprise N1
        /// </summary>
        [DataMember]
        public bool EstActifRepriseN1 { get; set; }

        /// <summary>
        /// Recupere ou definit si la feuille est non imprimable
        /// </summary>
        [DataMember]
        public bool EstNonImprimable { get; set; }

        /// <summary>
        /// Recupere ou definit l'identifiant du parimetre de la feuille
        /// </summary>
        [DataMember]
        public Guid FeuilTrvPerimetreId { get; set; }

        /// <summary>
        /// Recupere ou definit l'identifiant fonctionnel de la feuille de travail
        /// </summary>
        [DataMember]
        public Guid? IdFonctionnelFeuilTrv { get; set; }

        /// <summary>
        /// Recupere ou definit la periode
        /// </summary>
        [DataMember]
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Recupere ou definit l'information du tableur associé à la feuille
        /// </summary>
        [DataMember]
        public ProgTrvPerioBrancheFeuilTrvTableur Tableur { get; set; }

        /// <summary>
        /// Recupere ou definit le type de la feuille de travail
        /// </summary>
        [DataMember]
        public TypeFeuilTrv TypeFeuille { get; set; }

        /// <summary>
        /// Recupere ou definit la liste des ecritures associées à la feuille de travail
        /// </summary>
        [DataMember]
        public List<ProgTrvPerioBrancheFeuilTrvEcriture> ListeFeuilTrvEcriture { get; set; }
    }
}
