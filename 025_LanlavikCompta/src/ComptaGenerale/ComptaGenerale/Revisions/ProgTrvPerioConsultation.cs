namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;

    ///<summary>
    /// Infos de la "table" {AFFICHEE A L'ECRAN A la soiree du travail }
    /// </summary>
    [DataContract]
    public class ProgTrvPerioConsultation
    {

        #region PROPRIETES

        /// <summary>
        /// Id domaine selon classe DomaineActivation pour domaine courant
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Id du dossier pour domaine courant
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Id de la période trv pour domaine courant (primary key filtering condition)
        /// </summary>
        [DataMember]
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Code du programme de travail associé via la version associée au domaine actif
        /// </summary>
        [DataMember]
        public string ProgTrvCode { get; set; }

        /// <summary>
        /// Id du perimetre du programme de travail associé via la version associée au domaine actif
        /// </summary>
        [DataMember]
        public Guid ProgTrvPerimetreId { get; set; }

        /// <summary>
        /// numéro de version associée au domaine actif
        /// </summary>
        [DataMember]
        public string ProgTrvVersionNo { get; set; }

        /// <summary>
        /// Libellé du programme de travail associé via la version associée au domaine actif
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Date d'actualisation du cycle du TRV exo pour le domaine actif
        ///     . actualisation du cycle actif ou inactif si présence d'écart.
        ///     . actualisation des visas manuels
        ///     . actualisation des commentaires réponses délits pour les cycles optionnels
        /// </summary>
        [DataMember]
        public DateTime? DateActualisation { get; set; }

        /// <summary>
        /// numéro de version surchargé Si plusieurs versions sont associées sur la même période et le même domaine
        /// c'est l'administrateur qui choisi de ne pas mettre à jour le cycle avec la dernière version de pgt
        /// </summary>
        [DataMember]
        public string NoVersionSurcharge { get; set; }

        /// <summary>
        /// état de l'avancement (entier)
        /// utilisé pour les icones priorisées sur le dossier pour le domaine comptable
        /// 1-Cycle en attente 
        /// 2-Cycle en cours 
        /// 3-Cycle Clôturé  
        /// 4-Cycle Clôturé avec interventions complémentaires
        /// </summary>
        [DataMember]
        public short PerioEtatAvancementRevisId { get; set; }

        /// <summary>
        /// Date de la dernière modification d'un visa manuel (utilise pour le calcul de l'etat d'avancement)
        /// </summary>
        [DataMember]
        public DateTime? DtModification { get; set; }

        /// <summary>
        /// Version source du Parametrage en cours de consultation.
        /// </summary>
        [DataMember]
        public VersionProgTravail ParametrageProgTrvVersion { get; set; }

        /// <summary>
        /// Pour les cycles optionnel renvoi si la branche est actif au regard de la participation du domaine au cycle 
        /// (Si aucun domaine associé false si tous les domaines associés sont false si au moins un domaine associe true alors true)
        /// </summary>
        [DataMember]
        public bool EstActifSurDomaine { get; set; }

        /// <summary>
        /// permet l'afficahge de l'arbo du cycle sur l'écran triple colonne ET filtrage par la période en cours sur la période SELECT
        /// </summary>
        [DataMember]
        public List<ProgTrvPerioBrancheConsultation> ListeBranche { get; set; }

        #endregion PROPRIETES
    }
}
