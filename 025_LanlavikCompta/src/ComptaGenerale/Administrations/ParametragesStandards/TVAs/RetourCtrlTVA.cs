namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Retour du contrôle d'un paramétrage standard de TVA.
    /// </summary>
    public enum RetourCtrlTVA
    {
        ErrClasseTVA,
        ErrCreationCodeImpossible,
        CreationOkSurEtalon,
        CtrlOkSurDossier,
        CtrlOkSurEtalon,
        CtrlOkSurEtalonSansDossier,
        ErrDependDossier,
        ErrDependEtalon
    }
}
