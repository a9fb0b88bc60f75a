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
    /// Service externe des codes TVA - V1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ITvaServiceV1 : IServiceBase
    {
        /// <summary>
        /// Charge la liste des types d'assujettissement à la TVA.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<TypeAssujetissementTvaV1>> ChargerListeTypeAssujetissementTva(ExternalContextV1 context);

        /// <summary>
        /// Charge les codes TVA de l'entreprise sur l'exercice.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<TVAV1>> ChargerListeTVAs(ExternalContextV1 context, Guid entrepriseId, Guid exerciceId);

        /// <summary>
        /// Charge les codes TVA étalon de l'entreprise.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<TVAV1>> ChargerListeTVAsEtalon(ExternalContextV1 context, Guid entrepriseId);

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

        /// <summary>
        /// Charge un code TVA du dossier par son identifiant.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<TVAV1> ChargerTVADossierParId(ExternalContextV1 contexte, Guid tvaId, TVAParamV1 param);

        /// <summary>
        /// Charge les codes TVA du dossier.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<TVAV1>> ChargerListeTVADossier(ExternalContextV1 contexte, TVAParamV1 param);
    }
}
