using Lanlavik.Compta.ComptaGenerale.Common.Imports;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Import {
    /// <summary>
    /// Classe des paramètres en entrée de la méthode d'import des charges de début d'emprunt pour l'emprunt standard
    /// </summary>
    [DataContract]
    public class ChargeDebutEmpruntImport {

        /// <summary>
        /// Montant d'intérêt
        /// </summary>
        [DataMember]
        [Import(Order = 1, IsObligatoire = false)]
        public decimal? MontantInteret { get; set; }

        /// <summary>
        /// Montant d'assurance
        /// </summary>
        [DataMember]
        [Import(Order = 2, IsObligatoire = false)]
        public decimal? MontantAssurance { get; set; }

        /// <summary>
        /// Montant de frais
        /// </summary>
        [DataMember]
        [Import(Order = 3, IsObligatoire = false)]
        public decimal? MontantFrais { get; set; }

    }
}
