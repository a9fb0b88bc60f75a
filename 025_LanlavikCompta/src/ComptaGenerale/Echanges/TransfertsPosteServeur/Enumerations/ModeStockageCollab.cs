namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Mode de stockage des fichiers collaboratifs.
    /// </summary>
    public enum ModeStockageCollab
    {
        Externe,
        Interne,
        SansSousRepertoire,
        Serveur,
        ParCodeSite,
        PremierNiveauSousRepertoire
    }
}
