namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations
{
    /// <summary>
    /// Enumérateur des types de espèce du mode de règlement de caisse
    /// </summary>
    public enum TypeDescriptionEspece
    {
        /// <summary>
        /// Billet
        /// </summary>
        Billet = 0,
        /// <summary>
        /// Piece
        /// </summary>
        Piece = 1
    }
}
