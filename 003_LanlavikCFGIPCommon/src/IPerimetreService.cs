using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Contrat du service PerimetreService.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IPerimetreService : IServiceBase
    {
        ///<summary>
        ///Lire un périmètre
        ///</summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.Perimetre> LirePerimetre(System.Guid perimetreId);

        ///<summary>
        ///Rechercher tous les périmètres des domaines et Périmetres standard
        ///</summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.Common.Perimetre>> LirePerimetresDomainesEtStandards();

        ///<summary>
        ///Ajout d'un périmètre
        ///</summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult AjouterPerimetre(Lanlavik.CFGIP.Common.Perimetre perimetre);

        ///<summary>
        ///Modification d'un périmètre
        ///</summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult ModifierPerimetre(Lanlavik.CFGIP.Common.Perimetre perimetre);

        ///<summary>
        ///Supprime un périmètre
        ///</summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult SupprimerPerimetre(System.Guid perimetreId);

        ///<summary>
        ///Lire la liste des périmètres pour un droit
        ///</summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.Common.DroitPerimetre>> LireListeDroitPerimetre(System.Guid prestatairePerimetreId);

        ///<summary>
        ///Lire la liste des périmètres hors périmètres standard pour un droit
        ///</summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.Common.DroitPerimetre>> LireListeDroitPerimetreHorsStandard(System.Guid prestatairePerimetreId);

        ///<summary>
        ///Lire le droit liée au périmètre
        ///</summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.DroitPerimetre> LireDroitPerimetre(System.Guid prestatairePerimetreId, System.Guid parametragePerimetreId);

        ///<summary>
        ///Ajout d'un droit lié au périmètre
        ///</summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult AjouterDroitPerimetre(Lanlavik.CFGIP.Common.DroitPerimetre droitPerimetre);

        ///<summary>
        ///Modification d'un droit lié au périmètre et à un prestataire
        ///</summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult ModifierDroitPerimetre(Lanlavik.CFGIP.Common.DroitPerimetre droitPerimetre);

        ///<summary>
        ///Supprimer le droit lié au périmètre
        ///</summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult SupprimerDroitPerimetre(System.Guid prestatairePerimetreId, System.Guid parametragePerimetreId);

        ///<summary>
        ///Lire un périmètre lier à un dossier
        ///</summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.Perimetre> LirePerimetreDossier(int domaineId, System.Guid dossierId);

        /// <summary>
        /// Looks up a perimetre from the dossierId alone, without a domaineId.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.Perimetre> LirePerimetreParIdDossier(System.Guid dossierId);

        /// <summary>
        /// The count comes back inside BusinessResult&lt;int&gt; and is not checked here.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<int> ObtenirNombrePerimetreDossier(System.Guid dossierId);

        /// <summary>
        /// Returns only perimetre ids for one domaineId.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> LireListePerimetreAutorise(int domaineId);

        /// <summary>
        /// dossierId is optional. A null value is still sent as a parameter.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.Common.Perimetre>> ChargerListePerimetreAutoriseEtDossier(int domaineId, System.Nullable<System.Guid> dossierId);
    }
}
