using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Service externe des activités analytiques - V1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IActiviteServiceV1 : IServiceBase
    {
        /// <summary>
        /// Retourne une page de la liste des activités analytiques du dossier.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<ActiviteAnalytiqueV1>> ChargerListeActivitesAnalytiquesParPage(ExternalContextV1 context, Guid entrepriseId, Guid exerciceId, Guid? activiteIdCourant, out Guid? activiteIdSuivant);

        /// <summary>
        /// Retourne la liste des activités analytiques de l'étalon de l'entreprise.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<ActiviteAnalytiqueV1>> ChargerListeActivitesAnalytiquesEtalon(ExternalContextV1 context, Guid entrepriseId);
    }
}
