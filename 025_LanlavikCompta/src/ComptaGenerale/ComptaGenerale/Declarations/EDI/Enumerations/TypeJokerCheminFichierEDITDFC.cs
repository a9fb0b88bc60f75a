namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.Enumerations
{
    /// <summary>
    /// Enumération TypeJokerCheminFichierEDITDFC (valeurs nommées par le code).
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
