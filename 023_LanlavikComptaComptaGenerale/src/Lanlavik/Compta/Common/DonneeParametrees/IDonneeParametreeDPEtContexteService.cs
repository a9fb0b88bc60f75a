using System;
using System.ServiceModel;
using Lanlavik.Compta.Common.Contexte;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.DonneeParametrees
{
    /// <summary>
    /// Contrat du service IDonneeParametreeDPEtContexteService : dossier permanent de l'entreprise et contexte
    /// des données paramétrées d'une édition
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDonneeParametreeDPEtContexteService : IServiceBase
    {
        /// <summary>
        /// Charge le dossier permanent de l'entreprise
        /// </summary>
        /// <param name="idEntreprise">Identifiant de l'entreprise</param>
        [OperationContract]
        BusinessResult<DPEntreprise> ChargerDPEntreprise(Guid idEntreprise);

        /// <summary>
        /// Charge le contexte des données paramétrées
        /// </summary>
        /// <param name="id">Identifiant</param>
        /// <param name="contexte">Contexte de travail de l'édition</param>
        [OperationContract]
        BusinessResult<DonneeParamCTX> ChargerContexte(Guid id, ContexteTravailEdition contexte);
    }
}
