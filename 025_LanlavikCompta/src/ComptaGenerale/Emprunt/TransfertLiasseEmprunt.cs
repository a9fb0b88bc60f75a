using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt {
    /// <summary>
    /// Classe des paramètres en entrée de la méthode de transfert de la liasse
    /// </summary>
    [DataContract]
    public class TransfertLiasseEmprunt {
        /// <summary>
        /// Id emprunt
        /// </summary>
        [DataMember]
        public Guid IdEmprunt { get; set; }

        /// <summary>
        /// Liste des cumuls des échéance d'emprunt sur l'exercice en cours
        /// </summary>
        [DataMember]
        public List<List<decimal>> CumulsEcheancesExercice { get; set; }

        /// <summary>
        /// Méthode de création de la classe <see cref="TransfertLiasseEmprunt"/>
        /// </summary>
        public TransfertLiasseEmprunt() { }
    }
}
