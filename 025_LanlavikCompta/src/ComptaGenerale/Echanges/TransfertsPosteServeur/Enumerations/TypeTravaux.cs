namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Type de travaux demandés sur un dossier.
    /// </summary>
    public enum TypeTravaux
    {
        Infos,
        Poste,
        Bureau,
        Atelier,
        Production
    }
}
