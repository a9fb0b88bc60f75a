namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    using System;
    using System.Runtime.Serialization;
    using Enumerations;

    /// <summary>
    /// Objet représentant la table : DMP_AP1_CCA_CPT_PERIO_VISA du code projet CO
    /// </summary>
    [DataContract]
    public class CptPerioVisa
    {
        #region Propriétés
        /// <summary>
        /// CompteId
        /// </summary>
        [DataMember]
        public Guid CompteId { get; set; }

        /// <summary>
        /// DomaineId
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// DtPoseVisa
        /// </summary>
        [DataMember]
        public DateTime? DtPoseVisa { get; set; }

        /// <summary>
        /// DtRetraitVisa
        /// </summary>
        [DataMember]
        public DateTime? DtRetraitVisa { get; set; }

        /// <summary>
        /// DossierId
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// EtatVisa ( NOUVEAU - CONFIRME )
        /// </summary>
        [DataMember]
        public EtatVisa EtatVisa { get; set; }

        /// <summary>
        /// Id
        /// </summary>
        [DataMember]
        [Data.Key()]    
        public Guid Id { get; set; }

        /// <summary>
        /// PeriodeId
        /// </summary>
        [DataMember]
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// TypeVisa ( DOSSIER - DOMAINE )
        /// </summary>
        [DataMember]
        public TypeVisa TypeVisa { get; set; }

        /// <summary>
        /// UtilisateurPoseVisa
        /// </summary>
        [DataMember]
        public string UtilisateurPoseVisa { get; set; }

        /// <summary>
        /// UtilisateurRetraitVisa
        /// </summary>
        [DataMember]
        public string UtilisateurRetraitVisa { get; set; }

        /// <summary>
        /// Origine du visa
        /// </summary>
        [DataMember]
        public OrigineVisa OrigineVisa { get; set; }
        #endregion
    }
}
