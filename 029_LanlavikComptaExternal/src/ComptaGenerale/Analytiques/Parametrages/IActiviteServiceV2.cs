using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.External.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Service externe des activités analytiques - V2.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IActiviteServiceV2 : IServiceBase
    {
        /// <summary>
        /// Retourne une page de la liste des activités analytiques du dossier.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<ActiviteAnalytiqueV1>> ChargerListeActivitesAnalytiquesParPage(ExternalContextV1 context, ActiviteParamV1 param, Guid? activiteIdCourant, out Guid? activiteIdSuivant);

        /// <summary>
        /// Retourne la liste des activités analytiques du dossier dont l'identifiant est dans la liste.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<ActiviteAnalytiqueV1>> ChargerListeActiviteAnalytiqueParId(ExternalContextV1 context, ListeActiviteIdParamV1 param);

        /// <summary>
        /// Retourne la liste des activités analytiques de l'étalon d'un dossier.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<ActiviteAnalytiqueV1>> ChargerListeActivitesAnalytiquesEtalon(ExternalContextV1 context, ParamBaseV1 param);

        /// <summary>
        /// Crée une activité depuis l'étalon à partir de son code.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<ActiviteAnalytiqueV1> CreerActiviteEnAutomatique(ExternalContextV1 contexte, ActiviteCreationParamV1 param);
    }
}
