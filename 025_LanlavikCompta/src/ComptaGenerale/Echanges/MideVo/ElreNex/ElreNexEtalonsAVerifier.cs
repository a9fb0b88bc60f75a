namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex
{
    /// <summary>
    /// Liste des dossiers étalons dont l'existence est vérifiée auprès d'ElreNex.
    /// </summary>
    public class ElreNexEtalonsAVerifier : IElreNexDto
    {
    }
}
