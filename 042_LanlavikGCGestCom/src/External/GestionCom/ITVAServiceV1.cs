using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GC.External.GestionCom
{
    /// <summary>
    /// Contrat du service des codes TVA de la gestion commerciale.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ITVAServiceV1 : IServiceBase
    {
        /// <summary>
        /// Indique si la gestion commerciale autorise la suppression du code TVA (sur l'exercice donné, ou sur tous si aucun).
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<bool> AutoriserSuppressionTVA(ExternalContextV1 context, Guid entrepriseId, TVAV1 tva, ExerciceV1 exercice);
    }
}
