namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    using System;
    using System.Runtime.Serialization;

    using FiltresEvoluesCompta;

    /// <summary>
    /// Objet représentant ce qui s'affiche dans l'écran de la sélection des versions programme de travail
    /// </summary>
    [DataContract]
    public class VersionPrgTrvAsso
    {
        /// <summary>
        /// Date Debut date de restitution
        /// </summary>
        [DataMember]
        public DateTime? DtDebutCloture { get; set; }
        /// <summary>
        /// Date Fin date de restitution
        /// </summary>
        [DataMember]
        public DateTime? DtFinCloture { get; set; }
        /// <summary>
        /// Est actif
        /// </summary>
        [DataMember]
        public bool EstActif { get; set; }
        /// <summary>
        /// Id Version en cours
        /// </summary>
        [DataMember]
        [Data.Key]
        public Guid Id { get; set; }
        /// <summary>
        /// Code de la Version en cours
        /// </summary>
        [DataMember]
        public string ProgTrvCode { get; set; }
        /// <summary>
        /// Domaine ilité Progamme de travail associé à la période
        /// </summary>
        [DataMember]
        public int ProgTrvDomaineActivationId { get; set; }
        /// <summary>
        /// Libellé Programme de Travail
        /// </summary>
        [DataMember]
        public string ProgTrvLibelle { get; set; }
        /// <summary>
        /// Date de la Version en cours
        /// </summary>
        [DataMember]
        public DateTime VersionDate { get; set; }
        /// <summary>
        /// Domaine ilité Version en cours
        /// </summary>
        [DataMember]
        public int VersionDomaineId { get; set; }
        /// <summary>
        /// No de versionSpécifique Version en cours
        /// </summary>
        [DataMember]
        public string VersionNo { get; set; }
        /// <summary>
        /// Périmetre Version en cours
        /// </summary>
        [DataMember]
        public Guid VersionPerimetreId { get; set; }
        /// <summary>
        /// Périmètre Programme de Travail associé
        /// </summary>
        [DataMember]
        public string VersionPerimetreLibelle { get; set; }
        /// <summary>
        /// Statut ( de la version dans la table des statuts) exemple : pour domaine comptable validé, validée, publiée
        /// </summary>
        [DataMember]
        public string VersionStatutLibelle { get; set; }
        /// <summary>
        /// Conditions d'affichage sur la caractéristique associée
        /// </summary>
        [DataMember]
        public FiltreEvolueCompta ConditionAffichageCaracteristiques { get; set; }
    }
}
