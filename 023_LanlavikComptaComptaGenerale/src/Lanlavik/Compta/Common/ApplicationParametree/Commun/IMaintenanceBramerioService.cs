/*
 * Declares a WCF maintenance contract over business-class instances, permanent folders, parameter
 * tables and screen XML descriptions. The two Supprimer operations return an int in their
 * BusinessResult. ViderToutesLesTablesDeParametrage takes only a flag about instances.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Contrat du service IMaintenanceBramerioService
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IMaintenanceBramerioService : IServiceBase
    {
        /// <summary>
        /// classeMetierId is nullable, so a call can omit the business class while still giving a
        /// domain and a folder.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Exploiter.InstanceClasseMetier>> ObtenirListeInstanceClasseMetierDuDossier(System.Nullable<System.Guid> classeMetierId, int domaineId, System.Guid dossierId);

        [OperationContract]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<RelationClasseMetierPourUtilisation>> ObtenirListeRelationClasseMetierDebug(System.Collections.Generic.IEnumerable<System.Guid> listeRelationId, System.Guid perimetreVersionId);

        [OperationContract]
        Lanlavik.Data.BusinessResult<int> SupprimerDossierPermanent(int domaineId, System.Guid dossierId);

        /// <summary>
        /// Targets orphan instances by class name string rather than by a business-class Guid.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<int> SupprimerInstanceOrpheline(string nomClasse, int domaineId, System.Guid dossierId);

        [OperationContract]
        Lanlavik.Data.BusinessResult ViderToutesLesTablesDeParametrage(bool supprimerLesInstance);

        [OperationContract]
        Lanlavik.Data.BusinessResult<System.Guid> ObtenirMenuId(string identifiantMenu);

        /// <summary>
        /// Each tuple pairs a screen Guid with a long number and the XML description string, the
        /// same three kinds of value that ModifierDescriptionXmlEcran takes back.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Tuple<System.Guid, long, string>>> ObtenirListeEcrandIdNumeroVersionDescriptionXmlEcran();

        [OperationContract]
        Lanlavik.Data.BusinessResult ModifierDescriptionXmlEcran(System.Guid ecranId, long numeroModification, string descriptionXmlEcran);
    }
}
