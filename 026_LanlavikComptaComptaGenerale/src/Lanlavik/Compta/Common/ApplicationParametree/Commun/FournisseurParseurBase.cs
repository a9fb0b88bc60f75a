namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    using GOLD;

    /// <summary>
    /// Base pour le fournisseur de parseur
    /// </summary>
    public abstract class FournisseurParseurBase
    {
        /// <summary>
        /// Obtient le parseur
        /// </summary>
        public abstract Parser Parseur
        {
            // Implementations supply the GOLD parser used to analyse user-entered code.
            get;
        }
    }
}
