/*
 * Records received platform files and checks whether a given Fichier has already been recorded, so
 * a caller can test before recording.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    [ServiceContract]
    [StandardFaults]
    public interface IHistoSynchroFichierPlateformeService : IServiceBase
    {
        [OperationContract]
        BusinessResult EnregistrerFichierRecu(Fichier fichier);

        [OperationContract]
        BusinessResult<bool> ExisteFichierRecu(Fichier fichier);
    }
}
