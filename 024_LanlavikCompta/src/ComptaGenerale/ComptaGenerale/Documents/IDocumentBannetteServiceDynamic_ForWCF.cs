/*
 * Declares the WCF contract for documents held in a dossier's tray (DocumentBannette). Documents
 * are loaded for a whole dossier, by Guid list or by file name, added singly or in a list with
 * names that say they skip existing ones, checked and recorded by a string referenceId, and
 * deleted by Guid list. Every operation except AjouterDocumentBannetteSiExistePas takes the
 * dossier Guid as a separate argument; that one sends only the DocumentBannette object.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents
{
    using System.ServiceModel;
    [System.ServiceModel.ServiceContractAttribute(Name="IDocumentBannetteService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IDocumentBannetteServiceDynamic_ForWCF
    {
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.DocumentBannette>> ChargerListeDocumentBannetteDossier(System.Guid dossierId);
        /// <summary>
        /// inclureDonneesFacture lets the caller ask for the invoice data to be included or left
        /// out of the returned documents.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.DocumentBannette>> ChargerListeDocumentBannetteParId(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeDocumentBannetteId, bool inclureDonneesFacture);
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AjouterListeDocumentBannetteSiInexistant(System.Guid dossierId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.DocumentBannette> listeDocumentBannette);
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AjouterDocumentBannetteSiExistePas(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.DocumentBannette documentBannette);
        /// <summary>
        /// Existence is tested by a string referenceId within a dossier, not by the document Guid
        /// used by the load and delete operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> ExisteDocumentBannette(System.Guid idDossier, string referenceId);
        /// <summary>
        /// This operation and the next take the same arguments, a dossier and a list of document
        /// Guids, under different parameter names.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerListeDocumentBannette(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeDocumentASupprimerId);
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerListeDocumentBannetteParId(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeDocumentBannetteId);
        /// <summary>
        /// Records a removed document by its string referenceId, the same key
        /// ExisteDocumentBannette tests.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AjouterDocumentBannetteSupprime(System.Guid dossierId, string referenceId);
        /// <summary>
        /// Documents are matched by the file names in nomsFichier, giving a lookup for callers that
        /// hold names but not ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.DocumentBannette>> ObtenirDocumentBannetteParNom(System.Guid dossierId, System.Collections.Generic.List<string> nomsFichier);
    }
}
