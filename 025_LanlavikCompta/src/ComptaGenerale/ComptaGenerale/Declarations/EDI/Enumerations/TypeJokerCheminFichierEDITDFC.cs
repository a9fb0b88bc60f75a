namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.Enumerations
{
    /// <summary>
    /// TypeJokerCheminFichierEDITDFC
    /// </summary>
    public enum TypeJokerCheminFichierEDITDFC
    {
        CodeDestinataire,
        CodeDossier,
        CodeEtat,
        CodePED,
        DateDebutPeriode,
        DateFinPeriode,
        Millesime,
        MillesimeExo,
        NomDestinataire,
        NomPED,
        NumSiret
    }
}
