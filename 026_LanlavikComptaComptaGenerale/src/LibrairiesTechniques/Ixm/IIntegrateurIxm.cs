using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Ixm
{
    /// <summary>
    /// Contrat de l'intégrateur IXM
    /// </summary>
    public interface IIntegrateurIxm
    {
        /// <summary>
        /// Intégration du fichier IXM
        /// </summary>
        /// <param name="fichierIntegration"></param>
        /// <param name="repertoire"></param>
        /// <returns></returns>
        BusinessResult Integrer(string fichierIntegration, string repertoire);
    }
}
