using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Critères de remboursement d'un emprunt
    /// </summary>
    [DataContract]
    public class CriteresRemboursementEmprunt
    {
        /// <summary>
        /// Mode de remboursement
        /// </summary>
        [DataMember]
        public EnumModeRemboursementEmprunt ModeRemboursement { get; set; }

        /// <summary>
        /// Identifiant du compte d'attente
        /// </summary>
        [DataMember]
        public Guid? CompteAttenteId { get; set; }

        /// <summary>
        /// Numéro du compte d'attente
        /// </summary>
        [DataMember]
        public string CompteAttente { get; set; }

        /// <summary>
        /// Compte d'attente individualisé
        /// </summary>
        [DataMember]
        public bool? CompteAttenteIndividualise { get; set; }

        /// <summary>
        /// Identifiant du compte de banque
        /// </summary>
        [DataMember]
        public Guid? CompteBanqueId { get; set; }

        /// <summary>
        /// Numéro du compte de banque
        /// </summary>
        [DataMember]
        public string CompteBanque { get; set; }
    }
}
