using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// DTO du contexte d'export des messages de synchronisation
    /// </summary>
    [DataContract]
    public class ContexteSynchronisation
    {
        /// <summary>
        /// Utilisateur connecté à Lanlavik Services et présent dans l’entreprise Sal-['A']
        /// </summary>
        [DataMember(Name = "A")]
        public string Utilisateur { get; set; }

        /// <summary>
        /// Souhaite vérifier que le prestataire est atteignable compte tenu de l’URL courante et des paramétrages du message
        /// </summary>
        [DataMember(Name = "C")]
        public bool EstTestUrlDemande { get; set; }

        /// <summary>
        /// Niveau de remplissage de la liste EntiteSynchro pour lequel le message de synchronisation doit traiter, intégrer et générer, en phase Aval importe et exporte pour toujours le niveau full.
        /// </summary>
        [DataMember(Name = "D")]
        public NiveauContenuSynchronisation NiveauContenuSynchro { get; set; }

        /// <summary>
        /// Identifiant du traitement de synchronisation dont est issu ce message.
        /// A renseigner par le lanceur (début de la synchroniuson).
        /// Permet de tracer le message de synchronisation.
        /// </summary>
        [DataMember(Name = "E")]
        public Guid TraitementId { get; set; }

        /// <summary>
        /// Valeur de la properties Eschg_Synchro de l’entreprise Sal-['A'] courante, est à Faux si import en mode Suppression des données corbeille de l’application Java.
        /// </summary>
        [DataMember(Name = "F")]
        public bool EstSynchro { get; set; }

        /// <summary>
        /// Lanceur côté cabinet = mode trace actif dans l'écran de lancement de la synchro.
        /// </summary>
        [DataMember(Name = "G")]
        public bool EstModeTraceDebugActif { get; set; }

        /// <summary>
        /// Indique si on souhaite une synchro sans tenir compte de la date
        /// </summary>        
        [DataMember(Name = "H")]
        public bool EstSynchroNonFiltreeSurDate { get; set; }

        /// <summary>
        /// Identifiant de l'entreprise à synchroniser, null pour Gestion d'Etude
        /// </summary>
        [DataMember(Name = "I")]
        public Guid? DossierId { get; set; }

        /// <summary>
        /// Type de dossier : IC, IS ou GI
        /// </summary>
        [DataMember(Name = "J")]
        public string TypeDossier { get; set; }

        /// <summary>
        /// Lettre de la devise de l'entreprise
        /// </summary>
        [DataMember(Name = "K")]
        public string Devise { get; set; }

        /// <summary>
        /// Compte associé à l'utilisateur connecté
        /// </summary>
        [DataMember(Name = "L")]
        public Guid? CollaborateurId { get; set; }

        /// <summary>
        /// Liste des identifiants des tiers entreprises null pour la Gestion des Etudes
        /// </summary>
        [DataMember(Name = "M")]
        public List<Guid> ListeEntrepriseTiersId { get; set; }

        /// <summary>
        /// Date et heure de début de la synchro sur le collab
        /// </summary>
        [DataMember(Name = "N")]
        public DateTime DateSynchro { get; set; }

        /// <summary>
        /// Filtre pour échanges PageGarde et Exac (null pour tous les autres cas)
        /// </summary>
        [DataMember(Name = "O")]
        public ParamFiltreSynchroDonneesCompta Filtre { get; set; }

        /// <summary>
        /// Code de l'entreprise
        /// </summary>
        [DataMember(Name = "P")]
        public string CodeDossier { get; set; }
    }
}
