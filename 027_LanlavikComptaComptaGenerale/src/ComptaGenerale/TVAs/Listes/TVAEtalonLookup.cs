using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes
{
    /// <summary>
    /// TVAEtalonLookup
    /// </summary>
    public class TVAEtalonLookup : TVAEtalon
    {
        #region Propriétés
        /// <summary>
        /// Gets or sets the taux actif.
        /// </summary>
        /// <value>
        /// The taux actif.
        /// </value>
        public decimal? TauxActif { get; set; }
        #endregion
    }
}
