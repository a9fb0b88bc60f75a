namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    /// <summary>
    /// État d'un fichier échangé par la plateforme.
    /// </summary>
    public enum EtatFichier
    {
        ARecuperer,
        Obsolete,
        Nouveau,
        Supprime,
        ErreurGenerique,
        Final,
        Recupere,
        DepotSurPlateforme,
        MiseADisposition
    }
}
