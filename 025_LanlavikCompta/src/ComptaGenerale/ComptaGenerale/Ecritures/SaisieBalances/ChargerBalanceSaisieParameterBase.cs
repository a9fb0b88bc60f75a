using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.ServiceModel.Streaming;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieBalances
{
    /// <summary>
    /// Contrat de message WCF : les trois propriétés sont des en-têtes (MessageHeader), pas un
    /// corps. Elles arrivent donc hors du flux. Un Guid non renseigné reste à la valeur par défaut
    /// du type, aucun contrôle ici. Ajouter un en-tête change le contrat, et client et serveur
    /// doivent être mis à jour ensemble.
    /// </summary>
    [MessageContract]
    public class ChargerBalanceSaisieParametersBase : ParametersBase
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [MessageHeader]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de la période de consultation
        /// </summary>
        [MessageHeader]
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Classe des écritures à retourner par la consultation.
        /// </summary>
        [MessageHeader]
        public ClasseEcriture ClasseEcritureId { get; set; }

    }

    /// <summary>
    /// Texte de liaison utilisé pour la gestion des Stream des balances de situations et de balance de comptes
    /// </summary>
    [DataContract]
    public class ContenuBalanceSituation
    {
        /// <summary>
        /// Liste des comptes balance
        /// </summary>
        [DataMember]
        public List<Balance> ListeBalance { get; set; }
    }

    /// <summary>
    /// Stream d'enregistrement de la balance de situation
    /// </summary>
    [MessageContract]
    public class EnregBalanceSituationStreamParameter : StreamParameters
    {
        /// <summary>
        /// Id du dossier de consultation
        /// </summary>
        [MessageHeader]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Id de la période de consultation
        /// </summary>
        [MessageHeader]
        public Guid PeriodeId { get; set; }
    }
}
