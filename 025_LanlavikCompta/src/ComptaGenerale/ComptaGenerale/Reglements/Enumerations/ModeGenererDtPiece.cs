namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations
{
    /// <summary>
    /// Enumération ModeGenererDtPiece (valeurs nommées par le code).
    /// </summary>
    public enum ModeGenererDtPiece
    {
        ApartirDerniereEcheance,
        DateDuJour,
        DateEcriture,
        DateLot,
        DateVisaDossier
    }
}
