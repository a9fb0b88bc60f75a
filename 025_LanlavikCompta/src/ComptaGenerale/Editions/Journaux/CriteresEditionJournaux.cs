using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Journaux
{
    /// <summary>
    /// Classe de critères d'éditions Journaux
    /// </summary>
    [DataContract]
    [MessageContract]
    public class CriteresEditionJournaux : CriteresEditionBase
    {
        /// <summary>
        /// Type de sélection des journaux
        /// </summary>
        [MessageHeader]
        [DataMember]
        public CriteresEditionTypeSelectionJx TypeSelectionJournaux { get; set; }

        /// <summary>
        /// Code du premier journal de la plage
        /// </summary>
        [MessageHeader]
        [DataMember]
        public string CodeJournalDebut { get; set; }

        /// <summary>
        /// Code du dernier journal de la plage
        /// </summary>
        [MessageHeader]
        [DataMember]
        public string CodeJournalFin { get; set; }

        /// <summary>
        /// Codes des journaux de la liste
        /// </summary>
        [DataMember]
        public List<string> Journaux { get; set; }

        /// <summary>
        /// Un seul journal par page
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool UnSeulJournalParPage { get; set; }

        /// <summary>
        /// Uniquement les écritures avec commentaires
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool UniquementEcrituresAvecCommentaires { get; set; }

        /// <summary>
        /// Tri descendant
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool TriDescendant { get; set; }

        /// <summary>
        /// Premier critère de tri
        /// </summary>
        [MessageHeader]
        [DataMember]
        public EnumCriteresTriJournal? CriteresTri1 { get; set; }

        /// <summary>
        /// Deuxième critère de tri
        /// </summary>
        [MessageHeader]
        [DataMember]
        public EnumCriteresTriJournal? CriteresTri2 { get; set; }

        /// <summary>
        /// Date de création minimum des écritures
        /// </summary>
        [MessageHeader]
        [DataMember]
        public DateTime? DateDebutCreation { get; set; }

        /// <summary>
        /// Date de création maximum des écritures
        /// </summary>
        [MessageHeader]
        [DataMember]
        public DateTime? DateFinCreation { get; set; }

        /// <summary>
        /// Date de modification minimum des écritures
        /// </summary>
        [MessageHeader]
        [DataMember]
        public DateTime? DateDebutModification { get; set; }

        /// <summary>
        /// Date de modification maximum des écritures
        /// </summary>
        [MessageHeader]
        [DataMember]
        public DateTime? DateFinModification { get; set; }

        /// <summary>
        /// Ecriture seule éditée
        /// </summary>
        [MessageHeader]
        [DataMember]
        public Guid EcritureId { get; set; }
    }
}
