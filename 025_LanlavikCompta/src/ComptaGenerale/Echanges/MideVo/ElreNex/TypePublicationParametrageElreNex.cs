namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex
{
    /// <summary>
    /// Type de publication du paramétrage ElreNex.
    /// </summary>
    public enum TypePublicationParametrageElreNex
    {
        Dossier,
        Etalon,
        AucuneValeur,
        Clients,
        Fournisseurs
    }
}
