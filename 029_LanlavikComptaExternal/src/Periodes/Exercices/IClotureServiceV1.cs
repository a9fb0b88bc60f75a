using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Periodes.Exercices
{
    /// <summary>
    /// Service externe des clôtures d'exercice
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IClotureServiceV1 : IServiceBase
    {
        /// <summary>
        /// Etat de la clôture du dossier
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<EtatClotureV1> ExisteClotureEnCours(ExternalContextV1 context, string codeDossier);
    }
}
