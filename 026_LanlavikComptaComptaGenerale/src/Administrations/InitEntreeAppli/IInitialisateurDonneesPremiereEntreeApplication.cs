using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.InitEntreeAppli
{
    /// <summary>
    /// Initialisation des données à la première entrée dans l'application.
    /// </summary>
    public interface IInitialisateurDonneesPremiereEntreeApplication
    {
        /// <summary>
        /// Initialiser les données et indiquer la suite à donner à l'entrée dans l'application.
        /// </summary>
        BusinessResult<Compta.Common.ResultatInitialisationDonneesPremiereEntreeApplication> Initialiser();
    }
}
