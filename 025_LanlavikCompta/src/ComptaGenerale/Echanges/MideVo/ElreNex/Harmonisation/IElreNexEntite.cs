namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Harmonisation
{
    /// <summary>
    /// Marque les entités de paramétrage (comptes, journaux, codes TVA) comparées puis envoyées à ElreNex.
    /// </summary>
    public interface IElreNexEntite
    {
    }
}
