namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations
{
    /// <summary>
    /// ModeAlimLibelleSepa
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
