/*
 * Declares the WCF contract IDeclarationParametrageService, whose only operation returns the
 * DeclarationParametrage list wrapped in a BusinessResult.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations
{
    [ServiceContract(Name = "IDeclarationParametrageService")]
    [StandardFaults]
    public interface IDeclarationParametrageServiceDynamic_ForWCF
    {
        [OperationContractAttribute]
        BusinessResult<List<DeclarationParametrage>> ObtenirListeDeclarationParametrage();
    }
}
