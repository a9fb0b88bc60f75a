namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ComptaGeneraleDonnees.ComptaGeneraleDonneesGeneratrices.Moyens
{
    /// <summary>
    /// Valeurs communes imprimées par les itérations du générateur d'états.
    /// </summary>
    public static class CommonConstants
    {
        /// <summary>
        /// Marque d'un sens débit.
        /// </summary>
        public const string SENS_DEBIT = "D";

        /// <summary>
        /// Marque d'un sens crédit.
        /// </summary>
        public const string SENS_CREDIT = "C";
    }
}
