namespace Lanlavik.Data
{
    /// <summary>
    /// Codes des avertissements métier du framework : messages qui informent l'utilisateur sans
    /// bloquer le traitement. Ils occupent la plage du framework qui suit celle des sauvegardes.
    /// </summary>
    public sealed class BusinessWarningKinds : BusinessErrorKinds
    {
        /// <summary>
        /// Plage des avertissements : 1601 à 1700 (la plage des sauvegardes va de 1201 à 1600).
        /// </summary>
        private static readonly int _warningBase = GetNewBaseId(0, 16 * 100 + 1, 100);

        private BusinessWarningKinds()
        {
        }

        /// <summary>
        /// Information complémentaire donnée à l'utilisateur sur un changement fait automatiquement.
        /// </summary>
        public static readonly int InformationComplementaire = GetNewId(_warningBase, 1);
    }
}
