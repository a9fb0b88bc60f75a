using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations
{
    /// <summary>Service gérant les paramétrages des déclarations</summary>
    [ServiceContract(Name = "IDeclarationParametrageService")]
    [StandardFaults]
    public interface IDeclarationParametrageService : IServiceBase
    {
        /// <summary>Obtenir toutes les déclaratioms paramétrées</summary>
        /// <returns>Liste des déclarations paramétrées</returns>
        [OperationContract]
        BusinessResult<List<DeclarationParametrage>> ObtenirListeDeclarationParametrage();
    }
}
