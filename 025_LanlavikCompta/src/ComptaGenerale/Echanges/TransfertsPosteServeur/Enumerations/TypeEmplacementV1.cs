namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Emplacement d'un dossier transféré, dans le format des services V1.
    /// </summary>
    public enum TypeEmplacementV1
    {
        Dossier,
        EnvoiParReplication,
        ExportManuel
    }
}
