namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Ligne d'interop d'une quantité de l'étalon.
    /// </summary>
    [DataContract(Namespace = "")]
    public class QteEtalonInterop
    {
        /// <summary>
        /// Numéro de ligne.
        /// </summary>
        [DataMember(Order = 0)]
        public int NrLig { get; set; }

        /// <summary>
        /// Libellé de la quantité.
        /// </summary>
        [DataMember(Order = 1)]
        public string Libelle { get; set; }

        /// <summary>
        /// Code de l'unité.
        /// </summary>
        [DataMember(Order = 2)]
        public string Unite { get; set; }

        /// <summary>
        /// Format de la quantité.
        /// </summary>
        [DataMember(Order = 3)]
        public double Format { get; set; }

        /// <summary>
        /// Indique si la quantité est saisie (1) ou non (0).
        /// </summary>
        [DataMember(Order = 4)]
        public int EstSaisie { get; set; }
    }
}
