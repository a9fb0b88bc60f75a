namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Enumerations
{
    /// <summary>
    /// Requêtes de lecture adressées à l'API d'ElreNex.
    /// </summary>
    public enum TypeRequeteGet
    {
        InfosDomaine
    }
}
