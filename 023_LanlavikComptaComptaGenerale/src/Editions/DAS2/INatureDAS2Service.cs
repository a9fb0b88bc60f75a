namespace Lanlavik.Compta.ComptaGenerale.Editions.DAS2
{
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>
    /// Service permettant de gérer les natures DAS2
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface INatureDAS2Service : IServiceBase
    {
        /// <summary>
        /// Méthode permettant de charger la liste des natures DAS2
        /// </summary>
        /// <returns>Liste des natures DAS2</returns>
        [OperationContract]
        BusinessResult<List<NatureDAS2>> ChargerListeNatureDAS2();
    }
}
