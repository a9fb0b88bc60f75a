namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    using Lanlavik.Compta.ComptaGenerale.Emprunt.ClotureEmprunt;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System.ServiceModel;

    /// <summary>
    /// Interface du service des infos clôtures d'Emprunt
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IInfoClotureEmpruntService : IServiceBase
    {
        /// <summary>
        /// Enregistrer une info de clôture d'emprunt
        /// </summary>
        /// <param name="infoCloture">L'info de clôture d'emprunt à enregistrer.</param>
        /// <param name="criteresEtendue">Les critères d'étendue.</param>
        /// <param name="businessResult">L'objet businessResult de résultat d'exécution du service</param>
        /// <returns>Retourne l'info clôture d'emprunt enregistrée</returns>
        [OperationContract]
        InfoClotureEmprunt EnregistrerInfoClotureEmprunt(InfoClotureEmprunt infoCloture, EnumCriteresEtendueInfoClotureEmprunt criteresEtendue,  out BusinessResult businessResult);
    }
}
