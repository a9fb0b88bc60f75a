namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    using System;
    using System.Runtime.Serialization;

    using Enumerations;

    /// <summary>
    /// Représente un visa posé sur la branche d'un progTrv pour une période
    /// </summary>
    [DataContract]
    public class ProgTrvPerioBrancheVisa
    {
        #region PROPRIETES

        /// <summary>
        /// Id domaine selon classe DomaineActivation
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// IdDossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// IdPeriode
        /// </summary>
        [DataMember]
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Id de la branche visée
        /// </summary>
        [DataMember]
        public Guid BrancheId { get; set; }

        /// <summary>
        /// DtPoseVisa
        /// </summary>
        [DataMember]
        public DateTime? DtPoseVisa { get; set; }

        /// <summary>
        /// UtilisateurPoseVisa
        /// </summary>
        [DataMember]
        public string UtilisateurPoseVisa { get; set; }

        /// <summary>
        /// DtRetraitVisa
        /// </summary>
        [DataMember]
        public DateTime? DtRetraitVisa { get; set; }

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

        /// <summary>
        /// EtatVisa ( NOUVEAU - CONFIRME )
        /// </summary>
        [DataMember]
        public EtatVisa EtatVisa { get; set; }

        /// <summary>
        /// TypeVisa ( DOSSIER - DOMAINE )
        /// </summary>
        [DataMember]
        public TypeVisa TypeVisa { get; set; }

        #endregion PROPRIETES
    }
}
