namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Service de gestion de base
    /// </summary>
    public interface IGestionBase
    {
        /// <summary>
        /// Méthode TestConnection
        /// </summary>
        /// <returns>La connectionString</returns>
        string TestConnection();

        /// <summary>
        /// Vérifie le libellé proposé pour une base et en génère un libellé unique.
        /// </summary>
        /// <param name="libelleBase">Libellé proposé</param>
        /// <param name="nomLogiqueBaseCourante">Nom logique de la base courante</param>
        Lanlavik.Data.BusinessResult<string> VerifieEtGenereLibelleBase(string libelleBase, string nomLogiqueBaseCourante);

        /// <summary>
        /// Vide les caches des chaînes de connexion.
        /// </summary>
        Lanlavik.Data.BusinessResult ClearAllCacheConnectionStrings();
    }
}
