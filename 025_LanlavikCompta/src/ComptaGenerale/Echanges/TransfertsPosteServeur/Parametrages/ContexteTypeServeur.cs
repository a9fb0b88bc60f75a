namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    /// <summary>
    /// Contexte d'un serveur de transfert.
    /// </summary>
    public enum ContexteTypeServeur
    {
        Import,
        Tempo,
        Agence,
        Dossier,
        Individuel,
        ServeurDestinationTransfert,
        Transfert
    }
}
