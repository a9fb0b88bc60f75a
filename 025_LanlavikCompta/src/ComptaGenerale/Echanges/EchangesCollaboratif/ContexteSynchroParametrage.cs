using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.CFGIP.General.Parametres.Internet;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;
using Lanlavik.Data.Messaging;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// DTO du contexte d'export des messages de synchronisation
    /// </summary>
    [Obsolete("Utiliser ContexteSynchronisation à la place", false)]
    [DataContract]
    public class ContexteSynchroParametrage
    {
        /// <summary>
        /// The single-letter Name values are the keys on the wire: keep them stable, and never
        /// reuse a letter for another member, or both sides will misread each other's messages. B,
        /// N and Q are not used in this contract.
        /// </summary>
        [DataMember(Name = "A")]
        public string Utilisateur { get; set; }

        /// <summary>
        /// Url du site Lanlavik Service
        /// </summary>
        [DataMember(Name = "C")]
        public string UrlSite { get; set; }

        /// <summary>
        /// Souhaite vérifier que le prestataire est atteignable compte tenu de l’URL courante et des paramétrages du message
        /// </summary>
        [DataMember(Name = "D")]
        public bool EstTestUrlDemande { get; set; }

        /// <summary>
        /// Niveau de remplissage de la liste EntiteSynchro pour lequel le message de synchronisation doit traiter, intégrer et générer,
        /// en phase Aval importe et exporte pour toujours le niveau full.
        /// </summary>
        [DataMember(Name = "E")]
        public NiveauContenuSynchronisation NiveauContenu { get; set; }

        /// <summary>
        /// La liste des rôles de GI
        /// </summary>
        [DataMember(Name = "F")]
        public List<Role> ListeRole { get; set; }

        /// <summary>
        /// La liste des droits de GI
        /// </summary>
        [DataMember(Name = "G")]
        public List<Droit> ListeDroit { get; set; }

        /// <summary>
        /// La liste des services de GI
        /// </summary>
        [DataMember(Name = "H")]
        public List<CategorieService> ListeCategorieService { get; set; }

        /// <summary>
        /// La liste des Titres de GI
        /// </summary>
        [DataMember(Name = "I")]
        public List<Titre> ListeTitre { get; set; }

        /// <summary>
        /// La liste des Fonctions de GI
        /// </summary>
        [DataMember(Name = "J")]
        public List<FonctionInterlocuteur> ListeFonction { get; set; }

        /// <summary>
        /// La liste des Activites de GI
        /// </summary>
        [DataMember(Name = "K")]
        public List<Activite> ListeActivite { get; set; }

        /// <summary>
        /// L'enregistrement de paramétrage général d'envoi de mails de GI.
        /// </summary>
        [DataMember(Name = "L")]
        public ParametrageGeneralEnvoiMail ParametrageGeneralEnvoiMail { get; set; }

        /// <summary>
        /// L'enregistrement de paramétrage de notification de GI, qui indique aux collaborateurs si mode alerte message instantanée (correspond au mode CTRL + ALT + m dans GI).
        /// </summary>
        [DataMember(Name = "M")]
        public ParametrageNotificationEnvoiMail ParametrageNotificationEnvoiMail { get; set; }

        /// <summary>
        /// Liste de templates et signature de la messagerie GI
        /// </summary>
        [DataMember(Name = "O")]
        public List<MessagingParameter> ListeMessagingParameter { get; set; }

        /// <summary>
        /// Liste des tiers + tiers Entreprise 
        /// null pour la Gestion des Etudes        
        /// </summary>
        [DataMember(Name = "P")]
        public List<Guid> ListeEntrepriseTiersId { get; set; }


        /// <summary>
        /// Identifiant du traitement de synchronisation dont est issu ce message.
        /// A renseigner par le lanceur (début de la synchroniuson).
        /// Permet de tracer le message de synchronisation.
        /// </summary>
        [DataMember(Name = "R")]
        public Guid? TraitementId { get; set; }

        /// <summary>
        /// Valeur de la properties Synchro de l’entreprise courante, est à Faux si import en mode Suppression des données corbeille de l’application Java.
        /// </summary>
        [DataMember(Name = "S")]
        public bool EstSynchro { get; set; }

        /// <summary>
        /// Lanceur côté cabinet = mode trace actif dans l'écran de lancement de la synchro.
        /// </summary>
        [DataMember(Name = "T")]
        public bool EstModeTraceDebugActif { get; set; }

        /// <summary>
        /// Indique si on souhaite une synchro sans tenir compte de la date
        /// </summary>        
        [DataMember(Name = "U")]
        public bool EstSynchroNonFiltreeSurDate { get; set; }
    }
}
