using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.CFGIP.General.Parametres.Internet;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data.Messaging;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// DTO du contexte d'export des messages de synchronisation
    /// </summary>
    [DataContract]
    public class ParametresGISynchronisation
    {
        /// <summary>
        /// Liste des tiers + tiers Entreprise 
        /// null pour la Gestion des Etudes
        /// </summary>
        [DataMember]
        public List<Guid> ListeEntrepriseTiersId { get; set; }

        /// <summary>
        /// La liste des rôles de GI
        /// </summary>
        [DataMember]
        public List<Role> ListeRole { get; set; }

        /// <summary>
        /// La liste des droits de GI
        /// </summary>
        [DataMember]
        public List<Droit> ListeDroit { get; set; }

        /// <summary>
        /// La liste des services de GI
        /// </summary>
        [DataMember]
        public List<CategorieService> ListeCategorieService { get; set; }

        /// <summary>
        /// La liste des Titres de GI
        /// </summary>
        [DataMember]
        public List<Titre> ListeTitre { get; set; }

        /// <summary>
        /// La liste des Fonctions de GI
        /// </summary>
        [DataMember]
        public List<FonctionInterlocuteur> ListeFonction { get; set; }

        /// <summary>
        /// La liste des Activites de GI
        /// </summary>
        [DataMember]
        public List<Activite> ListeActivite { get; set; }

        /// <summary>
        /// L'enregistrement de paramétrage général d'envoi de mails de GI.
        /// </summary>
        [DataMember]
        public ParametrageGeneralEnvoiMail ParametrageGeneralEnvoiMail { get; set; }

        /// <summary>
        /// L'enregistrement de paramétrage de notification de GI, qui indique aux collaborateurs si mode alerte message instantanée (correspond au mode
        /// CTRL + ALT + m dans GI).
        /// </summary>
        [DataMember]
        public ParametrageNotificationEnvoiMail ParametrageNotificationEnvoiMail { get; set; }

        /// <summary>
        /// Liste de templates et signature de la messagerie GI
        /// </summary>
        [DataMember]
        public List<MessagingParameter> ListeMessagingParameter { get; set; }
    }
}
