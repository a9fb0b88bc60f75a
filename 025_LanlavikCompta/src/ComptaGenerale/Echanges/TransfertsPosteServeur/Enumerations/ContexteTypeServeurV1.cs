namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Contexte du serveur demandé, dans le format des services V1.
    /// </summary>
    public enum ContexteTypeServeurV1
    {
        Agence,
        Individuel,
        Dossier,
        Tempo
    }
}
