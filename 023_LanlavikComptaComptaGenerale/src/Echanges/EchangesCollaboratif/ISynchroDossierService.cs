using Lanlavik.ServiceModel;
using Lanlavik.Data;
using System;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Interface du service des données dossier pour le collaboratif
    /// </summary>
    [ServiceContract]
    [StandardFaults()]
    public interface ISynchroDossierService : IServiceBase
    {
        /// <summary>
        /// Méthode permettant de supprimer une entreprise sur le collaboratif
        /// </summary>
        /// <param name="dossierId">id du dossier concerné</param>
        /// <param name="identifiantEchange">identifiant de l 'entreprise dans le collaboratif</param>
        /// <param name="codeDossier">Code du dossier dans Tortalia</param>
        /// <param name="estEtalon">Vrai si le dossier est un étalon</param>
        /// <param name="rapportId">Id du traitement depuis Service Bus</param>
        /// <param name="codeCollaborateur">Code collaborateur</param>
        [OperationContract]
        BusinessResult SupprimerEntrepriseSurCollaboratif(Guid dossierId, Guid identifiantEchange, string codeDossier, bool estEtalon,Guid rapportId, string codeCollaborateur);
    }
}
