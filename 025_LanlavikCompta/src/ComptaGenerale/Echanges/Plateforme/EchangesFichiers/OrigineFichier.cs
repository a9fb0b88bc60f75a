namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    /// <summary>
    /// Origine d'un fichier échangé par la plateforme.
    /// </summary>
    public enum OrigineFichier
    {
        Client,
        ContexteConjoint,
        ContextePricipal,
        Emission,
        EtalonSansRepertoire,
        Prestataire,
        RepertoireDossier,
        Tortalia
    }
}
