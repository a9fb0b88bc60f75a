using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Filtre du transfert des opérations de relevés bancaires dans le tampon.
    /// </summary>
    [DataContract]
    public class ParamTransfertOperation
    {
        /// <summary>
        /// Identifiant du dossier.
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Date d'import minimale des opérations transférées.
        /// </summary>
        [DataMember]
        public DateTime DateImportMinimum { get; set; }

        /// <summary>
        /// Etat donné aux opérations dans le tampon.
        /// </summary>
        [DataMember]
        public EtatOperationReleveBancaireTampon EtatOperationTampon { get; set; }

        /// <summary>
        /// Comptes bancaires concernés ; null pour tous.
        /// </summary>
        [DataMember]
        public List<Guid> ListeCompteBancaireId { get; set; }

        /// <summary>
        /// Etats (valeurs numériques) des opérations à transférer.
        /// </summary>
        [DataMember]
        public List<int> ListeEtatOperation { get; set; }
    }
}
