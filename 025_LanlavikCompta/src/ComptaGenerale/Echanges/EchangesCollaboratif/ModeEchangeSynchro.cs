namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Mode d'échange d'une synchronisation.
    /// </summary>
    public enum ModeEchangeSynchro
    {
        Partiel,
        Complet,
        Differentiel,
        Iteratif
    }
}
