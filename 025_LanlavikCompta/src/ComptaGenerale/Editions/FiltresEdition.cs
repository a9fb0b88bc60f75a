using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// FiltresEdition
    /// </summary>
    [DataContract]
    [MessageContract]
    public class FiltresEdition
    {
        /// <summary>
        /// Date de début de la tranche N
        /// </summary>
        [MessageHeader]
        [DataMember]
        public DateTime DateDebutN { get; set; }
        /// <summary>
        /// Date de début de la tranche N-2
        /// </summary>
        [MessageHeader]
        [DataMember]
        public DateTime? DateDebutNMoinsDeux { get; set; }
        /// <summary>
        /// Date de début de la tranche N-1
        /// </summary>
        [MessageHeader]
        [DataMember]
        public DateTime? DateDebutNMoinsUn { get; set; }
        /// <summary>
        /// Date de fin de la tranche N
        /// </summary>
        [MessageHeader]
        [DataMember]
        public DateTime DateFinN { get; set; }
        /// <summary>
        /// Date de fin de la tranche N-2
        /// </summary>
        [MessageHeader]
        [DataMember]
        public DateTime? DateFinNMoinsDeux { get; set; }
        /// <summary>
        /// Date de fin de la tranche N-1
        /// </summary>
        [MessageHeader]
        [DataMember]
        public DateTime? DateFinNMoinsUn { get; set; }
        /// <summary>
        /// Dossier identifié par son Id
        /// </summary>
        [MessageHeader]
        [DataMember]
        public Guid DossierId { get; set; }
        /// <summary>
        /// Situation Principale Identifiée par son Id
        /// </summary>
        [MessageHeader]
        [DataMember]
        public Guid SituationPId { get; set; }
        /// <summary>
        /// Flag permettant de savoir si la période N-2 a été sélectionnée
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool EstNMoinsDeuxSelectionne { get; set; }
        /// <summary>
        /// Flag permettant de savoir si la période N-1 a été sélectionnée
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool EstNMoinsUnSelectionne { get; set; }
        /// <summary>
        /// Identifiant du dommaine
        /// </summary>
        [MessageHeader]
        [DataMember]
        public int DomaineId { get; set; }
        /// <summary>
        /// Situation Secondaire Identifiée par son Id
        /// </summary>
        [MessageHeader]
        [DataMember]
        public Guid SituationP1Id { get; set; }
        /// <summary>
        /// Situation Secondaire Identifiée par son Id
        /// </summary>
        [MessageHeader]
        [DataMember]
        public Guid SituationP2Id { get; set; }
        /// <summary>
        /// Liste des classes d'écriture
        /// </summary>
        [MessageHeader]
        [DataMember]
        public List<ClasseEcriture> ListeClasseEcriture { get; set; }

        /// <summary>
        /// Périoridicité d'un processus
        /// </summary>
        [MessageHeader]
        [DataMember]
        public EnumTypeDateApplication? PeriodiciteProcessus { get; set; }
	} 
}
