namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Mode de stockage des mises à jour des collaborateurs, dans le format des services V1.
    /// </summary>
    public enum ModeStockageCollabV1
    {
        Interne,
        Externe
    }
}
