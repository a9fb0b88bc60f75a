namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations
{
    /// <summary>
    /// Longueur des numéros de compte après retaillage ; la valeur est le nombre de caractères.
    /// </summary>
    public enum TailleCompte
    {
        /// <summary>
        /// Comptes sur 8 caractères.
        /// </summary>
        Huit = 8,
    }
}
