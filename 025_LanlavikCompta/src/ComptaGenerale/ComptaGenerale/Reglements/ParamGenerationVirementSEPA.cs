using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    /// <summary>
    /// Paramètres de génération du fichier de virement SEPA d'un lot de règlements tiers.
    /// </summary>
    [DataContract]
    public class ParamGenerationVirementSEPA
    {
        /// <summary>
        /// Identifiant du dossier.
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant du lot de règlements.
        /// </summary>
        [DataMember]
        public Guid LotReglementId { get; set; }

        /// <summary>
        /// Numéro du lot.
        /// </summary>
        [DataMember]
        public string NumeroLot { get; set; }

        /// <summary>
        /// Date du virement.
        /// </summary>
        [DataMember]
        public DateTime DateVirement { get; set; }

        /// <summary>
        /// Date d'exécution demandée.
        /// </summary>
        [DataMember]
        public DateTime DateExecution { get; set; }
    }
}
