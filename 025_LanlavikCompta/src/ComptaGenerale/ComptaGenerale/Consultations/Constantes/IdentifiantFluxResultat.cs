namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Constantes
{
    /// <summary>
    /// Différents flux possibles en résultat d'un service
    /// </summary>
    public static class IdentifiantFluxResultat
    {
        /// <summary>
        /// Balance Générale
        /// </summary>
        public static readonly string Balance = "BALANCE";

        /// <summary>
        /// Commentaire
        /// </summary>
        public static readonly string Commentaire = "COMMENTAIRE";

        /// <summary>
        /// Visas
        /// </summary>
        public static readonly string Visas = "VISA";

        /// <summary>
        /// Piece jointe
        /// </summary>
        public static readonly string PieceJointe = "PJ";
    }
}
