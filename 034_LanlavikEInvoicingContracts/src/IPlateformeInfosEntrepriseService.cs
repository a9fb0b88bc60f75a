/*
 * WCF service contract for a company's platform information, keyed by the company Guid: Lire
 * returns a PlateformeInfosEntreprise, Enregistrer takes a whole one back, and Supprimer takes
 * only the Guid. All three answer synchronously inside a BusinessResult.
 */
using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.EInvoicing.Contracts
{
    /// <summary>
    /// Contrat du service PlateformeInfosEntrepriseService.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IPlateformeInfosEntrepriseService : IServiceBase
    {
        [OperationContract]
        global::Lanlavik.Data.BusinessResult<global::Lanlavik.EInvoicing.Entities.Plateforme.PlateformeInfosEntreprise> Lire(global::System.Guid entrepriseId);

        [OperationContract]
        global::Lanlavik.Data.BusinessResult Enregistrer(global::Lanlavik.EInvoicing.Entities.Plateforme.PlateformeInfosEntreprise plateformeInfosEntreprise);

        [OperationContract]
        global::Lanlavik.Data.BusinessResult Supprimer(global::System.Guid entrepriseId);
    }
}
