using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// interface Collaborateur Services 
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICollaborateurService : IServiceBase
    {
        /// <param name="collaborateur"></param>
        [OperationContract]
        void EnregistrerCollaborateur(Collaborateur collaborateur, out BusinessResult businessResult);

        /// <summary>
        /// Unlike EnregistrerCollaborateur, which reports through an out parameter, this returns
        /// the collection inside the BusinessResult; the element type is an IEnumerable, so callers
        /// should not rely on a list being sent.
        /// </summary>
        [OperationContract]
        BusinessResult<IEnumerable<Collaborateur>> LireListeCollaborateur();

        /// <summary>
        /// Retourne le commentaire associé à un collaborateur
        /// </summary>
        /// <param name="collaborateurId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<string> LireCollaborateurCommentaire(Guid collaborateurId);
    }
}
