using Lanlavik.Compta.Common.Interop;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Balance
{
    /// <summary>
    /// Model de données pour appel interop balance
    /// </summary>
    [DataContract(Namespace = "")]
    public class BalanceEditionFiltre
    {
        /// <summary>
        /// Permet de filtrer l'edition de la balance par type d'ecriture
        /// </summary>
        [DataMember(Order = 0)]
        public string TypeEcri { get; set; }

        /// <summary>
        /// Date de début et fin d'interval de période
        /// </summary>
        [DataMember(Order = 1)]
        public ListeChainesInteropCollectionContainer ListeDtDebutFin { get; set; }

        /// <summary>
        /// Id de la situation P
        /// </summary>
        [DataMember(Order = 2)]
        public Guid IdSituationP { get; set; }

        /// <summary>
        /// Id de la situation P-1
        /// </summary>
        [DataMember(Order = 3)]
        public Guid IdSituationPMoins1 { get; set; }

        /// <summary>
        /// Id de la situation P-2
        /// </summary>
        [DataMember(Order = 4)]
        public Guid IdSituationPMoins2 { get; set; }

        /// <summary>
        /// Chemin du fichier de flux xml pour balance avec situations
        /// </summary>
        [DataMember(Order = 5)]
        public string RepertoireFichierFluxXml { get; set; }
    }
}
