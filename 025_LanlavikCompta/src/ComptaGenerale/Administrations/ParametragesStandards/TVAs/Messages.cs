namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Numéros des messages renvoyés par le contrôle d'un code TVA.
    /// </summary>
    public static class Messages
    {
        public const int MessErrClasseTVA = 1;
        public const int MessIdCodeTvaHs = 2;
        public const int MessIdCodeTvaHe = 3;
        public const int MessMisAjourParamDossier = 4;
        public const int MessCreationAutoCodeTVA = 5;
        public const int MessErrCodeTvaManq = 6;
    }
}
