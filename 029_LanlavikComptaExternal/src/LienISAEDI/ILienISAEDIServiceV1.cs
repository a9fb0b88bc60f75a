using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion;
using Lanlavik.Compta.External.LienISAEDI.Version2;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.LienISAEDI
{
    /// <summary>
    /// Service externe du lien EDI - V1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ILienISAEDIServiceV1 : IServiceBase
    {
        /// <summary>
        /// Obtient la liste paginée des dossiers liés au back-office et leurs données.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<BellatroDossierV1>> ObtenirListeDossierEchangeEDI(ExternalContextV1 contexte, DateTime? dateModification, int nombreDossier, string referenceDossierFirstKey, out string referenceDossierNextKey);

        /// <summary>
        /// Obtient un dossier lié au back-office et ses données.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<BellatroDossierV1> ObtenirDossierEchangeEDI(ExternalContextV1 contexte, Guid dossierId);

        /// <summary>
        /// Enregistre les modifications des informations de visa.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 EnregistrerModificationInfoVisaEchangeEDI(ExternalContextV1 contexte, List<BellatroInfoVisaV1> listeVisaModifie);
    }
}
