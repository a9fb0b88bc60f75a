namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    using System;
    using System.ServiceModel;

    using Enumerations;

    /// <summary>
    /// Objet représentant la table : DMP_AP1_CCA_CPT_PERIO_VISA du code projet CO
    /// </summary>
    [MessageContract]
    public class CptPerioVisaStreaming
    {
        #region Propriétés
        /// <summary>
        /// CompteId
        /// </summary>
        [MessageHeader]
        public Guid CompteId { get; set; }

        /// <summary>
        /// DomaineId
        /// </summary>
        [MessageHeader]
        public int DomaineId { get; set; }

        /// <summary>
        /// DtPoseVisa
        /// </summary>
        [MessageHeader]
        public DateTime? DtPoseVisa { get; set; }

        /// <summary>
        /// DtRetraitVisa
        /// </summary>
        [MessageHeader]
        public DateTime? DtRetraitVisa { get; set; }

        /// <summary>
        /// DossierId
        /// </summary>
        [MessageHeader]
        public Guid DossierId { get; set; }

        /// <summary>
        /// EtatVisa ( NOUVEAU - CONFIRME )
        /// </summary>
        [MessageHeader]
        public EtatVisa EtatVisa { get; set; }

        /// <summary>
        /// Id
        /// </summary>
        [MessageHeader]
        public Guid Id { get; set; }

        /// <summary>
        /// PeriodeId
        /// </summary>
        [MessageHeader]
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// TypeVisa ( DOSSIER - DOMAINE )
        /// </summary>
        [MessageHeader]
        public TypeVisa TypeVisa { get; set; }

        /// <summary>
        /// UtilisateurPoseVisa
        /// </summary>
        [MessageHeader]
        public string UtilisateurPoseVisa { get; set; }

        /// <summary>
        /// UtilisateurRetraitVisa
        /// </summary>
        [MessageHeader]
        public string UtilisateurRetraitVisa { get; set; }

        /// <summary>
        /// Origine du visa
        /// </summary>
        [MessageHeader]
        public OrigineVisa OrigineVisa { get; set; }
        #endregion
    }
}
