using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Import {
    /// <summary>
    /// Classe des paramètres en entrée de la méthode d'import des déblocages pour l'emprunt standard
    /// </summary>
    [DataContract]
    public class DeblocageEmpruntImport {
        /// <summary>
        /// Date de déblocage
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 1, IsObligatoire = true)]
        public DateTime DateDeblocage { get; set; }

        /// <summary>
        /// Montant
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 2, IsObligatoire = true)]
        public decimal Montant { get; set; }
    }
}
