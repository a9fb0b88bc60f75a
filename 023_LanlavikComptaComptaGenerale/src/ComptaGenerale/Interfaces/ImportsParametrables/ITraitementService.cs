/*
 * Declares a WCF service contract with a single operation, LancerTraitement, which takes a
 * ParamCollaboratif and returns a plain BusinessResult with no payload.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    [StandardFaults]
    [ServiceContract]
    public interface ITraitementService : IServiceBase
    {
        [OperationContract]
        BusinessResult LancerTraitement(ParamCollaboratif paramCollaboratif);
    }
}
