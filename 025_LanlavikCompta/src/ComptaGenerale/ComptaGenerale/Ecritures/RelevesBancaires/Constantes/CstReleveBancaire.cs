/*
 * Shared string constants for bank statement handling, read statically without creating an
 * instance.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Constantes
{
    /// <summary>
    /// Constantes du releve bancaire
    /// </summary>
    public static class CstReleveBancaire
    {
        #region Fields

        /// <summary>
        /// Static readonly rather than const, so assemblies using it read the value at run time
        /// instead of copying it in at compile time.
        /// </summary>
        public static readonly string PrefixeFichierRejoue = "Manuel-";
        #endregion
    }
}
