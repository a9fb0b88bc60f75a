using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Common.Imports;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Import
{
    /// <summary>
    /// Classe représentant l'analytique des RADs pour l'import
    /// </summary>
    [DataContract]
    public class AnalytiqueImport
    {
        #region Propriétés

        /// <summary>
        /// Activité
        /// </summary>
        [DataMember]
        [Import(Order = 1, IsObligatoire = true, MaxLength = 6)]
        public string Activite { get; set; }

        /// <summary>
        /// Axe
        /// </summary>
        [DataMember]
        [Import(Order = 4, IsObligatoire = false, MaxLength = 10, Default = "ACTIVITES")]
        public string Axe { get; set; }

        /// <summary>
        /// Repère d'une des deux zones d'une décomposition
        /// </summary>
        [DataMember]
        [Import(Order = 2, IsObligatoire = false, MaxLength = 2, Default = "")]
        public string Decoupe { get; set; }

        /// <summary>
        /// Ordre
        /// </summary>
        [DataMember]
        [Import(Order = 5, IsObligatoire = false)]
        public int? Ordre { get; set; }

        /// <summary>
        /// Quantité
        /// </summary>
        [DataMember]
        [Import(Order = 6, IsObligatoire = false, MaxLength = 10, Default = "")]
        public string Quantite { get; set; }

        /// <summary>
        /// Soumis à la répartition prorata
        /// </summary>
        [DataMember]
        [Import(Order = 9, IsObligatoire = false, MaxLength = 1, Default = "0")]
        public bool RepartitionProrata { get; set; }

        /// <summary>
        /// Taux
        /// </summary>
        [DataMember]
        [Import(Order = 3, IsObligatoire = false, Default = "0")]
        public decimal? Taux { get; set; }

        #endregion
    }
}
