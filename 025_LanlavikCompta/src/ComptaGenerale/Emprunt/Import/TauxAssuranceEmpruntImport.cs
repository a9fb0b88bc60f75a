using Lanlavik.Compta.ComptaGenerale.Common.Imports;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Import {
    /// <summary>
    /// Classe des paramètres en entrée de la méthode d'import des taux d'assurance pour l'emprunt standard
    /// </summary>
    [DataContract]
    public class TauxAssuranceEmpruntImport {
        /// <summary>
        /// Date de taux d'assurance
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 1, IsObligatoire = true)]
        public DateTime DateTauxAssurance { get; set; }

        /// <summary>
        /// Taux de l'assurance
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 2, IsObligatoire = false)]
        public decimal? Taux { get; set; }
        /// <summary>
        /// Montant de l'assurance
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 3, IsObligatoire = false)]
        public decimal? Montant { get; set; }
    }
}
