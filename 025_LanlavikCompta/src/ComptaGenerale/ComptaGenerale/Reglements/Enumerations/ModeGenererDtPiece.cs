namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations
{
    /// <summary>
    /// ModeGenererDtPiece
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
