using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDI
{
    /// <summary>
    /// Contrat du service de dépôt EDI (demandes de génération des liasses et de leurs envois par destinataire).
    /// </summary>
    [StandardFaults]
    [ServiceContract]
    public interface IEDISOAPContract : IServiceBase
    {
        /// <summary>
        /// Obtient la demande de génération d'une liasse pour un dossier, un millésime et une période (null si aucune demande n'existe).
        /// </summary>
        [OperationContract]
        BusinessResult<DemandePourLiasseSOAPDTO> ObtenirDemandePourLiasse(Guid dossierId, string codeLiasse, string millesime, Guid periodeId);

        /// <summary>
        /// Obtient les demandes par destinataire rattachées à une demande pour liasse.
        /// </summary>
        [OperationContract]
        BusinessResult<List<DemandePourDestinataireSOAPDTO>> ObtenirDemandePourDestinataireEnfants(Guid dossierId, Guid demandeParenteId);

        /// <summary>
        /// Annule une demande de génération pour liasse.
        /// </summary>
        [OperationContract]
        BusinessResult AnnulerDemandePourLiasse(Guid dossierId, Guid demandeId);

        /// <summary>
        /// Prépare la génération EDI d'une liasse à partir du contexte de travail des valeurs.
        /// </summary>
        [OperationContract]
        BusinessResult<ResultatPreparerDemandePourLiasseSOAPDTO> PreparerDemandePourLiasse(PreparerDemandePourLiasseSOAPDTO demande, ContexteTravail contexte);

        /// <summary>
        /// Relit l'état d'une demande par destinataire auprès du service.
        /// </summary>
        [OperationContract]
        BusinessResult<DemandePourDestinataireSOAPDTO> RafraichirDemandePourDestinataire(Guid dossierId, Guid demandeParenteId, Guid demandeId);

        /// <summary>
        /// Finalise une demande par destinataire.
        /// </summary>
        [OperationContract]
        BusinessResult FinaliserDemandePourDestinataire(Guid dossierId, Guid demandeId);
    }
}
