using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GC.External.GestionCom
{
    /// <summary>
    /// Contrat du service des journaux de la gestion commerciale.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IJournalServiceV1 : IServiceBase
    {
        /// <summary>
        /// Indique si la gestion commerciale autorise l'arrêt des journaux de l'exercice.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<bool> AutoriserArretJournaux(ExternalContextV1 context, Guid entrepriseId, List<JournalV1> journaux, ExerciceV1 exercice);
    }
}
