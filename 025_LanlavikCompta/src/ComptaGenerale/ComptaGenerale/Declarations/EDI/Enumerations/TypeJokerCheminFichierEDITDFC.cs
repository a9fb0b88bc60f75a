namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.Enumerations
{
    /// <summary>
    /// Enumération TypeJokerCheminFichierEDITDFC (valeurs nommées par le code). Les jokers sont remplacés dans l'ordre de
    /// l'énumération : MillesimeExo avant Millesime, qui commence comme lui.
    /// </summary>
    public enum TypeJokerCheminFichierEDITDFC
    {
        CodeDestinataire,
        CodeDossier,
        CodeEtat,
        CodePED,
        DateDebutPeriode,
        DateFinPeriode,
        MillesimeExo,
        Millesime,
        NomDestinataire,
        NomPED,
        NumSiret
    }
}
