/*
 * WCF contract for converting a tiers between PersonnePhysique and Entreprise in either direction.
 * Each operation takes an object of the target type and returns a BusinessResult. Unlike the other
 * contracts here, it does not derive from IServiceBase.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    [ServiceContract]
    [StandardFaults]
    public interface ITransformationTiersService
    {
        [OperationContract]
        BusinessResult TransformePersonnePhysiqueEnEntreprise(Entreprise entreprise);
        [OperationContract]
        BusinessResult TransformeEntrepriseEnPersonnePhysique(PersonnePhysique personnePhysique);
    }
}
