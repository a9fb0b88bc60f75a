using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Common.Imports;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Import {
    /// <summary>
    /// Classe des paramètres en entrée de la méthode d'import des échéances pour l'emprunt standard
    /// </summary>
    [DataContract]
    public class EcheanceEmpruntImport {
        /// <summary>
        /// Date d'échéance
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 1, IsObligatoire = true)]
        public DateTime DateEcheance { get; set; }
        /// <summary>
        /// Date d'origine
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 2, IsObligatoire = false)]
        public DateTime? DateOrigine { get; set; }
        /// <summary>
        /// Montant initial du capital
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 3, IsObligatoire = false, Default = "0")]
        public decimal? MontantCapitalInitial { get; set; }
        /// <summary>
        /// Montant du capital
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 4, IsObligatoire = false, Default = "0")]
        public decimal? MontantCapital { get; set; }
        /// <summary>
        /// Montant d'intérêt
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 5, IsObligatoire = false, Default = "0")]
        public decimal? MontantInteret { get; set; }
        /// <summary>
        /// Montant d'assurance
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 6, IsObligatoire = false, Default = "0")]
        public decimal? MontantAssurance { get; set; }
        /// <summary>
        /// Montant des frais
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 7, IsObligatoire = false, Default = "0")]
        public decimal? MontantFrais { get; set; }
        /// <summary>
        /// Montant versé au capital
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 8, IsObligatoire = false, Default = "0")]
        public decimal? MontantCapitalVerse { get; set; }
        /// <summary>
        /// Montant des intérêt capitalisé
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 9, IsObligatoire = false, Default = "0")]
        public decimal? MontantInteretCapitalise { get; set; }
        /// <summary>
        /// Montant du versement constant
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 10, IsObligatoire = false, Default = "0")]
        public decimal? MontantVersementConstant { get; set; }
        /// <summary>
        /// Statut
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 11, IsObligatoire = false, Default = "0")]
        public EnumStatutEcheanceEmprunt Statut { get; set; }
        /// <summary>
        /// Taux
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 12, IsObligatoire = false, Default = "0")]
        public decimal Taux { get; set; }
    }
}
