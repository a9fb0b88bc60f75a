namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Mode de résolution d'un conflit d'emplacement d'un dossier.
    /// </summary>
    public enum ModeResolutionConflit
    {
        MajCentral,
        Abandonner,
        AnnulerModifEmplacement,
        PasserCopie,
        PasserOK
    }
}
