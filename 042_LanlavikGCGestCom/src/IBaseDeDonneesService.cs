using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GC.GestCom
{
    /// <summary>
    /// Contrat du service BaseDeDonneesService.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IBaseDeDonneesService : IServiceBase
    {
        /// <summary>
        /// Cette méthode retourne le dossier physique de la base.
        /// </summary>
        [OperationContract]
        string DonnerDossierPhysiqueBase(out global::Lanlavik.Data.BusinessResult br);
    }
}
