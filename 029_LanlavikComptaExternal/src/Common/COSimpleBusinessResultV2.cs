namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Types d'erreur des résultats simples (V2) des services externes de la comptabilité.
    /// </summary>
    public static class COSimpleBusinessResultV2
    {
        /// <summary>
        /// Erreur : type d'erreur des violations reportées dans un résultat simple.
        /// </summary>
        public static readonly int Erreur = 1;
    }
}
