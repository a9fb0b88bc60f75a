using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Contrat.Interop;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Interop
{
    /// <summary>
    /// Classe de conteneur de tableaux spécifique
    /// à CCC comprennant en plus une liste de compte contrat
    /// </summary>
    [DataContract(Namespace = "")]
    public class TransfertLiasseInteropCollectionContainerContrat
    {
        /// <summary>
        /// Gets or sets the devise.
        /// </summary>
        /// <value>The devise.</value>
        [DataMember(Order = 0)]
        public string Devise { get; set; }

        /// <summary>
        /// Gets or sets the exercice.
        /// </summary>
        /// <value>The exercice.</value>
        [DataMember(Order = 1)]
        public int Exercice { get; set; }

        /// <summary>
        /// Gets or sets the date fin mesure.
        /// </summary>
        /// <value>The date fin mesure.</value>
        [DataMember(Order = 2)]
        public DateTime DateFinMesure { get; set; }

        /// <summary>
        /// Contract accounts with their cumulated amounts; the Immobilisation lists below mirror
        /// the same shapes for fixed-asset accounts.
        /// </summary>
        [DataMember(Order = 3)]
        public List<TransfertLiasseInteropContrat> ComptesContrat { get; set; }

        [DataMember(Order = 4)]
        public List<TransfertLiasseInteropContrat> ComptesImmobilisation { get; set; }

        /// <summary>
        /// Account ranges given as start and end numbers, not single accounts.
        /// </summary>
        [DataMember(Order = 5)]
        public List<TransfertLiasseInteropContratCompte> ListeComptesContrat { get; set; }

        [DataMember(Order = 6)]
        public List<TransfertLiasseInteropContratCompte> ListeComptesImmobilisation { get; set; }

        /// <summary>
        /// One entry per contract for the fixed-asset statement.
        /// </summary>
        [DataMember(Order = 7)]
        public List<TransfertLiasseInteropDEIContrat> ListeContrats { get; set; }

    }
}
