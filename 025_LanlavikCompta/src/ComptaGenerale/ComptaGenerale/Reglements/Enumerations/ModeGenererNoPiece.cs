namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations
{
    /// <summary>
    /// Enumération ModeGenererNoPiece (valeurs nommées par le code).
    /// </summary>
    public enum ModeGenererNoPiece
    {
        ApartirDernierUtilise,
        ApartirNumeroEcheance,
        ApartirNumeroMvt,
        NoIdentifiant
    }
}
