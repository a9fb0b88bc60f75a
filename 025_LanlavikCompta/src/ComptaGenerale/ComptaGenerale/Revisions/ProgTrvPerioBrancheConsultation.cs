namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;

    /// <summary>
    ///  Objet permettant d'afficher une branche de la cannevas de cycle pour une période
    /// </summary>
    [DataContract]
    public class ProgTrvPerioBrancheConsultation
    {
        #region PROPRIETES

        /// <summary>
        /// Code d'affichage du chapitre/cycle (venant de la version)
        /// </summary>
        [DataMember]
        public string CodeAffichage { get; set; }

        /// <summary>
        /// Couleur du cycle (venant de la version)
        /// </summary>
        [DataMember]
        public string Couleur { get; set; }

        /// <summary>
        /// Id domaine selon classe DomaineActivation
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// IdDossier (NULL si branche spécifique dossier ou dossier non défini)
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Condition d'affichage passée à true ou false
        /// </summary>
        [DataMember]
        public bool EstActifCondiVisaAuto { get; set; }

        /// <summary>
        /// Pour les cycles
        /// Active/inhibe les visas manuels sur la branche
        /// </summary>
        [DataMember]
        public bool EstActifCondiVisaManuel { get; set; }

        /// <summary>
        /// Pour les cycles
        /// Indique s'il s'agit d'un cycle bloquant ou optionnel (venant de la version)
        /// true: bloquant
        /// false: optionnel
        /// </summary>
        /// <remarks>Si la valeur est false, la saisie de commentaire n'est pas interdite : la colonne EstActifInhiberSaisieCommentaire peut être égale à true</remarks>
        [DataMember]
        public bool EstActifCtrlBloquant { get; set; }

        /// <summary>
        /// Active/inhibe les visas manuels sur la branche
        /// </summary>
        [DataMember]
        public bool EstActifCtrlCoherence { get; set; }

        /// <summary>
        /// Pour les cycles optionnels
        /// Active/inhibe la saisie commentaire sur la branche
        /// true: le délit ne peut saisir de commentaire sur la branche
        /// false: le délit peut saisir un commentaire sur la branche -> le commentaire remplace alors la coche de réponse du cycle optionnel
        /// </summary>
        [DataMember]
        public bool EstActifInhiberSaisieCommentaire { get; set; }

        /// <summary>
        /// Pour les cycles
        /// Indique que le cycle optionnel gère les comptes orphelins
        /// </summary>
        [DataMember]
        public bool EstActifPrendreCptOrphelins { get; set; }

        /// <summary>
        /// Pour les cycles
        /// Active/inhibe les visas manuels sur la branche
        /// </summary>
        [DataMember]
        public bool EstActifVisaManuelInterdit { get; set; }

        /// <summary>
        /// Pour les cycles
        /// Indique si la branche permet de voir ou non sans la participation du domaine comptable :
        /// true : possibilité pour le domaine dossier de faire des associations
        /// false : doit être fait côté comptable 
        /// </summary>
        [DataMember]
        public bool EstActifVoirTousCpt { get; set; }

        /// <summary>
        /// Pour les cycles
        /// Indique si le cycle est opérationnel côté corbeille (venant de la version ET de la branche)
        /// </summary>
        [DataMember]
        public bool EstCorbeille { get; set; }

        /// <summary>
        /// Display copy of the file-specific flag on ProgTrvPerioBranche. The name and meaning must
        /// stay the same as on the source branch so that filling one object from the other stays a
        /// direct copy. Like every bool DataMember here, it reads as false when the sender leaves
        /// it out, so an older server never makes a branch look file-specific. This object also
        /// carries ValeurConditionAffichage and the ValeurConditionVisa* flags, which are computed
        /// at consultation time. This flag is stored data, not one of those computed values, so it
        /// should not be recalculated from visas or visibility. DossierId is a non-nullable Guid,
        /// so the "no file" case that its comment describes arrives as Guid.Empty, not null.
        /// </summary>
        [DataMember]
        public bool EstSpecifiqueDossier { get; set; }

        /// <summary>
        /// Display copy of the year-specific flag on ProgTrvPerioBranche. It follows the same
        /// rules: same member name on both sides of the contract, false when absent, and
        /// independent of EstSpecifiqueDossier, so a branch can show both, one or neither. It is
        /// read together with PeriodeId, and branches are listed under
        /// ProgTrvPerioConsultation.ListeBranche for a single period, so the flag does not on its
        /// own select which period is shown. Because the type uses DataContract, only members
        /// marked DataMember travel. A new flag added next to these two without that attribute
        /// would silently stay at its default on the other side.
        /// </summary>
        [DataMember]
        public bool EstSpecifiqueExo { get; set; }

        /// <summary>
        /// true si le cycle ne permet pas la saisie de commentaire par le délit (affichage codification à suivre à la place)
        /// </summary>
        [DataMember]
        public bool EstSupervision { get; set; }

        /// <summary>
        /// Id table (*)
        /// Pour les chapitres, égal à l'id de CptPrevStatChapitre (Id = ChapitreId)
        /// Pour les cycles, l'id est tiré de la version (Id = VersionARecopier.TflId)
        /// </summary>
        [DataMember]
        [Lanlavik.Data.Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Id fonctionnel venant de la version
        /// </summary>
        [DataMember]
        public Guid IdFonctionnel { get; set; }

        /// <summary>
        /// Id fonctionnel chapitre de la version auquel appartient le cycle
        /// </summary>
        [DataMember]
        public Guid? IdFonctionnelChapitre { get; set; }

        /// <summary>
        /// Id fonctionnel du cycle de la version auquel appartient le cycle
        /// </summary>
        [DataMember]
        public Guid? IdFonctionnelCycle { get; set; }

        /// <summary>
        /// Id fonctionnel du parent (celui venant de la version)
        /// </summary>
        [DataMember]
        public Guid? IdFonctionnelParent { get; set; }

        /// <summary>
        /// Id fonctionnel du frère precedent (celui venant de la version ET de la branche)
        /// </summary>
        [DataMember]
        public Guid? IdFonctionnelPrecedent { get; set; }

        /// <summary>
        /// Libelle du cycle (venant de la version)
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// IdPeriode
        /// </summary>
        [DataMember]
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Type de la branche
        /// </summary>
        [DataMember]
        public ProgTrvBrancheType TypeBranche { get; set; }

        /// <summary>
        /// Pour les cycles où b.EstActifVoirTousCpt
        /// valeur en fonction de la visibilité de la branche en cours
        /// Utilisé à la consultation uniquement
        /// </summary>
        /// <remarks> l'info est calculée en fonction du visa et la visibilité si EstActifVoirTousCpt = true</remarks>
        [DataMember]
        public bool ValeurConditionAffichage { get; set; }

        /// <summary>
        /// Valeur de la condition en fonction du visa auto
        /// Utilisé à la consultation uniquement
        /// Non implémenté
        /// </summary>
        [DataMember]
        public bool ValeurConditionVisaAuto { get; set; }

        /// <summary>
        /// Valeur de la condition en fonction du visa manuel
        /// Utilisé à la consultation uniquement
        /// Non implémenté
        /// </summary>
        [DataMember]
        public bool ValeurConditionVisaManuel { get; set; }

        /// <summary>
        /// Pour les cycles uniquement
        /// Indique si la version comporte au moins un document associé à la branche
        /// Utilisé à la consultation
        /// Non implémenté dans le curent de l'IS08 : cinématique du document associé au cycle pas encore traitée 
        /// </summary>
        [DataMember]
        public bool PossedeDocumentAssocie { get; set; }

        /// <summary>
        /// Liste des visas pour affichage
        /// Utilisé à la consultation uniquement
        /// </summary>
        [DataMember]
        public List<ProgTrvPerioBrancheIntervCpt> ListeIntervCpt { get; set; }

        /// <summary>
        /// Feuil de travail pour affichage 
        /// Renseigné seulement si la branche est un chapitre
        /// Utilisé à la consultation uniquement
        /// </summary>
        [DataMember]
        public ProgTrvPerioBrancheFeuilTrv FeuilTrv { get; set; }

        /// <summary>
        /// Liste des commentaires pour affichage 
        /// Utilisé à la consultation uniquement
        /// </summary>
        [DataMember]
        public List<ProgTrvPerioBrancheCommentaire> ListeCommentaire { get; set; }

        /// <summary>
        /// Liste des visas pour affichage
        /// Utilisé à la consultation uniquement
        /// </summary>
        [DataMember]
        public List<ProgTrvPerioBrancheVisa> ListeVisa { get; set; }

        #endregion PROPRIETES
    }
}
