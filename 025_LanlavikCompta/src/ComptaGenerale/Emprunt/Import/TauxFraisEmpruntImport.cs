using Lanlavik.Compta.ComptaGenerale.Common.Imports;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Import {
    /// <summary>
    /// Classe des paramètres en entrée de la méthode d'import des taux de frais pour l'emprunt standard
    /// </summary>
    [DataContract]
    public class TauxFraisEmpruntImport {
        /// <summary>
        /// Date de taux de frais
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 1, IsObligatoire = true)]
        public DateTime DateTauxFrais { get; set; }
        /// <summary>
        /// Taux des frais
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 2, IsObligatoire = false)]
        public decimal? Taux { get; set; }
        /// <summary>
        /// Montant des frais
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 3, IsObligatoire = false)]
        public decimal? Montant { get; set; }
    }
}
