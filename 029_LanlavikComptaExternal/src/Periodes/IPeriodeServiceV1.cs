using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Periodes
{
    /// <summary>
    /// Service externe des périodes - V1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IPeriodeServiceV1 : IServiceBase
    {
        /// <summary>
        /// Donne la première période de l'exercice qui suit l'exercice donné du dossier.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<PeriodeV1> DonnerPeriodeExerciceSuivantDossier(ExternalContextV1 context, Guid dossierId, Guid exerciceId);
    }
}
