using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.External.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.TVAs
{
    /// <summary>
    /// Service externe des codes TVA - V2.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ITvaServiceV2 : IServiceBase
    {
        /// <summary>
        /// Charge la liste des types d'assujettissement à la TVA.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<TypeAssujetissementTvaV1>> ChargerListeTypeAssujetissementTva(ExternalContextV1 context);

        /// <summary>
        /// Charge les codes TVA du dossier.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<TVAV1>> ChargerListeTVA(ExternalContextV1 contexte, TVAParamV1 param);

        /// <summary>
        /// Charge des codes TVA du dossier par leurs identifiants.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<TVAV1>> ChargerListeTVAParId(ExternalContextV1 contexte, ListeTVAIdParamV1 param);

        /// <summary>
        /// Charge les codes TVA étalon.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<TVAV1>> ChargerListeTVAEtalon(ExternalContextV1 context, TVAParamV1 param);

        /// <summary>
        /// Charge un code TVA par son code.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<TVAV1> ChargerTVAParCode(ExternalContextV1 contexte, TVAParamV1 param, string codeTva);

        /// <summary>
        /// Charge un code TVA par son identifiant.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<TVAV1> ChargerTVAParId(ExternalContextV1 contexte, TVAParamV1 param, Guid tvaId);

        /// <summary>
        /// Crée un code TVA depuis l'étalon s'il n'existe pas dans le dossier.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<TVAV1> CreerTvaEnAutomatique(ExternalContextV1 contexte, TVACreationParamV1 param);

        /// <summary>
        /// Crée des codes TVA depuis l'étalon s'ils n'existent pas dans le dossier.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<TVAV1>> CreerTvasEnAutomatique(ExternalContextV1 contexte, List<TVACreationParamV1> param);

        /// <summary>
        /// Contrôle un code TVA.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<RetourCtrlTvaV1> ControlerTva(ExternalContextV1 contexte, CtrlTVAInteropParamV1 parametres);

        /// <summary>
        /// Contrôle un code TVA sur la base.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<short> ControlerTvaBase(ExternalContextV1 contexte, string code, string socie, short ctrlAutoModif);
    }
}
