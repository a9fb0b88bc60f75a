namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations
{
    /// <summary>
    /// Enumération ModeAlimLibelleSepa (valeurs nommées par le code).
    /// </summary>
    public enum ModeAlimLibelleSepa
    {
        LibelleMvt,
        LibellePiece,
        NumeroFacture,
        NumeroPiece,
        ZonelibreCompte,
        Compte,
        LibelleDossier
    }
}
