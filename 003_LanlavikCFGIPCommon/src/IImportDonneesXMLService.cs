/*
 * WCF contract with standard faults whose one operation takes an uploaded file stream and reports
 * its outcome in a BusinessResult.
 */
using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Contrat du service ImportDonneesXMLService.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IImportDonneesXMLService : IServiceBase
    {
        [OperationContract]
        Lanlavik.Data.BusinessResult TraitementFichiers(System.IO.Stream fichierIxmStream);
    }
}
