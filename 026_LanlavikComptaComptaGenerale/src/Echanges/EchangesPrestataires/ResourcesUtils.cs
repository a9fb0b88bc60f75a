namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Textes communs des justifications d'exemption des règles d'analyse de code.
    /// </summary>
    public static class ResourcesUtils
    {
        /// <summary>
        /// Justification d'une exemption légitime.
        /// </summary>
        public const string ExemptionLegitime = "Exemption légitime";
    }
}
