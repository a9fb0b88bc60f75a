namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Codes de retour du contrôle d'un code TVA (valeurs courtes échangées avec le contrôle de TVA appelant).
    /// </summary>
    public static class RetourCtrlTVA
    {
        public const short CtrlOkSurDossier = 0;
        public const short CtrlOkSurEtalon = 1;
        public const short CtrlOkSurEtalonSansDossier = 2;
        public const short CreationOkSurEtalon = 3;
        public const short ErrClasseTVA = 4;
        // 5 : paramètres du dossier manquants (TVARules.RetourCtrlTvaParamDossierManquant).
        public const short ErrDependDossier = 6;
        public const short ErrDependEtalon = 7;
        public const short ErrCreationCodeImpossible = 8;
    }
}
