namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

    /// <summary>
    /// Représente la branche d'un progTrv pour une période
    /// </summary>
    [DataContract]
    public class ProgTrvPerioBranche : IProgTrvBranche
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
        /// Active/inhibe la saisie commentaire sur les branches de type cycle optionnel
        /// true: le délit ne peut saisir de commentaire sur les branches
        /// false: le délit peut saisir un commentaire sur les branches -> le commentaire remplace alors la coche de réponse
        /// </summary>
        /// <remarks>Cette information venant de la version n'est alimentée que pour le chapitre 99</remarks>
        [DataMember]
        public bool EstActifInhiberSaisieCommentaire { get; set; }
        /// <summary>
        /// Propriété utilisée uniquement à l'ouverture des travaux.
        /// Détermine si le chapitre en cours de traitement est le chapitre créé pour prendre les comptes orphelins existant dans le dossier ET dans l'exercice.
        /// </summary>
        [DataMember]
        public bool EstActifPrendreCptOrphelins { get; set; }
        /// <summary>
        /// Active/inhibe les visas manuels sur la branche
        /// </summary>
        [DataMember]
        public bool EstActifVisaManuelInterdit { get; set; }
        /// <summary>
        /// Pour les cycles
        /// Indique si la branche permet de voir ou non sans la participation du domaine :
        /// true : possibilité pour le domaine comptable de fiare des associations
        /// false : pas possible, seul le domaine dossier peut effectuer les associations 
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
        /// Marks a branch that belongs to one client file (dossier) rather than to the shared
        /// programme version. It is exchanged as a data member, so client and server must keep the
        /// same member name; renaming it without a DataMember Name breaks the contract with older
        /// peers. A message that omits it deserializes as false, so an older caller's branches are
        /// read as not file-specific rather than rejected. DossierId is a plain Guid and cannot be
        /// null, so "no file" arrives as Guid.Empty. Any check on this flag should therefore not
        /// rely on DossierId being null. This flag and EstSpecifiqueExo are independent booleans,
        /// and nothing here stops both from being true at once.
        /// </summary>
        [DataMember]
        public bool EstSpecifiqueDossier { get; set; }
        /// <summary>
        /// Marks a branch that belongs to a single financial year (exercice) rather than to every
        /// period of the programme. Like EstSpecifiqueDossier it defaults to false when the member
        /// is absent from an incoming message, and it sits beside PeriodeId, which always carries a
        /// value. Keep it in step with the same flag on ProgTrvPerioBrancheConsultation: the
        /// display object is filled from this one, and a value set here that is not copied across
        /// would not appear on the consultation screen.
        /// </summary>
        [DataMember]
        public bool EstSpecifiqueExo { get; set; }
        /// <summary>
        /// true si le cycle ne permet pas la saisie de commentaire par le délit (affichage codification à suivre à la place)
        /// </summary>
        [DataMember]
        public bool EstSupervision { get; set; }
        /// <summary>
        /// Renseigné seulement si la branche est un chapitre
        /// </summary>
        [DataMember]
        public ProgTrvPerioBrancheFeuilTrv FeuilTrv { get; set; }
        
        /// <summary>
        /// Id table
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
        /// Liste des visas associés à la branche
        /// </summary>
        [DataMember]
        public List<ProgTrvPerioBrancheVisa> ListeVisa { get; set; }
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
        /// Renseigné seulement si la branche est un cycle optionnel
        /// </summary>
        [DataMember]
        public ProgTrvPerioBrancheReponse Reponse { get; set; }
        /// <summary>
        /// Renseigné seulement si la branche est un cycle optionnel
        /// </summary>
        [DataMember]
        public List<ProgTrvPerioBrancheIntervCpt> ListeIntervCpt { get; set; }
        #endregion
    }
}
