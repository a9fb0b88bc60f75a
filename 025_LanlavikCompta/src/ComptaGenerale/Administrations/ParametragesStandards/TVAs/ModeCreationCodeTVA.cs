namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Modes de création d'un code TVA absent du dossier lors de son contrôle.
    /// </summary>
    public static class ModeCreationCodeTVA
    {
        public const short CreerCodeSurEtalon = 1;
        public const short CreerEventuellementCodeSurEtalon = 2;
    }
}
